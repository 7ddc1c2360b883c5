/*
 * Adds last-modify tracking to T_SYS_Project: a datetime, a user column limited to five Unicode
 * characters by nvarchar(5), and a varchar(50) machine-info column, returned tagged Classify.Code.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2020
{
    class V2020072303 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> upList = new List<string>();
            upList.Add(getSql_AddColumn("T_SYS_Project", "LastModifyDateTime", "datetime"));
            upList.Add(getSql_AddColumn("T_SYS_Project", "LastModifyUser", "nvarchar(5)"));
            upList.Add(getSql_AddColumn("T_SYS_Project", "LastModifyMachineInfo", "varchar(50)"));
            return new Tuple<Classify, List<string>>(Classify.Code, upList);
        }
    }
}
