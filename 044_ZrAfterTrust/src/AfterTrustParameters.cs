using System;
using System.Collections.Generic;
using BRARITOR.Base.SystemInfo;

namespace ZrAfterTrust
{
    /// <summary>
    /// 发布后，任务分配相关参数。
    /// </summary>
    public class AfterTrustParameters
    {
        /// <summary>
        /// 是否是添加。
        /// </summary>
        public bool IsAdd { get; set; }

        /// <summary>
        /// 委托流水。
        /// </summary>
        public string ZrCode { get; set; }

        /// <summary>
        /// 委托ID。
        /// </summary>
        public List<string> TrustID { get; set; }

        /// <summary>
        /// 样品ID。
        /// </summary>
        public List<string> SampleID { get; set; }

        /// <summary>
        /// 正在执行的第几次试验。
        /// </summary>
        public string NowAgeDay { get; set; }

        /// <summary>
        /// 所有试验（包括正在执行的）第几次试验拼接字符串。
        /// </summary>
        public string[] AllAgeDay { get; set; }

        /// <summary>
        /// 报告编号。
        /// </summary>
        public List<string> ReportID { get; set; }

        /// <summary>
        /// 委托日期。
        /// </summary>
        public DateTime TrustDate { get; set; }

        /// <summary>
        /// 委托所属项目流水号。
        /// </summary>
        public string ProjectCode { get; set; }
    }
}
