/*
 * Returns a Code-classified script that widens SampleID and reportID in dbo.T_CK_TrialAlertList to
 * varchar(60), with one ALTER COLUMN statement per column.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V2017111302 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                "alter table dbo.T_CK_TrialAlertList alter column SampleID varchar(60)",
                "alter table dbo.T_CK_TrialAlertList alter column reportID varchar(60)",
            });
        }
    }
}
