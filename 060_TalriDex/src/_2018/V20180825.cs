/*
 * Returns one SQL string that adds the bit column IsStatistic to T_CK_CheckCommonInfo, passing "0"
 * as the fifth argument to getSql_AddColumn.
 */
using System;
using System.Collections.Generic;
using TalriDex;

namespace TalriDex._2018
{
    class V20180825 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                getSql_AddColumn("T_CK_CheckCommonInfo", "IsStatistic", "bit", true,"0")
            });
        }
    }
}
