/*
 * Widens SampleID in T_Log_ReportBack_InReport from varchar(10), the size V20180323 created it
 * with, to varchar(50). The stored values do not change.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20180418 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
            @"alter table T_Log_ReportBack_InReport alter column SampleID varchar(50);"
            });


            return tl;
        }
    }
}
