/*
 * Extends T_CHK_Cement with varchar(20) columns for 保水率, returned as one Classify.Code script of
 * sixteen getSql_AddColumn statements.
 */
using System;
using System.Collections.Generic;
using BRARITOR;
using ZR.CommonPackage;

namespace TalriDex._2019
{
    class V20191021 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // The sixteen columns break down as 3 + 6 + 6 + 1 = 16. First come three summary
            // fields for 保水率 (指标要求, 检测结论, 判定结果). Then come two matching sets of six per-trial
            // fields, suffixed 1 and 2, and finally 保水率平均值. Every column is varchar rather than
            // the nvarchar used by the sheet tables, and each call passes true as its fourth
            // argument.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>
            {
                getSql_AddColumn("T_CHK_Cement", "保水率_指标要求", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Cement", "保水率_检测结论", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Cement", "保水率_判定结果", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Cement", "砂浆用水量1", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Cement", "干灶试模质量1", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Cement", "装满砂的试模质量1", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Cement", "八张滤纸吸水前质量1", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Cement", "八张滤纸吸水后质量1", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Cement", "砂浆保水率1", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Cement", "砂浆用水量2", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Cement", "干灶试模质量2", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Cement", "装满砂的试模质量2", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Cement", "八张滤纸吸水前质量2", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Cement", "八张滤纸吸水后质量2", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Cement", "砂浆保水率2", "varchar(20)", true),
                getSql_AddColumn("T_CHK_Cement", "保水率平均值", "varchar(20)", true),
            });
        }
    }
}
