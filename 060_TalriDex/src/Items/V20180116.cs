/*
 * Adds an IsTemp bit column to T_CK_CheckCommonInfo and to T_CK_CheckFlowInfo.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20180116 : UpBase, IUp
    {
        #region IUp 成员
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // Existing rows get no value from default(0), so the UPDATEs set IsTemp=0 on them and
            // must come after both ALTERs.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            { 
                "ALTER TABLE T_CK_CheckCommonInfo ADD IsTemp bit default(0);",
                "ALTER TABLE T_CK_CheckFlowInfo ADD IsTemp bit default(0);",
                @"UPDATE T_CK_CheckCommonInfo SET IsTemp=0;",
                @"UPDATE T_CK_CheckFlowInfo SET IsTemp=0;"
            });
        }
        #endregion
    }
}
