/*
 * Adds four 氧化镁 standard-solution volume columns, V26 and V026 for readings 1 and 2, to
 * T_CHK_Cement as varchar(20) with true and no default.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2020
{
    class V20200414 : UpBase, IUp
    {
        public Tuple<Classify, List<String>> GetScript()
        {
            // The trailing comma after the last entry is allowed in a C# collection initializer
            // and adds no element.
            List<String> list = new List<String>()
            {
               this.getSql_AddColumn("T_CHK_Cement","氧化镁_标准溶液体积V26_1","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Cement","氧化镁_标准溶液体积V26_2","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Cement","氧化镁_标准溶液体积V026_1","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Cement","氧化镁_标准溶液体积V026_2","varchar(20)",true,null),
            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}
