/*
 * Adds 47 columns through getSql_AddColumn. Five varchar(20) columns go on T_CHK_SteelWeldingNet,
 * numbered 1 to 5, and 42 columns go on T_CHK_Geogrid. The Geogrid columns form eight series
 * numbered 6 to 10, four with 纵向 names and four with 横向 names, followed by two single columns,
 * 试验数量 and 拉伸方式. Every Geogrid column is varchar(10) except 拉伸方式, which is varchar(20). The whole
 * list is tagged Classify.Code, so each string that getSql_AddColumn returns is passed on as SQL
 * text, not as a file name.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// This class declares only GetScript, so the getSql_AddColumn it calls comes from the UpBase
    /// base class.
    /// </summary>
    class V20180706 : UpBase, IUp
    {
        /// <summary>
        /// GetScript is public here rather than an explicit IUp member. It can therefore be called
        /// on a V20180706 reference as well as through IUp, and both forms satisfy the interface.
        /// </summary>
        public Tuple<Classify, List<string>> GetScript()
        {
            // getSql_AddColumn is called once per column with a table name, a column name and an
            // SQL type, and the results keep list order, with the steel welding net columns first.
            // Every entry goes through the same helper, so adding a column means adding one call
            // with those three arguments; what SQL is produced depends on the helper. Keep the
            // Geogrid numbering and widths consistent with the series above when extending it,
            // since each series repeats the same name stem with suffixes 6 to 10 and the same
            // type.
            return new Tuple<Classify, List<string>>(
                 Classify.Code,
                 new List<string>()
                 {
                     getSql_AddColumn("T_CHK_SteelWeldingNet", "重量偏差_长度1_纵", "varchar(20)"),
                     getSql_AddColumn("T_CHK_SteelWeldingNet", "重量偏差_长度2_纵", "varchar(20)"),
                     getSql_AddColumn("T_CHK_SteelWeldingNet", "重量偏差_长度3_纵", "varchar(20)"),
                     getSql_AddColumn("T_CHK_SteelWeldingNet", "重量偏差_长度4_纵", "varchar(20)"),
                     getSql_AddColumn("T_CHK_SteelWeldingNet", "重量偏差_长度5_纵", "varchar(20)"),

                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_纵向单位宽度单元数6", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_纵向单位宽度单元数7", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_纵向单位宽度单元数8", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_纵向单位宽度单元数9", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_纵向单位宽度单元数10", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_纵向单元数6", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_纵向单元数7", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_纵向单元数8", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_纵向单元数9", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_纵向单元数10", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_纵向最大力6", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_纵向最大力7", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_纵向最大力8", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_纵向最大力9", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_纵向最大力10", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_纵向强度6", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_纵向强度7", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_纵向强度8", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_纵向强度9", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_纵向强度10", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_横向单位宽度单元数6", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_横向单位宽度单元数7", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_横向单位宽度单元数8", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_横向单位宽度单元数9", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_横向单位宽度单元数10", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_横向单元数6", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_横向单元数7", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_横向单元数8", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_横向单元数9", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_横向单元数10", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_横向最大力6", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_横向最大力7", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_横向最大力8", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_横向最大力9", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_横向最大力10", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_横向强度6", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_横向强度7", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_横向强度8", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_横向强度9", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_横向强度10", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_强度_试验数量", "varchar(10)"),
                     getSql_AddColumn("T_CHK_Geogrid", "拉伸_强度_拉伸方式", "varchar(20)")
                 });
        }
    }
}
