-- 056_ObraTo: sample storage and disposal. T_CK_SampleDisposal, T_CK_SampleInOrder(Detail),
-- T_CK_StorageConfig, T_CK_TrustConfirm and T_CK_CheckFlowInfo.IsInStorage come from the steps
-- V2018052302, V2018052304/05/06, V20180411 and V20180523; the menu rows of FormSampleDisposalList
-- and FormSmpDisposalRemind from V2018062613/14; the T_CK_CheckFlowInfo columns these screens read
-- and no step adds are at the end of schema_060.sql, which creates that table. Here: the menu rows
-- of the storage screens under 样品管理 (the folder that step V2018062604 adds when it is missing).

INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('056000', N'样品管理', '', '', '', '', '', 56, 1, 0, '', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('056001', N'样品入库', 'FormInStorageList', 'ObraTo.SmpStorage.InStorage', '', 'ObraTo.dll', '056000', 1, 1, 0, N'添加,查看,导出,修改,删除', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('056002', N'样品入库配置', 'FormStorageConfig', 'ObraTo.SmpStorage.Setting', '', 'ObraTo.dll', '056000', 2, 1, 0, N'清空,保存,设置单位', 'ZR001ZR')

INSERT INTO [dbo].[T_SYS_Role_Menu] ([RoleGuid], [MenuID], [MenuButton], [FC])
SELECT '0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87', [MenuID], [MenuButton], [FC] FROM [dbo].[T_SYS_Menu]
WHERE [MenuCode] IN ('056000', '056001', '056002') AND [FC] = 'ZR001ZR'
GO
