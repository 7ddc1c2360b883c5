/*
 * Adds an IsDel bit column with default 0 to eight tables, and sets it to 0 on every existing row
 * of each table.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 增加其他表IsDel列
    /// </summary>
    class V20180412 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // The statements come in pairs, an ALTER and then an UPDATE, for each table. The
            // UPDATE is needed because a nullable column added with a default leaves existing rows
            // NULL, and it must follow its ALTER because it names the new column. C# allows the
            // comma after the last string in a collection initializer.
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() { @"ALTER TABLE T_CM_AutoCheckClassTaskFieldSet ADD IsDel bit Default(0);",
             @"UPDATE T_CM_AutoCheckClassTaskFieldSet SET IsDel=0;",
                @"ALTER TABLE T_CM_AutoCheckClassSet ADD IsDel bit Default(0);",
                @"UPDATE T_CM_AutoCheckClassSet SET IsDel=0;",
                @"ALTER TABLE T_CK_WorkingHours ADD IsDel bit Default(0);",
                @"UPDATE T_CK_WorkingHours SET IsDel=0;",
                 @"ALTER TABLE T_CM_CheckParameterSet ADD IsDel bit Default(0);",
                @"UPDATE T_CM_CheckParameterSet SET IsDel=0;",
                 @"ALTER TABLE T_CK_CheckConclusionModeSet ADD IsDel bit Default(0);",
                @"UPDATE T_CK_CheckConclusionModeSet SET IsDel=0;",
                @"ALTER TABLE T_CM_CheckParameterTable ADD IsDel bit Default(0);",
                @"UPDATE T_CM_CheckParameterTable SET IsDel=0;",
                @"ALTER TABLE T_DC_Registration ADD IsDel bit Default(0);",
                @"UPDATE T_DC_Registration SET IsDel=0;",
                @"ALTER TABLE T_CM_CheckStepSet ADD IsDel bit Default(0);",
                @"UPDATE T_CM_CheckStepSet SET IsDel=0;",});

            return tl;
        }
    }
}
