/*
 * Returns a Code-classified script setting UserCode1, UserCode2 and UserCode3 in T_CK_TaskList to
 * VARCHAR(50), with one ALTER COLUMN statement per column, applied in list order.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20171128 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                "ALTER TABLE T_CK_TaskList ALTER COLUMN UserCode1 VARCHAR (50)",
                "ALTER TABLE T_CK_TaskList ALTER COLUMN UserCode2 VARCHAR (50)",
                "ALTER TABLE T_CK_TaskList ALTER COLUMN UserCode3 VARCHAR (50)",
            });
        }
    }
}
