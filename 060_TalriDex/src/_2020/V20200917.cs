/*
 * Holds upgrade steps for SMS and performance statistics on trust reports, machine and sample
 * tracking tables, upload paths, and signature audit columns. Each GetScript returns SQL
 * statements tagged Classify.Code. New tables are created only when object_id finds no user table
 * of that name, and column additions go through the UpBase helper getSql_AddColumn. Where an
 * UPDATE follows an addition, it fills the new column on rows left NULL.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2020
{
    class V2020043002 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // The column is added with default 0, but rows still NULL afterwards are set to 1, not
            // 0, so they end up different from rows that receive the default.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                  getSql_AddColumn("T_CK_TrustReportInfo","IsReportReceiveSMSNotice","bit",false,"0"),
                  "UPDATE T_CK_TrustReportInfo SET IsReportReceiveSMSNotice=1 WHERE IsReportReceiveSMSNotice IS NULL"
            });
        }
    }
    /// <summary>
    /// ProvePerson is added to T_RD_Machine, the table that V2020060103 creates.
    /// </summary>
    class V20200917 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                base.getSql_AddColumn("T_RD_Machine","ProvePerson","varchar(50)",true)
            });
        }
    }
    class V20200905 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // UnitPrice is decimal(18,2), holding up to 16 digits before the point and two after;
            // FC and PerformanceClassify are the only required text columns.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                @"IF(object_id('T_Performance_WorkItems','U') IS NULL)  CREATE TABLE [dbo].[T_Performance_WorkItems] (
                    [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,
                    [IsDel] bit NOT NULL DEFAULT ((0)) ,
                    [CreateDateTime] datetime NOT NULL DEFAULT (getdate()),
                    [FC] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL,
                    [Job] varchar(50) COLLATE Chinese_PRC_CI_AS NULL ,
                    [PerformanceClassify] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                    [ItemClassify] varchar(50) COLLATE Chinese_PRC_CI_AS NULL ,
                    [ItemName] varchar(50) COLLATE Chinese_PRC_CI_AS NULL ,
                    [UnitPrice] decimal(18,2) NOT NULL ,
                    [Remark] nvarchar(500) COLLATE Chinese_PRC_CI_AS NULL
                    )"
            });
        }
    }
    class V20200818 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // A row inserted without them gets IsProcess 0 and a NULL ProcessDateTime.
            // MachineInfo, UserName and Remark are required along with SampleID and ZRCode, so
            // every insert must carry them.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                @"IF(object_id('T_RD_SampleAmountChange','U') IS NULL)  CREATE TABLE [dbo].[T_RD_SampleAmountChange] (
                    [RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1) ,
                    [IsDel] bit NOT NULL DEFAULT ((0)) ,
                    [CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
                    [FC] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                    [SampleID] varchar(60) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                    [ZRCode] varchar(20) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                    [MachineInfo] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                    [UserName] nvarchar(20) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                    [Remark] nvarchar(255) COLLATE Chinese_PRC_CI_AS NOT NULL ,
                    [IsProcess] bit NOT NULL DEFAULT ((0)) ,
                    [ProcessDateTime] datetime NULL
                    )"
            });
        }
    }
    class V2020081802 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // FtpPath is varchar(255), so a longer path does not fit.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
				base.getSql_AddColumn("T_RP_UploadFile","FtpPath","varchar(255)",true)
            });
        }
    }
    class V20200722 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // Adds three numbered varchar(20) columns, with suffixes 1 to 3, to T_CHK_BetonSample,
            // each with the flag true and no default.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                base.getSql_AddColumn("T_CHK_BetonSample","抗压强度_垂直度1","varchar(20)",true),
				base.getSql_AddColumn("T_CHK_BetonSample","抗压强度_垂直度2","varchar(20)",true),
				base.getSql_AddColumn("T_CHK_BetonSample","抗压强度_垂直度3","varchar(20)",true)
            });
        }
    }
    class V2020072202 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // Adds audit columns to T_CHR_ReportSign and T_CHR_ReportSigns, plus SampleID on the
            // latter, one column on T_CHK_BetonSample, and IsReporting on T_CK_CheckCommonInfo. No
            // statement reads a column another one adds.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                base.getSql_AddColumn("T_CHR_ReportSign","LastModifyDate","datetime",true),
				base.getSql_AddColumn("T_CHR_ReportSign","DeleteDate","datetime",true),
				base.getSql_AddColumn("T_CHR_ReportSign","DeleteUser","varchar(20)",true),
				base.getSql_AddColumn("T_CHR_ReportSigns","SampleID","varchar(50)",true),
				base.getSql_AddColumn("T_CHR_ReportSigns","DeleteUser","varchar(20)",true),
				base.getSql_AddColumn("T_CHR_ReportSigns","DeleteDate","datetime",true),
				base.getSql_AddColumn("T_CHK_BetonSample","抗压强度_垂直度3","varchar(20)",true),
				base.getSql_AddColumn("T_CK_CheckCommonInfo","IsReporting","int",true)
            });
        }
    }
    class V20200723 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // IsPerformanceStatistics gets default 0 with the flag false, unlike the date and
            // person columns. The person column is nvarchar(5), the same size as the name columns
            // in T_Performance_WorkOut.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                getSql_AddColumn("T_CK_TrustReportInfo","IsPerformanceStatistics","bit",false,"0"),
				base.getSql_AddColumn("T_CK_TrustReportInfo","PerformanceStatisticsDateTime","datetime",true),
				base.getSql_AddColumn("T_CK_TrustReportInfo","PerformanceStatisticsPerson","nvarchar(5)",true)
            });
        }
    }
    class V2020072302 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // Status, Days, Amount and the applicant columns have no default, so each insert must
            // supply them. Days is decimal(18,1), with one decimal place, while UnitPrice and
            // Amount keep two. IsPerformanceStatistics defaults to 0, like the column of that name
            // added to T_CK_TrustReportInfo.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                @"IF(object_id('T_Performance_WorkOut','U') IS NULL)  CREATE TABLE [dbo].[T_Performance_WorkOut] (
[RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1),
[IsDel] bit NOT NULL DEFAULT ((0)) ,
[CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
[FC] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL,
[ApplyUserCode] varchar(20) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[ApplyUserName] nvarchar(5) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[ApplyDateTime] datetime NOT NULL,
[Job] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[PerformanceClassify] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[ItemClassify] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[ItemName] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[UnitPrice] decimal(18,2) NOT NULL ,
[Days] decimal(18,1) NOT NULL ,
[Amount] decimal(18,2) NOT NULL ,
[Remark] nvarchar(500) COLLATE Chinese_PRC_CI_AS NULL ,
[Status] int NOT NULL ,
[AuthUserCode] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
[AuthUserName] nvarchar(5) COLLATE Chinese_PRC_CI_AS NULL ,
[AuthDateTime] datetime NULL ,
[DisagreeReason] varchar(500) COLLATE Chinese_PRC_CI_AS NULL,
[PerformanceStatisticsDateTime]  datetime NULL ,
[PerformanceStatisticsPerson] nvarchar(5) COLLATE Chinese_PRC_CI_AS NULL,
[IsPerformanceStatistics] bit NOT NULL DEFAULT ((0)))"
            });
        }
    }
}
