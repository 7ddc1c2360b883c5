/*
 * Returns a Code-classified script with one statement changing SampleID in
 * dbo.T_Log_SampleBackDelete to varchar(60), so it holds up to 60 characters.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20171115 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                "alter table dbo.T_Log_SampleBackDelete alter column SampleID varchar(60)"
            });
        }
    }
}
