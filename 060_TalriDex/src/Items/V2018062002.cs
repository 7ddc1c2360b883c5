/*
 * Adds a Remark nvarchar(100) column to T_IFC_Interconnection through getSql_AddColumn, passing
 * the flag true and no default argument.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V2018062002 : UpBase, IUp
    {
        //update script
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string> {
                getSql_AddColumn("T_IFC_Interconnection","Remark","nvarchar(100)",true)
            });
        }
    }
}
