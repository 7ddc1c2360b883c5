/*
 * Adds 三氧化硫_空白沉淀质量1 and 三氧化硫_空白沉淀质量2 to T_CHK_SlagPowder as varchar(20), with true and no default,
 * as two statements tagged Classify.Code.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2020
{
    class V2020060902 : UpBase, IUp
    {
        public Tuple<Classify, List<String>> GetScript()
        {
            List<String> list = new List<String>()
            {

               this.getSql_AddColumn("T_CHK_SlagPowder","三氧化硫_空白沉淀质量1","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_SlagPowder","三氧化硫_空白沉淀质量2","varchar(20)",true,null)
            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}
