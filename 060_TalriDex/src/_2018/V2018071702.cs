/*
 * Adds IsModifyReport to T_CK_CheckCommonInfo through getSql_AddColumn with false and default "0",
 * then sets any NULL values to 0.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    class V2018071702 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // The UPDATE comes after the column statement because it needs the column to exist.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                getSql_AddColumn("T_CK_CheckCommonInfo", "IsModifyReport", "bit",false,"0"),
                @"UPDATE T_CK_CheckCommonInfo SET IsModifyReport=0 WHERE IsModifyReport IS NULL"
            });
        }
    }
}
