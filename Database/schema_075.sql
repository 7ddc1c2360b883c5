-- 075_ZrCommon: the tables its screens and helpers read and write that no upgrade step of
-- 060_TalriDex creates (T_DC_DefaultValue before V2017112105 widens DefaultValue,
-- T_IFC_Interconnection before V2017112004/V20180611/V2018062002 add IsDel, FjUploadCount and
-- Remark), the special characters and the sample field formats; a few special characters as base
-- data; the file server setting (FTP on loopback, port 2121: run.sh starts it there); the folder
-- 基础管理 (the upgrade steps add 帐套号管理 FormAccountNumberList and others under it by name)
-- and under it 特殊符号设置 (SpecialCharForm; step V20200114 only repoints an existing row), both
-- given to the administrator's role. Office版本设置 (FormSetConfig) is added by step V2018062502.
-- The account number table T_SYS_AccountNumber is created by step V20200107.

CREATE TABLE [dbo].[T_DC_DefaultValue](
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[ZrCode] [varchar](50) NULL,
	[FieldName] [nvarchar](100) NULL,
	[DefaultValue] [nvarchar](200) NULL,
	[ValueOrder] [int] NULL,
	[FC] [varchar](100) NULL,
 CONSTRAINT [PK_T_DC_DefaultValue] PRIMARY KEY CLUSTERED ([RowID] ASC)
) ON [PRIMARY]
GO

CREATE TABLE [dbo].[T_IFC_Interconnection](
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[CurrentStep] [nvarchar](50) NULL,
	[Days] [varchar](50) NULL,
	[StepGoType] [int] NULL,
	[SampleID] [varchar](50) NULL,
	[TrustID] [varchar](50) NULL,
	[ReportID] [varchar](50) NULL,
	[CreateTime] [datetime] NULL,
	[FC] [varchar](100) NULL,
	[ZRCode] [varchar](50) NULL,
 CONSTRAINT [PK_T_IFC_Interconnection] PRIMARY KEY CLUSTERED ([RowID] ASC)
) ON [PRIMARY]
GO

CREATE TABLE [dbo].[T_DC_SpecialChar](
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[CharType] [nvarchar](50) NULL,
	[CharSting] [nvarchar](10) NULL,
	[FC] [varchar](100) NULL,
 CONSTRAINT [PK_T_DC_SpecialChar] PRIMARY KEY CLUSTERED ([RowID] ASC)
) ON [PRIMARY]
GO

CREATE TABLE [dbo].[T_RP_SampleFormat](
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[SampleId] [varchar](50) NULL,
	[FieldName] [nvarchar](100) NULL,
	[FiledFormat] [nvarchar](200) NULL,
	[ZrCode] [varchar](50) NULL,
	[FC] [varchar](100) NULL,
 CONSTRAINT [PK_T_RP_SampleFormat] PRIMARY KEY CLUSTERED ([RowID] ASC)
) ON [PRIMARY]
GO

INSERT INTO [dbo].[T_DC_SpecialChar] ([CharType], [CharSting], [FC]) VALUES (N'单位', N'℃', 'ZR001ZR')
INSERT INTO [dbo].[T_DC_SpecialChar] ([CharType], [CharSting], [FC]) VALUES (N'单位', N'㎡', 'ZR001ZR')
INSERT INTO [dbo].[T_DC_SpecialChar] ([CharType], [CharSting], [FC]) VALUES (N'单位', N'㎥', 'ZR001ZR')
INSERT INTO [dbo].[T_DC_SpecialChar] ([CharType], [CharSting], [FC]) VALUES (N'单位', N'‰', 'ZR001ZR')
INSERT INTO [dbo].[T_DC_SpecialChar] ([CharType], [CharSting], [FC]) VALUES (N'数学', N'±', 'ZR001ZR')
INSERT INTO [dbo].[T_DC_SpecialChar] ([CharType], [CharSting], [FC]) VALUES (N'数学', N'≤', 'ZR001ZR')
INSERT INTO [dbo].[T_DC_SpecialChar] ([CharType], [CharSting], [FC]) VALUES (N'数学', N'≥', 'ZR001ZR')
INSERT INTO [dbo].[T_DC_SpecialChar] ([CharType], [CharSting], [FC]) VALUES (N'数学', N'×', 'ZR001ZR')
INSERT INTO [dbo].[T_DC_SpecialChar] ([CharType], [CharSting], [FC]) VALUES (N'数学', N'Φ', 'ZR001ZR')
INSERT INTO [dbo].[T_DC_SpecialChar] ([CharType], [CharSting], [FC]) VALUES (N'希腊字母', N'α', 'ZR001ZR')
INSERT INTO [dbo].[T_DC_SpecialChar] ([CharType], [CharSting], [FC]) VALUES (N'希腊字母', N'β', 'ZR001ZR')
INSERT INTO [dbo].[T_DC_SpecialChar] ([CharType], [CharSting], [FC]) VALUES (N'希腊字母', N'μ', 'ZR001ZR')
INSERT INTO [dbo].[T_DC_SpecialChar] ([CharType], [CharSting], [FC]) VALUES (N'希腊字母', N'Ω', 'ZR001ZR')

-- Tag holds the remark, as before 060's step V2017093002, which moves it to Remark and clears Tag.
INSERT INTO [dbo].[T_SYS_SystemConfig] ([ConfigKey], [ConfigValue], [Tag], [Classify], [FC])
VALUES (N'文件FTP地址', '127.0.0.1', N'文件FTP地址', 1, 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_SystemConfig] ([ConfigKey], [ConfigValue], [Tag], [Classify], [FC])
VALUES (N'文件FTP端口', '2121', N'文件FTP端口', 1, 'ZR001ZR')

INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('075000', N'基础管理', '', '', '', '', '', 75, 1, 0, '', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('075001', N'特殊符号设置', 'SpecialCharForm', 'ZrCommon', '', 'ZrCommon.dll', '075000', 1, 1, 0, N'选择,编辑,刷新', 'ZR001ZR')

INSERT INTO [dbo].[T_SYS_Role_Menu] ([RoleGuid], [MenuID], [MenuButton], [FC])
SELECT '0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87', [MenuID], [MenuButton], [FC] FROM [dbo].[T_SYS_Menu]
WHERE [MenuCode] IN ('075000', '075001') AND [FC] = 'ZR001ZR'
GO

-- The ledgers of 046_FenmeFen (委托台帐, 收费台帐, 报告台帐: the 检测部门 list) and 052_NorleVia read
-- T_DC_DefaultValue with IsDel=0.
IF NOT EXISTS (SELECT * FROM syscolumns WHERE id=object_id('T_DC_DefaultValue') AND name='IsDel') ALTER TABLE [dbo].[T_DC_DefaultValue] ADD [IsDel] [bit] NOT NULL DEFAULT ((0))
GO
