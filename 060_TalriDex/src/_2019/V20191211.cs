/*
 * Returns two batches that each begin with use tempdb, so the log table and its index are created
 * in tempdb rather than the application database.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2019
{
    internal class V20191211 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // SQL Server rebuilds tempdb on restart, so the table and its rows last only until
            // then. MD5 as char(32) fits a digest written as 32 hex characters. The filemd5 index
            // keys on Path, then MachineInfo.
            List<string> list = new List<string>()
            {
                 @"use tempdb
                        if not exists (SELECT 1 FROM [sysobjects] WHERE name = 'T_Tempdb_Logs')
                      CREATE TABLE [dbo].[T_Tempdb_Logs] (
                      [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,
	                  [CreateDateTime] [datetime] NOT NULL DEFAULT (getdate()),
                      [MachineInfo] varchar(255) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                    [Path] varchar(500) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                    [MD5] char(32) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                    [LogFile] image NOT NULL,
	                [LogDate] [datetime] NOT NULL)",
              @"use tempdb CREATE INDEX [filemd5] ON T_Tempdb_Logs ([Path] ASC, [MachineInfo] ASC) ON [PRIMARY]"
            };
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}
