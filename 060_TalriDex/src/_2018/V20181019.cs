/*
 * Returns four Classify.Code entries adding a 硫化物及硫酸盐含量 group to T_CHK_Stone. It has the same
 * suffixes and lengths as the 氯离子 group that V2018101704 adds there.
 */
using System;
using System.Collections.Generic;


namespace TalriDex._2018
{
    class V20181019 : UpBase,IUp, IBaseUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>
            {
                 getSql_AddColumn("T_CHK_Stone","硫化物及硫酸盐含量_指标要求","nvarchar(30)"),
                 getSql_AddColumn("T_CHK_Stone","硫化物及硫酸盐含量_代表值","nvarchar(30)"),
                 getSql_AddColumn("T_CHK_Stone","硫化物及硫酸盐含量_检测结论","nvarchar(10)"),
                 getSql_AddColumn("T_CHK_Stone","硫化物及硫酸盐含量_判定结果","nvarchar(10)"),

            });
        }
    }
}
