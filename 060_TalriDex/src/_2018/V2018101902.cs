/*
 * Returns four Classify.Code entries adding a 合成级配 group to T_CHK_Stone. Across these steps it is
 * the table's third four-column group, after 氯离子 and 硫化物及硫酸盐含量.
 */
using System;
using System.Collections.Generic;


namespace TalriDex._2018
{
    class V2018101902 : UpBase,IUp, IBaseUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>
            {
                 getSql_AddColumn("T_CHK_Stone","合成级配_指标要求","nvarchar(30)"),
                 getSql_AddColumn("T_CHK_Stone","合成级配_代表值","nvarchar(30)"),
                 getSql_AddColumn("T_CHK_Stone","合成级配_检测结论","nvarchar(10)"),
                 getSql_AddColumn("T_CHK_Stone","合成级配_判定结果","nvarchar(10)"),
            });
        }
    }
}
