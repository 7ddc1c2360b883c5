/*
 * Adds IsOpenRecord, AcceptDateTime, SampleIDGroupCount and OriginalReportID across three tables
 * and backfills the last two on T_CK_TrustCommonInfo. Each UPDATE sits after the column it writes.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2020
{
    class V20200408 : UpBase, IUp
    {
        public Tuple<Classify, List<String>> GetScript()
        {
            // The SampleIDGroupCount recount has no WHERE, so it recomputes every row on each run.
            // OriginalReportID is copied from the TOP 1 undeleted T_CK_CheckCommonInfo row with
            // the same TrustGuid and FC. Without ORDER BY, which match is taken is not fixed. A
            // row with no match stays NULL, and rows already filled are skipped.
            List<String> list = new List<String>()
            {

               this.getSql_AddColumn("T_CK_CheckClass", "IsOpenRecord", "bit", true,null),
               this.getSql_AddColumn("T_CUS_CheckCommonInfo", "AcceptDateTime", "datetime", true,null),
               this.getSql_AddColumn("T_CK_TrustCommonInfo", "SampleIDGroupCount", "int", true, "1"),
               @"UPDATE T_CK_TrustCommonInfo SET SampleIDGroupCount=LEN(REPLACE(SampleIDs, ',', ',,'))-LEN(SampleIDs)+1 ",
               this.getSql_AddColumn("T_CK_TrustCommonInfo","OriginalReportID","varchar(50)",true,null),
               @"UPDATE T_CK_TrustCommonInfo SET OriginalReportID=(SELECT TOP 1 OriginalReportID FROM T_CK_CheckCommonInfo WHERE TrustGuid=T_CK_TrustCommonInfo.TrustGuid AND FC=T_CK_TrustCommonInfo.FC AND IsDel=0) WHERE OriginalReportID IS NULL"
              


            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}
