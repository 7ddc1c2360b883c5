/*
 * Adds a non-null int MSL column defaulting to 0 to both T_CK_CheckCommonInfo and
 * T_CK_TrustCommonInfo, so sample and trust rows carry the same field.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2019
{
    internal class V20191126 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> list = new List<string>()
            {
                getSql_AddColumn("T_CK_CheckCommonInfo", "MSL", "int", false, "0"),
                getSql_AddColumn("T_CK_TrustCommonInfo", "MSL", "int", false, "0")
            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}
