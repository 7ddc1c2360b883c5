/*
 * Copies ModelGuid into T_RP_ReportDataModel rows that are still NULL, taking the TOP 1 value from
 * the T_RP_ReportModel row with the same ModelID and FC and IsDel=0. If no such live row exists,
 * the value stays NULL. It expects V20180603 to have filled the report models first.
 */
using ZrLog4Net;

namespace TalriDex.Items
{
    /// <summary>
    /// 报告数据模板表初始化ModelGuid
    /// </summary>
    class V20180604 : UpBase, IUp
    {
        System.Tuple<Classify, System.Collections.Generic.List<string>> IUp.GetScript()
        {
            #region 增加字段               
            System.Collections.Generic.List<string> script = new System.Collections.Generic.List<string>()
            { 
                "UPDATE T_RP_ReportDataModel SET ModelGuid=(SELECT TOP 1 ModelGuid FROM T_RP_ReportModel WHERE T_RP_ReportModel.IsDel=0 AND T_RP_ReportModel.FC=T_RP_ReportDataModel.FC AND T_RP_ReportModel.ModelID=T_RP_ReportDataModel.ModelID) WHERE ModelGuid IS NULL",
            };

            return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, script);
            #endregion
        }

    } 
}
