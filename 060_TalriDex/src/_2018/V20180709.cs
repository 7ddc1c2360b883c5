/*
 * Builds a batch of schema-change statements for five test-report tables and hands them back for
 * the caller to use. Every statement comes from the inherited helper getSql_AddColumn, called with
 * a table name, a new column name, a SQL type and the flag true, and is appended to one list in
 * call order. No database work happens here; the method only collects strings and returns them
 * with the Classify.Code tag. In total it produces 248 statements: 33 for T_CHK_Thin, 29 for
 * T_CHK_OutDase, 94 for T_CHK_Geotextile, 52 for T_CHK_BetonRate and 40 for T_CHK_SlurryRate.
 */
using System;
using System.Collections.Generic;
using TalriDex;

namespace TalriDex._2018
{
    /// <summary>
    /// Upgrade step that inherits getSql_AddColumn from UpBase and satisfies IUp through GetScript.
    /// It keeps no fields and no state, so each call to GetScript builds a fresh list and returns
    /// the same statements in the same order.
    /// </summary>
    class V20180709:UpBase,IUp
    {
        /// <summary>
        /// Returns a pair whose first item is the category Classify.Code and whose second item is
        /// the ordered list of column-adding statements. The sequence of list.Add calls is the
        /// order of the returned statements, so inserting a new call in the middle changes where
        /// its statement appears relative to the others. The method takes no input, so it has no
        /// empty or null input case.
        /// </summary>
        public Tuple<Classify, List<string>> GetScript()
        {
            // Starts empty; grows by exactly one string per getSql_AddColumn call below, and every
            // call passes true as the fourth argument.
            List<string> list = new List<string>();
            #region 扫描

            #region 细集料有机物含量检测报告(容量瓶法)

            #region 替换7d新增字段
            // Seven-day organic-content columns on T_CHK_Thin, all ending in _7d. The test date is
            // the only column in this whole method declared as datetime; every other value here,
            // and the dates in later sections, are declared as varchar text.
            list.Add(getSql_AddColumn("T_CHK_Thin", "有机物含量_检测日期_7d", "datetime", true));
            // Six numbered load readings for the unwashed specimens, suffixes 1 through 6, so this
            // group adds six columns, each varchar(20).
            list.Add(getSql_AddColumn("T_CHK_Thin", "有机物含量_未洗涤荷载1_7d", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Thin", "有机物含量_未洗涤荷载2_7d", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Thin", "有机物含量_未洗涤荷载3_7d", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Thin", "有机物含量_未洗涤荷载4_7d", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Thin", "有机物含量_未洗涤荷载5_7d", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Thin", "有机物含量_未洗涤荷载6_7d", "varchar(20)", true));
            // Six matching strength columns for the unwashed specimens, numbered 1 to 6 to pair
            // with the load columns added just above.
            list.Add(getSql_AddColumn("T_CHK_Thin", "有机物含量_未洗涤强度1_7d", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Thin", "有机物含量_未洗涤强度2_7d", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Thin", "有机物含量_未洗涤强度3_7d", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Thin", "有机物含量_未洗涤强度4_7d", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Thin", "有机物含量_未洗涤强度5_7d", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Thin", "有机物含量_未洗涤强度6_7d", "varchar(20)", true));
            // Six load readings for the washed specimens, mirroring the unwashed set so each
            // numbered reading has a washed and an unwashed column.
            list.Add(getSql_AddColumn("T_CHK_Thin", "有机物含量_经洗涤荷载1_7d", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Thin", "有机物含量_经洗涤荷载2_7d", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Thin", "有机物含量_经洗涤荷载3_7d", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Thin", "有机物含量_经洗涤荷载4_7d", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Thin", "有机物含量_经洗涤荷载5_7d", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Thin", "有机物含量_经洗涤荷载6_7d", "varchar(20)", true));
            // Six strength columns for the washed specimens. With the three groups above this
            // makes 24 numbered reading columns: two conditions times two quantities times six
            // specimens.
            list.Add(getSql_AddColumn("T_CHK_Thin", "有机物含量_经洗涤强度1_7d", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Thin", "有机物含量_经洗涤强度2_7d", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Thin", "有机物含量_经洗涤强度3_7d", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Thin", "有机物含量_经洗涤强度4_7d", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Thin", "有机物含量_经洗涤强度5_7d", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Thin", "有机物含量_经洗涤强度6_7d", "varchar(20)", true));
            // One representative value per condition, unwashed and washed, stored next to the raw
            // readings rather than replacing them.
            list.Add(getSql_AddColumn("T_CHK_Thin", "有机物含量_未洗涤代表值_7d", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Thin", "有机物含量_经洗涤代表值_7d", "varchar(20)", true));
            // Last of the 28 seven-day columns: the mortar strength ratio, held as text like the
            // values it is derived from.
            list.Add(getSql_AddColumn("T_CHK_Thin", "有机物含量_砂浆强度比_7d", "varchar(20)", true));
            #endregion

            #endregion

            #region 细集料贝壳含量试验报告
            // Shell-content columns, also on T_CHK_Thin. The sieve-spec column is varchar(30),
            // wider than the varchar(20) used for the numeric readings that follow.
            list.Add(getSql_AddColumn("T_CHK_Thin", "筛分筛孔规格", "varchar(30)", true));
            // Two parallel determinations: pan mass 1 and 2 here, and pan-plus-sample mass 1 and 2
            // next, giving four reading columns plus the sieve spec for five in this section.
            list.Add(getSql_AddColumn("T_CHK_Thin", "贝壳含量_盘质量1", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Thin", "贝壳含量_盘质量2", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Thin", "贝壳含量_盘与试样质量1", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Thin", "贝壳含量_盘与试样质量2", "varchar(20)", true));
            #endregion

            #region 混凝土减水率试验检测报告
            //==================配比
            list.Add(getSql_AddColumn("T_CHK_OutDase", "减水率_配比水泥检编", "varchar(40)", true));
            // Together with the cement column added just before, these four mix-proportion columns
            // on T_CHK_OutDase hold identifiers and kinds, and every column in the water-reduction
            // section is varchar(40).
            list.Add(getSql_AddColumn("T_CHK_OutDase", "减水率_配比外加剂检编", "varchar(40)", true));
            list.Add(getSql_AddColumn("T_CHK_OutDase", "减水率_配比石子种类2", "varchar(40)", true));
            list.Add(getSql_AddColumn("T_CHK_OutDase", "减水率_配比外加剂种类", "varchar(40)", true));

            // Specification-grade columns for five materials in a fixed order: cement, sand, stone
            // 1, stone 2, admixture. The next three groups repeat this same five-material order.
            list.Add(getSql_AddColumn("T_CHK_OutDase", "减水率_配比水泥规格等级", "varchar(40)", true));
            list.Add(getSql_AddColumn("T_CHK_OutDase", "减水率_配比砂规格等级", "varchar(40)", true));
            list.Add(getSql_AddColumn("T_CHK_OutDase", "减水率_配比石1规格等级", "varchar(40)", true));
            list.Add(getSql_AddColumn("T_CHK_OutDase", "减水率_配比石2规格等级", "varchar(40)", true));
            list.Add(getSql_AddColumn("T_CHK_OutDase", "减水率_配比外加剂规格等级", "varchar(40)", true));

            // Certificate columns for the same five materials, in the same order as the
            // specification columns above.
            list.Add(getSql_AddColumn("T_CHK_OutDase", "减水率_配比水泥合格证", "varchar(40)", true));
            list.Add(getSql_AddColumn("T_CHK_OutDase", "减水率_配比砂合格证", "varchar(40)", true));
            list.Add(getSql_AddColumn("T_CHK_OutDase", "减水率_配比石1合格证", "varchar(40)", true));
            list.Add(getSql_AddColumn("T_CHK_OutDase", "减水率_配比石2合格证", "varchar(40)", true));
            list.Add(getSql_AddColumn("T_CHK_OutDase", "减水率_配比外加剂合格证", "varchar(40)", true));

            // Factory-date columns for the five materials, declared as varchar(40) text, unlike
            // the datetime test date on T_CHK_Thin.
            list.Add(getSql_AddColumn("T_CHK_OutDase", "减水率_配比水泥出厂日期", "varchar(40)", true));
            list.Add(getSql_AddColumn("T_CHK_OutDase", "减水率_配比砂出厂日期", "varchar(40)", true));
            list.Add(getSql_AddColumn("T_CHK_OutDase", "减水率_配比石1出厂日期", "varchar(40)", true));
            list.Add(getSql_AddColumn("T_CHK_OutDase", "减水率_配比石2出厂日期", "varchar(40)", true));
            list.Add(getSql_AddColumn("T_CHK_OutDase", "减水率_配比外加剂出厂日期", "varchar(40)", true));

            // Manufacturer columns for the five materials, completing four groups of five that add
            // 20 columns.
            list.Add(getSql_AddColumn("T_CHK_OutDase", "减水率_配比水泥厂别", "varchar(40)", true));
            list.Add(getSql_AddColumn("T_CHK_OutDase", "减水率_配比砂厂别", "varchar(40)", true));
            list.Add(getSql_AddColumn("T_CHK_OutDase", "减水率_配比石1厂别", "varchar(40)", true));
            list.Add(getSql_AddColumn("T_CHK_OutDase", "减水率_配比石2厂别", "varchar(40)", true));
            list.Add(getSql_AddColumn("T_CHK_OutDase", "减水率_配比外加剂厂别", "varchar(40)", true));

            // Moisture content is added only for sand, stone 1 and stone 2, three columns; cement
            // and admixture get none here.
            list.Add(getSql_AddColumn("T_CHK_OutDase", "减水率_配比砂含水率", "varchar(40)", true));
            list.Add(getSql_AddColumn("T_CHK_OutDase", "减水率_配比石1含水率", "varchar(40)", true));
            list.Add(getSql_AddColumn("T_CHK_OutDase", "减水率_配比石2含水率", "varchar(40)", true));

            // Dosage columns are added only for stone 2 and the admixture. With the earlier groups
            // this section totals 4 + 5 × 4 + 3 + 2 = 29 columns.
            list.Add(getSql_AddColumn("T_CHK_OutDase", "减水率_配比石2用量", "varchar(40)", true));
            list.Add(getSql_AddColumn("T_CHK_OutDase", "减水率_配比外加剂用量", "varchar(40)", true));
            #endregion

            #region 土工布窄条拉伸性能试验报告
            // Requirement columns for the geotextile narrow-strip tensile test, one strength and
            // one general requirement per direction, each varchar(50) because they hold
            // requirement text rather than single readings.
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_强度指标要求", "varchar(50)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_指标要求", "varchar(50)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_强度指标要求", "varchar(50)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_指标要求", "varchar(50)", true));

            // Longitudinal specimens are numbered 1 to 5. Width and length each get five columns,
            // ten in this group, all varchar(20).
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_宽度1", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_宽度2", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_宽度3", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_宽度4", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_宽度5", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_长度1", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_长度2", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_长度3", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_长度4", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_长度5", "varchar(20)", true));

            // Maximum force and elongation at maximum force for the five longitudinal specimens,
            // ten columns using the same 1 to 5 numbering as widths and lengths.
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_最大力1", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_最大力2", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_最大力3", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_最大力4", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_最大力5", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_最大力伸长1", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_最大力伸长2", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_最大力伸长3", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_最大力伸长4", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_最大力伸长5", "varchar(20)", true));

            // Elongation and strength for the five longitudinal specimens, another ten columns
            // keyed by the same specimen number.
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_伸长1", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_伸长2", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_伸长3", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_伸长4", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_伸长5", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_强度1", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_强度2", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_强度3", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_强度4", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_强度5", "varchar(20)", true));

            // Five elongation-rate columns plus four conclusion and judgment columns, nine in this
            // group. Conclusions are added in the order strength conclusion, conclusion, strength
            // judgment, judgment.
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_伸长率1", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_伸长率2", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_伸长率3", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_伸长率4", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_伸长率5", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_强度检测结论", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_检测结论", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_强度判定结果", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_判定结果", "varchar(20)", true));

            // Transverse columns repeat the longitudinal layout: five widths and five lengths,
            // with the same names except for the direction part.
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_宽度1", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_宽度2", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_宽度3", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_宽度4", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_宽度5", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_长度1", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_长度2", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_长度3", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_长度4", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_长度5", "varchar(20)", true));

            // Transverse maximum force and elongation at maximum force, five specimens each.
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_最大力1", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_最大力2", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_最大力3", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_最大力4", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_最大力5", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_最大力伸长1", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_最大力伸长2", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_最大力伸长3", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_最大力伸长4", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_最大力伸长5", "varchar(20)", true));

            // Transverse elongation and strength, five specimens each.
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_伸长1", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_伸长2", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_伸长3", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_伸长4", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_伸长5", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_强度1", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_强度2", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_强度3", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_强度4", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_强度5", "varchar(20)", true));

            // Transverse elongation rates, then four conclusion columns. These are added in the
            // order strength conclusion, strength judgment, conclusion, judgment, which is not the
            // longitudinal order, so the returned statements differ in order between the two
            // directions.
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_伸长率1", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_伸长率2", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_伸长率3", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_伸长率4", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_伸长率5", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_强度检测结论", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_强度判定结果", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_检测结论", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_判定结果", "varchar(20)", true));

            // Six summary columns for the longitudinal direction: mean, standard deviation and
            // coefficient of variation, each for strength and for elongation rate.
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_强度平均值", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_伸长率平均值", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_强度标准差", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_伸长率标准差", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_强度变异系数", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_纵向_伸长率变异系数", "varchar(20)", true));

