/*
 * Holds upgrade steps that create tables and indexes for check requests and machine use, remove
 * duplicate trust rows, and add audit and configuration columns. Each GetScript returns statements
 * tagged Classify.Code. CREATE TABLE and CREATE INDEX statements are guarded by existence checks
 * on object_id or sysindexes, so a second run leaves existing objects untouched. Each UPDATE
 * follows the column addition it reads, because it names a column that addition creates.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2020
{
    /// <summary>
    /// Several NOT NULL columns carry defaults, so inserts may omit them: AcceptState gets a fixed
    /// text, TrustDate the current time, ReportCopies and CheckQty 1, and PId, TrustNum and
    /// SampleCode the empty string.
    /// </summary>
    class V20200601 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // ProjectGuid, ProjectName, ZrCode, SampleName, ReportIssue, SampleProcess,
            // DetectionParamItemName, DetectionParam and FC are NOT NULL with no default, so every
            // insert must supply them.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                @"IF(object_id('T_CUS_CheckCommonInfo','U') IS NULL)  CREATE TABLE [dbo].[T_CUS_CheckCommonInfo] (
[RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1),
[IsDel] bit NOT NULL DEFAULT ((0)) ,
[CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
[LastModifyDateTime] datetime NULL ,
[LastModifyUser] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
[DeleteDateTime] datetime NULL ,
[DeleteUser] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
[FC] varchar(100) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[AcceptState] nvarchar(20) COLLATE Chinese_PRC_CI_AS NOT NULL DEFAULT ('未受理') ,
[ProjectGuid] varchar(36) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[ProjectName] nvarchar(128) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[JZOrg] nvarchar(128) COLLATE Chinese_PRC_CI_AS NULL ,
[JZNo] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
[JZName] nvarchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
[TrustUserName] nvarchar(30) COLLATE Chinese_PRC_CI_AS NULL ,
[TrustUserNamePhone] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
[ReportIssue] nvarchar(20) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[SampleProcess] nvarchar(20) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[QualificationType] nvarchar(128) COLLATE Chinese_PRC_CI_AS NULL ,
[InspectionProperty] nvarchar(128) COLLATE Chinese_PRC_CI_AS NULL ,
[IsMultipleTrust] bit NULL ,
[MultipleTrustNum] int NULL ,
[ZrCode] varchar(128) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[SampleName] nvarchar(128) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[DetectionBase] nvarchar(128) COLLATE Chinese_PRC_CI_AS NULL ,
[DetectionParamItemName] nvarchar(500) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[DetectionParam] nvarchar(500) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[DetectionProcess] nvarchar(128) COLLATE Chinese_PRC_CI_AS NULL ,
[Remarks] nvarchar(500) COLLATE Chinese_PRC_CI_AS NULL ,
[CustomerFields] nvarchar(MAX) COLLATE Chinese_PRC_CI_AS NULL ,
[Files] varchar(512) COLLATE Chinese_PRC_CI_AS NULL ,
[SampleID] varchar(128) COLLATE Chinese_PRC_CI_AS NULL ,
[TrustID] varchar(128) COLLATE Chinese_PRC_CI_AS NULL ,
[ReportID] varchar(128) COLLATE Chinese_PRC_CI_AS NULL ,
[AcceptStateReason] nvarchar(500) COLLATE Chinese_PRC_CI_AS NULL ,
[TrustModuleId] varchar(30) COLLATE Chinese_PRC_CI_AS NULL ,
[MixRatios] nvarchar(MAX) COLLATE Chinese_PRC_CI_AS NULL ,
[ComponentPosition] nvarchar(500) COLLATE Chinese_PRC_CI_AS NULL ,
[TrustDate] datetime NOT NULL DEFAULT (getdate()) ,
[StartAuditDateTime] datetime NULL ,
[ReportCopies] int NOT NULL DEFAULT ((1)) ,
[CheckQty] int NOT NULL DEFAULT ((1)) ,
[PId] varchar(20) COLLATE Chinese_PRC_CI_AS NOT NULL DEFAULT '' ,
[TrustNum] varchar(20) COLLATE Chinese_PRC_CI_AS NOT NULL DEFAULT '' ,
[SampleCode] varchar(30) COLLATE Chinese_PRC_CI_AS NOT NULL DEFAULT '' ,
[AcceptDateTime] datetime NULL )"
            });
        }
    }
    /// <summary>
    /// Adds a unique index named TrustGuid on T_CK_TrustCommonInfo.TrustGuid unless sysindexes
    /// already lists an index of that name on the table.
    /// </summary>
    class V2020060102 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // With IGNORE_DUP_KEY = ON, a later insert whose TrustGuid already exists is discarded
            // with a warning instead of failing the whole statement. Building the index still
            // fails if the table already holds duplicate TrustGuid values.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                @"IF NOT EXISTS(SELECT 1 FROM sysindexes WHERE id=OBJECT_ID('T_CK_TrustCommonInfo') AND NAME='TrustGuid')
CREATE UNIQUE INDEX TrustGuid ON T_CK_TrustCommonInfo ([TrustGuid] ASC) WITH (IGNORE_DUP_KEY = ON) ON [PRIMARY]"
            });
        }
    }
    class V2020060103 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                @"IF(object_id('T_RD_Machine','U') IS NULL)  CREATE TABLE [dbo].[T_RD_Machine] (
[RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1),
[IsDel] bit NOT NULL DEFAULT ((0)) ,
[CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
[FC] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[ZRCode] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[SampleID] varchar(50) COLLATE Chinese_PRC_CI_AS NULL ,
[UsePerson] varchar(50) COLLATE Chinese_PRC_CI_AS NULL ,
[UseDetails] nvarchar(500) COLLATE Chinese_PRC_CI_AS NULL ,
[UseStartDateTime] datetime NULL ,
[UseEndDateTime] datetime NULL ,
[MachineID] int NOT NULL ,
[AgeDay] varchar(4) COLLATE Chinese_PRC_CI_AS NULL)"
            });
        }
    }
    /// <summary>
    /// The sampleid index carries FC and ZRCode as included columns, so a lookup by SampleID that
    /// reads only those columns is answered from the index alone.
    /// </summary>
    class V2020060104 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                @"IF NOT EXISTS(SELECT 1 FROM sysindexes WHERE id=OBJECT_ID('T_RD_Machine') AND NAME='sampleid')
CREATE INDEX sampleid ON T_RD_Machine ([SampleID] ASC) INCLUDE ([FC], [ZRCode])  ON [PRIMARY]"
            });
        }
    }
    class V2020060105 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // Keeps the row with the highest RowID for each duplicated TrustGuid: if rows with
            // TrustGuid 'A' have RowID 3, 7 and 9, rows 3 and 7 are deleted. Rows with a NULL
            // TrustGuid are never deleted, because IN does not match NULL.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                @"DELETE FROM T_CK_TrustCommonInfo WHERE TrustGuid IN (SELECT TrustGuid FROM T_CK_TrustCommonInfo GROUP BY TrustGuid HAVING COUNT(TrustGuid) > 1) 
AND RowID NOT IN (SELECT MAX(RowID) FROM T_CK_TrustCommonInfo GROUP BY TrustGuid HAVING COUNT(*) > 1);"
            });
        }
    }
    class V20200629 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // EventClassify is added with default 0, and the UPDATE then sets 0 on any row that is
            // still NULL.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                base.getSql_AddColumn("T_SYS_Notice","FromMachine","varchar(100)",true),
                getSql_AddColumn("T_SYS_Notice","EventClassify","int",true,"0"),
                "UPDATE T_SYS_Notice SET EventClassify=0 WHERE EventClassify IS NULL"
            });
        }
    }
    class V2020062902 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            // For rows still NULL, the UPDATE copies CreateDateTime into LastModifyDateTime
            // instead of using the GETDATE() default, so those rows show their creation time
            // rather than the upgrade time. Hide values still NULL become 0.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                getSql_AddColumn("T_SYS_SystemConfig","LastModifyDateTime","datetime",true,"GETDATE()"),
                base.getSql_AddColumn("T_SYS_SystemConfig","LastModifyUser","varchar(20)",true),
                base.getSql_AddColumn("T_SYS_SystemConfig","LastModifyMachineInfo","varchar(30)",true),
                getSql_AddColumn("T_SYS_SystemConfig","Hide","bit",true,"0"),
                "UPDATE T_SYS_SystemConfig SET Hide=0 WHERE Hide IS NULL",
                "UPDATE T_SYS_SystemConfig SET LastModifyDateTime=CreateDateTime WHERE LastModifyDateTime IS NULL"
            });
        }
    }
    /// <summary>
    /// DefaultTrialUserName is nvarchar(5), so a name longer than five characters does not fit.
    /// </summary>
    class V2020062903 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string>() {
                base.getSql_AddColumn("T_SYS_Project","DefaultTrialUserCode","varchar(20)",true),
                base.getSql_AddColumn("T_SYS_Project","DefaultTrialUserName","nvarchar(5)",true)
            });
        }
    }
}
