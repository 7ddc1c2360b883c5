-- 070_ZrSystemSet: the settings screen's menu rows. No upgrade step of 060_TalriDex adds them.
-- The folder 系统设置 (the upgrade steps look their parent folders up by name, with an empty
-- DllName) and under it 系统参数配置 (FormSystemSet, with its toolbar buttons as the menu's
-- button rights), both given to the administrator's role.

INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('070000', N'系统设置', '', '', '', '', '', 70, 1, 0, '', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('070001', N'系统参数配置', 'FormSystemSet', 'ZrSystemSet', '', 'ZrSystemSet.dll', '070000', 1, 1, 0, N'增加,修改,删除', 'ZR001ZR')

INSERT INTO [dbo].[T_SYS_Role_Menu] ([RoleGuid], [MenuID], [MenuButton], [FC])
SELECT '0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87', [MenuID], [MenuButton], [FC] FROM [dbo].[T_SYS_Menu]
WHERE [MenuCode] IN ('070000', '070001') AND [FC] = 'ZR001ZR'
GO
