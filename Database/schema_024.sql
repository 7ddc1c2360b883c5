-- 024_ZrPrinter: the printer settings screen (FormSet, opened without arguments it lists the print
-- types of the 打印类型 setting) as a menu row under 系统设置 (070's folder 070000), given to the
-- administrator's role. No upgrade step of 060_TalriDex adds it. FormPrint (the print preview) is
-- filled by its caller and has no menu row.

INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('024001', N'打印设置', 'FormSet', 'ZrPrinter', '', 'ZrPrinter.dll', '070000', 24, 1, 0, '', 'ZR001ZR')

INSERT INTO [dbo].[T_SYS_Role_Menu] ([RoleGuid], [MenuID], [MenuButton], [FC])
SELECT '0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87', [MenuID], [MenuButton], [FC] FROM [dbo].[T_SYS_Menu]
WHERE [MenuCode] IN ('024001') AND [FC] = 'ZR001ZR'
GO
