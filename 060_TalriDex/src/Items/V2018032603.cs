/*
 * Adds two Chinese-named varchar(60) columns to T_CK_ReportReceived, each with its own ALTER
 * statement in one Classify.Code script, and existing rows get NULL in both.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 报告交接单增加字段
    /// </summary>
    class V2018032603 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                @"ALTER TABLE T_CK_ReportReceived ADD 报告交接方式 varchar(60);",
                 @"ALTER TABLE T_CK_ReportReceived ADD 委托单位 varchar(60);"});


            return tl;
        }
    }
}
