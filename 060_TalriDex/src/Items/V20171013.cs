/*
 * Adds an nvarchar(500) CheckResultList column to T_CK_CheckClass.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 工程根据检测结果判定
    /// </summary>
    class V20171013 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // Existing rows get NULL, and a stored list is limited to 500 characters.
            return new Tuple<Classify, List<string>>(
                 Classify.Code,
                 new List<string>() {
                    @"alter table T_CK_CheckClass add CheckResultList nvarchar(500)"
                 });
        }
    }
}
