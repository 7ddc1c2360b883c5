/*
 * Adds a nullable days varchar(10) column to T_CK_ReportReceived through the inherited
 * getSql_AddColumn helper, as one Classify.Code script.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    ///报告交接单 增加one列
    /// </summary>
    class V20180420 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
            base. getSql_AddColumn("T_CK_ReportReceived","days","varchar(10)", true)});

            return tl;
        }
    }
}
