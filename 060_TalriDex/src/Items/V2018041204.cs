/*
 * Adds ZRCode varchar(20) to T_CM_CheckStepSet and marks every existing step with 'All'. The
 * UPDATE has to run after the ALTER that creates the column.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 重调检测步骤
    /// </summary>
    class V2018041204 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
            @"ALTER TABLE T_CM_CheckStepSet ADD ZRCode varchar(20);",
                @"UPDATE T_CM_CheckStepSet SET ZRCode='All';"
            });


            return tl;
        }
    }
}
