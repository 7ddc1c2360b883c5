/*
 * Returns a Code-classified script that writes a fixed ModelMode text only into T_RP_ReportModel
 * rows where ModelMode is null, so values already set are kept.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V2017111402 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                "UPDATE T_RP_ReportModel SET ModelMode='标准型' where ModelMode is null;"
            });
        }
    }
}
