/*
 * Read access to check-conclusion settings: the conclusion dictionary, the mode and the format
 * list, per ZrCode and fc.
 */
using System.Collections.Generic;

namespace ZrCheckConclusion
{
    /// <summary>
    /// 检测结论设置的读取接口（其他模块通过 ZrCheckConclusionFactory 取得）
    /// </summary>
    public interface IZrCheckConclusion
    {
        Dictionary<string, string> GetConclusionDictionay(string fc);
        bool GetCheckConclusionMode(string ZrCode, string fc);
        List<T_CK_CheckConclusionFormatSet> GetCheckConclusionFormat(string ZrCode, string fc);
    }
}
