/*
 * A plain data holder with no behavior of its own. When left unset, RowID and ReportPrintCount
 * default to 0, PrintDate to DateTime.MinValue, BackState to false, and every string member to
 * null, so code that writes a row must fill them explicitly.
 */
using System;

namespace FenmeFen.PrintLog
{
    /// <summary>
    /// 报告打印记录（表 T_CK_ReportPrint 的一行，属性名即列名）
    /// </summary>
    public class T_CK_ReportPrint
    {
        public int RowID { get; set; }
        public string FC { get; set; }
        public string ZRCode { get; set; }
        public string ReportID { get; set; }
        public string TrustID { get; set; }
        public string SampleID { get; set; }
        public string Days { get; set; }
        public int ReportPrintCount { get; set; }
        public string PrintPerson { get; set; }
        public DateTime PrintDate { get; set; }
        public string PrintType { get; set; }
        public string PrintTarget { get; set; }
        public bool BackState { get; set; }
        public string Remark { get; set; }
    }
}
