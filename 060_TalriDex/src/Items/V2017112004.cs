/*
 * Returns a Code-classified script that adds a bit IsDel column with default 0 to
 * T_IFC_Interconnection; rows already present still get NULL.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V2017112004 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                "ALTER table T_IFC_Interconnection add IsDel bit default(0);"
            });
        }
    }
}
