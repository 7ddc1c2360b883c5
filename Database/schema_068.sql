-- 068_ZrProjectManage: projects, contracts, partner companies and the supervision/safety stations.
-- T_SYS_Project and T_SYS_Contract are created by schema_060.sql with only the columns that
-- 060_TalriDex's steps touch; their base columns that no step adds, as the models T_SYS_Project /
-- T_SYS_Contract and BllProject read and write them, are added here. T_CXL_DirectSafety (the
-- supervision stations, ClassifyType 0, and safety stations, 1) is created by no step.
-- T_CHR_ButtCompany, T_CK_ContractIDSetting and T_Web_Project come from the steps V20200107,
-- V20190521 and V20200508; the menu rows of FormProjectTalmeTor, FormButtCompanyList and
-- FormProjectListForPackage from the steps V20220512, V20191211 and V2018061909.

ALTER TABLE [dbo].[T_SYS_Project] ADD [DetectionType] [nvarchar](100) NULL
ALTER TABLE [dbo].[T_SYS_Project] ADD [ProjectCode] [varchar](100) NULL
ALTER TABLE [dbo].[T_SYS_Project] ADD [ProjectName] [nvarchar](200) NULL
ALTER TABLE [dbo].[T_SYS_Project] ADD [ConstructOrg] [nvarchar](200) NULL
ALTER TABLE [dbo].[T_SYS_Project] ADD [EntrustOrg] [nvarchar](200) NULL
ALTER TABLE [dbo].[T_SYS_Project] ADD [EntrustAddress] [nvarchar](200) NULL
ALTER TABLE [dbo].[T_SYS_Project] ADD [Contactman] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_SYS_Project] ADD [Telephone] [varchar](50) NULL
ALTER TABLE [dbo].[T_SYS_Project] ADD [Fax] [varchar](50) NULL
ALTER TABLE [dbo].[T_SYS_Project] ADD [Post] [varchar](20) NULL
ALTER TABLE [dbo].[T_SYS_Project] ADD [IsSupervise] [varchar](10) NULL
ALTER TABLE [dbo].[T_SYS_Project] ADD [LicenseKey] [varchar](100) NULL
ALTER TABLE [dbo].[T_SYS_Project] ADD [IsConserveCost] [varchar](10) NULL
ALTER TABLE [dbo].[T_SYS_Project] ADD [DetectionOrg] [nvarchar](200) NULL
ALTER TABLE [dbo].[T_SYS_Project] ADD [ContractID] [varchar](100) NULL
ALTER TABLE [dbo].[T_SYS_Project] ADD [isJG] [bigint] NULL
ALTER TABLE [dbo].[T_SYS_Project] ADD [IsMonthly] [varchar](10) NULL
ALTER TABLE [dbo].[T_SYS_Project] ADD [IsCash] [varchar](10) NULL
ALTER TABLE [dbo].[T_SYS_Project] ADD [JZNo] [varchar](50) NULL
ALTER TABLE [dbo].[T_SYS_Project] ADD [JZName] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_SYS_Project] ADD [JZOrg] [nvarchar](200) NULL
ALTER TABLE [dbo].[T_SYS_Project] ADD [ConstructionOrg] [nvarchar](200) NULL
ALTER TABLE [dbo].[T_SYS_Project] ADD [ProjectAddress] [nvarchar](200) NULL
ALTER TABLE [dbo].[T_SYS_Project] ADD [SignDate] [datetime] NULL
ALTER TABLE [dbo].[T_SYS_Project] ADD [EntrustOrgPersonCode] [varchar](50) NULL
ALTER TABLE [dbo].[T_SYS_Project] ADD [ProjectKey] [varchar](100) NULL
GO

ALTER TABLE [dbo].[T_SYS_Contract] ADD [CompactID] [varchar](100) NULL
ALTER TABLE [dbo].[T_SYS_Contract] ADD [ProjectID] [varchar](100) NULL
ALTER TABLE [dbo].[T_SYS_Contract] ADD [DetectionType] [nvarchar](100) NULL
ALTER TABLE [dbo].[T_SYS_Contract] ADD [SignDate] [datetime] NULL
ALTER TABLE [dbo].[T_SYS_Contract] ADD [EntrustOrgPersonCode] [varchar](50) NULL
ALTER TABLE [dbo].[T_SYS_Contract] ADD [EntrustOrg] [nvarchar](200) NULL
ALTER TABLE [dbo].[T_SYS_Contract] ADD [ProjectCode] [varchar](100) NULL
ALTER TABLE [dbo].[T_SYS_Contract] ADD [ProjectName] [nvarchar](200) NULL
ALTER TABLE [dbo].[T_SYS_Contract] ADD [DetectionOrgCode] [varchar](50) NULL
GO

