-- 060_TalriDex: base tables that the upgrade steps ALTER, UPDATE or read and that no step
-- creates, in the state before the first step (V20170821): the columns that steps change or read
-- without adding them; the columns that steps add are left to those steps, and a column to which a
-- step binds a default (ADD CONSTRAINT ... DEFAULT ... FOR) has none here.
-- T_CK_TaskList and T_CK_CheckItemFormula are here too: steps alter them from V20170912 and
-- V2018041203 on, long before V2018040802 creates T_CK_TaskList only when it is missing and
-- V2018062903 drops and recreates T_CK_CheckItemFormula (when it lacks CheckItem).
-- T_Web_SYS_MenuRoles(Rights) carry the web platform's key names, which V20190111 drops and re-adds.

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
	[reportID] varchar(60) NULL,
	[ZRCode] varchar(100) NULL,
	[Day] varchar(10) NULL,
	[DueDate] varchar(20) NULL,
	[IsEnd] bit NOT NULL DEFAULT ((0)))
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
	[Status] bit NULL DEFAULT ((1)))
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
	[FC] varchar(100) NULL,
	[SampleID] varchar(60) NULL,
	[UpdateField] varchar(100) NULL,
	[UpdateFieldName] nvarchar(100) NULL,
	[OldValue] nvarchar(max) NULL,
	[NewValue] nvarchar(max) NULL,
	[ModifyReason] nvarchar(500) NULL,
	[UserID] varchar(50) NULL,
	[UserName] nvarchar(50) NULL,
	[UpdateDate] datetime NULL,
	[IP] varchar(50) NULL,
	[ZrCode] varchar(50) NULL)
GO

CREATE TABLE [dbo].[T_MachineParams](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL)
GO

CREATE TABLE [dbo].[T_RP_CommonBookMark](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[TagName] nvarchar(50) NULL,
	[TagType] tinyint NULL,
	[Status] tinyint NULL,
	[UpdateTime] datetime NULL,
	[GetField] nvarchar(50) NULL,
	[DefaultValue] nvarchar(100) NULL,
	[FormatDes] nvarchar(20) NULL,
	[ImageSize] nvarchar(50) NULL,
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
	[UpdateTime] datetime NULL,
	[TagType] nvarchar(20) NULL,
	[Prefix] nvarchar(50) NULL,
	[Suffix] nvarchar(50) NULL,
	[DefaultValue] nvarchar(100) NULL,
	[UseWhere] nvarchar(500) NULL,
	[FormatDes] varchar(50) NULL)
GO

CREATE TABLE [dbo].[T_RP_ReportModel](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[IsDel] bit NOT NULL,
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL,
	[ModelType] nvarchar(100) NULL,
	[ModelID] int NULL,
	[ZrCode] varchar(50) NULL,
	[ModelFile] image NULL,
	[ModelFileName] nvarchar(100) NULL,
	[Status] int NULL,
	[UseWhere] nvarchar(500) NULL,
	[SampleCount] int NULL,
	[OrderNumber] int NULL)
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

-- 022_ZrMachineManage: the base columns of T_MachineParams that no step adds, as the model
-- T_MachineParams and BllMachine read and write them (steps add IsDel: V20180503, Department:
-- V20190415, Remark: V20200421). Here because schema_022.sql runs before this file.
ALTER TABLE [dbo].[T_MachineParams] ADD [MachineID] [int] NULL
ALTER TABLE [dbo].[T_MachineParams] ADD [MachineName] [nvarchar](100) NULL
ALTER TABLE [dbo].[T_MachineParams] ADD [MachineType] [nvarchar](100) NULL
ALTER TABLE [dbo].[T_MachineParams] ADD [MachineNumber] [nvarchar](100) NULL
ALTER TABLE [dbo].[T_MachineParams] ADD [AvailabilityDate] [datetime] NULL
ALTER TABLE [dbo].[T_MachineParams] ADD [CertificationNum] [nvarchar](100) NULL
ALTER TABLE [dbo].[T_MachineParams] ADD [MachinePrecision] [nvarchar](100) NULL
ALTER TABLE [dbo].[T_MachineParams] ADD [VerificationDate] [datetime] NULL
ALTER TABLE [dbo].[T_MachineParams] ADD [Manufacturer] [nvarchar](128) NULL
GO

