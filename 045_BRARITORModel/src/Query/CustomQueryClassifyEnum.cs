/*
 * Custom query categories. Each annotated member carries comma-separated strings for its tables,
 * required columns and their titles, age-day columns and hidden columns. MustColumns and
 * MustColumnsTitle line up by position, so editing one list means editing the other the same way.
 */
namespace BRARITOR.Model.Query
{
    public enum CustomQueryClassifyEnum
    {
        NULL = 0,
        // 待试验列表全部取【样品信息表,样品流程表】
        [CustomQueryClassify(TableNames = "T_CK_CheckCommonInfo,T_CK_CheckFlowInfo",
            TableNamesExplain = "样品信息表,样品流程表",
            MustColumns = "ZRCode,SampleID,TrustID,TrustDate,CurrentFlow,AllFlow,CheckDateStart,BranchReportTrunkSampleID",
            MustColumnsTitle = "ZRCode,样品编号,委托编号,委托日期,当前龄期,经历龄期,检验日期,原样品编号",
            HaveAgeDayColumns = "",
            HideColumns = "ZRCode,BranchReportTrunkSampleID")]
        待试验列表 = 1,
        /// <summary>
        /// Example: ReportID is the fourth required column and takes the fourth title, 报告编号, and
        /// both lists hold 13 entries.
        /// </summary>
        [CustomQueryClassify(TableNames = "T_CK_CheckCommonInfo,T_CK_CheckFlowInfo",
            TableNamesExplain = "样品信息表,样品流程表",
            MustColumns = "ZRCode,SampleID,TrustID,ReportID,ReportDate,CurrentFlow,ProjectCode,ProjectName,Qty,CheckResultValue,CheckResultContent,CheckDateStart,AllFlow",
            MustColumnsTitle = "ZRCode,样品编号,委托编号,报告编号,报告日期,当前龄期,工程代码,工程名称,检测数量,检测结果,检测结论,检验日期,经历龄期",
            HaveAgeDayColumns = "ReportDate,CheckResultValue,CheckResultContent",
            HideColumns = "ZRCode,AllFlow")]
        校审批 = 2,
        // 其他模块按名称使用的查询分类（按名称取配置，故各自成值）
        TrialProcess = 3,
        /// <summary>
        /// Like NULL, this member carries no CustomQueryClassify attribute.
        /// </summary>
        样品审核 = 4,
    }
}
