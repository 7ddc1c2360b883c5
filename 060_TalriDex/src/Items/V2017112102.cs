/*
 * Returns a Code-classified script that adds an nvarchar(200) SystemRemark column to
 * T_IFC_Interconnection, holding up to 200 characters.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V2017112102 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                "ALTER table T_IFC_Interconnection add SystemRemark nvarchar(200)"
            });
        }
    }
}
