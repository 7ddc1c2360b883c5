/*
 * Returns one Classify.Code entry adding CreateUser, nvarchar(20), to T_sys_project, copied from
 * an array into the returned list.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    class V20181115 : UpBase, IUp, IBaseUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            string[] sqlList = new string[]{
                getSql_AddColumn("T_sys_project", "CreateUser", "nvarchar(20)")
            };
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>(sqlList));

        }
    }
}