-- 060_TalriDex: the menu folders (no form: empty DllName) under which the after-sign-in steps
-- (BaseAddMenu) add their screens by the folder's name, and that no step adds; 台账查询条件设置
-- is renamed 台账查询自定义设置 by V20180611. Given to the administrator's role.
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('060001', N'委托登记', '', '', '', '', '', 1, 1, 0, '', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('060002', N'任务管理', '', '', '', '', '', 2, 1, 0, '', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('060003', N'报告打印', '', '', '', '', '', 3, 1, 0, '', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('060004', N'查询统计', '', '', '', '', '', 4, 1, 0, '', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('060005', N'检测设置', '', '', '', '', '', 5, 1, 0, '', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('060006', N'检测项目编号设置', '', '', '', '', '060005', 1, 1, 0, '', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('060007', N'台账查询条件设置', '', '', '', '', '060005', 2, 1, 0, '', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('060008', N'报告模板', '', '', '', '', '060005', 3, 1, 0, '', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('060009', N'系统维护', '', '', '', '', '059000', 9, 1, 0, '', 'ZR001ZR')

INSERT INTO [dbo].[T_SYS_Role_Menu] ([RoleGuid], [MenuID], [MenuButton], [FC])
SELECT '0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87', [MenuID], [MenuButton], [FC] FROM [dbo].[T_SYS_Menu]
WHERE [MenuCode] LIKE '0600%' AND [FC] = 'ZR001ZR'
GO

-- 037_FenmeFenUserConfig: the key columns of a user's column layout that BllFenmeFenUserConfig
-- and Helper.GetCustomQueryWhereOrderBy read and write (steps V20170908 and V2019121605 add
-- IsMultiTable and LastModify*; no step adds these).
ALTER TABLE [dbo].[T_SYS_CustomQueryWhere] ADD [ZrCode] [varchar](50) NULL
ALTER TABLE [dbo].[T_SYS_CustomQueryWhere] ADD [Classify] [nvarchar](50) NULL
GO

-- 004_ZrCheckItemSet / 035_ZrCheckFlow: the base columns of T_CK_CheckItem, T_CM_CheckStepSet and
-- T_CM_CheckFlowNextStep that the models and SQL of those parts read and write and no step adds
-- (steps add T_CK_CheckItem's MachineIDs, IsSend, CheckItemGuid, CheckItemHours(Sub),
-- MachineIdsAlways and the IsDel/ZRCode of the flow tables). Here because schema_004.sql and
-- schema_035.sql run before this file.
ALTER TABLE [dbo].[T_CK_CheckItem] ADD [CheckItemName] [nvarchar](100) NULL
ALTER TABLE [dbo].[T_CK_CheckItem] ADD [CheckItemAlias] [nvarchar](100) NULL
ALTER TABLE [dbo].[T_CK_CheckItem] ADD [CheckItemCode] [varchar](50) NULL
ALTER TABLE [dbo].[T_CK_CheckItem] ADD [CheckItemFlow] [varchar](200) NULL
ALTER TABLE [dbo].[T_CK_CheckItem] ADD [OrderNumber] [int] NULL
ALTER TABLE [dbo].[T_CK_CheckItem] ADD [Status] [bit] NULL
ALTER TABLE [dbo].[T_CK_CheckItem] ADD [UpdateTime] [datetime] NULL
ALTER TABLE [dbo].[T_CK_CheckItem] ADD [IsDefault] [bit] NULL
ALTER TABLE [dbo].[T_CK_CheckItem] ADD [IsAuto] [bit] NULL
ALTER TABLE [dbo].[T_CM_CheckStepSet] ADD [BackStepType] [nvarchar](100) NULL
ALTER TABLE [dbo].[T_CM_CheckFlowNextStep] ADD [StepType] [nvarchar](100) NULL
GO

-- The program's default check flow (the steps V20180315 orders, 'All' after V2018041204 and
-- V20180416), an audit step sending a sample back to 试验, and the first step of a following age
-- day, which GetAllStepConfig needs.
INSERT INTO [dbo].[T_CM_CheckStepSet] ([FC], [StepOrder], [StepType], [Status]) VALUES ('ZR001ZR', 2, N'收样确认', 1)
INSERT INTO [dbo].[T_CM_CheckStepSet] ([FC], [StepOrder], [StepType], [Status]) VALUES ('ZR001ZR', 3, N'试验', 1)
INSERT INTO [dbo].[T_CM_CheckStepSet] ([FC], [StepOrder], [StepType], [Status], [BackStepType]) VALUES ('ZR001ZR', 4, N'校核', 1, N'试验')
INSERT INTO [dbo].[T_CM_CheckStepSet] ([FC], [StepOrder], [StepType], [Status], [BackStepType]) VALUES ('ZR001ZR', 5, N'审核', 1, N'试验')
INSERT INTO [dbo].[T_CM_CheckStepSet] ([FC], [StepOrder], [StepType], [Status], [BackStepType]) VALUES ('ZR001ZR', 6, N'批准', 1, N'试验')
INSERT INTO [dbo].[T_CM_CheckStepSet] ([FC], [StepOrder], [StepType], [Status]) VALUES ('ZR001ZR', 7, N'报告', 1)
INSERT INTO [dbo].[T_CM_CheckFlowNextStep] ([FC], [StepType]) VALUES ('ZR001ZR', N'试验')
GO

-- 056_ObraTo: the check-end and checker columns of T_CK_CheckFlowInfo, plain and per age day of
-- the default SystemUsingAgeDay (1d,2d,3d,7d,28d,56d), that the storage and disposal queries read
-- and no step adds (steps add CheckDateEnd3d/7d/28d/56d/90d). Here because schema_056.sql runs
-- before this file.
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckDateEnd] [datetime] NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckDateEnd1d] [datetime] NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckDateEnd2d] [datetime] NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckPersonName] [nvarchar](10) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckPersonName1d] [nvarchar](10) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckPersonName2d] [nvarchar](10) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckPersonName3d] [nvarchar](10) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckPersonName7d] [nvarchar](10) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckPersonName28d] [nvarchar](10) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckPersonName56d] [nvarchar](10) NULL
GO

