/*
 * Fills a missing TrustId in T_RP_TrustReportData from T_CK_CheckCommonInfo, matching on ReportId
 * and FC with neither row marked deleted; rows with no such match keep NULL.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V2018062203 : UpBase, IUp
    {
        //update script
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string> {
               @"update T_RP_TrustReportData set TrustId=t2.TrustID
                    from T_RP_TrustReportData t1,T_CK_CheckCommonInfo t2
                    where t1.TrustId is null
                    and t1.ReportId=t2.ReportID
                    and t1.IsDel=0 and t2.IsDel=0
                    and t1.FC=t2.FC"
            });
        }
    }
}
