/*
 * Adds the nullable OriginalReportID varchar(50) column to T_CK_CheckCommonInfo as one
 * Classify.Code script, and existing rows start with NULL.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// 其他
    /// </summary>
    class V2018032002 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            Tuple<Classify, List<string>> tl = new Tuple<Classify, List<string>>(Classify.Code, new List<string>() 
            { 
                @"ALTER TABLE T_CK_CheckCommonInfo ADD OriginalReportID varchar(50);"
            });


            return tl;
        }
    }
}