-- 030_ZrCheckConclusion / 005_SelviLia: the columns of the conclusion settings that BllConclusion
-- reads and writes, and the unit and remark of T_CK_CheckItem that the check item charges show
-- and save; no step adds them (V20180412 adds only the mode table's IsDel).
ALTER TABLE [dbo].[T_CK_CheckConclusionFormatSet] ADD [ZrCode] [varchar](50) NULL
ALTER TABLE [dbo].[T_CK_CheckConclusionFormatSet] ADD [ResultName] [nvarchar](100) NULL
ALTER TABLE [dbo].[T_CK_CheckConclusionFormatSet] ADD [FlowWhere] [nvarchar](100) NULL
ALTER TABLE [dbo].[T_CK_CheckConclusionFormatSet] ADD [ResultWhere] [nvarchar](100) NULL
ALTER TABLE [dbo].[T_CK_CheckConclusionFormatSet] ADD [CustomWhere] [nvarchar](1000) NULL
ALTER TABLE [dbo].[T_CK_CheckConclusionFormatSet] ADD [ResultFormat] [nvarchar](1000) NULL
ALTER TABLE [dbo].[T_CK_CheckConclusionFormatSet] ADD [OrderNumber] [int] NULL
ALTER TABLE [dbo].[T_CK_CheckConclusionCommonFormatSet] ADD [ResultName] [nvarchar](100) NULL
ALTER TABLE [dbo].[T_CK_CheckConclusionCommonFormatSet] ADD [FlowWhere] [nvarchar](100) NULL
ALTER TABLE [dbo].[T_CK_CheckConclusionCommonFormatSet] ADD [ResultWhere] [nvarchar](100) NULL
ALTER TABLE [dbo].[T_CK_CheckConclusionCommonFormatSet] ADD [CustomWhere] [nvarchar](1000) NULL
ALTER TABLE [dbo].[T_CK_CheckConclusionCommonFormatSet] ADD [ResultFormat] [nvarchar](1000) NULL
ALTER TABLE [dbo].[T_CK_CheckConclusionCommonFormatSet] ADD [OrderNumber] [int] NULL
ALTER TABLE [dbo].[T_CK_CheckConclusionModeSet] ADD [ZrCode] [varchar](50) NULL
ALTER TABLE [dbo].[T_CK_CheckConclusionModeSet] ADD [IsAuto] [bit] NULL
ALTER TABLE [dbo].[T_CK_CheckItem] ADD [Unit] [nvarchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckItem] ADD [Remark] [nvarchar](200) NULL
GO

-- 038_ZrCheckParameterTable: the open state of an item's parameter table and its column settings,
-- as BllCheckParameter reads and writes them; no step adds them (V20180412 adds only IsDel).
ALTER TABLE [dbo].[T_CM_CheckParameterSet] ADD [ZrCode] [varchar](50) NULL
ALTER TABLE [dbo].[T_CM_CheckParameterSet] ADD [IsOpen] [bit] NULL
ALTER TABLE [dbo].[T_CM_CheckParameterTable] ADD [ZrCode] [varchar](50) NULL
ALTER TABLE [dbo].[T_CM_CheckParameterTable] ADD [ParameterField] [nvarchar](200) NULL
ALTER TABLE [dbo].[T_CM_CheckParameterTable] ADD [ParameterKey] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_CM_CheckParameterTable] ADD [ParameterValueColumn] [varchar](50) NULL
ALTER TABLE [dbo].[T_CM_CheckParameterTable] ADD [SetType] [int] NULL
ALTER TABLE [dbo].[T_CM_CheckParameterTable] ADD [ControlWidth] [int] NULL
ALTER TABLE [dbo].[T_CM_CheckParameterTable] ADD [IsMultiline] [bit] NULL
ALTER TABLE [dbo].[T_CM_CheckParameterTable] ADD [IsMust] [bit] NULL
ALTER TABLE [dbo].[T_CM_CheckParameterTable] ADD [OrderNO] [int] NULL
GO

