-- 060_TalriDex: base tables that the upgrade steps ALTER, UPDATE or read and that no step
-- creates, in the state before the first step (columns that steps add are left to those steps).

CREATE TABLE [dbo].[T_CHK_BetonRate](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[IsDel] bit NOT NULL DEFAULT ((0)),
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL)
GO

CREATE TABLE [dbo].[T_CHK_Brick](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[IsDel] bit NOT NULL DEFAULT ((0)),
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL)
GO

CREATE TABLE [dbo].[T_CHK_Cement](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[IsDel] bit NOT NULL DEFAULT ((0)),
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL)
GO

CREATE TABLE [dbo].[T_CHK_Coal](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[IsDel] bit NOT NULL DEFAULT ((0)),
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL)
GO

CREATE TABLE [dbo].[T_CHK_OutDase1](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[IsDel] bit NOT NULL DEFAULT ((0)),
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL)
GO

CREATE TABLE [dbo].[T_CK_CheckConclusionCommonFormatSet](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[IsDel] bit NOT NULL,
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL)
GO

CREATE TABLE [dbo].[T_CK_CheckConclusionFormatSet](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[IsDel] bit NOT NULL,
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL)
GO

CREATE TABLE [dbo].[T_CK_CheckConclusionModeSet](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL)
GO

CREATE TABLE [dbo].[T_CK_CheckCurrencyCommonInfo](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[IsDel] bit NOT NULL DEFAULT ((0)),
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL)
GO

CREATE TABLE [dbo].[T_CK_CheckFlowInfo](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[IsDel] bit NOT NULL DEFAULT ((0)),
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL,
	[CheckPersonID] nvarchar(60) NULL,
	[IsBack] nvarchar(100) NULL,
	[ZRCode] varchar(50) NULL,
	[SampleID] varchar(100) NULL,
	[ReportDate] datetime NULL,
	[CheckDateStart] datetime NULL)
GO

CREATE TABLE [dbo].[T_CK_CheckItem](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[IsDel] bit NOT NULL,
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL,
	[ZRCode] varchar(50) NULL,
	[CheckItem] nvarchar(100) NULL,
	[CheckItemMoney] decimal(18,2) NULL)
GO

CREATE TABLE [dbo].[T_CK_CheckMachineInfo](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL)
GO

CREATE TABLE [dbo].[T_CK_ReportAlertList](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[IsDel] bit NOT NULL DEFAULT ((0)),
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL,
	[REPORTID] nvarchar(60) NULL)
GO

CREATE TABLE [dbo].[T_CK_ReportPrint](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[IsDel] bit NOT NULL DEFAULT ((0)),
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL,
	[REPORTID] nvarchar(60) NULL)
GO

CREATE TABLE [dbo].[T_CK_SampleStorage](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[IsDel] bit NOT NULL DEFAULT ((0)),
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL,
	[SampleID] VARCHAR (50) NULL)
GO

CREATE TABLE [dbo].[T_CK_TrialAlertList](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[IsDel] bit NOT NULL DEFAULT ((0)),
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL,
	[SampleID] varchar(60) NULL,
	[reportID] varchar(60) NULL)
GO

CREATE TABLE [dbo].[T_CM_AutoCheckClassSet](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL,
	[ZRCode] varchar(50) NULL,
	[IsAuto] bit NULL)
GO

CREATE TABLE [dbo].[T_CM_AutoCheckClassTaskFieldSet](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL)
GO

CREATE TABLE [dbo].[T_CM_CheckCommonInfoControlAdded](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[FC] varchar(100) NULL,
	[ZRCode] varchar(50) NULL)
GO

CREATE TABLE [dbo].[T_CM_CheckCommonInfoControlSet](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[IsDel] bit NOT NULL DEFAULT ((0)),
	[FC] varchar(100) NULL,
	[ZRCode] varchar(50) NULL)
GO

CREATE TABLE [dbo].[T_CM_CheckCommonInfoFieldSet](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[FC] varchar(100) NULL,
	[ZRCode] varchar(50) NULL)
GO

CREATE TABLE [dbo].[T_CM_CheckFlowNextStep](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[FC] varchar(100) NULL)
GO

CREATE TABLE [dbo].[T_CM_CheckParameterSet](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL)
GO

CREATE TABLE [dbo].[T_CM_CheckParameterTable](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL)
GO

CREATE TABLE [dbo].[T_CM_CheckStepSet](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[FC] varchar(100) NULL,
	[StepOrder] int NULL,
	[StepType] nvarchar(100) NULL,
	[Status] int NULL DEFAULT ((1)))
