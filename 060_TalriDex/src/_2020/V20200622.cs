/*
 * Creates T_SYS_FtpFile when it does not already exist, returned as one statement tagged
 * Classify.Code.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2020
{
    class V20200622 : UpBase, IUp
    {
        public Tuple<Classify, List<String>> GetScript()
        {
            // CreateDateTime and LastModifyDateTime both default to the insert time, Status to 1
            // and IsDel to 0. FileMd5 is char(32) and FileExt allows at most 7 characters. The
            // other columns are NOT NULL with no default, so every insert must supply them.
            List<String> list = new List<String>()
            {
               @"IF(object_id('T_SYS_FtpFile','U') IS NULL)  CREATE TABLE [dbo].[T_SYS_FtpFile] (
[RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1),
[IsDel] bit NOT NULL DEFAULT ((0)) ,
[CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
[FC] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[LastModifyUser] nvarchar(10) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[LastModifyDateTime] datetime NOT NULL DEFAULT (getdate()) ,
[LastModifyMachine] varchar(255) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[FileName] varchar(255) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[FtpPath] varchar(255) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[FileMd5] char(32) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[FileExt] varchar(7) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[FileClassify] nvarchar(10) COLLATE Chinese_PRC_CI_AS NOT NULL,
[Status] bit NOT NULL DEFAULT ((1)) )"
            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}