CREATE TABLE [dbo].[T_CXL_DirectSafety](
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[IsDel] [bit] NOT NULL DEFAULT ((0)),
	[CreateDateTime] [datetime] NULL DEFAULT (getdate()),
	[DSCode] [varchar](50) NULL,
	[Name] [nvarchar](100) NULL,
	[AreaCode] [varchar](50) NULL,
	[ClassifyType] [int] NULL,
	[FC] [varchar](100) NULL,
 CONSTRAINT [PK_T_CXL_DirectSafety] PRIMARY KEY CLUSTERED ([RowID] ASC)
) ON [PRIMARY]
GO

-- Menu: 工程管理 (FormProjectList), 合同管理 (FormContractList), 合同编号设置
-- (FormContractIDSetting) and 互联互通工程（智握） (FormProjectZhiWo), 互联互通工程（福建）
-- (FormProjectFJ) under 基础管理 (075's folder 075000), given to the administrator's role.
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('068001', N'工程管理', 'FormProjectList', 'ZrProjectManage', '', 'ZrProjectManage.dll', '075000', 68, 1, 0, N'新增,修改,删除', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('068002', N'合同管理', 'FormContractList', 'ZrProjectManage', '', 'ZrProjectManage.dll', '075000', 69, 1, 0, N'新增,修改,删除', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('068003', N'合同编号设置', 'FormContractIDSetting', 'ZrProjectManage.Setting', '', 'ZrProjectManage.dll', '075000', 70, 1, 0, '', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('068004', N'互联互通工程（智握）', 'FormProjectZhiWo', 'ZrProjectManage', '', 'ZrProjectManage.dll', '075000', 71, 1, 0, N'添加', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('068005', N'互联互通工程（福建）', 'FormProjectFJ', 'ZrProjectManage', '', 'ZrProjectManage.dll', '075000', 72, 1, 0, '', 'ZR001ZR')

INSERT INTO [dbo].[T_SYS_Role_Menu] ([RoleGuid], [MenuID], [MenuButton], [FC])
SELECT '0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87', [MenuID], [MenuButton], [FC] FROM [dbo].[T_SYS_Menu]
WHERE [MenuCode] IN ('068001', '068002', '068003', '068004', '068005') AND [FC] = 'ZR001ZR'
GO

-- The outside platforms' addresses (智握, 海迈 and the 福建省厅 project service) point at the
-- stand-in on loopback, as Settings.ini points the database there; the platforms' logins take
-- the account and key set beside them.
INSERT INTO [dbo].[T_SYS_SystemConfig] ([ConfigKey], [ConfigValue], [Tag], [Classify], [FC])
VALUES ('智握平台接口地址', 'http://127.0.0.1:5080', N'智握平台地址，获取工程信息使用', 1, 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_SystemConfig] ([ConfigKey], [ConfigValue], [Tag], [Classify], [FC])
VALUES ('智握平台接口ApiAccount', 'lab', N'智握平台接口ApiAccount，获取工程信息使用', 1, 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_SystemConfig] ([ConfigKey], [ConfigValue], [Tag], [Classify], [FC])
VALUES ('智握平台接口ApiPassWord', 'lab', N'智握平台接口ApiPassWord，获取工程信息使用', 1, 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_SystemConfig] ([ConfigKey], [ConfigValue], [Tag], [Classify], [FC])
VALUES ('海迈平台接口地址', 'http://127.0.0.1:5080', N'海迈平台地址，获取工程信息使用', 1, 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_SystemConfig] ([ConfigKey], [ConfigValue], [Tag], [Classify], [FC])
VALUES ('海迈平台接口ApiAccount', 'lab', N'海迈平台接口账号', 1, 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_SystemConfig] ([ConfigKey], [ConfigValue], [Tag], [Classify], [FC])
VALUES ('海迈平台接口ApiPassWord', 'lab', N'海迈平台接口密码', 1, 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_SystemConfig] ([ConfigKey], [ConfigValue], [Tag], [Classify], [FC])
VALUES ('省厅互联互通接口', 'http://127.0.0.1:5080/webservice/', N'福建省厅工程互联互通接口', 1, 'ZR001ZR')
GO
