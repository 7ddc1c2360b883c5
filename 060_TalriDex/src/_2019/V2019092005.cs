/*
 * Adds seven varchar(20) columns across three tables: two on T_CHK_SteelPowerSeal, four 抗冻 columns
 * on T_CHK_Brick1 and 抗冻等级 on T_CHK_BetonRate.
 */
using System;
using System.Collections.Generic;


namespace TalriDex._2019
{
    /// <summary> 钢筋焊接弯曲试验结论、砖抗冻及混凝土抗冻等级字段添加
    /// 
    /// </summary>
    internal class V2019092005 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // The two T_CHK_SteelPowerSeal columns here are requested again, with the same type
            // and flag, by V2019092006.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
        {
                base.getSql_AddColumn("T_CHK_SteelPowerSeal", "弯曲试验_检测结论", "varchar(20)",true),
                base.getSql_AddColumn("T_CHK_SteelPowerSeal", "弯曲试验_判定结果", "varchar(20)",true),

                base.getSql_AddColumn("T_CHK_Brick1", "抗冻_指标要求", "varchar(20)",true),
                base.getSql_AddColumn("T_CHK_Brick1", "抗冻_试验结果", "varchar(20)",true),
                base.getSql_AddColumn("T_CHK_Brick1", "抗冻_检测结论", "varchar(20)",true),
                base.getSql_AddColumn("T_CHK_Brick1", "抗冻_判定结果", "varchar(20)",true),

                base.getSql_AddColumn("T_CHK_BetonRate", "抗冻等级", "varchar(20)",true),






        });
        }


    }
}
