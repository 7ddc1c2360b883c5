/*
 * Adds eight columns to T_CHK_BetonRate, a set of four for each of 总碱量 and 氯离子. In each set, _指标要求
 * and _代表值 are nvarchar(30), then _检测结论 and _判定结果 are nvarchar(10).
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    /// <summary>
    /// V2018101604 applies the same four suffixes and widths to 干密度 on T_CHK_Brick1.
    /// </summary>
    class V2018101603 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                getSql_AddColumn("T_CHK_BetonRate", "总碱量_指标要求", "nvarchar(30)", true),
 getSql_AddColumn("T_CHK_BetonRate", "总碱量_代表值", "nvarchar(30)", true),
 getSql_AddColumn("T_CHK_BetonRate", "总碱量_检测结论", "nvarchar(10)", true),
 getSql_AddColumn("T_CHK_BetonRate", "总碱量_判定结果", "nvarchar(10)", true),
 getSql_AddColumn("T_CHK_BetonRate", "氯离子_指标要求", "nvarchar(30)", true),
 getSql_AddColumn("T_CHK_BetonRate", "氯离子_代表值", "nvarchar(30)", true),
 getSql_AddColumn("T_CHK_BetonRate", "氯离子_检测结论", "nvarchar(10)", true),
 getSql_AddColumn("T_CHK_BetonRate", "氯离子_判定结果", "nvarchar(10)", true)

            });
        }
    }
}
