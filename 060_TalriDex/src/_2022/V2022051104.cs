/*
 * Adds ApproveDate and UploadTicks to T_IFC_FJReportData, sets any NULL UploadTicks to 0, and
 * creates T_IFC_ReportDataStatus when it is missing.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2022
{
    class V2022051104 : UpBase, IUp
    {
        public Tuple<Classify, List<String>> GetScript()
        {
            // The UPDATE must follow the UploadTicks addition. Because its WHERE matches only
            // NULLs, rerunning it changes nothing already set. The new table holds two parallel
            // column groups, Gzy and TalmeTor; each group has an upload time, a status and a
            // process count that both default to 0, and a last message. DataId, FC and SC are
            // required. CreateDateTime has a default but, unlike IsDel, no NOT NULL.
            List<String> list = new List<String>()
            {
               this.getSql_AddColumn("T_IFC_FJReportData", "ApproveDate", "datetime", true,  null),
               this.getSql_AddColumn("T_IFC_FJReportData", "UploadTicks", "bigint", true, "0"),
               "UPDATE T_IFC_FJReportData SET UploadTicks=0 WHERE UploadTicks IS NULL",

               @"IF(object_id('T_IFC_ReportDataStatus','U') IS NULL) CREATE TABLE [dbo].[T_IFC_ReportDataStatus](
	                    [RowID] [bigint] NOT NULL PRIMARY KEY IDENTITY(1,1),
	                    [IsDel] [bit] NOT NULL DEFAULT ((0)) ,
	                    [CreateDateTime] [datetime] DEFAULT (getdate()),
                        [DataId] bigint NOT NULL ,
                        [FC] varchar(100) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [SC] char(10) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                        [LastModifyDateTime] datetime NULL ,
                        [LastModifyMachine] varchar(255) COLLATE Chinese_PRC_CI_AS NULL ,
                        [LastModifyTag] varchar(255) COLLATE Chinese_PRC_CI_AS NULL ,
                        [GzyUploadDateTime] datetime NULL ,
                        [GzyStatus] int NOT NULL DEFAULT ((0)) ,
                        [GzyProcessCount] int NOT NULL DEFAULT ((0)) ,
                        [GzyLastMessage] nvarchar(500) COLLATE Chinese_PRC_CI_AS NULL,
	                    [TalmeTorUploadDateTime] [datetime] NULL,
	                    [TalmeTorStatus] [int] NOT NULL DEFAULT ((0)) ,
	                    [TalmeTorProcessCount] [int] NOT NULL DEFAULT ((0)) ,
	                    [TalmeTorLastMessage] [nvarchar](500) NULL
                      ) "

            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}
