/*
 * Creates T_CK_IDContrast, where each row pairs an IDOriginal value with an optional IDShow and a
 * Classify number.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V2018011602 : UpBase, IUp
    {
        #region IUp 成员
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // RowID is an identity key, and IsDel and CreateDateTime have defaults, so an insert
            // needs only IDOriginal, the one other NOT NULL column.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            { 
                @"CREATE TABLE [dbo].[T_CK_IDContrast] (
                        [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,
                        [IsDel] varchar(255) NOT NULL DEFAULT 0 ,
                        [CreateDateTime] datetime NOT NULL DEFAULT getdate(),
                        [IDOriginal] varchar(60) NOT NULL, 
                        [IDShow] varchar(60),
                        [Classify] int
                        )"
            });
        }
        #endregion
    }
}
