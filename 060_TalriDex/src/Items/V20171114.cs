/*
 * Returns a Code-classified script with one statement that adds an nvarchar(50) ModelMode column
 * to T_RP_ReportModel; because no default is given, existing rows get NULL.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20171114 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                "alter table T_RP_ReportModel add ModelMode nvarchar(50);",
            });
        }
    }
}
