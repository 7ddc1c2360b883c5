/*
 * Adds WhenReportIDCreate, an int with default 0, to T_CK_CheckClass.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 添加受理时生成报告编号
    /// </summary>
    class V20171016 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // Existing rows get NULL rather than 0, since no WITH VALUES is given.
            return new Tuple<Classify, List<string>>(
                 Classify.Code,
                 new List<string>() {
                    @"alter table T_CK_CheckClass add WhenReportIDCreate int default(0)",
                 });
        }
    }
}
