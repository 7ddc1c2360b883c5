/*
 * Adds a nullable SampleID varchar(100) column to T_RP_TrustReportData through getSql_AddColumn;
 * V2018042608 fills it from T_CK_CheckCommonInfo.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    ///添加样品编号
    /// </summary>
    class V2018042607 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                base. getSql_AddColumn("T_RP_TrustReportData","SampleID","varchar(100)", true)                
            });


            return tl;
        }
    }
}
