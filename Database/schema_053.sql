-- 053_ZrSuperAdminTool: the web UI set-up (在线委托界面初始化, UcWebUIInit) keeps one layout per
-- check item, company and form kind in T_CM_CheckCommonInfoControlSetWeb, with the lists of the
-- controls left out of the web form and of those shown in its list (JSON, by the item's dll name),
-- and its fields in T_CM_CheckCommonInfoFieldSetWeb. 060_TalriDex V20190915 creates both tables
-- when they are missing, without the two list columns, so they are created here with the step's
-- columns, CheckClassify (V20200311) and the two lists; the step then finds them and adds nothing.

CREATE TABLE [dbo].[T_CM_CheckCommonInfoControlSetWeb](
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[IsDel] [bit] NOT NULL DEFAULT ((0)),
	[CreateDateTime] [datetime] NOT NULL DEFAULT (getdate()),
	[DeleteDateTime] [datetime] NULL,
	[MachineInfo] [varchar](30) NULL,
	[ZRCode] [varchar](20) NULL,
	[FC] [varchar](50) NULL,
	[CHKFromType] [nvarchar](30) NULL,
	[ControlSetting] [text] NULL,
	[CheckClassify] [int] NULL,
	[ExcludeControlNames] [nvarchar](max) NULL,
	[ShowListControlNames] [nvarchar](max) NULL,
 CONSTRAINT [PK_T_CM_CheckCommonInfoControlSetWeb] PRIMARY KEY CLUSTERED ([RowID] ASC)
) ON [PRIMARY]
GO

CREATE TABLE [dbo].[T_CM_CheckCommonInfoFieldSetWeb](
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[IsDel] [bit] NOT NULL DEFAULT ((0)),
	[CreateDateTime] [datetime] NOT NULL DEFAULT (getdate()),
	[DeleteDateTime] [datetime] NULL,
	[MachineInfo] [varchar](30) NULL,
	[ZRCode] [varchar](20) NULL,
	[FC] [varchar](50) NULL,
	[CHKFromType] [nvarchar](30) NULL,
	[ControlName] [nvarchar](50) NULL,
	[FieldText] [nvarchar](30) NULL,
	[FieldName] [varchar](30) NULL,
	[FieldType] [varchar](20) NULL,
	[FieldLength] [int] NULL,
	[IsMust] [bit] NULL,
	[IsReadOnly] [bit] NULL,
	[EnumType] [int] NULL,
	[RoundOffFormat] [varchar](30) NULL,
	[ValidFormat] [nvarchar](100) NULL,
	[DataFormat] [varchar](30) NULL,
	[TabIndex] [int] NULL,
	[TableOrder] [nvarchar](50) NULL,
	[CheckClassify] [int] NULL,
 CONSTRAINT [PK_T_CM_CheckCommonInfoFieldSetWeb] PRIMARY KEY CLUSTERED ([RowID] ASC)
) ON [PRIMARY]
GO
