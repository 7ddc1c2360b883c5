/*
 * Returns, tagged Classify.Code, twenty add-column statements for T_CHK_Cement, all varchar(20).
 * Each statement comes from the UpBase helper getSql_AddColumn, and the list keeps the written
 * order.
 */
using System;
using System.Collections.Generic;
using ZrDbHelper.Models;

namespace TalriDex._2019
{
    class V20190726 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // 水泥增加字段
            var list = new List<string>();

            // Four 凝结时间_ columns are added per numeric suffix, and the suffix runs 6 through 10,
            // so 5 suffixes times 4 names gives the 20 statements. A further suffix needs all four
            // names repeated with the new number.
            list.Add(getSql_AddColumn("T_CHK_Cement", "凝结时间_初凝过程6", "varchar(20)"));
            list.Add(getSql_AddColumn("T_CHK_Cement", "凝结时间_底板距离6", "varchar(20)"));
            list.Add(getSql_AddColumn("T_CHK_Cement", "凝结时间_终凝过程6", "varchar(20)"));
            list.Add(getSql_AddColumn("T_CHK_Cement", "凝结时间_试件深度6", "varchar(20)"));
            list.Add(getSql_AddColumn("T_CHK_Cement", "凝结时间_初凝过程7", "varchar(20)"));
            list.Add(getSql_AddColumn("T_CHK_Cement", "凝结时间_底板距离7", "varchar(20)"));
            list.Add(getSql_AddColumn("T_CHK_Cement", "凝结时间_终凝过程7", "varchar(20)"));
            list.Add(getSql_AddColumn("T_CHK_Cement", "凝结时间_试件深度7", "varchar(20)"));
            list.Add(getSql_AddColumn("T_CHK_Cement", "凝结时间_初凝过程8", "varchar(20)"));
            list.Add(getSql_AddColumn("T_CHK_Cement", "凝结时间_底板距离8", "varchar(20)"));
            list.Add(getSql_AddColumn("T_CHK_Cement", "凝结时间_终凝过程8", "varchar(20)"));
            list.Add(getSql_AddColumn("T_CHK_Cement", "凝结时间_试件深度8", "varchar(20)"));
            list.Add(getSql_AddColumn("T_CHK_Cement", "凝结时间_初凝过程9", "varchar(20)"));
            list.Add(getSql_AddColumn("T_CHK_Cement", "凝结时间_底板距离9", "varchar(20)"));
            list.Add(getSql_AddColumn("T_CHK_Cement", "凝结时间_终凝过程9", "varchar(20)"));
            list.Add(getSql_AddColumn("T_CHK_Cement", "凝结时间_试件深度9", "varchar(20)"));
            list.Add(getSql_AddColumn("T_CHK_Cement", "凝结时间_初凝过程10", "varchar(20)"));
            list.Add(getSql_AddColumn("T_CHK_Cement", "凝结时间_底板距离10", "varchar(20)"));
            list.Add(getSql_AddColumn("T_CHK_Cement", "凝结时间_终凝过程10", "varchar(20)"));
            list.Add(getSql_AddColumn("T_CHK_Cement", "凝结时间_试件深度10", "varchar(20)"));
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}
