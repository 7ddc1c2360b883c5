/*
 * Returns a Code-classified script changing DefaultValue in dbo.T_DC_DefaultValue to
 * nvarchar(600), a Unicode text column of up to 600 characters.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V2017112105 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                "alter table dbo.T_DC_DefaultValue alter column DefaultValue nvarchar(600)"
            });
        }
    }
}
