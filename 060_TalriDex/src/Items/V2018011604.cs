/*
 * Adds IsOpenTempReport to T_CK_CheckClass and sets it to 0 on existing rows, which the column
 * default does not reach.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V2018011604 : UpBase, IUp
    {
        #region IUp 成员
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            { 
                "ALTER TABLE T_CK_CheckClass ADD IsOpenTempReport bit default(0);",
                "UPDATE T_CK_CheckClass SET IsOpenTempReport=0;"
            });
        }
        #endregion
    }
}
