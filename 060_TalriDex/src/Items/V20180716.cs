/*
 * Adds LastLoginVerMachineName varchar(50) to T_SYS_UserInfo through getSql_AddColumn.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20180716 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // The text the helper returns is the single SQL entry.
            return new Tuple<Classify, List<string>>(
                Classify.Code,
                new List<string>()
                {
                    getSql_AddColumn("T_SYS_UserInfo", "LastLoginVerMachineName", "varchar(50)")
                });
        }
    }
}
