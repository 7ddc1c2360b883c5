-- 043_ZrCheckClassAutoMachineSet: the task tables that the automatic test machines read
-- (T_TempSample: the tasks sent to a machine; T_TempSampleLog: which real sample each sent task
-- number came from). No step of 060_TalriDex creates them (V2019082902 only adds columns to
-- T_TempSample). T_TempSample holds the columns the code itself names; the other task fields a
-- check item sends (T_CM_AutoCheckClassTaskFieldSet.TaskFieldName) are the machine's own columns.
-- T_CM_AutoCheckClassSet and T_CM_AutoCheckClassTaskFieldSet are created by schema_060.sql; their
-- setting columns are added at its end (this file runs before that one).
-- The menu row of FormAutoMachineSet, which no step adds, under 检测设置 (060005).

CREATE TABLE [dbo].[T_TempSample](
	[AutoID] [int] IDENTITY(1,1) NOT NULL,
	[SampleID] [varchar](50) NULL,
	[MachineID] [varchar](50) NULL,
	[IsCheck] [bit] NULL DEFAULT ((0)),
	[CheckDate] [varchar](20) NULL,
	[FC] [varchar](100) NULL,
 CONSTRAINT [PK_T_TempSample] PRIMARY KEY CLUSTERED ([AutoID] ASC)
) ON [PRIMARY]
GO

CREATE TABLE [dbo].[T_TempSampleLog](
	[AutoID] [int] IDENTITY(1,1) NOT NULL,
	[SampleID] [varchar](50) NULL,
	[RealSampleID] [varchar](50) NULL,
	[CreateTime] [datetime] NULL DEFAULT (getdate()),
	[IsDel] [bit] NOT NULL DEFAULT ((0)),
	[FC] [varchar](100) NULL,
 CONSTRAINT [PK_T_TempSampleLog] PRIMARY KEY CLUSTERED ([AutoID] ASC)
) ON [PRIMARY]
GO

INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('043001', N'自动机试验设置', 'FormAutoMachineSet', 'ZrCheckClassAutoMachineSet', '', 'ZrCheckClassAutoMachineSet.dll', '060005', 43, 1, 0, N'隐藏,保存,导入,导出', 'ZR001ZR')

INSERT INTO [dbo].[T_SYS_Role_Menu] ([RoleGuid], [MenuID], [MenuButton], [FC])
SELECT '0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87', [MenuID], [MenuButton], [FC] FROM [dbo].[T_SYS_Menu]
WHERE [MenuCode] IN ('043001') AND [FC] = 'ZR001ZR'
GO
