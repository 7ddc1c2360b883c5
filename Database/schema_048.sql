-- 048_ZrSampleLog: the menu row of the sample field-log screen (FormFieldLog; FormUpdateLog is
-- opened from it). No upgrade step of 060_TalriDex adds it. Placed under the folder 系统设置
-- (070000, schema_070.sql) and given to the administrator's role.

INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('048001', N'样品修改日志', 'FormFieldLog', 'ZrSampleLog', '', 'ZrSampleLog.dll', '070000', 48, 1, 0, N'查看', 'ZR001ZR')

INSERT INTO [dbo].[T_SYS_Role_Menu] ([RoleGuid], [MenuID], [MenuButton], [FC])
SELECT '0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87', [MenuID], [MenuButton], [FC] FROM [dbo].[T_SYS_Menu]
WHERE [MenuCode] = '048001' AND [FC] = 'ZR001ZR'
GO
