/*
 * Fills T_RP_TrustReportData.SampleID, only where it is NULL, from a T_CK_CheckCommonInfo row with
 * the same ReportID and FC. TOP 1 takes one row when several match, and no match leaves NULL.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 修改ZR为SampleID
    /// </summary>
    class V2018042608 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                   @"UPDATE T_RP_TrustReportData SET SampleID=(SELECT TOP 1 SampleID FROM T_CK_CheckCommonInfo WHERE T_RP_TrustReportData.ReportID=T_CK_CheckCommonInfo.ReportID AND T_RP_TrustReportData.FC=T_CK_CheckCommonInfo.FC) WHERE SampleID IS NULL;"
            });


            return tl;
        }
    }
}
