/*
 * Creates the dbo.T_UpdateLog table only when object_id finds no user table of that name, leaving
 * an existing one unchanged.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V20180615 : UpBase, IUp
    {
        //update script
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // LogID is the identity primary key. UpdateItemName, UserName and UpdateDate are NOT
            // NULL without defaults, so each insert must supply them, and UserName holds at most
            // 12 characters. When left out, ispack defaults to '0' and modifyreason to an empty
            // string. OldValue and NewValue take up to 1200 characters each.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string> {
               @"IF(object_id('T_UpdateLog','U') IS NULL) CREATE TABLE [dbo].[T_UpdateLog] (                        
                        [LogID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,
                        [SampleID] varchar(50) COLLATE Chinese_PRC_CI_AS NULL ,
                        [UpdateItemName] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [OldValue] varchar(1200) COLLATE Chinese_PRC_CI_AS NULL ,
                        [NewValue] varchar(1200) COLLATE Chinese_PRC_CI_AS NULL ,
                        [UserName] varchar(12) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [UpdateDate] datetime NOT NULL ,
                        [LoginName] varchar(12) COLLATE Chinese_PRC_CI_AS NULL ,
                        [MachineName] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
                        [ispack] varchar(2) COLLATE Chinese_PRC_CI_AS NULL DEFAULT ('0') ,
                        [modifyreason] varchar(60) COLLATE Chinese_PRC_CI_AS NULL DEFAULT '' ,
                        [FC] varchar(100) COLLATE Chinese_PRC_CI_AS NULL
                    )",
            });
        }
    }
}
