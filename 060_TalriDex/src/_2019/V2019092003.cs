/*
 * Adds twenty-four varchar(20) columns to T_CHK_SteelPowerSeal in four series of six: 弯曲试验_直径,
 * 弯曲试验_角度, 弯曲试验_是否破裂 and 弯曲试验_弯曲结果, each suffixed 1 to 6. It only builds statements with the
 * inherited getSql_AddColumn and returns them tagged Classify.Code.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2019
{
    /// <summary> 钢筋焊接弯曲试验字段添加
    /// 
    /// </summary>
    internal class V2019092003 : UpBase, IUp
    {
        /// <summary>
        /// Every call passes true with no default, and no UPDATE follows as in V20190911. Nothing
        /// in this step writes values into existing rows.
        /// </summary>
        public Tuple<Classify, List<string>> GetScript()
        {
            // Suffix n runs the same across all four series, so a seventh entry takes four new
            // calls, one per series. 弯曲试验_是否破裂 is varchar(20) rather than bit, so it stores text.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
        {
                //钢筋焊接数据表式添加
                base.getSql_AddColumn("T_CHK_SteelPowerSeal", "弯曲试验_直径1", "varchar(20)",true),
                base.getSql_AddColumn("T_CHK_SteelPowerSeal", "弯曲试验_直径2", "varchar(20)",true),
                base.getSql_AddColumn("T_CHK_SteelPowerSeal", "弯曲试验_直径3", "varchar(20)",true),
                base.getSql_AddColumn("T_CHK_SteelPowerSeal", "弯曲试验_直径4", "varchar(20)",true),
                base.getSql_AddColumn("T_CHK_SteelPowerSeal", "弯曲试验_直径5", "varchar(20)",true),
                base.getSql_AddColumn("T_CHK_SteelPowerSeal", "弯曲试验_直径6", "varchar(20)",true),

                base.getSql_AddColumn("T_CHK_SteelPowerSeal", "弯曲试验_角度1", "varchar(20)",true),
                base.getSql_AddColumn("T_CHK_SteelPowerSeal", "弯曲试验_角度2", "varchar(20)",true),
                base.getSql_AddColumn("T_CHK_SteelPowerSeal", "弯曲试验_角度3", "varchar(20)",true),
                base.getSql_AddColumn("T_CHK_SteelPowerSeal", "弯曲试验_角度4", "varchar(20)",true),
                base.getSql_AddColumn("T_CHK_SteelPowerSeal", "弯曲试验_角度5", "varchar(20)",true),
                base.getSql_AddColumn("T_CHK_SteelPowerSeal", "弯曲试验_角度6", "varchar(20)",true),

                base.getSql_AddColumn("T_CHK_SteelPowerSeal", "弯曲试验_是否破裂1", "varchar(20)",true),
                base.getSql_AddColumn("T_CHK_SteelPowerSeal", "弯曲试验_是否破裂2", "varchar(20)",true),
                base.getSql_AddColumn("T_CHK_SteelPowerSeal", "弯曲试验_是否破裂3", "varchar(20)",true),
                base.getSql_AddColumn("T_CHK_SteelPowerSeal", "弯曲试验_是否破裂4", "varchar(20)",true),
                base.getSql_AddColumn("T_CHK_SteelPowerSeal", "弯曲试验_是否破裂5", "varchar(20)",true),
                base.getSql_AddColumn("T_CHK_SteelPowerSeal", "弯曲试验_是否破裂6", "varchar(20)",true),

                base.getSql_AddColumn("T_CHK_SteelPowerSeal", "弯曲试验_弯曲结果1", "varchar(20)",true),
                base.getSql_AddColumn("T_CHK_SteelPowerSeal", "弯曲试验_弯曲结果2", "varchar(20)",true),
                base.getSql_AddColumn("T_CHK_SteelPowerSeal", "弯曲试验_弯曲结果3", "varchar(20)",true),
                base.getSql_AddColumn("T_CHK_SteelPowerSeal", "弯曲试验_弯曲结果4", "varchar(20)",true),
                base.getSql_AddColumn("T_CHK_SteelPowerSeal", "弯曲试验_弯曲结果5", "varchar(20)",true),
                base.getSql_AddColumn("T_CHK_SteelPowerSeal", "弯曲试验_弯曲结果6", "varchar(20)",true),






        });
        }


    }
}
