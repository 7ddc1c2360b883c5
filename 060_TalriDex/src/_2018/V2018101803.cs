/*
 * Returns four Classify.Code entries adding one 水泥净浆流动度 group to T_CHK_OutDase. This follows the
 * same four-suffix, 30/30/10/10 length pattern, next to the 生产日期 column that V2018101704 adds.
 */
using System;
using System.Collections.Generic;


namespace TalriDex._2018
{
    class V2018101803 : UpBase,IUp, IBaseUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>
            {
                 getSql_AddColumn("T_CHK_OutDase","水泥净浆流动度_指标要求","nvarchar(30)"),
                 getSql_AddColumn("T_CHK_OutDase","水泥净浆流动度_代表值","nvarchar(30)"),
                 getSql_AddColumn("T_CHK_OutDase","水泥净浆流动度_检测结论","nvarchar(10)"),
                 getSql_AddColumn("T_CHK_OutDase","水泥净浆流动度_判定结果","nvarchar(10)"),


            });
        }
    }
}
