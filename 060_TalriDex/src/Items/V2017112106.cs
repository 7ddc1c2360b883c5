/*
 * Returns a Code-classified script that adds NextStep nvarchar(50) and NextDays nvarchar(10) to
 * T_IFC_Interconnection; NextDays is stored as text, not as a number.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V2017112106 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                "alter table T_IFC_Interconnection ADD  NextStep nvarchar(50)",
                "alter table T_IFC_Interconnection ADD  NextDays nvarchar(10)"
            });
        }
    }
}
