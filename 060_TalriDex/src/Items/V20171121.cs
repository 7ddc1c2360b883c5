/*
 * Returns a Code-classified script with one statement adding an nvarchar(20) column, named as
 * written, to dbo.T_CHK_Cement.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20171121 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                "alter table dbo.T_CHK_Cement add  比表面积换算值  nvarchar(20)"
            });
        }
    }
}
