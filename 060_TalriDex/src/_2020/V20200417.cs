/*
 * Adds two varchar(20) columns, 氧化钙_试验体积V013_1 and _2, to T_CHK_Cement through getSql_AddColumn,
 * with true and no default, tagged Classify.Code.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2020
{
    class V20200417 : UpBase, IUp
    {
        public Tuple<Classify, List<String>> GetScript()
        {
            List<String> list = new List<String>()
            {
               this.getSql_AddColumn("T_CHK_Cement","氧化钙_试验体积V013_1","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Cement","氧化钙_试验体积V013_2","varchar(20)",true,null),
            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}