-- 066_ObbeVikOBVIVANService: the signer columns of T_CK_CheckFlowInfo, plain and per age day of
-- the default SystemUsingAgeDay (1d,2d,3d,7d,28d,56d), the per-age report date, checker and
-- other checkers, and the return reason, that a sample's pass and back write; and the file and
-- upload columns of T_RP_TrustReportData that a back resets, and the columns of the back log
-- (048 ZrSampleLog's SampleBackDelete) it writes; the sample's machines of T_CK_CheckMachineInfo
-- that a check pass records (steps add MachineID7..10 only). No step adds them.
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [BackReason] [nvarchar](500) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckOtherPerson] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ProvePersonID] [varchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ProvePerson] [nvarchar](10) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ProveDate] [datetime] NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [AuditPersonID] [varchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [AuditPerson] [nvarchar](10) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [AuditDate] [datetime] NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ApprovePersonID] [varchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ApprovePerson] [nvarchar](10) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ApproveDate] [datetime] NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ProvePersonID1d] [varchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ProvePerson1d] [nvarchar](10) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ProveDate1d] [datetime] NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [AuditPersonID1d] [varchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [AuditPerson1d] [nvarchar](10) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [AuditDate1d] [datetime] NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ApprovePersonID1d] [varchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ApprovePerson1d] [nvarchar](10) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ApproveDate1d] [datetime] NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ReportDate1d] [datetime] NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckPersonID1d] [varchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckOtherPerson1d] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ProvePersonID2d] [varchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ProvePerson2d] [nvarchar](10) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ProveDate2d] [datetime] NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [AuditPersonID2d] [varchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [AuditPerson2d] [nvarchar](10) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [AuditDate2d] [datetime] NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ApprovePersonID2d] [varchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ApprovePerson2d] [nvarchar](10) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ApproveDate2d] [datetime] NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ReportDate2d] [datetime] NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckPersonID2d] [varchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckOtherPerson2d] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ProvePersonID3d] [varchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ProvePerson3d] [nvarchar](10) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ProveDate3d] [datetime] NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [AuditPersonID3d] [varchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [AuditPerson3d] [nvarchar](10) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [AuditDate3d] [datetime] NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ApprovePersonID3d] [varchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ApprovePerson3d] [nvarchar](10) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ApproveDate3d] [datetime] NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ReportDate3d] [datetime] NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckPersonID3d] [varchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckOtherPerson3d] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ProvePersonID7d] [varchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ProvePerson7d] [nvarchar](10) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ProveDate7d] [datetime] NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [AuditPersonID7d] [varchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [AuditPerson7d] [nvarchar](10) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [AuditDate7d] [datetime] NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ApprovePersonID7d] [varchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ApprovePerson7d] [nvarchar](10) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ApproveDate7d] [datetime] NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ReportDate7d] [datetime] NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckPersonID7d] [varchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckOtherPerson7d] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ProvePersonID28d] [varchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ProvePerson28d] [nvarchar](10) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ProveDate28d] [datetime] NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [AuditPersonID28d] [varchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [AuditPerson28d] [nvarchar](10) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [AuditDate28d] [datetime] NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ApprovePersonID28d] [varchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ApprovePerson28d] [nvarchar](10) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ApproveDate28d] [datetime] NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ReportDate28d] [datetime] NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckPersonID28d] [varchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckOtherPerson28d] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ProvePersonID56d] [varchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ProvePerson56d] [nvarchar](10) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ProveDate56d] [datetime] NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [AuditPersonID56d] [varchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [AuditPerson56d] [nvarchar](10) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [AuditDate56d] [datetime] NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ApprovePersonID56d] [varchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ApprovePerson56d] [nvarchar](10) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ApproveDate56d] [datetime] NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [ReportDate56d] [datetime] NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckPersonID56d] [varchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckOtherPerson56d] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_RP_TrustReportData] ADD [ZrCode] [varchar](50) NULL
ALTER TABLE [dbo].[T_RP_TrustReportData] ADD [Days] [varchar](10) NULL
ALTER TABLE [dbo].[T_RP_TrustReportData] ADD [ReportFile] [nvarchar](500) NULL
ALTER TABLE [dbo].[T_RP_TrustReportData] ADD [UploadStatus] [int] NULL
ALTER TABLE [dbo].[T_RP_TrustReportData] ADD [NeedUpload] [int] NULL
ALTER TABLE [dbo].[T_RP_TrustReportData] ADD [FjUploadTime] [datetime] NULL
ALTER TABLE [dbo].[T_RP_TrustReportData] ADD [FjUploadStatus] [int] NULL
ALTER TABLE [dbo].[T_RP_TrustReportData] ADD [SampleGuid] [varchar](50) NULL
ALTER TABLE [dbo].[T_RP_TrustReportData] ADD [UpdateTime] [datetime] NULL
ALTER TABLE [dbo].[T_Log_SampleBackDelete] ADD [Reason] [nvarchar](500) NULL
ALTER TABLE [dbo].[T_Log_SampleBackDelete] ADD [IP] [varchar](50) NULL
ALTER TABLE [dbo].[T_Log_SampleBackDelete] ADD [Classify] [varchar](10) NULL
ALTER TABLE [dbo].[T_Log_SampleBackDelete] ADD [CurrentFlow] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_Log_SampleBackDelete] ADD [CurrentStep] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_Log_SampleBackDelete] ADD [AfterBackFlow] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_Log_SampleBackDelete] ADD [AfterBackStep] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_Log_SampleBackDelete] ADD [SampleGuid] [char](36) NULL
ALTER TABLE [dbo].[T_CK_CheckMachineInfo] ADD [SampleID] [varchar](100) NULL
ALTER TABLE [dbo].[T_CK_CheckMachineInfo] ADD [CurrentFlow] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_CK_CheckMachineInfo] ADD [MachineCount] [int] NULL
ALTER TABLE [dbo].[T_CK_CheckMachineInfo] ADD [MachineID1] [int] NULL
ALTER TABLE [dbo].[T_CK_CheckMachineInfo] ADD [MachineID2] [int] NULL
ALTER TABLE [dbo].[T_CK_CheckMachineInfo] ADD [MachineID3] [int] NULL
ALTER TABLE [dbo].[T_CK_CheckMachineInfo] ADD [MachineID4] [int] NULL
ALTER TABLE [dbo].[T_CK_CheckMachineInfo] ADD [MachineID5] [int] NULL
ALTER TABLE [dbo].[T_CK_CheckMachineInfo] ADD [MachineID6] [int] NULL
GO

