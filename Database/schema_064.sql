-- 064_ZrTrust: the web trust table (created by step V2018072502 only when missing) with the
-- numbers that the trust entry writes back to it (BllTrustSave.SaveTrustAuditInfo) and reads
-- (GetWE_TrustValue); no upgrade step adds TrustID, SampleID, ReportID.
CREATE TABLE [dbo].[T_WE_TrustValue] (
	[RowID] [varchar](20) NOT NULL,
	[UserCode] [varchar](50) NULL,
	[ZrCode] [varchar](50) NULL,
	[TrustValue] [ntext] NULL,
	[Status] [int] NULL,
	[CheckUserCode] [varchar](50) NULL,
	[CheckTime] [datetime] NULL,
	[BackReason] [nvarchar](500) NULL,
	[CreateDateTime] [datetime] NOT NULL DEFAULT (getdate()),
	[CreateUser] [nvarchar](100) NULL,
	[LastModifyDateTime] [datetime] NULL,
	[LastModifyUser] [nvarchar](100) NULL,
	[IsDel] [bit] NOT NULL DEFAULT ((0)),
	[DeleteDateTime] [datetime] NULL,
	[DeleteUser] [nvarchar](100) NULL,
	[FC] [varchar](100) NULL,
	[TrustID] [varchar](50) NULL,
	[SampleID] [varchar](50) NULL,
	[ReportID] [varchar](50) NULL)
GO
