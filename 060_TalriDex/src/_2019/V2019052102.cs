/*
 * Returns one Classify.Code statement from getSql_AlterColumn that sets LastLoginVerMachineName on
 * T_SYS_UserInfo to varchar(100).
 */
using System;
using System.Collections.Generic;
using ZrTools;
namespace TalriDex._2019
{
    class V2019052102 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                getSql_AlterColumn("T_SYS_UserInfo ","LastLoginVerMachineName","varchar(100)")
            });
        }
    }
}
