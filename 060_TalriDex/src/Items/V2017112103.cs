/*
 * Returns a Code-classified script resizing T_Log_SampleBackDelete columns: UserID to varchar(50)
 * and UserName to nvarchar(50), so UserName can hold Unicode text.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V2017112103 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                "ALTER table T_Log_SampleBackDelete alter column UserID varchar(50)",
                "ALTER table T_Log_SampleBackDelete alter column UserName nvarchar(50)",
            });
        }
    }
}
