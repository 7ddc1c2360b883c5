/*
 * Sets FjUploadCount, the column V20180611 adds, to 0 on every interconnection row where it is
 * still NULL; rows that already hold a value are left untouched.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V2018061102 : UpBase, IUp
    {
        //update script
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string> {
                "UPDATE T_IFC_Interconnection SET FjUploadCount=0 WHERE FjUploadCount is NULL"
            });
        }
    }
}
