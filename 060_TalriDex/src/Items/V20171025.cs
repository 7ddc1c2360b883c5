/*
 * Changes DistrictCode and SafetyCode on dbo.T_SYS_Project to varchar(300).
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20171025 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // V20171027 gives the same two columns on T_SYS_Contract the same width.
            return new Tuple<Classify, List<string>>(
                 Classify.Code,
                 new List<string>() {
                    @"alter table dbo.T_SYS_Project alter column DistrictCode varchar(300)",
                    @"alter table dbo.T_SYS_Project alter column SafetyCode varchar(300)"
                 });
        }
    }
}