-- 012_ZrCHKCommonFrom: the instrument and result columns of T_CK_CheckFlowInfo that the process
-- info panel (ProcessCommonInfoForm) binds, plain and per age day of the default
-- SystemUsingAgeDay (1d,2d,3d,7d,28d,56d); no step adds them (V20181017 only alters EquipmentInfo).
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [EquipmentInfo] [nvarchar](1000) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckResultValue] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckResultType] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckResultContent] [nvarchar](1000) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [EquipmentInfo1d] [nvarchar](1000) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckResultValue1d] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckResultType1d] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckResultContent1d] [nvarchar](1000) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [EquipmentInfo2d] [nvarchar](1000) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckResultValue2d] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckResultType2d] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckResultContent2d] [nvarchar](1000) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [EquipmentInfo3d] [nvarchar](1000) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckResultValue3d] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckResultType3d] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckResultContent3d] [nvarchar](1000) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [EquipmentInfo7d] [nvarchar](1000) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckResultValue7d] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckResultType7d] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckResultContent7d] [nvarchar](1000) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [EquipmentInfo28d] [nvarchar](1000) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckResultValue28d] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckResultType28d] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckResultContent28d] [nvarchar](1000) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [EquipmentInfo56d] [nvarchar](1000) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckResultValue56d] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckResultType56d] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CheckResultContent56d] [nvarchar](1000) NULL
GO

