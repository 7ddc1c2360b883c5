/*
 * Adds 22 varchar(20) columns, all prefixed 总伸长率_, to T_CHK_SteelLink, returned as one
 * Classify.Code script built from getSql_AddColumn calls.
 */
using System;
using System.Collections.Generic;
using BRARITOR;
using ZR.CommonPackage;

namespace TalriDex._2019
{
    class V20191024 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // The columns run 指标要求 and 弹性模量 first, then six specimens each with 原始标距n, 断后标距n and
            // 总伸长率n for n from 1 to 6, then 检测结论 and 判定结果: 2 + 6 × 3 + 2 = 22. Per-specimen names
            // depend on the trailing digit, so a seventh specimen would need three more calls
            // ending in 7. Every value, 弹性模量 included, is stored as text, and every call passes
            // true as its fourth argument.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>
            {
                getSql_AddColumn("T_CHK_SteelLink", "总伸长率_指标要求", "varchar(20)", true),
                getSql_AddColumn("T_CHK_SteelLink", "总伸长率_弹性模量", "varchar(20)", true),
                getSql_AddColumn("T_CHK_SteelLink", "总伸长率_原始标距1", "varchar(20)", true),
                getSql_AddColumn("T_CHK_SteelLink", "总伸长率_断后标距1", "varchar(20)", true),
                getSql_AddColumn("T_CHK_SteelLink", "总伸长率_总伸长率1", "varchar(20)", true),
                getSql_AddColumn("T_CHK_SteelLink", "总伸长率_原始标距2", "varchar(20)", true),
                getSql_AddColumn("T_CHK_SteelLink", "总伸长率_断后标距2", "varchar(20)", true),
                getSql_AddColumn("T_CHK_SteelLink", "总伸长率_总伸长率2", "varchar(20)", true),
                getSql_AddColumn("T_CHK_SteelLink", "总伸长率_原始标距3", "varchar(20)", true),
                getSql_AddColumn("T_CHK_SteelLink", "总伸长率_断后标距3", "varchar(20)", true),
                getSql_AddColumn("T_CHK_SteelLink", "总伸长率_总伸长率3", "varchar(20)", true),
                getSql_AddColumn("T_CHK_SteelLink", "总伸长率_原始标距4", "varchar(20)", true),
                getSql_AddColumn("T_CHK_SteelLink", "总伸长率_断后标距4", "varchar(20)", true),
                getSql_AddColumn("T_CHK_SteelLink", "总伸长率_总伸长率4", "varchar(20)", true),
                getSql_AddColumn("T_CHK_SteelLink", "总伸长率_原始标距5", "varchar(20)", true),
                getSql_AddColumn("T_CHK_SteelLink", "总伸长率_断后标距5", "varchar(20)", true),
                getSql_AddColumn("T_CHK_SteelLink", "总伸长率_总伸长率5", "varchar(20)", true),
                getSql_AddColumn("T_CHK_SteelLink", "总伸长率_原始标距6", "varchar(20)", true),
                getSql_AddColumn("T_CHK_SteelLink", "总伸长率_断后标距6", "varchar(20)", true),
                getSql_AddColumn("T_CHK_SteelLink", "总伸长率_总伸长率6", "varchar(20)", true),
                getSql_AddColumn("T_CHK_SteelLink", "总伸长率_检测结论", "varchar(20)", true),
                getSql_AddColumn("T_CHK_SteelLink", "总伸长率_判定结果", "varchar(20)", true),
            });
        }
    }
}
