/*
 * Adds a char(36) ModelGuid column to both T_RP_ReportModel and T_RP_ReportDataModel through
 * getSql_AddColumn; char(36) holds a hyphenated GUID string. The columns are filled later, first
 * on T_RP_ReportModel by V20180603 and then on T_RP_ReportDataModel by V20180604.
 */
using ZrLog4Net;

namespace TalriDex.Items
{
    /// <summary>
    /// 报告模板表添加ModelGuid字段
    /// </summary>
    class V20180602 : UpBase, IUp
    {
        System.Tuple<Classify, System.Collections.Generic.List<string>> IUp.GetScript()
        {
            #region 增加字段               
            System.Collections.Generic.List<string> script = new System.Collections.Generic.List<string>()
            { 
                getSql_AddColumn("T_RP_ReportModel","ModelGuid","char(36)",true),
                getSql_AddColumn("T_RP_ReportDataModel","ModelGuid","char(36)",true),
            };

            return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, script);
            #endregion
        }

    }
}
