/*
 * Drops T_CK_TaskList and all its rows when it exists as a user table. When it does not exist,
 * object_id returns NULL and the script does nothing.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 历史遗留脚本  ，错误将数据删除。如果后台数据库有过此任务表再使用
    /// </summary>
    class V20180408 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {

                @"IF(object_id('T_CK_TaskList','U') IS NOT NULL)  DROP TABLE T_CK_TaskList"

                });

            return tl;
        }
    }
}
