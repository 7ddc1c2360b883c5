/*
 * Supplies one batch of schema changes for several check tables, as a list of strings built by the
 * base-class helpers and paired with Classify.Code in a Tuple. GetScript is the only member, and
 * it builds a new list on each call. Every entry comes from getSql_AddColumn or
 * getSql_AlterColumn, each called with a table name, a column name and a column type literal.
 * Entries keep the order they are written in and are mostly grouped by table; T_CHK_BetonRate
 * appears in three separate runs.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    /// <summary>
    /// The class declares no fields and keeps no state. getSql_AddColumn and getSql_AlterColumn are
    /// called unqualified and are not declared here, so they are inherited from UpBase. GetScript
    /// is the member that satisfies IUp. The class has no access modifier, so it is internal and
    /// only code in the same assembly can name it.
    /// </summary>
    class V20180801 : UpBase, IUp
    {
        /// <summary>
        /// Builds the whole result in a single expression. The list initializer calls one helper
        /// per entry, in source order, and adds each returned string before the Tuple is
        /// constructed. Item1 is Classify.Code and Item2 holds one element per helper call. If a
        /// helper throws, the exception escapes before any Tuple exists. The List is new on each
        /// call, so a caller that edits the returned list cannot change what a later call returns.
        /// </summary>
        public Tuple<Classify, List<string>> GetScript()
        {
            // The alter entries touch only T_CHK_BetonRate, T_CHK_SlurryRate and 有机物_比色试验结论 on
            // T_CHK_Stone. None of those columns is added anywhere in this list, so whatever the
            // alters need of them depends on schema outside this list. The 指标要求 columns use
            // nvarchar(20), which holds Unicode text, while most measurement columns use varchar.
            // 碱含量_火焰光度曲线 is the one image column, and the four T_CHK_Stone date columns are
            // datetime. The A_, B_ and C_ 垂直度 groups each repeat ages 3d, 7d, 28d and 56d with
            // indices 1 to 3, giving twelve alters per group.
            return new Tuple<Classify, List<string>>(Classify.Code,
                new List<string>()
                {
                    getSql_AddColumn("T_CK_CheckCommonInfo", "SamplingSite", "varchar(200)"),
                    getSql_AddColumn("T_CHK_OutDase1", "凝结时间差_时刻计算方法", "varchar(30)"),
                    
                    getSql_AddColumn("T_CHK_OutDase", "碱含量_混合溶液浓度1", "varchar(10)"),
                    getSql_AddColumn("T_CHK_OutDase", "碱含量_混合溶液浓度2", "varchar(10)"),
                    getSql_AddColumn("T_CHK_OutDase", "碱含量_混合溶液浓度3", "varchar(10)"),
                    getSql_AddColumn("T_CHK_OutDase", "碱含量_混合溶液浓度4", "varchar(10)"),
                    getSql_AddColumn("T_CHK_OutDase", "碱含量_混合溶液浓度5", "varchar(10)"),
                    getSql_AddColumn("T_CHK_OutDase", "碱含量_混合溶液浓度6", "varchar(10)"),
                    getSql_AddColumn("T_CHK_OutDase", "碱含量_火焰光度曲线", "image"),

                    getSql_AddColumn("T_CHK_OutDase", "硫酸钠_滤渣加坩埚质量2", "varchar(10)"),
                    getSql_AddColumn("T_CHK_OutDase", "硫酸钠_空坩埚质量2", "varchar(10)"),
                    getSql_AddColumn("T_CHK_OutDase", "硫酸钠_试样质量2", "varchar(10)"),
                    getSql_AddColumn("T_CHK_OutDase", "硫酸钠_含量2", "varchar(10)"),
                    getSql_AddColumn("T_CHK_OutDase", "硫酸钠_含量平均值", "varchar(10)"),
                    getSql_AddColumn("T_CHK_OutDase", "硫酸钠_试验次数", "varchar(10)"),
                    
                    getSql_AddColumn("T_CHK_Coal", "比表面积_指标要求", "nvarchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "比表面积_标准温度", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "比表面积_被检试验温度", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "比表面积_被检试验温差", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "比表面积_水银质量P1_1", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "比表面积_水银质量P1_2", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "比表面积_水银质量P2_1", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "比表面积_水银质量P2_2", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "比表面积_水银密度", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "比表面积_试料体积1", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "比表面积_试料体积2", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "比表面积_试料体积平均值", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "比表面积_标准试样密度", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "比表面积_标准空隙率", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "比表面积_标准试样量", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "比表面积_标准所需时间", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "比表面积_标准空气粘度", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "标准比表面积值", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "比表面积_被检试样密度", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "比表面积_被检空隙率", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "比表面积_被检试样量", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "比表面积_被检所需时间1", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "比表面积_被检所需时间2", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "比表面积_被检所需时间平均值", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "比表面积_被检空气粘度1", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "比表面积_被检空气粘度2", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "被检比表面积值1", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "被检比表面积值2", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "被检比表面积值平均值", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "比表面积_检测结论", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "比表面积_判定结果", "varchar(20)"),

                    getSql_AddColumn("T_CHK_Coal", "密度_指标要求", "nvarchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "密度_水槽温度1", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "密度_水槽温度2", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "密度_矿渣粉质量1", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "密度_矿渣粉质量2", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "密度_第一次读数1", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "密度_第一次读数2", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "密度_第二次读数1", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "密度_第二次读数2", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "密度值1", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "密度值2", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "密度平均值", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "密度_检测结论", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Coal", "密度_判定结果", "varchar(20)"),
                    
                    getSql_AlterColumn("T_CHK_BetonRate", "拌合物稠度_指标要求", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "拌合物初凝时间_指标要求", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "拌合物终凝时间_指标要求", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "拌合物泌水率_指标要求", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "拌合物压力泌水率_指标要求", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "拌合物表观密度_指标要求", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "拌合物含气量_指标要求", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "耐久性抗水渗透_指标要求", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "耐久性氯离子扩散_指标要求", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "耐久性电通量_指标要求", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "耐久性收缩率_指标要求", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "耐久性碱骨料_指标要求", "nvarchar(20)"),
                    
                    getSql_AlterColumn("T_CHK_SlurryRate", "拌合物稠度_指标要求", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_SlurryRate", "拌合物分层度_指标要求", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_SlurryRate", "拌合物表观密度_指标要求", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_SlurryRate", "拌合物保水率_指标要求", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_SlurryRate", "拌合物初凝时间_指标要求", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_SlurryRate", "拌合物终凝时间_指标要求", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_SlurryRate", "耐久性收缩率_指标要求", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_SlurryRate", "拌合物含气量_指标要求", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_SlurryRate", "耐久性抗渗_指标要求", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_SlurryRate", "耐久性粘结强度_指标要求", "nvarchar(20)"),

                    getSql_AlterColumn("T_CHK_BetonRate", "A_垂直度3d1", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "A_垂直度3d2", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "A_垂直度3d3", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "A_垂直度7d1", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "A_垂直度7d2", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "A_垂直度7d3", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "A_垂直度28d1", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "A_垂直度28d2", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "A_垂直度28d3", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "A_垂直度56d1", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "A_垂直度56d2", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "A_垂直度56d3", "nvarchar(20)"),

                    getSql_AlterColumn("T_CHK_BetonRate", "B_垂直度3d1", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "B_垂直度3d2", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "B_垂直度3d3", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "B_垂直度7d1", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "B_垂直度7d2", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "B_垂直度7d3", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "B_垂直度28d1", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "B_垂直度28d2", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "B_垂直度28d3", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "B_垂直度56d1", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "B_垂直度56d2", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "B_垂直度56d3", "nvarchar(20)"),

                    getSql_AlterColumn("T_CHK_BetonRate", "C_垂直度3d1", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "C_垂直度3d2", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "C_垂直度3d3", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "C_垂直度7d1", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "C_垂直度7d2", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "C_垂直度7d3", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "C_垂直度28d1", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "C_垂直度28d2", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "C_垂直度28d3", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "C_垂直度56d1", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "C_垂直度56d2", "nvarchar(20)"),
                    getSql_AlterColumn("T_CHK_BetonRate", "C_垂直度56d3", "nvarchar(20)"),

                    getSql_AddColumn("T_CHK_BetonRate", "强度检验_荷载精度", "varchar(10)"),

                    getSql_AddColumn("T_CHK_Thin", "有机物含量_比色结果描述", "varchar(100)"),

                    getSql_AlterColumn("T_CHK_Stone", "有机物_比色试验结论", "varchar(100)"),
                    getSql_AddColumn("T_CHK_Stone", "有机物_基准成型日期_7d", "datetime"),
                    getSql_AddColumn("T_CHK_Stone", "有机物_基准破型日期_7d", "datetime"),
                    getSql_AddColumn("T_CHK_Stone", "有机物_对比成型日期_7d", "datetime"),
                    getSql_AddColumn("T_CHK_Stone", "有机物_对比破型日期_7d", "datetime"),
                    getSql_AddColumn("T_CHK_Stone", "有机物_基准抗压荷载1_7d", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Stone", "有机物_基准抗压荷载2_7d", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Stone", "有机物_基准抗压荷载3_7d", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Stone", "有机物_基准抗压强度1_7d", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Stone", "有机物_基准抗压强度2_7d", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Stone", "有机物_基准抗压强度3_7d", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Stone", "有机物_基准代表值_7d", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Stone", "有机物_对比抗压荷载1_7d", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Stone", "有机物_对比抗压荷载2_7d", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Stone", "有机物_对比抗压荷载3_7d", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Stone", "有机物_对比抗压强度1_7d", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Stone", "有机物_对比抗压强度2_7d", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Stone", "有机物_对比抗压强度3_7d", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Stone", "有机物_对比代表值_7d", "varchar(20)"),
                    getSql_AddColumn("T_CHK_Stone", "有机物_抗压强度比_7d", "varchar(20)"),
                }
            );
        }
    }
}
