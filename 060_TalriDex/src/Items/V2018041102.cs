/*
 * Gives no script: GetScript returns null instead of a tuple.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V2018041102 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return null;
        }
    }
}
