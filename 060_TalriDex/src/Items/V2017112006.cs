/*
 * Returns a Code-classified script that resizes SampleID, TrustID, ReportID and NewReportID in
 * T_CK_CheckCommonInfo to varchar(60). There is one ALTER COLUMN per column, so each change is its
 * own statement, in list order.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V2017112006 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                "alter table T_CK_CheckCommonInfo alter column SampleID varchar(60)",
                "alter table T_CK_CheckCommonInfo alter column TrustID varchar(60)",
                "alter table T_CK_CheckCommonInfo alter column ReportID varchar(60)",
                "alter table T_CK_CheckCommonInfo alter column NewReportID varchar(60)",
            });
        }
    }
}
