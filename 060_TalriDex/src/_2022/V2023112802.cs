/*
 * Adds a bigint ConfigId to T_CK_ShareSerialConfig and three bigint ShareSerialConfigId columns,
 * for SampleID, ReportID and TrustID, to T_CK_CheckCommonInfo.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2022
{
    class V2023112802 : UpBase, IUp
    {
        public Tuple<Classify, List<String>> GetScript()
        {
            // Each of the four calls passes false with default "0", unlike the true-and-null
            // pattern used for most added columns.
            List<String> list = new List<String>()
            {

               this.getSql_AddColumn("T_CK_ShareSerialConfig", "ConfigId", "bigint", false,"0"),
               this.getSql_AddColumn("T_CK_CheckCommonInfo", "ShareSerialConfigIdSampleID", "bigint", false,"0"),
               this.getSql_AddColumn("T_CK_CheckCommonInfo", "ShareSerialConfigIdReportID", "bigint", false,"0"),
               this.getSql_AddColumn("T_CK_CheckCommonInfo", "ShareSerialConfigIdTrustID", "bigint", false,"0"),

            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}
