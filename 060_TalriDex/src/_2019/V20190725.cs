/*
 * Returns, tagged Classify.Code, fifteen add-column statements for T_CHK_Slurry, all varchar(20).
 * The statements come from the UpBase helper getSql_AddColumn.
 */
using System;
using System.Collections.Generic;
using ZrDbHelper.Models;

namespace TalriDex._2019
{
    class V20190725 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // 砂浆增加字段
            var list = new List<string>();

            // The same five column names repeat with suffixes 4, 5 and 6, one block of five per
            // suffix. The list keeps the order in which the statements are written here.
            list.Add(getSql_AddColumn("T_CHK_Slurry", "长度4", "varchar(20)"));
            list.Add(getSql_AddColumn("T_CHK_Slurry", "宽度4", "varchar(20)"));
            list.Add(getSql_AddColumn("T_CHK_Slurry", "面积4", "varchar(20)"));
            list.Add(getSql_AddColumn("T_CHK_Slurry", "破坏荷载4", "varchar(20)"));
            list.Add(getSql_AddColumn("T_CHK_Slurry", "抗压强度4", "varchar(20)"));
            list.Add(getSql_AddColumn("T_CHK_Slurry", "长度5", "varchar(20)"));
            list.Add(getSql_AddColumn("T_CHK_Slurry", "宽度5", "varchar(20)"));
            list.Add(getSql_AddColumn("T_CHK_Slurry", "面积5", "varchar(20)"));
            list.Add(getSql_AddColumn("T_CHK_Slurry", "破坏荷载5", "varchar(20)"));
            list.Add(getSql_AddColumn("T_CHK_Slurry", "抗压强度5", "varchar(20)"));
            list.Add(getSql_AddColumn("T_CHK_Slurry", "长度6", "varchar(20)"));
            list.Add(getSql_AddColumn("T_CHK_Slurry", "宽度6", "varchar(20)"));
            list.Add(getSql_AddColumn("T_CHK_Slurry", "面积6", "varchar(20)"));
            list.Add(getSql_AddColumn("T_CHK_Slurry", "破坏荷载6", "varchar(20)"));
            list.Add(getSql_AddColumn("T_CHK_Slurry", "抗压强度6", "varchar(20)"));

            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}
