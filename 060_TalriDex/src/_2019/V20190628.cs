/*
 * Creates T_Log_CreateReportFile through one object_id-guarded statement tagged Classify.Code.
 */
using System;
using System.Collections.Generic;
using ZrTools;
namespace TalriDex._2019
{
    class V20190628 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // The CREATE runs only when no user table of this name exists. LogGuid, ZRCode, KeyID,
            // IDClassify, Text and Success are NOT NULL with no defaults, so every insert must
            // supply them. IDClassify is a tinyint and takes only 0 to 255, and Text holds up to
            // 1000 Unicode characters. The other descriptive columns may be NULL.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                @"IF(object_id('T_Log_CreateReportFile','U') IS NULL) CREATE TABLE [dbo].[T_Log_CreateReportFile] (
                        [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,
                        [IsDel] bit NOT NULL DEFAULT ((0)) ,
                        [CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
                        [FC] varchar(50) COLLATE Chinese_PRC_CI_AS NULL ,
                        [LogGuid] char(36) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [ZRCode] varchar(20) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [KeyID] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [IDClassify] tinyint NOT NULL ,
                        [AgeDay] varchar(5) COLLATE Chinese_PRC_CI_AS NULL ,
                        [Text] nvarchar(1000) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [UserName] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
                        [MachineInfo] varchar(50) COLLATE Chinese_PRC_CI_AS NULL ,
                        [Source] varchar(50) COLLATE Chinese_PRC_CI_AS NULL ,
                        [Classify] varchar(50) COLLATE Chinese_PRC_CI_AS NULL ,
                        [Success] bit NOT NULL 
                       )"
            });
        }
    }
}
