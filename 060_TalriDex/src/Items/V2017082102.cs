using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// Classify.File marks the entries as script file names, not SQL text.
    /// </summary>
    class V2017082102 : UpBase, IUp
    {
        /// <summary>
        /// The two procedure scripts are listed in this order; p_bratalin_getTSRLockStatus.sql comes
        /// before its _Done companion.
        /// </summary>
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(
                 Classify.File,
                 new List<string>() { "p_bratalin_getTSRLockStatus.sql","p_bratalin_getTSRLockStatus_Done.sql" });
        }
    }
}
