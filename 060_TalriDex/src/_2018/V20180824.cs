/*
 * Builds one schema-change batch: a bit column on T_CK_CheckClass and thirty-two varchar(20)
 * columns on T_CHK_Geogrid, returned as SQL strings tagged Classify.Code. Each string comes from
 * getSql_AddColumn, inherited through UpBase, called with a table name, a column name, a SQL type
 * and true. The list keeps the strings in the order the calls are written.
 */
using System;
using System.Collections.Generic;
using TalriDex;

namespace TalriDex._2018
{
    class V20180824 : UpBase, IUp
    {
        /// <summary>
        /// NoNewLine_MachInfo is the only bit column here and, unlike IsStatistic in V20180825,
        /// gets no fifth argument. The varchar(20) type caps each Geogrid value at 20 characters of
        /// non-Unicode text.
        /// </summary>
        public Tuple<Classify, List<string>> GetScript()
        {
            // After the two 标称_强度_ columns, the Geogrid names come in six runs numbered 6 to 10:
            // 纵向长度, 纵向标称伸长 and 纵向伸长率, then the same three with 横向. That gives 2 + 6 × 5 = 32
            // Geogrid strings plus the one on T_CK_CheckClass, 33 in all. Code that reads these
            // columns must use the exact names, numbers included.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                getSql_AddColumn("T_CK_CheckClass", "NoNewLine_MachInfo", "bit", true),
                getSql_AddColumn("T_CHK_Geogrid", "标称_强度_试验数量", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Geogrid", "标称_强度_拉伸方式", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Geogrid", "拉伸_纵向长度6", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Geogrid", "拉伸_纵向长度7", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Geogrid", "拉伸_纵向长度8", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Geogrid", "拉伸_纵向长度9", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Geogrid", "拉伸_纵向长度10", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Geogrid", "拉伸_纵向标称伸长6", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Geogrid", "拉伸_纵向标称伸长7", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Geogrid", "拉伸_纵向标称伸长8", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Geogrid", "拉伸_纵向标称伸长9", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Geogrid", "拉伸_纵向标称伸长10", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Geogrid", "拉伸_纵向伸长率6", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Geogrid", "拉伸_纵向伸长率7", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Geogrid", "拉伸_纵向伸长率8", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Geogrid", "拉伸_纵向伸长率9", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Geogrid", "拉伸_纵向伸长率10", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Geogrid", "拉伸_横向长度6", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Geogrid", "拉伸_横向长度7", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Geogrid", "拉伸_横向长度8", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Geogrid", "拉伸_横向长度9", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Geogrid", "拉伸_横向长度10", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Geogrid", "拉伸_横向标称伸长6", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Geogrid", "拉伸_横向标称伸长7", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Geogrid", "拉伸_横向标称伸长8", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Geogrid", "拉伸_横向标称伸长9", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Geogrid", "拉伸_横向标称伸长10", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Geogrid", "拉伸_横向伸长率6", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Geogrid", "拉伸_横向伸长率7", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Geogrid", "拉伸_横向伸长率8", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Geogrid", "拉伸_横向伸长率9", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Geogrid", "拉伸_横向伸长率10", "varchar(20)", true),


            });
        }


    }
}
