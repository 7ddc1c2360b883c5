-- 027_ZrSystemThemeManage: the themes (T_SYS_Theme, one marked IsUsing per company, with the menu
-- colours "#RRGGBB#RRGGBB") and their images (T_SYS_ThemeImage: the five backgrounds named after
-- BackgroundImageClassify and the button pictures), as BllZrImageIcon reads and writes them. No
-- upgrade step of 060_TalriDex creates them.
-- Menu: 主题管理 (FormManage) under 系统设置 (070's folder 070000), given to the administrator's
-- role; its toolbar buttons are the menu's button rights.

CREATE TABLE [dbo].[T_SYS_Theme](
	[RowID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[IsDel] [bit] NOT NULL DEFAULT ((0)),
	[CreateDateTime] [datetime] NOT NULL DEFAULT (getdate()),
	[Name] [nvarchar](100) NULL,
	[IsUsing] [bit] NOT NULL DEFAULT ((0)),
	[MenuColor] [varchar](50) NULL,
	[LastModifyDateTime] [datetime] NULL,
	[FC] [varchar](100) NULL
)
GO

CREATE TABLE [dbo].[T_SYS_ThemeImage](
	[RowID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[IsDel] [bit] NOT NULL DEFAULT ((0)),
	[CreateDateTime] [datetime] NOT NULL DEFAULT (getdate()),
	[Tag] [nvarchar](100) NULL,
	[ImageText] [nvarchar](500) NULL,
	[ImageFormat] [varchar](50) NULL,
	[ImageArray] [image] NULL,
	[FC] [varchar](100) NULL
)
GO

INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('027001', N'主题管理', 'FormManage', 'ZrSystemThemeManage', '', 'ZrSystemThemeManage.dll', '070000', 27, 1, 0, N'删除,修改,增加,使用所选主题', 'ZR001ZR')

INSERT INTO [dbo].[T_SYS_Role_Menu] ([RoleGuid], [MenuID], [MenuButton], [FC])
SELECT '0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87', [MenuID], [MenuButton], [FC] FROM [dbo].[T_SYS_Menu]
WHERE [MenuCode] = '027001' AND [FC] = 'ZR001ZR'
GO
