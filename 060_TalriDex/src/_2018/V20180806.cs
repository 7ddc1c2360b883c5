/*
 * Supplies a batch that adds 35 columns to T_CHK_SoilTestHD, all typed varchar(60), as a new list
 * of helper-built strings paired with Classify.Code. The entries form five groups of seven,
 * written in group order 1 to 5.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    /// <summary>
    /// Holds no state, is internal because it has no access modifier, and uses only the helpers
    /// inherited from UpBase, called from GetScript.
    /// </summary>
    class V20180806 : UpBase, IUp
    {
        /// <summary>
        /// Every entry here calls getSql_AddColumn; there are no alters. Each call builds a new
        /// list whose order follows the group order, so group 1's columns come before group 2's and
        /// so on.
        /// </summary>
        public Tuple<Classify, List<string>> GetScript()
        {
            // Each group has six measurement columns whose names end in the group digit followed
            // by 2 (12, 22 and so on up to 52), then one 湿密度平均值 column ending in the bare group
            // digit. For example, group 3 adds 检测桩号32, 环刀与湿土质量32, 环刀质量32, 湿土质量32, 试样体积32 and
            // 湿密度32, then 湿密度平均值3.
            return new Tuple<Classify, List<string>>(Classify.Code,
                new List<string>()
                {
                    getSql_AddColumn("T_CHK_SoilTestHD", "检测桩号12", "varchar(60)"),
                    getSql_AddColumn("T_CHK_SoilTestHD", "环刀与湿土质量12", "varchar(60)"),
                    getSql_AddColumn("T_CHK_SoilTestHD", "环刀质量12", "varchar(60)"),
                    getSql_AddColumn("T_CHK_SoilTestHD", "湿土质量12", "varchar(60)"),
                    getSql_AddColumn("T_CHK_SoilTestHD", "试样体积12", "varchar(60)"),
                    getSql_AddColumn("T_CHK_SoilTestHD", "湿密度12", "varchar(60)"),
                    getSql_AddColumn("T_CHK_SoilTestHD", "湿密度平均值1", "varchar(60)"),
                    getSql_AddColumn("T_CHK_SoilTestHD", "检测桩号22", "varchar(60)"),
                    getSql_AddColumn("T_CHK_SoilTestHD", "环刀与湿土质量22", "varchar(60)"),
                    getSql_AddColumn("T_CHK_SoilTestHD", "环刀质量22", "varchar(60)"),
                    getSql_AddColumn("T_CHK_SoilTestHD", "湿土质量22", "varchar(60)"),
                    getSql_AddColumn("T_CHK_SoilTestHD", "试样体积22", "varchar(60)"),
                    getSql_AddColumn("T_CHK_SoilTestHD", "湿密度22", "varchar(60)"),
                    getSql_AddColumn("T_CHK_SoilTestHD", "湿密度平均值2", "varchar(60)"),
                    getSql_AddColumn("T_CHK_SoilTestHD", "检测桩号32", "varchar(60)"),
                    getSql_AddColumn("T_CHK_SoilTestHD", "环刀与湿土质量32", "varchar(60)"),
                    getSql_AddColumn("T_CHK_SoilTestHD", "环刀质量32", "varchar(60)"),
                    getSql_AddColumn("T_CHK_SoilTestHD", "湿土质量32", "varchar(60)"),
                    getSql_AddColumn("T_CHK_SoilTestHD", "试样体积32", "varchar(60)"),
                    getSql_AddColumn("T_CHK_SoilTestHD", "湿密度32", "varchar(60)"),
                    getSql_AddColumn("T_CHK_SoilTestHD", "湿密度平均值3", "varchar(60)"),
                    getSql_AddColumn("T_CHK_SoilTestHD", "检测桩号42", "varchar(60)"),
                    getSql_AddColumn("T_CHK_SoilTestHD", "环刀与湿土质量42", "varchar(60)"),
                    getSql_AddColumn("T_CHK_SoilTestHD", "环刀质量42", "varchar(60)"),
                    getSql_AddColumn("T_CHK_SoilTestHD", "湿土质量42", "varchar(60)"),
                    getSql_AddColumn("T_CHK_SoilTestHD", "试样体积42", "varchar(60)"),
                    getSql_AddColumn("T_CHK_SoilTestHD", "湿密度42", "varchar(60)"),
                    getSql_AddColumn("T_CHK_SoilTestHD", "湿密度平均值4", "varchar(60)"),
                    getSql_AddColumn("T_CHK_SoilTestHD", "检测桩号52", "varchar(60)"),
                    getSql_AddColumn("T_CHK_SoilTestHD", "环刀与湿土质量52", "varchar(60)"),
                    getSql_AddColumn("T_CHK_SoilTestHD", "环刀质量52", "varchar(60)"),
                    getSql_AddColumn("T_CHK_SoilTestHD", "湿土质量52", "varchar(60)"),
                    getSql_AddColumn("T_CHK_SoilTestHD", "试样体积52", "varchar(60)"),
                    getSql_AddColumn("T_CHK_SoilTestHD", "湿密度52", "varchar(60)"),
                    getSql_AddColumn("T_CHK_SoilTestHD", "湿密度平均值5", "varchar(60)"),
                }
            );
        }
    }
}
