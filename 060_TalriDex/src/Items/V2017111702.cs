/*
 * Returns a Code-classified script with one statement that adds a varchar(500) TableNamesRockwell
 * column to dbo.T_CK_CheckClass, holding up to 500 characters.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V2017111702 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                "alter table dbo.T_CK_CheckClass add TableNamesRockwell varchar(500)"
            });
        }
    }
}
