/*
 * Returns a Code-classified script that drops T_CHK_Base only if object_id finds it as a user
 * table, and otherwise does nothing.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V2017120702 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                "IF(object_id('T_CHK_Base','U') IS NOT NULL) drop table T_CHK_Base",
            });
        }
    }
}
