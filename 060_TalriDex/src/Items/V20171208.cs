/*
 * Returns a Code-classified script creating T_SYS_DgvColumnsIndex. It has an identity RowID key, a
 * CreateDateTime defaulting to getdate(), a required fixed 32-character MD5 column and a required
 * DGVColumns text of up to 1000 characters.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20171208 : UpBase, IUp
    {
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>
            {
               @"CREATE TABLE [dbo].[T_SYS_DgvColumnsIndex] (
                        [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,
                        [IsDel] varchar(255) NOT NULL DEFAULT 0 ,
                        [CreateDateTime] datetime NOT NULL DEFAULT getdate() ,
                        [MD5] char(32) NOT NULL ,
                        [DGVColumns] nvarchar(1000) NOT NULL 
                        )"
            });
        }
    }
}
