/*
 * Adds the bit column IsComponentPosition to T_CK_CheckClass as one Classify.Code script, and
 * existing rows get NULL because no default is given.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 检查标签
    /// </summary>
    class V20180313 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() { @"ALTER TABLE T_CK_CheckClass ADD IsComponentPosition bit;" });


            return tl;
        }
    }
}
