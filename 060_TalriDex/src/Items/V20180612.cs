/*
 * Creates T_SYS_CustomQueryTable in the dbo schema only when object_id finds no user table ('U')
 * of that name, so running it again does nothing and an existing table stays as it is.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20180612 : UpBase, IUp
    {
        /// <summary>
        /// V20180612
        /// </summary>
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // RowID is an identity primary key starting at 1. IsDel defaults to 0 and
            // CreateDateTime to getdate(), so an insert may leave them out. Every other column
            // accepts NULL.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string> {
                    @"IF(object_id('T_SYS_CustomQueryTable','U') IS NULL) CREATE TABLE [dbo].[T_SYS_CustomQueryTable] (                        
                        [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,
                        [IsDel] bit NOT NULL DEFAULT ((0)) ,
                        [CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
                        [Classify] nvarchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
                        [AllTables] nvarchar(200) COLLATE Chinese_PRC_CI_AS NULL ,
                        [DefaultColumn] nvarchar(200) COLLATE Chinese_PRC_CI_AS NULL ,
                        [FC] varchar(100) COLLATE Chinese_PRC_CI_AS NULL,
                        [CreateTime] datetime NULL
                    )",
            });
        }
    }
}
