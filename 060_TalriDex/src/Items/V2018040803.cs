/*
 * Adds CheckItemHours decimal(8,2) to T_CK_CheckItem, the same type V20180402 gives WorkingHours,
 * and existing rows get NULL.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 增加参数试验时间
    /// </summary>
    class V2018040803 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {

                @"alter table dbo.T_CK_CheckItem add CheckItemHours decimal(8, 2);" });

            return tl;
        }
    }
}
