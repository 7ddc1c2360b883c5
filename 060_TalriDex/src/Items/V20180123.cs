/*
 * Adds a nullable nvarchar(20) column named 资质类型 to T_CK_CheckCommonInfo in one Classify.Code
 * script.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20180123 : UpBase, IUp
    {
        #region IUp 成员
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            { 
                @"ALTER TABLE T_CK_CheckCommonInfo ADD 资质类型 nvarchar(20);",
            });
        }
        #endregion
    }
}
