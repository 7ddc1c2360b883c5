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

-- T_IFC_SamplePropertyConfig (FormSamplePropertyConfig's 福建 platform configuration): 060_TalriDex
-- V2022051102 creates it when it is missing, without SelectCode (the chosen platform items, which
-- the screen saves and reads back and no step adds), so it is created here with the step's columns
-- and SelectCode; the step then finds it, and later steps add their columns.
CREATE TABLE [dbo].[T_IFC_SamplePropertyConfig](
	[RowID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[ZrCode] [varchar](50) NULL,
	[CheckClassName] [varchar](100) NULL,
	[UseFieldName] [varchar](50) NULL,
	[UseFieldText] [varchar](50) NULL,
	[UseDefalutValue] [nvarchar](200) NULL,
	[UseFieldUnit] [varchar](50) NULL,
	[UseFieldType] [varchar](50) NULL,
	[UseTableName] [varchar](30) NULL,
	[UseWhere] [varchar](50) NULL,
	[UseDays] [varchar](30) NULL,
	[UseFieldResultName] [varchar](50) NULL,
	[FirstCode] [varchar](30) NULL,
	[SecondCode] [varchar](30) NULL,
	[ThirdCode] [varchar](30) NULL,
	[FourthCode] [varchar](30) NULL,
	[ShowOrder] [int] NULL,
	[CurveOrder] [int] NULL,
	[CurveMaxValue] [varchar](100) NULL,
	[ControlType] [int] NULL,
	[EnumValue] [varchar](200) NULL,
	[FC] [varchar](100) NULL,
	[IsDel] [bit] NOT NULL DEFAULT ((0)),
	[ConfigId] [bigint] NOT NULL,
	[SelectCode] [varchar](200) NULL
)
GO
