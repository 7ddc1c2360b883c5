-- 059_ZrSystemManage: the system-management screens' menu rows. No upgrade step of 060_TalriDex
-- adds them (060 adds 集团管理 FormFilialeList, 修改密码 and 委托用户管理 under this folder by name).
-- The folder 系统管理 (the upgrade steps look their parent folders up by name, with an empty
-- DllName) and under it the users, roles and role menus, menus and departments screens, with
-- their toolbar buttons as the menus' button rights, all given to the administrator's role.
-- FormDepartmentManage takes its mode as its one constructor argument (other than "0": manage).
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('059000', N'系统管理', '', '', '', '', '', 59, 1, 0, '', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('059001', N'用户管理', 'FormUserInfoList', 'ZrSystemManage', '', 'ZrSystemManage.dll', '059000', 1, 1, 0, N'添加,修改,删除,导入,选定', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('059002', N'角色权限', 'FormRoleMenu', 'ZrSystemManage', '', 'ZrSystemManage.dll', '059000', 2, 1, 0, N'添加,删除,修改,保存,快捷工具', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('059003', N'菜单设置', 'FormMenu', 'ZrSystemManage', '', 'ZrSystemManage.dll', '059000', 3, 1, 0, N'增加,修改,删除,排序,获取按钮', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('059004', N'部门管理', 'FormDepartmentManage', 'ZrSystemManage', '1', 'ZrSystemManage.dll', '059000', 4, 1, 0, N'添加,修改,删除,选定,检测项目权限配置,任务分配权限配置', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Role_Menu] ([RoleGuid], [MenuID], [MenuButton], [FC])
SELECT '0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87', [MenuID], [MenuButton], [FC] FROM [dbo].[T_SYS_Menu]
WHERE [MenuCode] IN ('059000', '059001', '059002', '059003', '059004') AND [FC] = 'ZR001ZR'
GO
