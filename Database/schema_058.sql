-- 058_ZrQualificationSeal: the seal tables as BllSeal, BllCompanySeal and Helper read and write
-- them.
-- T_SYS_QualificationSeal: V2017083102 names it as a script file, which the upgrade runner does not
-- run ("暂不支持"), so it is here; the columns that V2019121102/V2019121103/V2019121602 add only
-- when missing (AuthDate*, Abstract, UseDate*) are here too.
-- T_SYS_CompanySeal: V20171120 creates it without the FC column that BllCompanySeal writes and
-- filters on, so it is here as the code uses it (that step then finds it present and is skipped).
-- Menu: 资质章管理 (FormMain) under 系统设置 (070's folder 070000), given to the administrator's
-- role. 企业签章设置 (FormCompanySealSetting) is added by the step V20171129 at sign-in.

CREATE TABLE [dbo].[T_SYS_QualificationSeal](
	[RowID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[IsDel] [bit] NOT NULL DEFAULT ((0)),
	[CreateDateTime] [datetime] NOT NULL DEFAULT (getdate()),
	[Description] [nvarchar](50) NULL,
	[SealImage] [image] NULL,
	[FC] [varchar](100) NULL,
	[AuthDateStart] [datetime] NULL,
	[AuthDateEnd] [datetime] NULL,
	[Abstract] [nvarchar](50) NULL,
	[UseDateStart] [datetime] NULL,
	[UseDateEnd] [datetime] NULL
)
GO

CREATE TABLE [dbo].[T_SYS_CompanySeal](
	[RowID] [int] NOT NULL PRIMARY KEY IDENTITY(1,1),
	[IsDel] [bit] NOT NULL DEFAULT ((0)),
	[CreateDateTime] [datetime] NOT NULL DEFAULT (getdate()),
	[Width] [int] NOT NULL,
	[Height] [int] NOT NULL,
	[SealImage] [image] NULL,
	[FC] [varchar](100) NULL
)
GO

INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('058001', N'资质章管理', 'FormMain', 'ZrQualificationSeal', '', 'ZrQualificationSeal.dll', '070000', 58, 1, 0, N'添加,修改,删除', 'ZR001ZR')

INSERT INTO [dbo].[T_SYS_Role_Menu] ([RoleGuid], [MenuID], [MenuButton], [FC])
SELECT '0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87', [MenuID], [MenuButton], [FC] FROM [dbo].[T_SYS_Menu]
WHERE [MenuCode] IN ('058001') AND [FC] = 'ZR001ZR'
GO
