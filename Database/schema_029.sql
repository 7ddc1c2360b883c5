-- 029_ZrTrialTaskManage: the persons each check item's trial tasks go to (FormTrialTaskConfig,
-- BllTrialTask), the per-user check-item permissions FormAssignPerson reads (written by
-- 047_ZrCodePermission), and the menu rows of the task configuration and the trial alerts; no step
-- of 060_TalriDex adds them (its V20191106 adds GroupLeaderAllot.FormTrustCommonInfo).
CREATE TABLE [dbo].[T_CK_TrialTaskConfig](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[IsDel] bit NOT NULL DEFAULT ((0)),
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL,
	[ZRCode] varchar(100) NULL,
	[UserCodes] varchar(2000) NULL)
GO

CREATE TABLE [dbo].[T_CK_ZrCodePermissionConfig](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[IsDel] bit NOT NULL DEFAULT ((0)),
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL,
	[UserCode] varchar(50) NULL,
	[PermissionName] nvarchar(50) NULL,
	[PermissionList] varchar(max) NULL)
GO

INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('029001', N'任务分配人员设置', 'FormTrialTaskConfig', 'ZrTrialTaskManage', '', 'ZrTrialTaskManage.dll', '060002', 29, 1, 0, N'保存', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('029002', N'试验提醒', 'FormTrialTaskList', 'ZrTrialTaskManage', '0', 'ZrTrialTaskManage.dll', '060002', 30, 1, 0, N'新增,修改,删除', 'ZR001ZR')

INSERT INTO [dbo].[T_SYS_Role_Menu] ([RoleGuid], [MenuID], [MenuButton], [FC])
SELECT '0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87', [MenuID], [MenuButton], [FC] FROM [dbo].[T_SYS_Menu]
WHERE [MenuCode] IN ('029001', '029002') AND [FC] = 'ZR001ZR'
GO
