-- 023_ZrReport: the stored reports of samples (base columns; 060_TalriDex's steps V2019080906 and
-- V2021062903 add MachineInfo, ServerPath, SourceFileServerPath ...) and the fields whose text is
-- written with special characters in reports (BookmarkFormatGet); the filled workbooks of a trust
-- that 015_ZrCHKCommonXls stores and ReportXlsImpl reads (ModelGuid: step V20200311). No screen.

CREATE TABLE [dbo].[T_RP_SampleReportData](
	[RowID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[SampleId] [nvarchar](50) NULL,
	[ReportFile] [image] NULL,
	[ReportType] [nvarchar](20) NULL,
	[Days] [nvarchar](10) NULL,
	[UpdateTime] [datetime] NULL DEFAULT (getdate()),
	[ZrCode] [varchar](50) NULL,
	[FC] [varchar](100) NULL,
	[IsDel] [bit] NOT NULL DEFAULT ((0)))
GO

CREATE TABLE [dbo].[T_RP_SampleSpecialChar](
	[RowID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[ZrCode] [varchar](50) NULL,
	[FieldName] [nvarchar](100) NULL,
	[IsSpecial] [tinyint] NULL DEFAULT ((0)),
	[FC] [varchar](100) NULL)
GO

CREATE TABLE [dbo].[T_RP_SampleReportDataXls](
	[RowID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[TrustID] [varchar](50) NULL,
	[ReportFile] [image] NULL,
	[ReportType] [nvarchar](20) NULL,
	[Days] [nvarchar](10) NULL,
	[UpdateTime] [datetime] NULL,
	[ZrCode] [varchar](50) NULL,
	[IsDel] [bit] NOT NULL DEFAULT ((0)),
	[CreateDateTime] [datetime] NULL DEFAULT (getdate()),
	[FC] [varchar](100) NULL,
	[SheetNames] [nvarchar](500) NULL,
	[SheetGuidsJson] [nvarchar](max) NULL,
	[Extension] [varchar](10) NULL)
GO
