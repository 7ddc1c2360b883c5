/*
 * Creates the log table T_Log_OfficeToPdf when it is missing and adds the same four columns to
 * both T_RP_SampleReportData and T_RP_TrustReportData. The CREATE comes first and the eight column
 * additions follow, one report table at a time. None of the additions refers to the new table, so
 * their order carries no dependency on it.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2021
{
    class V2021062903 : UpBase, IUp
    {
        public Tuple<Classify, List<String>> GetScript()
        {
            // The CREATE has no dbo prefix and no COLLATE clauses, so the table goes into the
            // executing user's default schema with the database collation, and object_id looks up
            // the same unqualified name. RowID is bigint. SourceFilePageCount, PdfFilePageCount
            // and Millisecond default to 0, while Error is NOT NULL without a default, so every
            // insert must supply it.
            List<String> list = new List<String>()
            {
               @"IF(object_id('T_Log_OfficeToPdf','U') IS NULL)  CREATE TABLE T_Log_OfficeToPdf (
	                   [RowID] [bigint] NOT NULL PRIMARY KEY IDENTITY(1,1),
                       [IsDel] bit NOT NULL DEFAULT ((0)) ,
                       [CreateDateTime] datetime NOT NULL DEFAULT (getdate()),
                       [FC] varchar(50) NOT NULL,
	                   [Classify] [int] NOT NULL,
	                   [FromRowID] [int] NOT NULL,
	                   [TrustID] [varchar](50) NOT NULL,
	                   [ReportID] [varchar](50) NULL,
	                   [AgeDay] [varchar](5) NOT NULL,
	                   [MachineInfo] [varchar](50) NOT NULL,
	                   [SourceFileServerPath] [varchar](200) NOT NULL,
	                   [PdfFileServerPath] [varchar](200) NULL,
	                   [SourceFilePageCount] [int] NOT NULL DEFAULT(0),
	                   [PdfFilePageCount] [int] NOT NULL DEFAULT(0),
	                   [AssemblyTag] [varchar](50) NOT NULL,
	                   [Millisecond] [bigint] NOT NULL DEFAULT(0),
	                   [Error] [nvarchar](500) NOT NULL
                    )",
                    this.getSql_AddColumn("T_RP_SampleReportData", "ServerPath", "varchar(200)", true, null),
                    this.getSql_AddColumn("T_RP_SampleReportData", "SourceFileServerPath", "varchar(200)", true, null),
                    this.getSql_AddColumn("T_RP_SampleReportData", "ServerToPdfDateTime", "datetime", true, null),
                    this.getSql_AddColumn("T_RP_SampleReportData", "ServerToPdfResult", "int", true, "0"),
                    this.getSql_AddColumn("T_RP_TrustReportData", "ServerPath", "varchar(200)", true, null),
                    this.getSql_AddColumn("T_RP_TrustReportData", "SourceFileServerPath", "varchar(200)", true, null),
                    this.getSql_AddColumn("T_RP_TrustReportData", "ServerToPdfDateTime", "datetime", true, null),
                    this.getSql_AddColumn("T_RP_TrustReportData", "ServerToPdfResult", "int", true, "0")
            };
            // Nine statements are returned: the CREATE, then four additions per report table,
            // where only ServerToPdfResult is given default "0".
            return new Tuple<Classify, List<string>>(Classify.Code, list);
        }
    }
}