-- 043_ZrCheckClassAutoMachineSet: the setting columns of the automatic machine tables, which the
-- code reads and writes and no step adds.
ALTER TABLE [dbo].[T_CM_AutoCheckClassSet] ADD [TaskCodeField] [varchar](50) NULL
ALTER TABLE [dbo].[T_CM_AutoCheckClassSet] ADD [TaskCodeFormat] [nvarchar](200) NULL
ALTER TABLE [dbo].[T_CM_AutoCheckClassSet] ADD [TaskCodeWhere] [nvarchar](1000) NULL
ALTER TABLE [dbo].[T_CM_AutoCheckClassTaskFieldSet] ADD [ZrCode] [varchar](50) NULL
ALTER TABLE [dbo].[T_CM_AutoCheckClassTaskFieldSet] ADD [ShowName] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_CM_AutoCheckClassTaskFieldSet] ADD [ValueFrom] [nvarchar](200) NULL
ALTER TABLE [dbo].[T_CM_AutoCheckClassTaskFieldSet] ADD [ValueWhere] [nvarchar](1000) NULL
ALTER TABLE [dbo].[T_CM_AutoCheckClassTaskFieldSet] ADD [IsSendToTask] [bit] NULL
ALTER TABLE [dbo].[T_CM_AutoCheckClassTaskFieldSet] ADD [TaskFieldName] [varchar](50) NULL
GO

