/*
 * Adds four columns to T_CHK_Brick1 with the 干密度 prefix, using the same suffixes and widths as
 * each set in V2018101603: two nvarchar(30) columns, then two nvarchar(10) columns.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    class V2018101604 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
               getSql_AddColumn("T_CHK_Brick1", "干密度_指标要求", "nvarchar(30)", true),
 getSql_AddColumn("T_CHK_Brick1", "干密度_代表值", "nvarchar(30)", true),
 getSql_AddColumn("T_CHK_Brick1", "干密度_检测结论", "nvarchar(10)", true),
 getSql_AddColumn("T_CHK_Brick1", "干密度_判定结果", "nvarchar(10)", true)

            });
        }
    }
}
