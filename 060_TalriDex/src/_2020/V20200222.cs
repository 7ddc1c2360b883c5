/*
 * Two IUp steps return lists tagged Classify.Code. One adds an int CheckClassify, with default
 * text "0", to T_CK_CheckClass and T_CK_CheckCommonInfo. The other alters CheckItemMoney to
 * decimal(18,2) and adds ApproveDate.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2020
{
    /// <summary>
    /// 检测类型分型
    /// </summary>
    class V2020022102 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> lst = new List<string>();

            lst.Add(getSql_AddColumn("T_CK_CheckClass", "CheckClassify", "int", true,"0"));
            lst.Add(getSql_AddColumn("T_CK_CheckCommonInfo", "CheckClassify", "int", true, "0"));

            return new Tuple<Classify, List<string>>(Classify.Code, lst);
        }

    }
    /// <summary>
    /// 建议修改
    /// </summary>
    class V2020022103 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> lst = new List<string>();

            lst.Add(getSql_AlterColumn("T_CHR_CheckItemChargeSet", "CheckItemMoney", "decimal(18,2)"));
            // T_CK_TrustReportInfo is the table V2020010704 creates, so this add must run after
            // that step.
            lst.Add(getSql_AddColumn("T_CK_TrustReportInfo", "ApproveDate", "datetime", true));

            return new Tuple<Classify, List<string>>(Classify.Code, lst);
        }

    }
}
