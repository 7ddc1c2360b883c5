/*
 * Copies each check common info row's ReportID into OriginalReportID where that column is NULL;
 * rows already set keep their value, so running it again changes nothing.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V2018061503 : UpBase, IUp
    {
        //update script
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string> {
                "UPDATE T_CK_CheckCommonInfo SET OriginalReportID=ReportID WHERE OriginalReportID IS NULL"
            });
        }
    }
}
