/*
 * Adds the nullable CheckOtherPersonID varchar(100) column to T_CK_CheckFlowInfo as one
 * Classify.Code script. V2018040302 adds seven suffixed forms of this column next to it.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    ///其他人员
    /// </summary>
    class V2018040203 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                @"alter table dbo.T_CK_CheckFlowInfo add  CheckOtherPersonID varchar(100);" });

            return tl;
        }
    }
}
