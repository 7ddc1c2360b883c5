/*
 * Adds a CheckDepartment nvarchar(100) column to T_CK_CheckCommonInfo through getSql_AddColumn,
 * with the flag true and no default argument.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20180620 : UpBase, IUp
    {
        //update script
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string> {
                getSql_AddColumn("T_CK_CheckCommonInfo","CheckDepartment","nvarchar(100)",true)
            });
        }
    }
}
