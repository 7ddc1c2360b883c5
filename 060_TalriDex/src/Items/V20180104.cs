/*
 * Adds an IsDel bit column to T_CM_CheckCommonInfoControlAdded and to
 * T_CM_CheckCommonInfoFieldSet.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20180104 : UpBase, IUp
    {
        #region IUp 成员
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // default(0) covers only later inserts, so the two UPDATEs set IsDel=0 on existing
            // rows and must follow both ALTERs.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            { 
                "ALTER TABLE T_CM_CheckCommonInfoControlAdded ADD IsDel bit default(0);",
                "ALTER TABLE T_CM_CheckCommonInfoFieldSet ADD IsDel bit default(0);",
                @"UPDATE T_CM_CheckCommonInfoControlAdded SET IsDel=0;",
                @"UPDATE T_CM_CheckCommonInfoFieldSet SET IsDel=0;"
            });
        }
        #endregion
    }
}
