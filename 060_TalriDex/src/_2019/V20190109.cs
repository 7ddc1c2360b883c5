/*
 * Builds the SQL that adds 131 columns for the 90d age to table T_CHK_BetonRate1 and returns it
 * tagged Classify.Code. GetScript calls the inherited getSql_AddColumn once per column, passing
 * the table, the column name and the type. Each returned string is appended to a fresh list in a
 * fixed order, and nothing is shared between calls. The columns fall into three parallel groups
 * prefixed A_, B_ and C_. After them come mix-adjustment and final-mix columns, share columns, a
 * verdict pair and three datetime break dates.
 */
using System;
using System.Collections.Generic;
using BRARITOR.Base.CommonFunctions;
#region 混凝土强度报告期龄期调整增加强度字段
namespace TalriDex._2019
{
    /// <summary>
    /// Has no access modifier, so it is internal to its assembly; it calls getSql_AddColumn without
    /// qualification, which it gets from UpBase, and offers GetScript through IUp.
    /// </summary>
    class V20190109 : UpBase, IUp
    {
        /// <summary>
        /// Uses no parameters and declares no fields, so each call starts from an empty list; the
        /// tuple pairs the Classify.Code tag with the statements in the order they were added.
        /// </summary>
        public Tuple<Classify, List<string>> GetScript()
        {
            // The list grows to 131 entries: 22 for each of the groups A, B and C, then 62 mix,
            // share and verdict columns, then 3 datetime columns.
            List<string> upList = new List<string>();
            // Group A takes 22 columns: seven measurements (appearance, unevenness,
            // perpendicularity, length, width, load, compressive strength), each with suffixes 1,
            // 2 and 3, which makes 21, plus the single 代表值 (representative value) column that
            // closes the group.
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "A_外观90d1", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "A_外观90d2", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "A_外观90d3", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "A_不平整度90d1", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "A_不平整度90d2", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "A_不平整度90d3", "varchar(20)"));
            // All of these columns are varchar(20), so readings such as lengths, loads and
            // strengths are kept as text of at most 20 characters and must be parsed before any
            // arithmetic.
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "A_垂直度90d1", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "A_垂直度90d2", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "A_垂直度90d3", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "A_长度90d1", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "A_长度90d2", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "A_长度90d3", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "A_宽度90d1", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "A_宽度90d2", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "A_宽度90d3", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "A_荷载90d1", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "A_荷载90d2", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "A_荷载90d3", "varchar(20)"));
            // The three 抗压强度 (compressive strength) values sit beside the single 代表值 that follows,
            // but nothing here derives one from the others; that value is whatever the code
            // filling the row writes.
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "A_抗压强度90d1", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "A_抗压强度90d2", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "A_抗压强度90d3", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "A_代表值90d", "varchar(20)"));
            // Group B repeats group A's 22 names with the prefix B_, so names can be built from
            // prefix, measure, age and suffix alike for all groups, e.g. "B_" + "荷载" + "90d" + "2"
            // gives B_荷载90d2.
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "B_外观90d1", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "B_外观90d2", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "B_外观90d3", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "B_不平整度90d1", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "B_不平整度90d2", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "B_不平整度90d3", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "B_垂直度90d1", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "B_垂直度90d2", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "B_垂直度90d3", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "B_长度90d1", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "B_长度90d2", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "B_长度90d3", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "B_宽度90d1", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "B_宽度90d2", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "B_宽度90d3", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "B_荷载90d1", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "B_荷载90d2", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "B_荷载90d3", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "B_抗压强度90d1", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "B_抗压强度90d2", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "B_抗压强度90d3", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "B_代表值90d", "varchar(20)"));
            // Group C completes the set; after it, 66 columns hold per-group results and the rest
            // describe the mix as a whole.
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "C_外观90d1", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "C_外观90d2", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "C_外观90d3", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "C_不平整度90d1", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "C_不平整度90d2", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "C_不平整度90d3", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "C_垂直度90d1", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "C_垂直度90d2", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "C_垂直度90d3", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "C_长度90d1", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "C_长度90d2", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "C_长度90d3", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "C_宽度90d1", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "C_宽度90d2", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "C_宽度90d3", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "C_荷载90d1", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "C_荷载90d2", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "C_荷载90d3", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "C_抗压强度90d1", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "C_抗压强度90d2", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "C_抗压强度90d3", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "C_代表值90d", "varchar(20)"));
            // From here the names carry no A/B/C prefix, so each row holds one adjusted mix
            // design, starting with water-binder ratio, sand ratio, water and binder amounts.
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "调整水胶比90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "调整砂率90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "调整用水量90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "调整胶凝材料90d", "varchar(20)"));
            // 计算值 (calculated) and 实测值 (measured) apparent density sit beside 校正系数 (correction
            // factor) and 是否校正 (whether corrected); the code here adds storage only and computes
            // none of them.
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "表观密度计算值90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "表观密度实测值90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "校正系数90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "是否校正90d", "varchar(20)"));
            // 调整用水量90d2 is a separate column from 调整用水量90d above; the trailing 2 makes it a
            // distinct name, so both exist on the table.
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "调整用水量90d2", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "调整水泥用量90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "调整砂用量90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "调整石用量90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "调整外加剂1用量90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "调整外加剂2用量90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "调整外加剂3用量90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "调整掺合料1用量90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "调整掺合料2用量90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "调整掺合料3用量90d", "varchar(20)"));
            // 含水率 (moisture content) columns exist for sand, stone and the three admixtures, but
            // not for the three 掺合料 (mineral admixtures), which have amount columns only.
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "砂_含水率90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "石_含水率90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "外加剂1_含水率90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "外加剂2_含水率90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "外加剂3_含水率90d", "varchar(20)"));
            // The 终 (final) amounts mirror the ten 调整 (adjusted) amounts one for one: water,
            // cement, sand, stone, admixtures 1 to 3 and mineral admixtures 1 to 3.
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "终用水量90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "终水泥用量90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "终砂用量90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "终石用量90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "终外加剂1用量90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "终外加剂2用量90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "终外加剂3用量90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "终掺合料1用量90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "终掺合料2用量90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "终掺合料3用量90d", "varchar(20)"));
            // The 胶比 columns give each final component relative to binder, ten in all, in the same
            // order as the ten final amount columns above.
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "终水胶比90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "终水泥胶比90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "终砂胶比90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "终石胶比90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "终外加剂1胶比90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "终外加剂2胶比90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "终外加剂3胶比90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "终掺合料1胶比90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "终掺合料2胶比90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "终掺合料3胶比90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "重量比计算基础90d ", "varchar(20)"));
            // Sand and stone each get four amount columns and, further on, four 占比 (share)
            // columns, numbered 1 to 4 alike, so 砂2用量90d pairs with 砂2占比90d.
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "砂1用量90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "砂2用量90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "砂3用量90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "砂4用量90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "石1用量90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "石2用量90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "石3用量90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "石4用量90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "砂1占比90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "砂2占比90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "砂3占比90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "砂4占比90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "石1占比90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "石2占比90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "石3占比90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "石4占比90d", "varchar(20)"));
            // 检测结论 (test conclusion) and 判定结果 (judgment) share the varchar(20) limit of the
            // numeric fields, so text longer than 20 characters will not fit.
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "检测结论90d", "varchar(20)"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "判定结果90d", "varchar(20)"));
            // The break dates (破型日期), one for each of groups A, B and C, use datetime rather than
            // text, so they sort and compare as dates and accept no free text.
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "A_破型日期90d", "datetime"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "B_破型日期90d", "datetime"));
            upList.Add(getSql_AddColumn("T_CHK_BetonRate1", "C_破型日期90d", "datetime"));

            // Classify.Code is the only tag returned, and the list is handed out as built, so the
            // caller gets the statements in exactly the order above.
            return new Tuple<Classify, List<string>>(Classify.Code, upList);
        }
    }
}
#endregion
