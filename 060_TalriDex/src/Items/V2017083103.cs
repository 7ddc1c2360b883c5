/*
 * Adds the IsShowQRCode bit column to T_CK_CheckClass.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 报告中添加二维码显示标识
    /// </summary>
    class V2017083103 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // The column is nullable and no WITH VALUES is given, so existing rows get NULL; only
            // rows inserted later default to 1.
            return new Tuple<Classify, List<string>>(
                 Classify.Code,
                 new List<string>()
                 {
                    @"alter table T_CK_CheckClass add IsShowQRCode bit default(1)"
                    });
        }
    }
}
