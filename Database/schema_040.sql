-- 040_ZrCheckClassSetting: menu rows for the screens that no upgrade step of 060_TalriDex adds
-- (FormSamplePropertyConfig: V20220512, FormZrTBMIDSetting: V20200108 add theirs), under
-- 检测设置 (060005), given to the administrator's role.
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('040001', N'检测项目设置', 'FormCheckClassSetting', 'ZrCheckClassSetting', '', 'ZrCheckClassSetting.dll', '060005', 40, 1, 0, N'编辑,批量编辑,检测项目其他设置,总结论提示设置,pdf固定书签设置,检测工作时效定额配置,附件项目私有字段对照,海迈平台检测项目设置', 'ZR001ZR')

INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('040002', N'编号设置', 'FormSerialNumberSetting', 'ZrCheckClassSetting', '', 'ZrCheckClassSetting.dll', '060005', 41, 1, 0, N'保存,导入', 'ZR001ZR')

INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('040003', N'共用流水号设置', 'FormShareSerial', 'ZrCheckClassSetting', '', 'ZrCheckClassSetting.dll', '060005', 42, 1, 0, N'增加,修改,删除,刷新', 'ZR001ZR')

INSERT INTO [dbo].[T_SYS_Role_Menu] ([RoleGuid], [MenuID], [MenuButton], [FC])
SELECT '0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87', [MenuID], [MenuButton], [FC] FROM [dbo].[T_SYS_Menu]
WHERE [MenuCode] IN ('040001', '040002', '040003') AND [FC] = 'ZR001ZR'
GO
