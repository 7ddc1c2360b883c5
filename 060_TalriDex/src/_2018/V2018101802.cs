/*
 * Returns four Classify.Code entries from getSql_AddColumn that add one 稠度损失率 group to
 * T_CHK_SlurryRate. It uses the same four suffixes as the other check tables, with 指标要求 and 代表值 as
 * nvarchar(30) and the other two as nvarchar(10).
 */
using System;
using System.Collections.Generic;


namespace TalriDex._2018
{
    class V2018101802 : UpBase,IUp, IBaseUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>
            {
                 getSql_AddColumn("T_CHK_SlurryRate","稠度损失率_指标要求","nvarchar(30)"),
                 getSql_AddColumn("T_CHK_SlurryRate","稠度损失率_代表值","nvarchar(30)"),
                 getSql_AddColumn("T_CHK_SlurryRate","稠度损失率_检测结论","nvarchar(10)"),
                 getSql_AddColumn("T_CHK_SlurryRate","稠度损失率_判定结果","nvarchar(10)"),


            });
        }
    }
}
