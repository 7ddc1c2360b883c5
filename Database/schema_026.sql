-- 026_BRARITORBase: the check-item tree and the sample-table register that
-- bratalinDynamicFormBaseForAllSample reads (T_BASE_JCTree: IsContain, ItemCode, ItemName,
-- ItemLevel 1..3, SampleName, SampleCode; T_AllTable: 样品代码 -> 关联表名). No upgrade step of
-- 060_TalriDex creates them (V2019112602 only adds its LastModify* columns when the table is there).

CREATE TABLE [dbo].[T_BASE_JCTree](
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[ItemCode] [varchar](50) NULL,
	[ItemName] [nvarchar](100) NULL,
	[ItemLevel] [int] NULL,
	[SampleName] [nvarchar](100) NULL,
	[SampleCode] [varchar](50) NULL,
	[IsContain] [bit] NOT NULL DEFAULT ((1)),
 CONSTRAINT [PK_T_BASE_JCTree] PRIMARY KEY CLUSTERED ([RowID] ASC)
) ON [PRIMARY]
GO

CREATE TABLE [dbo].[T_AllTable](
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[样品代码] [varchar](50) NULL,
	[关联表名] [varchar](100) NULL,
 CONSTRAINT [PK_T_AllTable] PRIMARY KEY CLUSTERED ([RowID] ASC)
) ON [PRIMARY]
GO
