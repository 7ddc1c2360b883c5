/*
 * Creates T_Log_CreateReportFileIOException when it is missing and returns that one statement
 * under Classify.Code.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2021
{
    class V20210629 : UpBase, IUp
    {
        public Tuple<Classify, List<String>> GetScript()
        {
            // Unlike the T_SYS_FtpFile script, this one gives no COLLATE, so the text columns take
            // the database default collation. ReCreateStatus is varchar(100) with default ((0)),
            // so new rows store the text '0'. ReCreateDateTime and ReCreateResult start NULL, and
            // UserName and Classify may stay NULL.
            List<String> list = new List<String>()
            {
                @"IF(object_id('T_Log_CreateReportFileIOException','U') IS NULL) CREATE TABLE [dbo].[T_Log_CreateReportFileIOException] (
                        [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,
                        [IsDel] bit NOT NULL DEFAULT ((0)) ,
                        [CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
                        [FC] varchar(50) NOT NULL ,
                        [ZRCode] varchar(20) NOT NULL ,
                        [KeyID] varchar(50) NOT NULL ,
                        [IDClassify] tinyint NOT NULL ,
                        [AgeDay] varchar(5) NOT NULL ,
                        [Text] nvarchar(1000) NOT NULL ,
                        [UserName] varchar(20) NULL ,
                        [MachineInfo] varchar(50) NOT NULL ,
                        [Classify] varchar(50) NULL,
                        [ReCreateStatus] varchar(100) NOT NULL DEFAULT ((0)),
                        [ReCreateDateTime] datetime NULL ,
                        [ReCreateResult] varchar(500) NULL
                       )"
            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}
