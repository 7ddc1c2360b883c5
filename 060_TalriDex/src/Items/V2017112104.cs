/*
 * Returns a Code-classified script setting dbo.T_CK_CheckCommonInfo.CheckStandard to
 * nvarchar(1000), a Unicode type of up to 1000 characters.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V2017112104 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                "alter table dbo.T_CK_CheckCommonInfo alter column CheckStandard nvarchar(1000)"
            });
        }
    }
}
