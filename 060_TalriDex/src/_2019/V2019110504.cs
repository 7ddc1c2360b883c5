/*
 * Returns a single getSql_DropColumn call that removes ConstructOrg from T_CK_TrustCommonInfo; the
 * step contains nothing else.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2019
{
    internal class V2019110504 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> list = new List<string>()
            {
                getSql_DropColumn("T_CK_TrustCommonInfo", "ConstructOrg")
            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}