            // The same six summary columns for the transverse direction, bringing the geotextile
            // section to 4 + 2 × (10 + 10 + 10 + 9) + 6 + 6 = 94 columns.
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_强度平均值", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_伸长率平均值", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_强度标准差", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_伸长率标准差", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_强度变异系数", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_Geotextile", "窄条拉伸_横向_伸长率变异系数", "varchar(20)", true));
            #endregion

            #region 普通混凝土拌合物性能检测报告
            // Concrete mixture columns on T_CHK_BetonRate. Consistency has eight columns instead
            // of the usual four: requirement, cohesiveness, water retention, slump at start, at 30
            // and at 60, then conclusion and judgment.
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "拌合物稠度_指标要求", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "拌合物稠度_粘聚性", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "拌合物稠度_保水性", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "拌合物稠度_初始坍落度", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "拌合物稠度_30坍落度", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "拌合物稠度_60坍落度", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "拌合物稠度_检测结论", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "拌合物稠度_判定结果", "varchar(20)", true));

            // From here on each property gets four columns in the same order: requirement,
            // representative value, conclusion, judgment. For initial setting time these are
            // 拌合物初凝时间_指标要求, _代表值, _检测结论 and _判定结果.
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "拌合物初凝时间_指标要求", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "拌合物初凝时间_代表值", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "拌合物初凝时间_检测结论", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "拌合物初凝时间_判定结果", "varchar(20)", true));

            // Final setting time, same four-column pattern.
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "拌合物终凝时间_指标要求", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "拌合物终凝时间_代表值", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "拌合物终凝时间_检测结论", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "拌合物终凝时间_判定结果", "varchar(20)", true));

            // Bleeding rate, same four-column pattern.
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "拌合物泌水率_指标要求", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "拌合物泌水率_代表值", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "拌合物泌水率_检测结论", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "拌合物泌水率_判定结果", "varchar(20)", true));

            // Pressure bleeding rate, same four-column pattern.
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "拌合物压力泌水率_指标要求", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "拌合物压力泌水率_代表值", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "拌合物压力泌水率_检测结论", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "拌合物压力泌水率_判定结果", "varchar(20)", true));

            // Apparent density, same four-column pattern.
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "拌合物表观密度_指标要求", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "拌合物表观密度_代表值", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "拌合物表观密度_检测结论", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "拌合物表观密度_判定结果", "varchar(20)", true));

            // Air content, same four-column pattern.
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "拌合物含气量_指标要求", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "拌合物含气量_代表值", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "拌合物含气量_检测结论", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "拌合物含气量_判定结果", "varchar(20)", true));

            // Water-penetration durability uses wider columns: varchar(60) for the requirement and
            // varchar(100) for the representative value; the conclusion and judgment stay at
            // varchar(20).
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "耐久性抗水渗透_指标要求", "varchar(60)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "耐久性抗水渗透_代表值", "varchar(100)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "耐久性抗水渗透_检测结论", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "耐久性抗水渗透_判定结果", "varchar(20)", true));

            // Chloride-ion diffusion, back to varchar(20) for all four columns.
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "耐久性氯离子扩散_指标要求", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "耐久性氯离子扩散_代表值", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "耐久性氯离子扩散_检测结论", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "耐久性氯离子扩散_判定结果", "varchar(20)", true));

            // Electric flux, four varchar(20) columns.
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "耐久性电通量_指标要求", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "耐久性电通量_代表值", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "耐久性电通量_检测结论", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "耐久性电通量_判定结果", "varchar(20)", true));

            // Shrinkage rate, four varchar(20) columns.
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "耐久性收缩率_指标要求", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "耐久性收缩率_代表值", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "耐久性收缩率_检测结论", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "耐久性收缩率_判定结果", "varchar(20)", true));

            // Alkali-aggregate columns use the same wider 60 and 100 widths as water penetration.
            // This closes the concrete section at 8 + 11 × 4 = 52 columns.
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "耐久性碱骨料_指标要求", "varchar(60)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "耐久性碱骨料_代表值", "varchar(100)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "耐久性碱骨料_检测结论", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_BetonRate", "耐久性碱骨料_判定结果", "varchar(20)", true));
            #endregion

            #region 砂浆拌合物性能检测报告
            // Mortar mixture columns on T_CHK_SlurryRate. Many names, such as 拌合物稠度_指标要求, are the
            // same as on T_CHK_BetonRate; they go into a different table, so they do not collide.
            // Ten properties of four columns each give 40.
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "拌合物稠度_指标要求", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "拌合物稠度_代表值", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "拌合物稠度_检测结论", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "拌合物稠度_判定结果", "varchar(20)", true));

            // Layering, four-column pattern.
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "拌合物分层度_指标要求", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "拌合物分层度_代表值", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "拌合物分层度_检测结论", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "拌合物分层度_判定结果", "varchar(20)", true));

            // Apparent density, four-column pattern.
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "拌合物表观密度_指标要求", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "拌合物表观密度_代表值", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "拌合物表观密度_检测结论", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "拌合物表观密度_判定结果", "varchar(20)", true));

            // Water retention rate, four-column pattern.
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "拌合物保水率_指标要求", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "拌合物保水率_代表值", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "拌合物保水率_检测结论", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "拌合物保水率_判定结果", "varchar(20)", true));

            // Initial setting time, four-column pattern.
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "拌合物初凝时间_指标要求", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "拌合物初凝时间_代表值", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "拌合物初凝时间_检测结论", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "拌合物初凝时间_判定结果", "varchar(20)", true));

            // Final setting time, four-column pattern.
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "拌合物终凝时间_指标要求", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "拌合物终凝时间_代表值", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "拌合物终凝时间_检测结论", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "拌合物终凝时间_判定结果", "varchar(20)", true));

            // Shrinkage rate, four-column pattern.
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "耐久性收缩率_指标要求", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "耐久性收缩率_代表值", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "耐久性收缩率_检测结论", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "耐久性收缩率_判定结果", "varchar(20)", true));

            // Air content, four-column pattern.
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "拌合物含气量_指标要求", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "拌合物含气量_代表值", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "拌合物含气量_检测结论", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "拌合物含气量_判定结果", "varchar(20)", true));

            // Impermeability takes the wider 60 and 100 widths for its requirement and
            // representative value, like the two wider concrete durability properties.
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "耐久性抗渗_指标要求", "varchar(60)", true));
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "耐久性抗渗_代表值", "varchar(100)", true));
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "耐久性抗渗_检测结论", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "耐久性抗渗_判定结果", "varchar(20)", true));

            // Bond strength, the last four columns added in this method.
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "耐久性粘结强度_指标要求", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "耐久性粘结强度_代表值", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "耐久性粘结强度_检测结论", "varchar(20)", true));
            list.Add(getSql_AddColumn("T_CHK_SlurryRate", "耐久性粘结强度_判定结果", "varchar(20)", true));
            #endregion

            #endregion

            // The list is returned as built, without copying or sorting, so callers see the
            // statements in the same order as the calls above.
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}
