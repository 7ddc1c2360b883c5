/*
 * Requests, through the inherited getSql_AddColumn helper, a varchar(100)
 * BranchReportTrunkSampleID column on both T_CK_CheckCommonInfo and T_CK_CheckFlowInfo, so the
 * sample table and the flow table carry the same field. Neither call passes a default value
 * argument.
 */
using ZrLog4Net;

namespace TalriDex.Items
{
    /// <summary>
    /// 业务表添加分支报告试样编号
    /// </summary>
    class V20180512 : UpBase, IUp
    {
        System.Tuple<Classify, System.Collections.Generic.List<string>> IUp.GetScript()
        {
            #region 增加字段               
            System.Collections.Generic.List<string> script = new System.Collections.Generic.List<string>()
            {     
                getSql_AddColumn("T_CK_CheckCommonInfo","BranchReportTrunkSampleID","varchar(100)",true),   
                getSql_AddColumn("T_CK_CheckFlowInfo","BranchReportTrunkSampleID","varchar(100)",true),         
            };

            return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, script);
            #endregion
        }

    } 
}
