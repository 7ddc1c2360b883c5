/*
 * Supplies one upgrade step. GetScript hands back Classify.Code together with an ordered list of
 * SQL strings. Each string is built by the inherited getSql_AddColumn from a table name, a column
 * name and a SQL type.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    class V20180717: UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // Seven varchar(10) columns go to T_CHK_OutDase and one varchar(20) column goes to
            // T_CHK_Steel, in the order listed.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                getSql_AddColumn("T_CHK_OutDase","含气量_骨料含气量平均值","varchar(10)"),
                getSql_AddColumn("T_CHK_OutDase","含气量_砼第1次含气量1","varchar(10)"),
                getSql_AddColumn("T_CHK_OutDase","含气量_砼第2次含气量1","varchar(10)"),
                getSql_AddColumn("T_CHK_OutDase","含气量_砼第1次含气量2","varchar(10)"),
                getSql_AddColumn("T_CHK_OutDase","含气量_砼第2次含气量2","varchar(10)"),
                getSql_AddColumn("T_CHK_OutDase","含气量_砼第1次含气量3","varchar(10)"),
                 getSql_AddColumn("T_CHK_OutDase","含气量_砼第2次含气量3","varchar(10)"),

                 getSql_AddColumn("T_CHK_Steel", "总伸长率_计算方法", "varchar(20)"),
            } );
        }
    }


}
