/*
 * Gives every row of T_CM_QuerySampleList a new QueryGuid from NEWID(), lowercased in its
 * 36-character text form. Running it again replaces every existing value.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 为UUID赋值
    /// </summary>
    class V2018041903 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                @"UPDATE T_CM_QuerySampleList SET QueryGuid=LOWER(NEWID())"
            });

            return tl;
        }
    }
}
