/*
 * Returns a drop-if-exists followed by a CREATE PROCEDURE for p_bratalin_updateNormal; the drop
 * comes first so the create does not fail on an existing name.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2019
{
    /// <summary>
    /// Recreates p_bratalin_updateNormal, which rewrites old marker values into the values used now.
    /// </summary>
    internal class V2019120303 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // Each UPDATE filters on the old value, so a second call finds nothing left to change.
            // A PrintType of '0' becomes the new label once, and TrustGuid is filled only where it
            // is NULL.
            List<string> list = new List<string>()
            {
                 @"IF EXISTS (SELECT 1 FROM sysobjects WHERE id=object_id('p_bratalin_updateNormal'))
                        DROP PROCEDURE p_bratalin_updateNormal",
                 @"CREATE PROCEDURE [dbo].[p_bratalin_updateNormal]
@usercode varchar(100),
@fc varchar(100)
AS
BEGIN
	UPDATE T_CK_CheckCommonInfo SET AmountCalcClassify='自动计算' WHERE AmountCalcClassify='默认';-- 2020 年删除这个
	UPDATE T_CK_ReportPrint SET PrintType='报告' WHERE PrintType='0';-- 2020 年删除这个
	UPDATE T_CK_TrustCommonInfo SET TrustGuid=NEWID() WHERE TrustGuid IS NULL;-- 2020 年删除这个
END",
            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}
