/*
 * Sets IsDel to 0 on every T_RP_UploadFile row where it is NULL, following V20180622, which adds
 * the column without a default.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V2018062204 : UpBase, IUp
    {
        //update script
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string> {
               "update T_RP_UploadFile set IsDel=0 WHERE IsDel Is NULL"
            });
        }
    }
}
