/*
 * Adds RoleGuid as varchar(36) and IsByRole as bit with default "0" to T_SYS_QuicklyButtons, both
 * through getSql_AddColumn with the flag true.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V2018061502 : UpBase, IUp
    {
        //update script
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string> {
                getSql_AddColumn("T_SYS_QuicklyButtons","RoleGuid","varchar(36)",true),
                getSql_AddColumn("T_SYS_QuicklyButtons","IsByRole","bit",true,"0")
            });
        }
    }
}
