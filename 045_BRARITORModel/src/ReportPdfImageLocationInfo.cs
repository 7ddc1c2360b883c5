using System;

namespace BRARITOR.Model
{
    /// <summary>
    /// pdf指定位置插入印章信息结构
    /// </summary>
    [Serializable]
    public class ReportPdfImageLocationInfo : PdfImageLocationList
    {
        /// <summary>
        /// 检测单位代码
        /// </summary>
        public string ZRCode { get; set; }

        /// <summary>
        /// 样品编号
        /// </summary>
        public string SampleID { set; get; }

        /// <summary>
        /// 龄期
        /// </summary>
        public string AgeDay { get; set; }

        /// <summary>
        /// 分厂
        /// </summary>
        public string FC { get; set; }

        /// <summary>
        /// 委托编号
        /// </summary>
        public string TrustID { set; get; }

        /// <summary>
        /// 报告编号
        /// </summary>
        public string ReportID { set; get; }

        /// <summary>
        /// 报告证书时间
        /// </summary>
        public DateTime ReportDate { set; get; }
    }
}
