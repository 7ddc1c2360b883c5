/*
 * Changes DistrictCode and SafetyCode on dbo.T_SYS_Contract to varchar(300), matching V20171025 on
 * T_SYS_Project.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20171027 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // Either alter fails if stored data would be truncated.
            return new Tuple<Classify, List<string>>(
                 Classify.Code,
                 new List<string>() {
                    @"alter table dbo.T_SYS_Contract alter column DistrictCode varchar(300)",
                    @"alter table dbo.T_SYS_Contract alter column SafetyCode varchar(300)"
                 });
        }
    }
}
