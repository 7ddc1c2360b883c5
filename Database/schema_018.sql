-- 018_ZrProcess: the trial screen (待试验列表, FormProcessData) under 任务管理, given to the
-- administrator role. The menu loads it from ZrProcess.dll (the program's exe placed beside it
-- under that name).

INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('018001', N'试验', 'FormProcessData', 'ZrProcess', '', 'ZrProcess.dll', '060002', 18, 1, 0, N'处理,检测日志,出具临时报告', 'ZR001ZR')

INSERT INTO [dbo].[T_SYS_Role_Menu] ([RoleGuid], [MenuID], [MenuButton], [FC])
SELECT '0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87', [MenuID], [MenuButton], [FC] FROM [dbo].[T_SYS_Menu]
WHERE [MenuCode] = '018001' AND [FC] = 'ZR001ZR'
GO
