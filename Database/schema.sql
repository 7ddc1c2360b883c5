-- The program's own database (SQL Server), base tables: the tables that no upgrade step of
-- 060_TalriDex creates, as the sign-in path and the settings read and write them, in the state
-- before the first upgrade step (V20170821). Columns that a step adds without checking first
-- (T_SYS_Department.DisplayCode, T_SYS_SystemConfig.Remark) are left to that step; columns that
-- steps add only when missing are here when the sign-in path uses them.
-- The rows below are what signing in needs: one company (FC), one administrator, and the
-- DataBase-Version setting that lets every upgrade step run at sign-in.
-- Administrator: user admin, password 123456, stored as the program stores it:
-- lower-case hex SHA-256 of UserCode + password (BRARITOR.Base.CommonFunctions.Hash.GetSHA256HashFromString).

CREATE TABLE [dbo].[T_SYS_Filiale](
	[RowID] [int] PRIMARY KEY NOT NULL IDENTITY(1,1),
	[CreateDateTime] [datetime] DEFAULT getdate(),
	[IsDel] [bit] DEFAULT 0,
	[Name] [nvarchar](100) NULL,
	[Code] [varchar](100) NULL,
	[FC] [varchar](100) NULL,
	[Guid] [varchar](50) NULL,
	[Parent] [varchar](50) NULL,
	[Address] [nvarchar](100) NULL,
	[Contacts] [nvarchar](100) NULL,
	[Tel] [varchar](100) NULL,
	[Leader] [nvarchar](10) NULL,
	[Status] [bit] DEFAULT 1)
GO

CREATE TABLE [dbo].[T_SYS_UserInfo](
	[UserID] [int] IDENTITY(1,1) NOT NULL,
	[UserCode] [varchar](30) NOT NULL,
	[UserName] [nvarchar](30) NULL,
	[PassWord] [varchar](100) NULL,
	[JobNumber] [varchar](30) NULL,
	[LastLoginTime] [datetime] NULL,
	[LastLoginVerMachineName] [varchar](50) NULL,
	[ContactTel] [varchar](50) NULL,
	[Address] [nvarchar](200) NULL,
	[Department] [nvarchar](100) NULL,
	[CardID] [varchar](30) NULL,
	[NameSign] [image] NULL,
	[CreateTime] [datetime] NULL DEFAULT (getdate()),
	[Status] [int] NOT NULL DEFAULT ((1)),
	[IsDel] [bit] NOT NULL DEFAULT ((0)),
	[IsFilterZrCode] [bit] NOT NULL DEFAULT ((0)),
	[RoleID] [int] NULL,
	[RoleGuid] [char](36) NULL,
	[FC] [varchar](100) NULL,
 CONSTRAINT [PK_T_SYS_UserInfo] PRIMARY KEY CLUSTERED ([UserID] ASC)
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]
GO

CREATE TABLE [dbo].[T_SYS_RoleInfo](
	[RoleID] [int] IDENTITY(1,1) NOT NULL,
	[RoleGuid] [char](36) NULL,
	[RoleCode] [varchar](50) NULL,
	[RoleName] [nvarchar](50) NULL,
	[RoleMeo] [nvarchar](200) NULL,
	[IsDel] [bit] NOT NULL DEFAULT ((0)),
	[CreateTime] [datetime] NULL DEFAULT (getdate()),
	[FC] [varchar](100) NULL,
 CONSTRAINT [PK_T_SYS_RoleInfo] PRIMARY KEY CLUSTERED ([RoleID] ASC)
) ON [PRIMARY]
GO

CREATE TABLE [dbo].[T_SYS_User_Role](
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[UserID] [int] NULL,
	[RoleID] [int] NULL,
	[RoleGuid] [char](36) NULL,
	[FC] [varchar](100) NULL,
 CONSTRAINT [PK_T_SYS_User_Role] PRIMARY KEY CLUSTERED ([RowID] ASC)
) ON [PRIMARY]
GO

CREATE TABLE [dbo].[T_SYS_Menu](
	[MenuID] [int] IDENTITY(1,1) NOT NULL,
	[MenuCode] [varchar](10) NULL,
	[MenuName] [varchar](50) NULL,
	[MenuImage] [image] NULL,
	[FrmName] [varchar](50) NULL,
	[FrmNameSapce] [varchar](100) NULL,
	[MenuParamter] [nvarchar](50) NULL,
	[DllName] [nvarchar](50) NULL,
	[ParentMenuCode] [varchar](10) NULL,
	[OrderId] [int] NULL,
	[Status] [int] NULL DEFAULT ((1)),
	[IsDel] [bit] NOT NULL DEFAULT ((0)),
	[MenuButton] [nvarchar](500) NULL,
	[CreateTime] [datetime] NULL DEFAULT (getdate()),
	[FC] [varchar](100) NULL,
 CONSTRAINT [PK_T_SYS_Menu] PRIMARY KEY CLUSTERED ([MenuID] ASC)
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]
GO

