/*
 * Returns one statement, built by the inherited getSql_AddColumn, that adds an nvarchar(400)
 * OvertimeRemark column to T_CK_CheckWorkTimeoutData, tagged Classify.Code.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2020
{
    class V20200102 : UpBase,IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> lst = new List<string>();

            lst.Add(getSql_AddColumn("T_CK_CheckWorkTimeoutData", "OvertimeRemark", "nvarchar(400)", true));

            return new Tuple<Classify, List<string>>(Classify.Code, lst);
        }
    }
}
