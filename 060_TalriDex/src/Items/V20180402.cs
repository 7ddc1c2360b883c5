/*
 * Changes T_CK_WorkingHours.WorkingHours to decimal(8,2), which holds at most six digits before
 * the point and two after, as in 123456.78.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20180402 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                @"alter table dbo.T_CK_WorkingHours alter column WorkingHours decimal(8,2);" });

            return tl;
        }
    }
}
