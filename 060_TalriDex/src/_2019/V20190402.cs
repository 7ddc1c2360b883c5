/*
 * Adds eight varchar(30) columns to T_CHK_Cement, four each for 稠度 (consistency) and 化学指标
 * (chemical indicators), and returns them tagged Classify.Code.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2019
{
    class V20190402 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> upList = new List<string>();
            // Both groups use the same four suffixes in the same order (判定结果, 检测结论, 结果值, 指标要求), so
            // names can be built as item + "_" + suffix, e.g. 稠度_结果值.
            upList.Add(getSql_AddColumn("T_CHK_Cement", "稠度_判定结果", "varchar(30)"));
            upList.Add(getSql_AddColumn("T_CHK_Cement", "稠度_检测结论", "varchar(30)"));
            upList.Add(getSql_AddColumn("T_CHK_Cement", "稠度_结果值", "varchar(30)"));
            upList.Add(getSql_AddColumn("T_CHK_Cement", "稠度_指标要求", "varchar(30)"));
            upList.Add(getSql_AddColumn("T_CHK_Cement", "化学指标_判定结果", "varchar(30)"));
            upList.Add(getSql_AddColumn("T_CHK_Cement", "化学指标_检测结论", "varchar(30)"));
            upList.Add(getSql_AddColumn("T_CHK_Cement", "化学指标_结果值", "varchar(30)"));
            upList.Add(getSql_AddColumn("T_CHK_Cement", "化学指标_指标要求", "varchar(30)"));
            return new Tuple<Classify, List<string>>(Classify.Code, upList);
        }
    }
}
