/*
 * Adds six nullable Chinese-named columns to T_CK_ReportReceived, the table created by V20180314,
 * with one ALTER statement for each column.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 报告领取 添加领取单位等字符 经办人备注
    /// </summary>
    class V20180321 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // The statements do not depend on each other, so the list order only sets the column
            // order. A rerun fails at the first column whose name already exists.
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                @"alter table dbo.T_CK_ReportReceived add 收件单位 varchar(300);",
                @"alter table dbo.T_CK_ReportReceived add 收件人 varchar(60);",
                @"alter table dbo.T_CK_ReportReceived add 收件电话 varchar(60);",
                @"alter table dbo.T_CK_ReportReceived add 邮寄地址 varchar(300);",
                @"alter table dbo.T_CK_ReportReceived add 邮编 varchar(60);",
                @"alter table dbo.T_CK_ReportReceived add 备注 varchar(300);"});


            return tl;
        }
    }
}
