/*
 * Returns a Code-classified script that sets IsDel to 0 on every T_IFC_Interconnection row, since
 * the statement has no WHERE clause.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V2017112005 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                "UPDATE T_IFC_Interconnection set IsDel=0;"
            });
        }
    }
}
