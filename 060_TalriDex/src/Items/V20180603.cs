/*
 * Gives each T_RP_ReportModel row whose ModelGuid is NULL its own lowercase NEWID() value. Rows
 * that already have one stay unchanged, so a second run does nothing.
 */
using ZrLog4Net;

namespace TalriDex.Items
{
    /// <summary>
    /// 报告模板表初始化ModelGuid
    /// </summary>
    class V20180603 : UpBase, IUp
    {
        System.Tuple<Classify, System.Collections.Generic.List<string>> IUp.GetScript()
        {
            #region 增加字段               
            System.Collections.Generic.List<string> script = new System.Collections.Generic.List<string>()
            { 
                "UPDATE T_RP_ReportModel SET ModelGuid=Lower(NEWID()) WHERE ModelGuid IS NULL",
            };

            return new System.Tuple<Classify, System.Collections.Generic.List<string>>(Classify.Code, script);
            #endregion
        }
    }
}
