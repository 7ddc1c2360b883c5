/*
 * Adds a Tag nvarchar(10) column to T_CK_TaskList and fills every existing row with '试验'.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 任务列表
    /// </summary>
    class V20180326 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // The UPDATE names the new column, so it has to stay after the ALTER in this list.
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                @"ALTER TABLE T_CK_TaskList ADD Tag nvarchar(10);",
                @"UPDATE T_CK_TaskList SET Tag='试验';" });


            return tl;
        }
    }
}
