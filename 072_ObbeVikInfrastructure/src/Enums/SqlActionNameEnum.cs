namespace ObbeVik.Infrastructure.Enums
{
    public enum SqlActionNameEnum
    {
        /// <summary>
        /// Numbers are grouped by range: 1 to 49 are queries, 50 to 53 are updates and inserts, and
        /// 60 is merge. Values may key stored SQL, so never reuse a number. 45 is currently
        /// unassigned.
        /// </summary>
        QueryPropertyConfig = 1,
        QuerySample = 20,
        QueryProject = 21,
        QueryUsedReportId = 22,
        QuerySampleDetails = 23,
        QueryDataInput = 24,
        QueryCheckClassify = 25,
        QueryTrialResult = 26,
        QueryColumnDescription = 27,
        QuerySampleDetailsAll = 28,
        QuerySampleAgeDayConfig = 29,
        QuerySampleAgeDayData = 30,

        /// <summary>
        /// 福建省监管报告数据抽取 入库 流程的 ifc流程
        /// </summary>
        QueryIfcFJReportData = 40,

        /// <summary>
        /// 福建省监管报告数据抽取 入库 流程的 存证流程
        /// </summary>
        QueryTrustReportData = 41,

        /// <summary>
        /// 福建省监管报告数据抽取 入库 流程的 监管需要的签章信息（也称“印章”）
        /// 2022年3月25日09:58:22 考虑所用原因 取消使用流程的 签章信息 
        /// </summary>
        QuerySealInfo = 42,

        QueryAllIFCInfo = 43,

        QueryApiCode = 44,


        /// <summary>
        /// 用于新版上传 laboratorystaffmanage 的用户职称
        /// </summary>
        QueryUserAttribute = 46,

        /// <summary>
        /// 用于新版上传 company
        /// </summary>
        QuerySpareKeyCompany = 47,

        QueryFJCheckKinds = 48,

        QueryFJCheckKindsMap = 49,

        UpdateStatus = 50,
        InsertFuJianLog = 51,
        UpdateReportStatus = 52,
        UpdateFJUploadTicks = 53,

        DataConform = 60,

    }
}
