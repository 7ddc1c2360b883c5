/*
 * Returns a Code-classified script with a single statement that changes CheckPersonID in
 * dbo.T_CK_CheckFlowInfo to nvarchar(60).
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20171124 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                "alter table dbo.T_CK_CheckFlowInfo alter column CheckPersonID nvarchar(60)"
            });
        }
    }
}