GO

CREATE TABLE [dbo].[T_CM_QuerySampleList](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[IsDel] bit NOT NULL DEFAULT ((0)),
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL)
GO

CREATE TABLE [dbo].[T_CM_QuerySampleSet](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[IsDel] bit NOT NULL DEFAULT ((0)),
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL,
	[QuerySampleID] int NULL)
GO

CREATE TABLE [dbo].[T_DC_Registration](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL)
GO

CREATE TABLE [dbo].[T_Log_SampleBackDelete](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[IsDel] bit NOT NULL DEFAULT ((0)),
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL,
	[SampleID] varchar(60) NULL,
	[UserID] varchar(50) NULL,
	[UserName] nvarchar(50) NULL,
	[ZRCode] varchar(50) NULL)
GO

CREATE TABLE [dbo].[T_Log_SampleInfo](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL)
GO

CREATE TABLE [dbo].[T_MachineParams](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL)
GO

CREATE TABLE [dbo].[T_RP_CommonBookMark](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[IsDel] bit NOT NULL,
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL)
GO

CREATE TABLE [dbo].[T_RP_ReportDataModel](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[IsDel] bit NOT NULL,
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL,
	[ModelID] int NULL,
	[ZrCode] nvarchar(100) NULL,
	[TagName] nvarchar(100) NULL,
	[GetField] nvarchar(100) NULL,
	[Status] int NULL DEFAULT ((1)),
	[UpdateTime] datetime NULL)
GO

CREATE TABLE [dbo].[T_RP_ReportModel](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[IsDel] bit NOT NULL,
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL,
	[ModelType] nvarchar(100) NULL,
	[ModelID] int NULL)
GO

CREATE TABLE [dbo].[T_RP_SendReport](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[IsDel] bit NOT NULL DEFAULT ((0)),
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL,
	[REPORTID] nvarchar(60) NULL)
GO

CREATE TABLE [dbo].[T_RP_TrustReportData](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[IsDel] bit NOT NULL DEFAULT ((0)),
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL,
	[ReportType] nvarchar(100) NULL,
	[ReportID] varchar(100) NULL)
GO

CREATE TABLE [dbo].[T_SYS_Contract](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[IsDel] bit NOT NULL DEFAULT ((0)),
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL,
	[DistrictCode] varchar(300) NULL,
	[SafetyCode] varchar(300) NULL)
GO

CREATE TABLE [dbo].[T_SYS_CustomQueryWhere](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[IsDel] bit NOT NULL DEFAULT ((0)),
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL,
	[ColumnsArray] nvarchar(4000) NULL)
GO

CREATE TABLE [dbo].[T_SYS_Project](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[IsDel] bit NOT NULL DEFAULT ((0)),
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL,
	[SuperviseOrg] varchar(200) NULL,
	[DistrictCode] varchar(300) NULL,
	[SafetyCode] varchar(300) NULL)
GO

CREATE TABLE [dbo].[T_Web_SYS_MenuRoles](
	[MenuId] [varchar](20) NOT NULL,
	[RoleGuid] [varchar](36) NOT NULL,
 CONSTRAINT [PK_dbo.T_Web_SYS_MenuRoles] PRIMARY KEY CLUSTERED ([MenuId] ASC, [RoleGuid] ASC))
GO

CREATE TABLE [dbo].[T_Web_SYS_MenuRolesRights](
	[MenuId] [varchar](20) NOT NULL,
	[RoleGuid] [varchar](36) NOT NULL,
 CONSTRAINT [PK_T_Web_SYS_MenuRolesRights] PRIMARY KEY CLUSTERED ([MenuId] ASC, [RoleGuid] ASC))
GO

CREATE TABLE [dbo].[T_CK_TaskList](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[IsDel] bit NOT NULL DEFAULT ((0)),
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL,
	[UserCode1] VARCHAR (50) NULL,
	[UserCode2] VARCHAR (50) NULL,
	[UserCode3] VARCHAR (50) NULL,
	[ZRCode] varchar(100) NULL,
	[SampleID] varchar(100) NULL,
	[FromUserCode] varchar(20) NULL,
	[FromUserName] nvarchar(5) NULL,
	[ToUserCode] varchar(20) NULL,
	[ToUserName] nvarchar(5) NULL,
	[StartDate] datetime NULL,
	[EndDate] datetime NULL,
	[IsEnd] bit NULL)
GO

CREATE TABLE [dbo].[T_CK_CheckItemFormula](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[IsDel] bit NOT NULL,
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL)
GO