-- 016_CHKCurrency: the columns of the general check class's table that its sample panel, report
-- upload (ZrReportCommon.BllReportExcel) and office document screen read and write, plain and per
-- age day of the default SystemUsingAgeDay (1d,2d,3d,7d,28d,56d); no step adds them (V2019061102
-- only alters SampleID, and the super admin tool makes the per-age ones). Here because the table is
-- created in this file.
ALTER TABLE [dbo].[T_CK_CheckCurrencyCommonInfo] ADD [ZRCode] [varchar](50) NULL
ALTER TABLE [dbo].[T_CK_CheckCurrencyCommonInfo] ADD [SampleID] [varchar](100) NULL
ALTER TABLE [dbo].[T_CK_CheckCurrencyCommonInfo] ADD [ReportAttachmentType] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_CK_CheckCurrencyCommonInfo] ADD [ReportAttachmentFileName] [nvarchar](100) NULL
ALTER TABLE [dbo].[T_CK_CheckCurrencyCommonInfo] ADD [ReportAttachmentFile] [image] NULL
ALTER TABLE [dbo].[T_CK_CheckCurrencyCommonInfo] ADD [ReportAttachmentFileName1d] [nvarchar](100) NULL
ALTER TABLE [dbo].[T_CK_CheckCurrencyCommonInfo] ADD [ReportAttachmentFile1d] [image] NULL
ALTER TABLE [dbo].[T_CK_CheckCurrencyCommonInfo] ADD [ReportAttachmentFileName2d] [nvarchar](100) NULL
ALTER TABLE [dbo].[T_CK_CheckCurrencyCommonInfo] ADD [ReportAttachmentFile2d] [image] NULL
ALTER TABLE [dbo].[T_CK_CheckCurrencyCommonInfo] ADD [ReportAttachmentFileName3d] [nvarchar](100) NULL
ALTER TABLE [dbo].[T_CK_CheckCurrencyCommonInfo] ADD [ReportAttachmentFile3d] [image] NULL
ALTER TABLE [dbo].[T_CK_CheckCurrencyCommonInfo] ADD [ReportAttachmentFileName7d] [nvarchar](100) NULL
ALTER TABLE [dbo].[T_CK_CheckCurrencyCommonInfo] ADD [ReportAttachmentFile7d] [image] NULL
ALTER TABLE [dbo].[T_CK_CheckCurrencyCommonInfo] ADD [ReportAttachmentFileName28d] [nvarchar](100) NULL
ALTER TABLE [dbo].[T_CK_CheckCurrencyCommonInfo] ADD [ReportAttachmentFile28d] [image] NULL
ALTER TABLE [dbo].[T_CK_CheckCurrencyCommonInfo] ADD [ReportAttachmentFileName56d] [nvarchar](100) NULL
ALTER TABLE [dbo].[T_CK_CheckCurrencyCommonInfo] ADD [ReportAttachmentFile56d] [image] NULL
GO

-- 046 reports: the print log's columns as BllQueryBase.GetSavePrintLog writes them and
-- BllQueryPrintLog, the report lists and the receive list read them.
ALTER TABLE [dbo].[T_CK_ReportPrint] ADD [ZRCode] [varchar](100) NULL
ALTER TABLE [dbo].[T_CK_ReportPrint] ADD [Days] [varchar](20) NULL
ALTER TABLE [dbo].[T_CK_ReportPrint] ADD [ReportPrintCount] [int] NULL
GO

-- 044 / 029 / 046: the report alerts' columns as 044 BllAfterTrust writes them, 029 BllReportAlert
-- lists them and 046's 试验台帐 删除 (BllQueryTrial.DeleteSample) marks a sample's rows deleted; no
-- step adds them (V2017112003 only alters REPORTID). Typed as T_CK_TrialAlertList's.
ALTER TABLE [dbo].[T_CK_ReportAlertList] ADD [ZRCode] [varchar](100) NULL
ALTER TABLE [dbo].[T_CK_ReportAlertList] ADD [SampleID] [varchar](60) NULL
ALTER TABLE [dbo].[T_CK_ReportAlertList] ADD [Day] [varchar](10) NULL
ALTER TABLE [dbo].[T_CK_ReportAlertList] ADD [DueDate] [varchar](20) NULL
GO

-- 046 reports: the report ledger's sort setting (FenmeFenUserConfig.Helper.GetCustomQueryWhereOrderBy,
-- classify 报告台账排序: the outer order by the list's column, then the grouped inner order). Without
-- it the default orders the grouped report list by T_CK_CheckCommonInfo.SampleID, which the grouped
-- query does not select.
INSERT INTO [dbo].[T_SYS_CustomQueryWhere] ([IsDel], [FC], [ZrCode], [Classify], [ColumnsArray])
VALUES (0, 'ZR001ZR', 'ALL', N'报告台账排序', N'ORDER BY CreateDateTime DESC、ORDER BY MAX(T_CK_TrustReportInfo.CreateDateTime) DESC')
GO

-- The brick check table holds its samples: the after-sign-in step V20200716 copies them
-- (sampleid, fc) into T_CHK_Brick2.
ALTER TABLE [dbo].[T_CHK_Brick] ADD [SampleID] [varchar](100) NULL
GO
