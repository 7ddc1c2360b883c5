/*
 * Extends T_CHK_Cement and T_CHK_Thin with further measurement columns and returns the
 * column-adding statements under Classify.Code. T_CHK_Cement gains the 氯离子_自动电位法 group, which has
 * paired readings 1 and 2, an average, a conclusion and a one-character 判定结果. It also gains the
 * 游离氧化钙 group with its EDTA and EDTA测定 sub-groups. T_CHK_Thin gains the 碱活性 group: length columns
 * suffixed _1 to _3 for 10d1, 10d2, 3m1 and 3m2, plus averages numbered 1 to 3 for 10d and 3m. No
 * UPDATE follows, so existing rows receive no computed values.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2020
{
    /// <summary>
    /// Derives from UpBase to reach the getSql_AddColumn helper and satisfies IUp through
    /// GetScript.
    /// </summary>
    class V20200403 : UpBase, IUp
    {
        /// <summary>
        /// Builds a fresh list on every call, so a caller may change the returned list without
        /// affecting later calls.
        /// </summary>
        public Tuple<Classify, List<String>> GetScript()
        {
            // The list holds 51 calls: 30 for T_CHK_Cement, then 21 for T_CHK_Thin. Each call
            // passes true and null. Every type is varchar(20) except 氯离子_自动电位法判定结果, which is
            // char(1), so measured numbers are stored as text of up to 20 characters.
            List<String> list = new List<String>()
            {
               this.getSql_AddColumn("T_CHK_Cement","氯离子_自动电位法_试样重量1","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Cement","氯离子_自动电位法_试样重量2","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Cement","氯离子_自动电位法_硝酸标准溶液滴定度","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Cement","氯离子_自动电位法_硝酸标准溶液体积1","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Cement","氯离子_自动电位法_硝酸标准溶液体积2","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Cement","氯离子_自动电位法_空白硝酸标准溶液体积1","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Cement","氯离子_自动电位法_空白硝酸标准溶液体积2","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Cement","氯离子_自动电位法_单值质量分数1","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Cement","氯离子_自动电位法_单值质量分数2","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Cement","氯离子_自动电位法_氯离子平均值","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Cement","氯离子_自动电位法检测结论","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Cement","氯离子_自动电位法判定结果","char(1)",true,null),
               this.getSql_AddColumn("T_CHK_Cement","游离氧化钙_检测方法","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Cement","游离氧化钙_EDTA_盐酸钙质量1","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Cement","游离氧化钙_EDTA_盐酸钙质量2","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Cement","游离氧化钙_EDTA_滴定消耗体积1","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Cement","游离氧化钙_EDTA_滴定消耗体积2","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Cement","游离氧化钙_EDTA_滴定空白消耗体积1","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Cement","游离氧化钙_EDTA_滴定空白消耗体积2","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Cement","游离氧化钙_EDTA_溶液浓度1","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Cement","游离氧化钙_EDTA_溶液浓度2","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Cement","游离氧化钙_EDTA_溶液浓度平均值","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Cement","游离氧化钙_EDTA测定_样品质量1","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Cement","游离氧化钙_EDTA测定_样品质量2","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Cement","游离氧化钙_EDTA测定_滴定消耗体积1","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Cement","游离氧化钙_EDTA测定_滴定消耗体积2","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Cement","游离氧化钙_EDTA测定_滴定度","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Cement","游离氧化钙_EDTA测定_氧化钙含量1","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Cement","游离氧化钙_EDTA测定_氧化钙含量2","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Cement","游离氧化钙_EDTA测定_氧化钙含量平均值","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Thin","碱活性_检测方法","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Thin","碱活性_浸泡后长度10d1_1","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Thin","碱活性_浸泡后长度10d1_2","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Thin","碱活性_浸泡后长度10d1_3","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Thin","碱活性_浸泡后长度10d2_1","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Thin","碱活性_浸泡后长度10d2_2","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Thin","碱活性_浸泡后长度10d2_3","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Thin","碱活性_平均值10d1","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Thin","碱活性_平均值10d2","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Thin","碱活性_平均值10d3","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Thin","碱活性_测头长度3","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Thin","碱活性_测头长度2","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Thin","碱活性_浸泡后长度3m1_1","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Thin","碱活性_浸泡后长度3m1_2","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Thin","碱活性_浸泡后长度3m1_3","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Thin","碱活性_浸泡后长度3m2_1","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Thin","碱活性_浸泡后长度3m2_2","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Thin","碱活性_浸泡后长度3m2_3","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Thin","碱活性_平均值3m1","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Thin","碱活性_平均值3m2","varchar(20)",true,null),
               this.getSql_AddColumn("T_CHK_Thin","碱活性_平均值3m3","varchar(20)",true,null)
            };
            // The returned list keeps the initializer's order, with the Cement columns ahead of
            // the Thin columns.
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}
