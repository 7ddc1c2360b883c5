/*
 * Adds ContractCode as varchar(10) to T_CK_CheckCommonInfo, with true and no default, as the
 * single statement of a Classify.Code script.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2021
{
    class V20210913 : UpBase, IUp
    {
        public Tuple<Classify, List<String>> GetScript()
        {
            List<String> list = new List<String>()
            {
               this.getSql_AddColumn("T_CK_CheckCommonInfo","ContractCode","varchar(10)",true,null),
            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}
