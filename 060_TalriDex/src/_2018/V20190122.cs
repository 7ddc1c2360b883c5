/*
 * Renames the T_CHR_SettleOrder column LastPayTim to LastPayTime with sp_rename; once renamed, the
 * old name no longer exists, so a second run errors.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    class V20190122 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
            @"EXEC sp_rename 'T_CHR_SettleOrder.LastPayTim','LastPayTime'"
             });
        }
    }
}
