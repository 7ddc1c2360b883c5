-- 061_ZrAudit: the menu rows of the remote approval screen (FormRemoteAudit, 远程批准) and of the
-- audit steps (FormAudit with its step as parameter: 校核, 审核, 批准, the rows PelraNo grants the
-- steps' rights by and FormAssignPerson picks assignees by), which no step of 060_TalriDex adds,
-- under 任务管理 (060002), given to the administrator's role. Its tables
-- (T_RP_TrustReportData_OtherDB_Config: V2018071703; T_CK_CheckFlowInfo, T_CK_CheckCommonInfo,
-- T_Log_SampleBackDelete) come from schema_060.sql and the steps.
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('061001', N'远程批准', 'FormRemoteAudit', 'ZrAudit', '', 'ZrAudit.dll', '060002', 61, 1, 0, N'隐藏,退回,通过,查看,修改,检测日志,重新生成报告,委托书,查看记录表,查询,页宽', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
SELECT '061002', N'校核', 'FormAudit', 'ZrAudit', N'校核', 'ZrAudit.dll', '060002', 62, 1, 0, N'隐藏,退回,通过,查看,修改,检测日志,重新生成报告,委托书,查看记录表,查询,页宽', 'ZR001ZR'
UNION ALL SELECT '061003', N'审核', 'FormAudit', 'ZrAudit', N'审核', 'ZrAudit.dll', '060002', 63, 1, 0, N'隐藏,退回,通过,查看,修改,检测日志,重新生成报告,委托书,查看记录表,查询,页宽', 'ZR001ZR'
UNION ALL SELECT '061004', N'批准', 'FormAudit', 'ZrAudit', N'批准', 'ZrAudit.dll', '060002', 64, 1, 0, N'隐藏,退回,通过,查看,修改,检测日志,重新生成报告,委托书,查看记录表,查询,页宽', 'ZR001ZR'

INSERT INTO [dbo].[T_SYS_Role_Menu] ([RoleGuid], [MenuID], [MenuButton], [FC])
SELECT '0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87', [MenuID], [MenuButton], [FC] FROM [dbo].[T_SYS_Menu]
WHERE [MenuCode] IN ('061001', '061002', '061003', '061004') AND [FC] = 'ZR001ZR'
GO

