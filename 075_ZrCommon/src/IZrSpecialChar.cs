using System.Collections.Generic;

namespace ZrCommon
{
    /// <summary>
    /// Supplies special-character handling, including a picker dialog, the list of characters
    /// available for an FC, and field formatting.
    /// </summary>
    public interface IZrSpecialChar
    {
        /// <summary>
        /// 特殊字符选择器
        /// </summary>
        string SelectSpecialChar();

        /// <summary>
        /// 获取所有特殊字符
        /// </summary>
        /// <returns></returns>
        List<string> GetAllChar(string fc);

        /// <summary>
        /// 格式特殊字符
        /// </summary>
        /// <param name="SampleId"></param>
        /// <param name="FieldName"></param>
        /// <param name="ZrCode"></param>
        void FormatText(string SampleId, string FieldName, string ZrCode);
    }
}
