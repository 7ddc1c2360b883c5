/*
 * Adds ProjectGuid as varchar(50) to T_CHR_OtherDetail through getSql_AddColumn with the flag
 * true; V20180613 already declares that column with the same type when it creates the table.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V2018061302 : UpBase, IUp
    {
        //update script
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string> {
                getSql_AddColumn("T_CHR_OtherDetail","ProjectGuid","varchar(50)",true)
            });
        }
    }
}
