-- 030_ZrCheckConclusion: the menu rows of 检测结论格式设置 (FormConclusionFormatSet) and 检测结论模式设置
-- (FormConclusionModeSet) under 检测设置; no step of 060_TalriDex adds them. The dictionary of
-- conclusion wording that ZrCheckConclusion.GetConclusionDictionay reads (no step or other file
-- creates it). The columns of T_CK_CheckConclusion*Set are added in schema_060.sql, which creates
-- those tables after this file runs.
IF(object_id('T_CK_CheckConclusionDictionary','U') IS NULL) CREATE TABLE [dbo].[T_CK_CheckConclusionDictionary](
	[RowID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[ConclusionName] [nvarchar](100) NULL,
	[ConclusionResult] [nvarchar](500) NULL,
	[OrderNumber] [int] NULL,
	[FC] [varchar](100) NULL)
GO

INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('030001', N'检测结论格式设置', 'FormConclusionFormatSet', 'ZrCheckConclusion', '', 'ZrCheckConclusion.exe', '060005', 30, 1, 0, N'增加,修改,删除,导入,导出', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('030002', N'检测结论模式设置', 'FormConclusionModeSet', 'ZrCheckConclusion', '', 'ZrCheckConclusion.exe', '060005', 31, 1, 0, N'保存', 'ZR001ZR')

INSERT INTO [dbo].[T_SYS_Role_Menu] ([RoleGuid], [MenuID], [MenuButton], [FC])
SELECT '0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87', [MenuID], [MenuButton], [FC] FROM [dbo].[T_SYS_Menu]
WHERE [MenuCode] IN ('030001', '030002') AND [FC] = 'ZR001ZR'
GO
