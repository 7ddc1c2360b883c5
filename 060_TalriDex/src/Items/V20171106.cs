/*
 * Adds ReportIDSerialNumStatus to T_CK_CheckCommonInfo and sets it to 1 on all existing rows.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 报告编号生成规则
    /// </summary>
    class V20171106 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // The default(1) covers only later inserts, so the UPDATE is what gives existing rows
            // 1 instead of NULL.
            return new Tuple<Classify, List<string>>(
                 Classify.Code,
                 new List<string>() {
                    @"ALTER TABLE T_CK_CheckCommonInfo ADD ReportIDSerialNumStatus bit default(1)",
                    @"UPDATE T_CK_CheckCommonInfo SET ReportIDSerialNumStatus=1"
                 });
        }
    }
}
