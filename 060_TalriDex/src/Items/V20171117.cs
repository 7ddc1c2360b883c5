/*
 * Returns a Code-classified script setting dbo.T_CK_CheckCommonInfo.CheckStandard to varchar(600);
 * stored data longer than 600 characters makes the ALTER fail rather than being cut.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20171117 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                "alter table dbo.T_CK_CheckCommonInfo alter column CheckStandard varchar(600)",
            });
        }
    }
}
