/*
 * Adds an IsDel bit column to T_RP_UploadFile with no default argument; V2018062204 then sets it
 * to 0 wherever it is NULL.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20180622 : UpBase, IUp
    {
        //update script
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string> {
                getSql_AddColumn("T_RP_UploadFile","IsDel","bit",true)
            });
        }
    }
}
