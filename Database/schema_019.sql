-- 019_ZrWitnessManage: the register of witnesses and other assisting persons (T_SYS_Witness), as
-- BllWitness and the lookup Helper read and write it. No upgrade step of 060_TalriDex creates the
-- table; the steps that add UserType (V2019012202) and ZipCode (V2019041002) do so only when they
-- are missing, so both are here. The default of IsDel is left to V2018041203 (the code always
-- writes IsDel).
-- Menu: 辅助人员管理 (FormWitnessManage) under 基础管理 (075's folder 075000), given to the
-- administrator's role. No upgrade step adds it. FormWitnessEdit and FormWitnessRepeatList are
-- dialogs opened by their callers and have no menu row.

CREATE TABLE [dbo].[T_SYS_Witness](
	[RowID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[CreateDateTime] [datetime] NULL DEFAULT (getdate()),
	[IsDel] [bit] NULL,
	[UserType] [nvarchar](20) NULL,
	[WitnessNO] [varchar](50) NULL,
	[WitnessName] [nvarchar](50) NULL,
	[WitnessUnit] [nvarchar](200) NULL,
	[WitnessTel] [varchar](50) NULL,
	[ZipCode] [varchar](30) NULL,
	[FC] [varchar](100) NULL
)
GO

INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('019001', N'辅助人员管理', 'FormWitnessManage', 'ZrWitnessManage', '', 'ZrWitnessManage.dll', '075000', 19, 1, 0, N'添加,修改,删除,选定', 'ZR001ZR')

INSERT INTO [dbo].[T_SYS_Role_Menu] ([RoleGuid], [MenuID], [MenuButton], [FC])
SELECT '0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87', [MenuID], [MenuButton], [FC] FROM [dbo].[T_SYS_Menu]
WHERE [MenuCode] IN ('019001') AND [FC] = 'ZR001ZR'
GO
