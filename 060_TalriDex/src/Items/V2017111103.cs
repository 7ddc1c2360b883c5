/*
 * Adds TrustID_SerialMode to T_CK_TrustIDSetting and sets it to one fixed mode text on every
 * existing row.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V2017111103 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // The UPDATE has no WHERE, so it overwrites all rows.
            return new Tuple<Classify, List<string>>(
                 Classify.Code,
                 new List<string>() {
                     @"ALTER TABLE T_CK_TrustIDSetting ADD TrustID_SerialMode nvarchar(20);",
                     @"UPDATE T_CK_TrustIDSetting SET TrustID_SerialMode='逐年流水' ;"
                 });
        }
    }
}
