/*
 * Returns one upgrade script, tagged Classify.Code, that adds a nullable int column ProjectRowID
 * to T_CK_CheckCommonInfo.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20171220 : UpBase, IUp
    {
        #region IUp 成员

        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() { "ALTER table T_CK_CheckCommonInfo add ProjectRowID int;" });
        }

        #endregion
    }
}
