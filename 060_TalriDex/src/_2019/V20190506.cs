/*
 * Creates T_SYS_CSharpCode through a single guarded statement tagged Classify.Code; the table
 * keeps binary file content alongside create, modify and delete audit columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZrTools;
namespace TalriDex._2019
{
    class V20190506 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // The if not exists test on sysobjects skips the CREATE when a user table of this name
            // is present, so reruns succeed but never reshape an existing table. RowID is an
            // identity primary key starting at 1. CodeFile is image, so it holds raw bytes, and
            // FileMd5 at varchar(32) fits an MD5 digest written as 32 hex digits. Text columns use
            // Chinese_PRC_CI_AS, a case-insensitive collation.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                 @"if not exists (select * from sysobjects where id = OBJECT_ID('[T_SYS_CSharpCode]') and OBJECTPROPERTY(id, 'IsUserTable') = 1) 
                    CREATE TABLE [T_SYS_CSharpCode] (
                    [RowID] int NOT NULL IDENTITY(1,1) PRIMARY KEY ,
                    [IsDel] bit NOT NULL DEFAULT ((0)) ,
                    [CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
                    [CreateUser] nvarchar(255) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                    [LastModifyDateTime] datetime NULL ,
                    [LastModifyUser] varchar(255) COLLATE Chinese_PRC_CI_AS NULL ,
                    [DeleteDateTime] datetime NULL ,
                    [DeleteUser] nvarchar(10) COLLATE Chinese_PRC_CI_AS NULL ,
                    [LastOperateMachineInfo] varchar(255) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                    [Version] int NOT NULL ,
                    [CodeFile] image NOT NULL ,
                    [DeleteReason] nvarchar(255) COLLATE Chinese_PRC_CI_AS NULL ,
                    [CHKName] varchar(255) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                    [Classify] varchar(255) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                    [Remark] nvarchar(1000) COLLATE Chinese_PRC_CI_AS NULL ,
                    [IsRelease] bit NULL DEFAULT ((0)) ,
                    [FC] varchar(255) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                    [FileMd5] varchar(32) COLLATE Chinese_PRC_CI_AS NOT NULL )"
            });
        }
    }
}
