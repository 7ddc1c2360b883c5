namespace BRARITOR.Model.Enums
{
    /// <summary>
    /// Values 1 to 5 are the forward stages, 6 to 9 regenerate at a stage, 10 to 14 send work back,
    /// and 18 to 25 mirror 3 to 5 and 10 to 14 for thread-pool runs.
    /// </summary>
    public enum CreateReportFromEnum
    {
        Undefined = 0,
        /// <summary>
        /// 试验员试验
        /// </summary>
        AtTrial = 1,

        AfterTrial = 2,
        AfterProve = 3,
        AfterAudit = 4,
        AfterApprove = 5,


        /// <summary>
        /// 校核环节
        /// </summary>
        RecreateAtProve = 6,
        /// <summary>
        /// 审核
        /// </summary>
        RecreateAtAudit = 7,
        /// <summary>
        /// 批准
        /// </summary>
        RecreateAtApprove = 8,
        /// <summary>
        /// 在签发环节重新生成报告签章信息
        /// </summary>
        RecreateAtPrint = 9,


        /// <summary>
        /// 退回试验员试验
        /// </summary>
        BackTrial = 10,
        /// <summary>
        /// 退回校核环节
        /// </summary>
        BackProve = 11,
        /// <summary>
        /// 退回审核环节
        /// </summary>
        BackAudit = 12,
        /// <summary>
        /// 退回批准环节
        /// </summary>
        BackApprove = 13,
        /// <summary>
        /// 退回报告
        /// </summary>
        BackReport = 14,

        RecreateAtSetSignInfo = 15,

        RecreateAtApi = 16,
        /// <summary>
        /// ThreadPool at 17 has no stage counterpart, unlike 18 to 25.
        /// </summary>
        ThreadPool = 17,

        AfterProveThreadPool = 18,
        AfterAuditThreadPool = 19,
        AfterApproveThreadPool = 20,

        BackTrialThreadPool = 21,
        BackProveThreadPool = 22,
        BackAuditThreadPool = 23,
        BackApproveThreadPool = 24,
        BackReportThreadPool = 25,
        /// <summary>
        /// 历史记录中打开PDF
        /// </summary>
        HistoryLaunchPDF = 26,
        ApproveWindow = 27,
        Web = 28,
        SampleBoardCreate = 29,
        SampleBoardAfterTrial = 30,
    }
}
