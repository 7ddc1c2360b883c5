-- 022_ZrMachineManage: the instruments (T_MachineParams) and their ties to check items
-- (T_SYS_CheckClassMachine). T_MachineParams is created by schema_060.sql with only the columns
-- that 060_TalriDex's steps touch; its base columns that no step adds are added at the end of
-- schema_060.sql (this file runs before that one). T_SYS_CheckClassMachine is created by no step.
-- No step adds the menu rows of FormMachineManage and FormSampleMachine.

CREATE TABLE [dbo].[T_SYS_CheckClassMachine](
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[CreateDateTime] [datetime] NULL DEFAULT (getdate()),
	[MachineID] [int] NULL,
	[ZrCode] [varchar](50) NULL,
	[OrderNumber] [int] NULL,
	[FC] [varchar](100) NULL,
 CONSTRAINT [PK_T_SYS_CheckClassMachine] PRIMARY KEY CLUSTERED ([RowID] ASC)
) ON [PRIMARY]
GO

INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('022001', N'仪器管理', 'FormMachineManage', 'ZrMachineManage', '', 'ZrMachineManage.exe', '075000', 22, 1, 0, N'添加,修改,删除,导出,导入', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('022002', N'检测项目仪器配置', 'FormSampleMachine', 'ZrMachineManage', '', 'ZrMachineManage.exe', '075000', 23, 1, 0, N'增加,删除,上移,下移,保存顺序', 'ZR001ZR')

INSERT INTO [dbo].[T_SYS_Role_Menu] ([RoleGuid], [MenuID], [MenuButton], [FC])
SELECT '0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87', [MenuID], [MenuButton], [FC] FROM [dbo].[T_SYS_Menu]
WHERE [MenuCode] IN ('022001', '022002') AND [FC] = 'ZR001ZR'
GO
