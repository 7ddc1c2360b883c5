/*
 * Creates dbo.T_CK_Collect unless object_id finds a user table of that name.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V2018062206 : UpBase, IUp
    {
        //update script
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // CollectType, CollectCode, CollectReason and UserCode are NOT NULL with no default,
            // so inserts must give them. CollectDate defaults to getdate() and IsDel to 0.
            // ExperiDays and ZRCode are NOT NULL but default to an empty string when left out.
            // RowID is the identity primary key.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string> {
               @"IF(object_id('T_CK_Collect','U') IS NULL) CREATE TABLE [dbo].[T_CK_Collect] (
                        [RowID] int NOT NULL IDENTITY(1,1) ,
                        [CollectType] int NOT NULL ,
                        [CollectCode] varchar(100) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [CollectReason] nvarchar(256) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [CollectDate] datetime NOT NULL DEFAULT (getdate()) ,
                        [UserCode] varchar(20) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [FC] varchar(100) COLLATE Chinese_PRC_CI_AS NULL ,
                        [IsDel] bit NOT NULL DEFAULT ((0)) ,
                        [ExperiDays] varchar(20) COLLATE Chinese_PRC_CI_AS NOT NULL DEFAULT '' ,
                        [ZRCode] varchar(10) COLLATE Chinese_PRC_CI_AS NOT NULL DEFAULT '' ,
                        CONSTRAINT [PK_T_CK_Collect] PRIMARY KEY ([RowID])
                        )",
            });
        }
    }
}
