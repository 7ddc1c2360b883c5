/*
 * Creates the dbo.T_Sys_Log table unless object_id already finds a user table of that name.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    class V2018062205 : UpBase, IUp
    {
        //update script
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // RowID is the identity key under the named constraint PK_T_Sys_Log. UserCode and
            // UserName are NOT NULL with no default, while CreateTime defaults to getdate().
            // LogInfo uses the text type rather than a sized varchar, and IpAdress holds at most
            // 20 characters.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string> {
               @"IF(object_id('T_Sys_Log','U') IS NULL) CREATE TABLE [dbo].[T_Sys_Log] (
                        [RowID] int NOT NULL IDENTITY(1,1) ,
                        [UserCode] varchar(20) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [UserName] nvarchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [CreateTime] datetime NOT NULL DEFAULT (getdate()) ,
                        [LogType] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
                        [AppName] varchar(30) COLLATE Chinese_PRC_CI_AS NULL ,
                        [AppVersion] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
                        [DeviceModel] varchar(128) COLLATE Chinese_PRC_CI_AS NULL ,
                        [OSVersion] varchar(30) COLLATE Chinese_PRC_CI_AS NULL ,
                        [LogInfo] text COLLATE Chinese_PRC_CI_AS NULL ,
                        [IpAdress] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
                        [FC] varchar(100) COLLATE Chinese_PRC_CI_AS NULL ,
                        CONSTRAINT [PK_T_Sys_Log] PRIMARY KEY ([RowID])
                        )",
            });
        }
    }
}
