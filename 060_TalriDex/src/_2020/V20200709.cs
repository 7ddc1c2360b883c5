/*
 * Adds three columns to T_RD_Machine recording who deleted a row, when and why, with the reason
 * held as nvarchar(500) Unicode text; the list is tagged Classify.Code.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2020
{
    class V20200709 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> upList = new List<string>();
            upList.Add(getSql_AddColumn("T_RD_Machine", "DeleteUser", "varchar(100)"));
            upList.Add(getSql_AddColumn("T_RD_Machine", "DeleteDateTime", "datetime"));
            upList.Add(getSql_AddColumn("T_RD_Machine", "DeleteReason", "nvarchar(500)"));
            return new Tuple<Classify, List<string>>(Classify.Code, upList);
        }
    }
}
