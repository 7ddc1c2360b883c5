-- 080_DataBaseRemark (ZR.DataBaseRemark): the remarks kept on the database's tables and on its
-- scripted objects (procedures, views, triggers), as BllDataBaseRemark reads and writes them and
-- the models T_SYS_TableRemark / T_SYS_DBProgrammeRemark name their columns. No upgrade step of
-- 060_TalriDex creates them; step V20190919 adds the menu row of FormDbObjectRemark.

CREATE TABLE [dbo].[T_SYS_TableRemark](
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[IsDel] [bit] NOT NULL DEFAULT ((0)),
	[CreateDateTime] [datetime] NULL DEFAULT (getdate()),
	[TableID] [int] NULL,
	[TableName] [varchar](100) NULL,
	[TableCreateDateTime] [datetime] NULL,
	[TableRemark] [nvarchar](500) NULL,
	[Tag] [nvarchar](100) NULL,
	[RecordCount] [int] NULL,
	[GetCountDateTime] [datetime] NULL,
	[UpdateDateTime] [datetime] NULL,
 CONSTRAINT [PK_T_SYS_TableRemark] PRIMARY KEY CLUSTERED ([RowID] ASC)
) ON [PRIMARY]
GO

CREATE TABLE [dbo].[T_SYS_DBProgrammeRemark](
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[IsDel] [bit] NOT NULL DEFAULT ((0)),
	[CreateDateTime] [datetime] NULL DEFAULT (getdate()),
	[ObjectID] [int] NULL,
	[ObjectName] [varchar](100) NULL,
	[ObjectCreateDateTime] [datetime] NULL,
	[UpdateDateTime] [datetime] NULL,
	[XType] [varchar](10) NULL,
	[Tag] [nvarchar](100) NULL,
	[Remark] [nvarchar](500) NULL,
 CONSTRAINT [PK_T_SYS_DBProgrammeRemark] PRIMARY KEY CLUSTERED ([RowID] ASC)
) ON [PRIMARY]
GO
