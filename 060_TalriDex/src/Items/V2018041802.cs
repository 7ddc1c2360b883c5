/*
 * Adds IsDel bit with default 0 to T_CK_CheckMachineInfo, then sets it to 0 on every row, because
 * the default alone would leave existing rows NULL.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 添加  试验室是否删除标识
    /// </summary>
    class V2018041802 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
            @"ALTER TABLE T_CK_CheckMachineInfo ADD IsDel bit Default(0);",
            @"UPDATE T_CK_CheckMachineInfo SET IsDel=0;"
            });


            return tl;
        }
    }
}
