using System;
using System.Collections.Generic;

namespace ZrCheckParameterTable
{
    /// <summary> 检测参数接口类 </summary>
    public interface IZrCheckParameterTable
    {
        /// <summary> 根据产品编号获取该类型是否存在参数</summary>
        bool GetCheckParameterOpenStatus(string ZrCode, string fc);
        /// <summary> 获取检测参数</summary>
        Tuple<string, List<CheckParameterDTO>> SelectCheckParameterValue(string ZrCode);
        /// <summary> 获取检测参数值</summary>
        List<CheckParameterDTO> GetCheckParameterValueBySampleCode(string ZrCode, string SampleCode, string fc);

    }
}
