/*
 * Returns a Code-classified script creating T_SYS_CompanySeal. RowID is an identity key starting
 * at 1 and stepping by 1, IsDel defaults to 0 and CreateDateTime defaults to getdate(). Width and
 * Height are required, while SealImage may be NULL.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20171120 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>()
            {
                @"CREATE TABLE [dbo].[T_SYS_CompanySeal] (
                        [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,
                        [IsDel] bit NOT NULL DEFAULT ((0)) ,
                        [CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
                        [Width] int NOT NULL,
                        [Height] int NOT NULL,
                        [SealImage] image NULL
                    )",

            });
        }
    }
}
