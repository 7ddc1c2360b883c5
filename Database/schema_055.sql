-- 055_FenmeFenSample: the menu row of 样品查询设置 (FormQuerySampleList) under 基础管理 (075's
-- folder 075000), given to the administrator's role. No upgrade step adds it; FormQuerySampleSet and
-- FormQuerySample are opened by their callers and have no menu row. The columns of the query
-- tables (T_CM_QuerySampleList, T_CM_QuerySampleSet) that no step adds are in schema_076.sql, as
-- schema_060.sql creates both tables and runs after this file.
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('055001', N'样品查询设置', 'FormQuerySampleList', 'FenmeFenSample', '', 'FenmeFenSample.dll', '075000', 55, 1, 0, N'添加,修改,删除', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Role_Menu] ([RoleGuid], [MenuID], [MenuButton], [FC])
SELECT '0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87', [MenuID], [MenuButton], [FC] FROM [dbo].[T_SYS_Menu]
WHERE [MenuCode] IN ('055001') AND [FC] = 'ZR001ZR'
GO
