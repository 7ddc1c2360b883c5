using System;

namespace BRARITOR.Model
{
    /// <summary>
    /// This class only carries data. AgeDay is empty for TemplateReport, and Tag tells apart marks
    /// that share one AgeDay across different templates.
    /// </summary>
    [Serializable]
    public class ReportIDMarks
    {
        /// <summary>
        /// 索引
        /// </summary>
        public Int32 Index { get; set; }
        /// <summary>
        /// 是否是后缀
        /// </summary>
        public Boolean IsSuffix { get; set; }
        /// <summary>
        /// 数据
        /// </summary>
        public string Data { get; set; }
        /// <summary>
        /// 龄期，TemplateReport 为空
        /// </summary>
        public string AgeDay { get; set; }
        /// <summary>
        /// 是否是严格的龄期格式设计
        /// </summary>
        public bool IsUsingAgeDay { get; set; }
        /// <summary>
        /// 标签 可空 主要是用于同一个龄期的不同模板
        /// </summary>
        public ReportIDMarksTag Tag { get; set; }
    }
}