CREATE TABLE [dbo].[T_SYS_Role_Menu](
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[RoleID] [int] NULL,
	[RoleGuid] [char](36) NULL,
	[MenuID] [int] NULL,
	[MenuButton] [nvarchar](500) NULL,
	[FC] [varchar](100) NULL,
 CONSTRAINT [PK_T_SYS_Role_Menu] PRIMARY KEY CLUSTERED ([RowID] ASC)
) ON [PRIMARY]
GO

CREATE TABLE [dbo].[T_SYS_Department](
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[DeptCode] [varchar](50) NULL,
	[ParentCode] [varchar](50) NULL,
	[DeptName] [nvarchar](100) NULL,
	[Leader] [nvarchar](50) NULL,
	[IsVirtual] [bit] NOT NULL DEFAULT ((0)),
	[IsProduction] [bit] NOT NULL DEFAULT ((0)),
	[IsBusiness] [bit] NOT NULL DEFAULT ((0)),
	[IsTest] [bit] NOT NULL DEFAULT ((0)),
	[Status] [bit] NOT NULL DEFAULT ((1)),
	[CreateDateTime] [datetime] NULL DEFAULT (getdate()),
	[IsDel] [bit] NOT NULL DEFAULT ((0)),
	[FC] [varchar](100) NULL,
 CONSTRAINT [PK_T_SYS_Department] PRIMARY KEY CLUSTERED ([RowID] ASC)
) ON [PRIMARY]
GO

CREATE TABLE [dbo].[T_SYS_SystemConfig](
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[IsDel] [bit] NOT NULL DEFAULT ((0)),
	[CreateDateTime] [datetime] NULL DEFAULT (getdate()),
	[ConfigKey] [nvarchar](100) NULL,
	[ConfigValue] [nvarchar](max) NULL,
	[Tag] [nvarchar](300) NULL,
	[Classify] [tinyint] NULL,
	[mImgbyte] [image] NULL,
	[FC] [varchar](100) NULL,
	[Hide] [bit] NULL DEFAULT ((0)),
	[LastModifyDateTime] [datetime] NULL DEFAULT (getdate()),
	[LastModifyUser] [varchar](20) NULL,
	[LastModifyMachineInfo] [varchar](30) NULL,
 CONSTRAINT [PK_T_SYS_SystemConfig] PRIMARY KEY CLUSTERED ([RowID] ASC)
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]
GO

-- One company. The program checks FC = EnterpriseCode + first letters of the name's pinyin
-- (中润 gives ZR), and Name/Code against the settings below.
INSERT INTO [dbo].[T_SYS_Filiale] ([Name], [Code], [FC], [Guid], [Parent], [IsDel], [Status])
VALUES (N'中润', 'ZR001', 'ZR001ZR', '6b1c7a52-3f0e-4c8e-9d35-2a4f1e8b7c10', '', 0, 1)

-- The administrator role (the program treats the role named 管理员 as administrator).
INSERT INTO [dbo].[T_SYS_RoleInfo] ([RoleGuid], [RoleCode], [RoleName], [RoleMeo], [IsDel], [FC])
VALUES ('0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87', '001', N'管理员', N'系统管理员', 0, 'ZR001ZR')

INSERT INTO [dbo].[T_SYS_UserInfo] ([UserCode], [UserName], [PassWord], [Status], [IsDel], [IsFilterZrCode], [RoleID], [RoleGuid], [FC])
VALUES ('admin', N'管理员', 'ac0e7d037817094e9e0b4441f9bae3209d67b02fa484917065f71b16109a1a78', 1, 0, 0, 1, '0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87', 'ZR001ZR')

INSERT INTO [dbo].[T_SYS_User_Role] ([UserID], [RoleID], [RoleGuid], [FC])
VALUES (1, 1, '0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87', 'ZR001ZR')

INSERT INTO [dbo].[T_SYS_Department] ([DeptCode], [ParentCode], [DeptName], [IsTest], [FC])
VALUES ('01', '0', N'检测部', 1, 'ZR001ZR')

-- Settings: the database version before the first upgrade step, so that all steps run at
-- sign-in, and the company's code and name.
INSERT INTO [dbo].[T_SYS_SystemConfig] ([ConfigKey], [ConfigValue], [Tag], [Classify], [FC])
VALUES ('DataBase-Version', '2017.8.1.1', N'系统', 1, 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_SystemConfig] ([ConfigKey], [ConfigValue], [Tag], [Classify], [FC])
VALUES ('TBMEnterpriseCode', 'ZR001', N'系统', 1, 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_SystemConfig] ([ConfigKey], [ConfigValue], [Tag], [Classify], [FC])
VALUES (N'公司名称', N'中润', N'公司名称', 1, 'ZR001ZR')
GO
