/*
 * Adds SampleIDGroupCount to T_CK_TrustCommonInfo and fills it with each row's count of
 * comma-separated SampleIDs.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2020
{
    class V20200117 : UpBase, IUp
    {
        public Tuple<Classify, List<String>> GetScript()
        {
            // Doubling every comma lengthens the text by the number of commas. For example,
            // 'A,B,C' gives 7-5+1=3, and an empty value gives 1.
            List<String> list = new List<String>()
            {
               this.getSql_AddColumn("T_CK_TrustCommonInfo", "SampleIDGroupCount", "int", true, "1"),
               @"UPDATE T_CK_TrustCommonInfo SET SampleIDGroupCount=LEN(REPLACE(SampleIDs, ',', ',,'))-LEN(SampleIDs)+1 "
               

            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}
