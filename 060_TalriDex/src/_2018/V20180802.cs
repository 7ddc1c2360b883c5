/*
 * Supplies a second batch of schema changes as a new list of helper-built strings, paired with
 * Classify.Code. GetScript first adds sample-state, shear-test and identity columns to T_CHK_Steel
 * and T_CHK_SteelWeldingNet. It then alters specimen-number columns of T_CHK_OutDase1 to
 * varchar(30), in that order. No column added here is also altered here.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    /// <summary>
    /// Like the other dated classes, it holds no state and reaches the UpBase helpers only through
    /// unqualified calls in GetScript. It has no access modifier, so it is internal to its
    /// assembly.
    /// </summary>
    class V20180802 : UpBase, IUp
    {
        /// <summary>
        /// Constructs a new List on every call, so callers may modify the returned list without
        /// affecting later calls. Its length equals the number of helper calls written below: 6 for
        /// T_CHK_Steel, 12 for T_CHK_SteelWeldingNet and 24 for T_CHK_OutDase1, giving 42.
        /// </summary>
        public Tuple<Classify, List<string>> GetScript()
        {
            // 弯曲试验_样品状态 runs from 1 to 6 on T_CHK_Steel and from 1 to 2 on T_CHK_SteelWeldingNet.
            // On T_CHK_SteelWeldingNet, 钢筋网型号 and the two 钢筋牌号 columns are varchar(30) and the
            // rest are varchar(20). The T_CHK_OutDase1 alters cover ages 1d, 3d, 7d and 28d, each
            // with 基准 and 受检 specimens 1 to 3: 4 × 6 = 24 entries.
            return new Tuple<Classify, List<string>>(Classify.Code,
                new List<string>()
                {
                    getSql_AddColumn("T_CHK_Steel", "弯曲试验_样品状态1", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Steel", "弯曲试验_样品状态2", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Steel", "弯曲试验_样品状态3", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Steel", "弯曲试验_样品状态4", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Steel", "弯曲试验_样品状态5", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Steel", "弯曲试验_样品状态6", "varchar(20)"),

                    
                    getSql_AddColumn("T_CHK_SteelWeldingNet", "弯曲试验_样品状态1", "varchar(20)"),
                    getSql_AddColumn("T_CHK_SteelWeldingNet", "弯曲试验_样品状态2", "varchar(20)"),
                    getSql_AddColumn("T_CHK_SteelWeldingNet", "抗剪力试验_指标要求", "varchar(20)"),
                    getSql_AddColumn("T_CHK_SteelWeldingNet", "抗剪力试验_抗剪力1", "varchar(20)"),
                    getSql_AddColumn("T_CHK_SteelWeldingNet", "抗剪力试验_抗剪力2", "varchar(20)"),
                    getSql_AddColumn("T_CHK_SteelWeldingNet", "抗剪力试验_抗剪力3", "varchar(20)"),
                    getSql_AddColumn("T_CHK_SteelWeldingNet", "抗剪力试验_平均值", "varchar(20)"),
                    getSql_AddColumn("T_CHK_SteelWeldingNet", "抗剪力试验_检测结论", "varchar(20)"),
                    getSql_AddColumn("T_CHK_SteelWeldingNet", "抗剪力试验_判定结果", "varchar(20)"),
                    getSql_AddColumn("T_CHK_SteelWeldingNet", "钢筋网型号", "varchar(30)"),
                    getSql_AddColumn("T_CHK_SteelWeldingNet", "钢筋牌号_纵向", "varchar(30)"),
                    getSql_AddColumn("T_CHK_SteelWeldingNet", "钢筋牌号_横向", "varchar(30)"),

                    //混凝土试验室抗压强度
                    getSql_AlterColumn("T_CHK_OutDase1", "抗压强度比1d_基准1编号", "varchar(30)"),
                    getSql_AlterColumn("T_CHK_OutDase1", "抗压强度比1d_基准2编号", "varchar(30)"),
                    getSql_AlterColumn("T_CHK_OutDase1", "抗压强度比1d_基准3编号", "varchar(30)"),
                    getSql_AlterColumn("T_CHK_OutDase1", "抗压强度比1d_受检1编号", "varchar(30)"),
                    getSql_AlterColumn("T_CHK_OutDase1", "抗压强度比1d_受检2编号", "varchar(30)"),
                    getSql_AlterColumn("T_CHK_OutDase1", "抗压强度比1d_受检3编号", "varchar(30)"),
                    getSql_AlterColumn("T_CHK_OutDase1", "抗压强度比3d_基准1编号", "varchar(30)"),
                    getSql_AlterColumn("T_CHK_OutDase1", "抗压强度比3d_基准2编号", "varchar(30)"),
                    getSql_AlterColumn("T_CHK_OutDase1", "抗压强度比3d_基准3编号", "varchar(30)"),
                    getSql_AlterColumn("T_CHK_OutDase1", "抗压强度比3d_受检1编号", "varchar(30)"),
                    getSql_AlterColumn("T_CHK_OutDase1", "抗压强度比3d_受检2编号", "varchar(30)"),
                    getSql_AlterColumn("T_CHK_OutDase1", "抗压强度比3d_受检3编号", "varchar(30)"),
                    getSql_AlterColumn("T_CHK_OutDase1", "抗压强度比7d_基准1编号", "varchar(30)"),
                    getSql_AlterColumn("T_CHK_OutDase1", "抗压强度比7d_基准2编号", "varchar(30)"),
                    getSql_AlterColumn("T_CHK_OutDase1", "抗压强度比7d_基准3编号", "varchar(30)"),
                    getSql_AlterColumn("T_CHK_OutDase1", "抗压强度比7d_受检1编号", "varchar(30)"),
                    getSql_AlterColumn("T_CHK_OutDase1", "抗压强度比7d_受检2编号", "varchar(30)"),
                    getSql_AlterColumn("T_CHK_OutDase1", "抗压强度比7d_受检3编号", "varchar(30)"),
                    getSql_AlterColumn("T_CHK_OutDase1", "抗压强度比28d_基准1编号", "varchar(30)"),
                    getSql_AlterColumn("T_CHK_OutDase1", "抗压强度比28d_基准2编号", "varchar(30)"),
                    getSql_AlterColumn("T_CHK_OutDase1", "抗压强度比28d_基准3编号", "varchar(30)"),
                    getSql_AlterColumn("T_CHK_OutDase1", "抗压强度比28d_受检1编号", "varchar(30)"),
                    getSql_AlterColumn("T_CHK_OutDase1", "抗压强度比28d_受检2编号", "varchar(30)"),
                    getSql_AlterColumn("T_CHK_OutDase1", "抗压强度比28d_受检3编号", "varchar(30)"),
                }
            );
        }
    }
}
