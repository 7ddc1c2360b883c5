/*
 * Implements the parameter interface by passing open-status checks and value lookups to one
 * BllCheckParameter kept per instance. Parameter selection instead opens a FormParameterData
 * dialog for the product code and returns that dialog's result.
 */
using System;
using System.Collections.Generic;

namespace ZrCheckParameterTable
{
    /// <summary> 检测参数模块</summary>
    public class ZrCheckParameterTable : IZrCheckParameterTable
    {
        BllCheckParameter BllCheckParameter = new BllCheckParameter();

        /// <summary> 根据产品编号获取该类型是否存在参数</summary>
        public bool GetCheckParameterOpenStatus(string ZrCode, string fc)
        {
            return BllCheckParameter.GetCheckParameterOpenStatus(ZrCode, fc);
        }
        /// <summary> 获取检测参数</summary>
        public Tuple<string, List<CheckParameterDTO>> SelectCheckParameterValue(string ZrCode)
        {
            FormParameterData formParameterData = new FormParameterData(ZrCode);
            return formParameterData.MyShowDialog();
        }

        /// <summary> 获取检测参数值</summary>
        public List<CheckParameterDTO> GetCheckParameterValueBySampleCode(string ZrCode, string SampleCode, string fc)
        {
            return BllCheckParameter.GetParametersAndValues(ZrCode, SampleCode, fc);
        }
    }
}
