-- 042_ZrLog: the operation log and the error log, as ZrLog.ZrLog and ZrLogFactory write them and
-- 075_ZrCommon.BllLog / 074_ZrTask read them. No upgrade step of 060_TalriDex creates them
-- (V2018040202 only adds the default constraints of OperationTime and ErrorTime, so those columns
-- start here without a default). The check log T_Log_CheckLog is created by step V20180131, its
-- FC by V20180330 and MachineInfo by V2019080906; the yearly tables T_Log_OperateYYYY are created
-- by ZrLog.V2 itself.

CREATE TABLE [dbo].[T_Log_Operate](
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[LoginUserId] [nvarchar](50) NULL,
	[LoginUserName] [nvarchar](50) NULL,
	[LoginIP] [varchar](50) NULL,
	[OperationType] [nvarchar](50) NULL,
	[OperationContent] [nvarchar](500) NULL,
	[OperationTime] [datetime] NULL,
	[FC] [varchar](100) NULL,
 CONSTRAINT [PK_T_Log_Operate] PRIMARY KEY CLUSTERED ([RowID] ASC)
) ON [PRIMARY]
GO

CREATE TABLE [dbo].[T_Log_ErrorLog](
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[LoginUserId] [nvarchar](10) NULL,
	[LoginUserName] [nvarchar](10) NULL,
	[ErrorType] [varchar](50) NULL,
	[ErrorTitle] [varchar](500) NULL,
	[LoginIP] [varchar](50) NULL,
	[ErrorMessage] [text] NULL,
	[DealStatus] [tinyint] NULL,
	[SoftVersion] [varchar](50) NULL,
	[ErrorTime] [datetime] NULL,
	[FC] [varchar](100) NULL,
 CONSTRAINT [PK_T_Log_ErrorLog] PRIMARY KEY CLUSTERED ([RowID] ASC)
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]
GO
