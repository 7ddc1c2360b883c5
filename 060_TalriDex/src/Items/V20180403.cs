/*
 * Builds two add-column scripts for T_CK_ReportPrint, PrintDate as datetime and TrustID as
 * varchar(50), using the inherited getSql_AddColumn helper instead of literal SQL.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 审核结束脚本对应打印记录
    /// </summary>
    class V20180403 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                 base.getSql_AddColumn("T_CK_ReportPrint", "PrintDate", "datetime", true, null),
                base.getSql_AddColumn("T_CK_ReportPrint", "TrustID", "varchar(50)", true, null)});

            return tl;
        }
    }
}
