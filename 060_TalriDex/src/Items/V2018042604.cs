/*
 * Gives every T_SYS_Project row a new lowercase NEWID() value in ProjectGuid. Running it again
 * replaces every value already there.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 修改工程信息为UUID
    /// </summary>
    class V2018042604 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                 @"UPDATE T_SYS_Project SET ProjectGuid=LOWER(NEWID())"
            });


            return tl;
        }
    }
}
