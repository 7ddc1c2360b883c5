-- 067_PelraNo (the main program): T_DC_Registration as the code reads and writes it. Its base
-- (RowID, CreateDateTime, FC) is in schema_060.sql; step V20180412 adds IsDel; 053's company
-- copy writes RegistCode, CompanyName, UpdateTime and FC. The sign-in check
-- (BllLogin.IsCanLogin) looks for exactly one column named ZrTBMv% ending with this edition's
-- name (ApplicationData.ObbeVikVersionName "v5"): ZrTBMv5. No registration row or code.
-- The folder 系统 with 切换用户 (FormMain handles this menu by its name: switch user / change
-- password through FormLogin.ShowChange), given to the administrator's role.

ALTER TABLE [dbo].[T_DC_Registration] ADD [RegistCode] [varchar](500) NULL
GO
ALTER TABLE [dbo].[T_DC_Registration] ADD [CompanyName] [nvarchar](100) NULL
GO
ALTER TABLE [dbo].[T_DC_Registration] ADD [UpdateTime] [datetime] NULL
GO
ALTER TABLE [dbo].[T_DC_Registration] ADD [ZrTBMv5] [bit] NULL
GO

INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('067000', N'系统', '', '', '', '', '', 1, 1, 0, '', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('067001', N'切换用户', '', '', '', '', '067000', 1, 1, 0, '', 'ZR001ZR')

INSERT INTO [dbo].[T_SYS_Role_Menu] ([RoleGuid], [MenuID], [MenuButton], [FC])
SELECT '0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87', [MenuID], [MenuButton], [FC] FROM [dbo].[T_SYS_Menu]
WHERE [MenuCode] IN ('067000', '067001') AND [FC] = 'ZR001ZR'
GO

-- The built-in super administrator: user 888 named 超级管理员 (as 039's Sign and
-- ProcessOfficesTextBox name it; FormLogin sets ApplicationData.IsSuperAdmin for this code), password
-- 123456 stored as the administrator's (SHA-256 of UserCode + password). No role: as super
-- administrator it gets every menu of the company (BllMenu.GetMenuByUser) and the 超级管理员工具 menu
-- (FormMain, F8) without one, and it is none of the lab's role members (tasks go to the users whose
-- role holds the next step's menu). It carries a last sign-in time (the set-up's): the user list
-- (ordered by UserCode, so 888 comes first) gets its columns' types from the first row through
-- the web service, and a first row without a time would leave 最后登录时间 untyped for the rows
-- after it.
INSERT INTO [dbo].[T_SYS_UserInfo] ([UserCode], [UserName], [PassWord], [Status], [IsDel], [IsFilterZrCode], [FC], [LastLoginTime])
VALUES ('888', N'超级管理员', '99bd30ee5671b5b966c1f1a3532739c54eef57a89f0dd48db4e772be761eed99', 1, 0, 0, 'ZR001ZR', getdate())
GO
