-- 038_ZrCheckParameterTable: the parameter table's data (one row a SampleCode; the values stand in
-- the columns column1.. that the parameter settings name) and the menu rows of its screens.
-- T_CM_CheckParameterSet / T_CM_CheckParameterTable are created in schema_060.sql (V20180412 adds
-- their IsDel); their columns are at the end of that file.
CREATE TABLE [dbo].[T_CM_CheckParameterValue](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[ZrCode] varchar(50) NULL,
	[SampleCode] nvarchar(50) NULL,
	[IsDel] bit NOT NULL DEFAULT ((0)),
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[FC] varchar(100) NULL,
	[column1] nvarchar(500) NULL, [column2] nvarchar(500) NULL, [column3] nvarchar(500) NULL, [column4] nvarchar(500) NULL,
	[column5] nvarchar(500) NULL, [column6] nvarchar(500) NULL, [column7] nvarchar(500) NULL, [column8] nvarchar(500) NULL,
	[column9] nvarchar(500) NULL, [column10] nvarchar(500) NULL, [column11] nvarchar(500) NULL, [column12] nvarchar(500) NULL,
	[column13] nvarchar(500) NULL, [column14] nvarchar(500) NULL, [column15] nvarchar(500) NULL, [column16] nvarchar(500) NULL,
	[column17] nvarchar(500) NULL, [column18] nvarchar(500) NULL, [column19] nvarchar(500) NULL, [column20] nvarchar(500) NULL)
GO

INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('038001', N'参数表配置', 'FormParamterSet', 'ZrCheckParameterTable', '', 'ZrCheckParameterTable.dll', '060005', 38, 1, 0, N'保存', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('038002', N'参数表数据', 'FormParameterData', 'ZrCheckParameterTable', '', 'ZrCheckParameterTable.dll', '060005', 39, 1, 0, N'新增,修改,删除', 'ZR001ZR')

INSERT INTO [dbo].[T_SYS_Role_Menu] ([RoleGuid], [MenuID], [MenuButton], [FC])
SELECT '0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87', [MenuID], [MenuButton], [FC] FROM [dbo].[T_SYS_Menu]
WHERE [MenuCode] IN ('038001', '038002') AND [FC] = 'ZR001ZR'
GO
