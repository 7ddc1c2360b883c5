/*
 * Adds a DisplayCode varchar(20) column to T_SYS_Department.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 添加检测单位代码设置
    /// </summary>
    class V20170922 : UpBase , IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // Existing departments get NULL until a code is set.
            return new Tuple<Classify, List<string>>(
                 Classify.Code,
                 new List<string>() {
                    @"alter table T_SYS_Department add DisplayCode varchar(20)" });
        }
    }
}
