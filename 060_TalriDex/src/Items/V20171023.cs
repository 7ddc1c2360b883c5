/*
 * Adds ProjectKeyZJ varchar(50) and UploadFjTime datetime to dbo.T_SYS_Project.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 工程编号与佛山工程备案匹配
    /// </summary>
    class V20171023 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // Both columns are nullable, so existing projects get NULL in each until a value is
            // set.
            return new Tuple<Classify, List<string>>(
                 Classify.Code,
                 new List<string>() {
                    @"alter table dbo.T_SYS_Project add ProjectKeyZJ varchar(50)",
                    @"alter table dbo.T_SYS_Project add UploadFjTime datetime"
                 });
        }
    }
}
