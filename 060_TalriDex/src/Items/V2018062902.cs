/*
 * Adds a CheckFlow varchar(200) column to T_CK_CheckItemFormula through getSql_AddColumn, with the
 * flag true and no default argument.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V2018062902 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string> {
                getSql_AddColumn("T_CK_CheckItemFormula","CheckFlow","varchar(200)",true)
            });
        }
    }
}
