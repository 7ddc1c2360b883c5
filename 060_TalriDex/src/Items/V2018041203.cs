/*
 * Gives the IsDel column of eight tables a default of 0, each as a named constraint built from a
 * common prefix followed by the table and column name.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 增加默认值及region命名
    /// </summary>
    class V2018041203 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // Naming each constraint gives it a fixed name instead of one made up by the system.
            // After this, inserts that leave out IsDel get 0. A statement fails if its column
            // already has a default or its name is already taken.
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() { 
             @"ALTER TABLE T_CK_CheckItem ADD CONSTRAINT bratalin_T_CK_CheckItem_IsDel DEFAULT (0) FOR IsDel",
@"ALTER TABLE T_RP_ReportDataModel ADD CONSTRAINT bratalin_T_RP_ReportDataModel_IsDel DEFAULT (0) FOR IsDel",
@"ALTER TABLE T_RP_ReportModel ADD CONSTRAINT bratalin_T_RP_ReportModel_IsDel DEFAULT (0) FOR IsDel",
@"ALTER TABLE T_CK_CheckConclusionCommonFormatSet ADD CONSTRAINT bratalin_T_CK_CheckConclusionCommonFormatSet_IsDel DEFAULT (0) FOR IsDel",
@"ALTER TABLE T_CK_CheckConclusionFormatSet ADD CONSTRAINT bratalin_T_CK_CheckConclusionFormatSet_IsDel DEFAULT (0) FOR IsDel",
@"ALTER TABLE T_CK_CheckItemFormula ADD CONSTRAINT bratalin_T_CK_CheckItemFormula_IsDel DEFAULT (0) FOR IsDel",
@"ALTER TABLE T_RP_CommonBookMark ADD CONSTRAINT bratalin_T_RP_CommonBookMark_IsDel DEFAULT (0) FOR IsDel",
@"ALTER TABLE T_SYS_Witness ADD CONSTRAINT bratalin_T_SYS_Witness_IsDel DEFAULT (0) FOR IsDel"
            });


            return tl;
        }
    }
}
