-- 035_ZrCheckFlow: the menu row of the check flow settings (FormFlowSet); no step of 060_TalriDex
-- adds it. The columns of T_CM_CheckStepSet / T_CM_CheckFlowNextStep are added in schema_060.sql,
-- which creates those tables after this file runs.
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('035001', N'流程阶段配置', 'FormFlowSet', 'ZrCheckFlow', '', 'ZrCheckFlow.exe', '060005', 35, 1, 0, N'显示单独设置的检测项目,查看默认设置,批量编辑,保存', 'ZR001ZR')

INSERT INTO [dbo].[T_SYS_Role_Menu] ([RoleGuid], [MenuID], [MenuButton], [FC])
SELECT '0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87', [MenuID], [MenuButton], [FC] FROM [dbo].[T_SYS_Menu]
WHERE [MenuCode] = '035001' AND [FC] = 'ZR001ZR'
GO
