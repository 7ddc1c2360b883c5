/*
 * Adds a non-null BackState bit defaulting to 0 to T_CK_ReportReceived. It then adds the
 * LastModify trio to T_CK_CheckCommonInfo and T_CK_CheckFlowInfo, the same trio V2019112602 gives
 * the JCTree tables.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2019
{
    internal class V2019112603 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // The UPDATE names BackState, so it must stay after the call that adds it; it sets 0
            // only where a row holds NULL.
            List<string> list = new List<string>()
            {
                getSql_AddColumn("T_CK_ReportReceived", "BackState", "bit", false,"0"),
                "UPDATE T_CK_ReportReceived SET BackState=0 WHERE BackState IS NULL",

                getSql_AddColumn("T_CK_CheckCommonInfo", "LastModifyDateTime", "datetime", true),
                getSql_AddColumn("T_CK_CheckCommonInfo", "LastModifyUser", "varchar(20)", true),
                getSql_AddColumn("T_CK_CheckCommonInfo", "LastModifyMachineInfo", "varchar(30)", true),

                getSql_AddColumn("T_CK_CheckFlowInfo", "LastModifyDateTime", "datetime", true),
                getSql_AddColumn("T_CK_CheckFlowInfo", "LastModifyUser", "varchar(20)", true),
                getSql_AddColumn("T_CK_CheckFlowInfo", "LastModifyMachineInfo", "varchar(30)", true)

            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}
