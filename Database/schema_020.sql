-- 020_ZrAuthentication: the authorisation marks (CMA, CAL, CNAS, Other) as BllAuth reads and
-- writes them. V2017083102 names T_SYS_Auth.sql as a script file, which the upgrade runner does
-- not run, so the table is here. T_SYS_Auth_Unify (整章模式) is created by the steps
-- V20190730/V2019121102/V2019121103/V2019121602 at sign-in.
-- Menu: 认证管理 (FormMain) under 系统设置 (070's folder 070000), given to the administrator's
-- role; its toolbar button is the menu's button right.

CREATE TABLE [dbo].[T_SYS_Auth](
	[RowID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[IsDel] [bit] NOT NULL DEFAULT ((0)),
	[CreateDateTime] [datetime] NOT NULL DEFAULT (getdate()),
	[AuthClassify] [nvarchar](50) NULL,
	[AuthNO] [nvarchar](100) NULL,
	[AuthDateStart] [datetime] NULL,
	[AuthDateEnd] [datetime] NULL,
	[AuthTitle] [nvarchar](255) NULL,
	[AuthSubhead] [nvarchar](255) NULL,
	[AuthImage] [image] NULL,
	[FC] [varchar](100) NULL
)
GO

INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('020001', N'认证管理', 'FormMain', 'ZrAuthentication', '', 'ZrAuthentication.dll', '070000', 20, 1, 0, N'整章模式', 'ZR001ZR')

INSERT INTO [dbo].[T_SYS_Role_Menu] ([RoleGuid], [MenuID], [MenuButton], [FC])
SELECT '0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87', [MenuID], [MenuButton], [FC] FROM [dbo].[T_SYS_Menu]
WHERE [MenuCode] = '020001' AND [FC] = 'ZR001ZR'
GO
