/*
 * Carries the result of one numbering run for a commission save. Each kind of number is paired
 * with its serial counter value, alongside flags for errors, cancellation and manually entered
 * codes. It also keeps the generator that produced the numbers, so the save step can fetch
 * statements that reset counters and release number locks.
 */
using System.Collections.Generic;

namespace ZrSerialNumberSet
{
    /// <summary>
    /// 一次委托保存取得的各类编号及其流水号；Error 不为空时编号未取得，IsCancel 为用户取消录入
    /// </summary>
    public class Ids
    {
        public string ZRCode { get; set; }

        public string Error { get; set; }

        public bool IsCancel { get; set; }

        /// <summary>
        /// 手工编号（不占用流水号）
        /// </summary>
        public bool IsManualCode { get; set; }

        /// <summary>
        /// 取编号的生成器，保存时用它取得重置流水号和释放编号锁的语句
        /// </summary>
        public IZrSerialNumber IZrSerialNumber { get; set; }

        public List<string> SampleIDs { get; set; }
        public List<int> SampleIDSerialNums { get; set; }
        public long ShareSerialConfigIdSampleID { get; set; }

        public string TrustID { get; set; }
        public int TrustIDSerialNum { get; set; }
        public long ShareSerialConfigIdTrustID { get; set; }

        /// <summary>
        /// OriginalReportID is held separately from ReportID, so both values travel together
        /// through the save.
        /// </summary>
        public string OriginalReportID { get; set; }
        public string ReportID { get; set; }
        public int ReportIDSerialNum { get; set; }
        public long ShareSerialConfigIdReportID { get; set; }

        public string RecordID { get; set; }
        public int RecordIDSerialNum { get; set; }

        public string InspectID { get; set; }
        public int InspectIDSerialNum { get; set; }

        public string TaskID { get; set; }
        public int TaskIDSerialNum { get; set; }
    }
}
