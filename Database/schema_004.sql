-- 004_ZrCheckItemSet: the menu row of the check item settings (FormCheckItems); 060_TalriDex's
-- V20180629 adds only the formula form. The columns of T_CK_CheckItem are added in
-- schema_060.sql, which creates that table after this file runs.
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('004001', N'检测参数设置', 'FormCheckItems', 'ZrCheckItemSet', '', 'ZrCheckItemSet.dll', '060005', 4, 1, 0, N'增加,修改,删除,上移,下移,保存顺序,导入,导出,三方名称设置', 'ZR001ZR')

INSERT INTO [dbo].[T_SYS_Role_Menu] ([RoleGuid], [MenuID], [MenuButton], [FC])
SELECT '0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87', [MenuID], [MenuButton], [FC] FROM [dbo].[T_SYS_Menu]
WHERE [MenuCode] = '004001' AND [FC] = 'ZR001ZR'
GO
