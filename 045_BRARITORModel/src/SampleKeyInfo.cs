/*
 * Defines serializable key and flow records for samples. SampleFileKeyInfo is a set of search keys
 * for sample files. SampleKeyInfo is the shared base of identifiers, extended by
 * SampleKeyInfoReport with flow and report fields. SampleInfo pairs a key with its flow state, and
 * SampleLogForBackDelete adds why and how a sample was moved back plus the resulting age day and
 * step. SampleStepConfig lists the ordered steps of a check. None of these types validates its
 * data.
 */
using Newtonsoft.Json;
using System;

namespace BRARITOR.Model
{
    /// <summary>
    /// 检测信息
    /// </summary>
    [Serializable]
    public class SampleFileKeyInfo
    {
        /// <summary>
        /// 可以为空，SampleFile方法中确定
        /// </summary>
        public SampleFileKeyInfo() { }
        /// <summary>
        /// 模糊查询必须全包含条件
        /// </summary>
        public SampleFileKeyInfo(string fileName, string zrCode, string fc)
        {
            // Only file name, code and FC are set; TrustID, SampleID, ReportID and AgeDay stay
            // null.
            this.SampleFileName = fileName;
            this.ZRCode = zrCode;
            this.FC = fc;
        }
        public string SampleFileName { get; set; }
        public string ZRCode { get; set; }
        public string TrustID { get; set; }
        public string SampleID { get; set; }
        public string ReportID { get; set; }
        public string AgeDay { get; set; }
        public string FC { get; set; }
    }
    /// <summary>
    /// 样本信息
    /// </summary>
    [Serializable]
    public class SampleKeyInfo
    {
        public string SampleGuid { get; set; }
        public string ZRCode { get; set; }
        public string Name { get; set; }
        public string TrustID { get; set; }
        public string SampleID { get; set; }
        public string OriginalReportID { get; set; }
        public string ReportID { get; set; }
        /// <summary>
        /// 检测
        /// </summary>
        public string RecordID { get; set; }
        public string FC { get; set; }

        public override string ToString()
        {
            // Falls back to ZRCode when Name is null or empty. Example: Name null, ZRCode A1 and
            // SampleID S2 give A1:S2.
            return $"{(string.IsNullOrEmpty(this.Name) ? this.ZRCode : this.Name)}:{this.SampleID}";
        }
    }
    [Serializable]
    public class SampleInfo
    {
        /// <summary>
        /// 样品信息
        /// </summary>
        public SampleKeyInfo SampleKeyInfo { get; set; }
        /// <summary>
        /// Neither part of this pair has an initializer, so both are null until assigned.
        /// </summary>
        public SampleFlowInfo SampleFlowInfo { get; set; }
    }
    [Serializable]
    public class SampleKeyInfoReport : SampleKeyInfo
    {
        public string NowAgeDay { get; set; }
        public string Step { get; set; }
        public string NextStep { get; set; }
        public string[] AllAgeDay { get; set; }
        /// <summary>
        /// 报告日期
        /// </summary>
        public string ReportDate { get; set; }
        /// <summary>
        /// 检测结论
        /// </summary>
        public string CheckResult { get; set; }


        public override string ToString()
        {
            // Overrides the base name:id form with JSON of the whole object, inherited key
            // properties included.
            return JsonConvert.SerializeObject(this);
        }

    }

    /// <summary>
    /// 试样流转返回数据（流转日志数据）
    /// </summary>
    [Serializable]
    public class SampleLogForBackDelete : SampleInfo
    {
        public string Reason { get; set; }
        /// <summary>
        /// Records which flow action produced this log entry.
        /// </summary>
        public BRARITOR.Base.SystemInfo.bratalinEnum.SampleFlowingActionEnum SampleFlowingAction { get; set; }
        /// <summary>
        /// Age day and step the sample holds after moving back.
        /// </summary>
        public string AfterBackAgeDay { get; set; }
        public string AfterBackStep { get; set; }
    }
    /// <summary>
    /// 试样流转步骤配置 
    /// </summary>
    [Serializable]
    public class SampleStepConfig
    {
        /// <summary>
        /// 各种检测的步骤，按顺序
        /// </summary>
        public string[] AllStep { get; set; }
        /// <summary>
        /// 下一龄期第一个步骤
        /// </summary>
        public string NextAgeDayFirstStep { get; set; }
    }
}
