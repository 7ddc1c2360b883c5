/*
 * Returns eighteen getSql_AddColumn statements, tagged Classify.Code, that add varchar(30) columns
 * to T_CHK_BetonRate.
 */
using System;
using System.Collections.Generic;
using ZrTools;
namespace TalriDex._2019
{
    class V20190520 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // The names follow one grid: the prefix A_, B_ or C_, then 外观, then 60d or 90d, then a
            // digit from 1 to 3. That gives 3 × 2 × 3 = 18 names; for example, the seventh entry
            // is B_外观60d1. A new column in the grid needs its own call in this list, and the
            // statements appear in the script in the order of the calls.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                 getSql_AddColumn("T_CHK_BetonRate ","A_外观60d1","varchar(30)"),
                  getSql_AddColumn("T_CHK_BetonRate ","A_外观60d2","varchar(30)"),
                  getSql_AddColumn("T_CHK_BetonRate ","A_外观60d3","varchar(30)"),
                  getSql_AddColumn("T_CHK_BetonRate ","A_外观90d1","varchar(30)"),
                  getSql_AddColumn("T_CHK_BetonRate ","A_外观90d2","varchar(30)"),
                  getSql_AddColumn("T_CHK_BetonRate ","A_外观90d3","varchar(30)"),
                  getSql_AddColumn("T_CHK_BetonRate ","B_外观60d1","varchar(30)"),
                  getSql_AddColumn("T_CHK_BetonRate ","B_外观60d2","varchar(30)"),
                  getSql_AddColumn("T_CHK_BetonRate ","B_外观60d3","varchar(30)"),
                  getSql_AddColumn("T_CHK_BetonRate ","B_外观90d1","varchar(30)"),
                  getSql_AddColumn("T_CHK_BetonRate ","B_外观90d2","varchar(30)"),
                  getSql_AddColumn("T_CHK_BetonRate ","B_外观90d3","varchar(30)"),
                  getSql_AddColumn("T_CHK_BetonRate ","C_外观60d1","varchar(30)"),
                  getSql_AddColumn("T_CHK_BetonRate ","C_外观60d2","varchar(30)"),
                  getSql_AddColumn("T_CHK_BetonRate ","C_外观60d3","varchar(30)"),
                  getSql_AddColumn("T_CHK_BetonRate ","C_外观90d1","varchar(30)"),
                  getSql_AddColumn("T_CHK_BetonRate ","C_外观90d2","varchar(30)"),
                  getSql_AddColumn("T_CHK_BetonRate ","C_外观90d3","varchar(30)")

            });
        }
    }
}
