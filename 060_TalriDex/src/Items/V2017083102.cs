/*
 * Names two .sql files, T_SYS_Auth.sql then T_SYS_QualificationSeal.sql, tagged Classify.File
 * rather than given as SQL text.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V2017083102 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(
                 Classify.File,
                 new List<string>() { "T_SYS_Auth.sql", "T_SYS_QualificationSeal.sql" });
        }
    }
}
