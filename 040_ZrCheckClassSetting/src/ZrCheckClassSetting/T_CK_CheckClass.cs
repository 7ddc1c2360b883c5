using System;

namespace ZrCheckClassSetting
{
    /// <summary>
    /// 检测种类设置(T_CK_CheckClass 一行)
    /// </summary>
    [Serializable]
    public class T_CK_CheckClass
    {
        public string ZRCode { get; set; }
        public string FC { get; set; }
        public int CheckClassType { get; set; }
        public int ChargeMode { get; set; }
        public bool IsGather { get; set; }
        public int TestPersonCount { get; set; }
        public bool IsReportAlert { get; set; }
        public bool IsTrialAlert { get; set; }
        public bool IsShowSeal { get; set; }
        public bool IsPaidReport { get; set; }
        public bool IsRecheck { get; set; }
        public bool IsAddReportIdByDay { get; set; }
        public bool IsAddReportIdByTrust { get; set; }
        public string TableNames { get; set; }
        public string DllFileName { get; set; }
        public bool IsAutoResult { get; set; }
        public string Authentication { get; set; }
        public bool IsShowQRCode { get; set; }
        public bool IsComponentPosition { get; set; }
        public bool IsUploadTrust { get; set; }
        public bool IsUploadRecord { get; set; }
        public bool NoNewLine_MachInfo { get; set; }
        public int WhenReportIDCreate { get; set; }
        public int WhenRecordIDCreate { get; set; }
        public bool IsOpenTempReport { get; set; }
        public bool IsAssignAuditPerson { get; set; }
        public string MoreAgeDayReportIDSuffix { get; set; }
        public bool IsFileToFtp { get; set; }
        public bool IsTogetherPassBackSameTrust { get; set; }
        public string MachineIds { get; set; }
        public bool IsUseQty { get; set; }
        public bool IsOpenRecord { get; set; }
        public int CheckClassify { get; set; }
        public string HaiMaidetectionTestId { get; set; }
        public string HaiMaidetectionTestParentId { get; set; }
        public string ShareSerialItems { get; set; }
        public bool IsShareSampleID { get; set; }

        public string SampleID_Mode { get; set; }
        public string SampleID_Prefix { get; set; }
        public bool SampleID_HaveYear { get; set; }
        public int? SampleID_YearLength { get; set; }
        public string SampleID_Division1 { get; set; }
        public bool SampleID_HaveMonth { get; set; }
        public string SampleID_Division2 { get; set; }
        public bool SampleID_HaveDay { get; set; }
        public string SampleID_Division3 { get; set; }
        public int? SampleID_SerialLength { get; set; }
        public string SampleID_Suffix { get; set; }
        public bool RestartSerialSampleID { get; set; }
        public string SampleID_Start { get; set; }
        public string SampleID_SerialMode { get; set; }

        public string ReportID_Mode { get; set; }
        public string ReportID_Prefix { get; set; }
        public bool ReportID_HaveYear { get; set; }
        public int? ReportID_YearLength { get; set; }
        public string ReportID_Division1 { get; set; }
        public bool ReportID_HaveMonth { get; set; }
        public string ReportID_Division2 { get; set; }
        public bool ReportID_HaveDay { get; set; }
        public string ReportID_Division3 { get; set; }
        public int? ReportID_SerialLength { get; set; }
        public string ReportID_Suffix { get; set; }
        public bool RestartSerialReportID { get; set; }
        public string ReportID_Start { get; set; }
        public string ReportID_SerialMode { get; set; }
    }

    /// <summary>
    /// 委托编号设置(T_CK_TrustIDSetting 一行)
    /// </summary>
    [Serializable]
    public class T_CK_TrustIDSetting
    {
        public string ZrCode { get; set; }
        public string TrustID_Prefix { get; set; }
        public bool TrustID_HaveYear { get; set; }
        public int? TrustID_YearLength { get; set; }
        public string TrustID_Division1 { get; set; }
        public bool TrustID_HaveMonth { get; set; }
        public string TrustID_Division2 { get; set; }
        public bool TrustID_HaveDay { get; set; }
        public string TrustID_Division3 { get; set; }
        public int? TrustID_SerialLength { get; set; }
        public string TrustID_Suffix { get; set; }
        public bool RestartSerialTrustID { get; set; }
        public string TrustID_Start { get; set; }
        public string TrustID_SerialMode { get; set; }
        public string FC { get; set; }
    }

    /// <summary>
    /// 检测超时设置(T_CK_CheckWorkTimeoutConfig 一行)
    /// </summary>
    [Serializable]
    public class T_CK_CheckWorkTimeoutConfig
    {
        public string FC { get; set; }
        public string ZRCode { get; set; }
        public bool IsOpen { get; set; }
        public string CheckItem { get; set; }
        public string AgeDay { get; set; }
        public bool IsRemoveWeekend { get; set; }
        public bool IsRemoveHoliday { get; set; }
        public bool IsCustom { get; set; }
        public int TimeoutDays { get; set; }
        public string Condition { get; set; }
    }

    /// <summary>
    /// 修改检测种类时,修改前后的数据表、插件和检测类别
    /// </summary>
    public class ModifyCheckClass
    {
        public ModifyCheckClass(string zrCode, string tableNames, string dllFileName, int checkClassify)
        {
            ZRCode = zrCode;
            TableNamesBefore = TableNamesNew = tableNames;
            DllFileNameBefore = DllFileNameNew = dllFileName;
            CheckClassifyBefore = CheckClassifyNew = checkClassify;
        }

        public string ZRCode { get; private set; }
        public string TableNamesBefore { get; private set; }
        public string TableNamesNew { get; set; }
        public string DllFileNameBefore { get; private set; }
        public string DllFileNameNew { get; set; }
        public int CheckClassifyBefore { get; private set; }
        public int CheckClassifyNew { get; set; }
    }

    /// <summary>
    /// 共用流水号的类别(存入 T_CK_ShareSerialConfig.Classify)
    /// </summary>
    public enum ShareSerialClassify
    {
        样品编号,
        报告编号,
        委托编号
    }
}
