using System.Collections.Generic;

namespace ZrSampleFlowCommon
{
    /// <summary>
    /// 预览报告时选定的签名：签名标签（如“批准签名”，报告文档里同名的文本框）→ 签名图片文件
    /// </summary>
    public class SignFiles : Dictionary<string, string>
    {
    }
}
