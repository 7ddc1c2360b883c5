/*
 * Adds a nullable ZRCode varchar(20) column to T_CK_IDContrast, so it needs the table that
 * V2018011602 creates.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V2018011603 : UpBase, IUp
    {
        #region IUp 成员
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            { 
                "ALTER TABLE T_CK_IDContrast ADD ZRCode varchar(20);"
            });
        }
        #endregion
    }
}
