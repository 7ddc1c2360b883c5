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

-- The master check-class tree (综合树 in 063's 检测树管理, T_BASE_JCTree), from which a company's
-- tree is taken and which no screen or step fills: 046's 网站委托 list (its 检测项目 column) and
-- BllTrustSave.GetCheckClass read a class's name from it by ZRCode. It ships holding the classes
-- of the shipped company tree (IsContain 0: not one of 026's sample rows).
INSERT INTO [dbo].[T_BASE_JCTree] ([Code], [ParentCode], [ZRCode], [Name], [CustomName], [PinYin], [PinYinFirst], [IsCheckClass], [IsCommon], [Status], [StandradCode], [SortIndex], [IsDel], [IsContain])
SELECT [Code], [ParentCode], [ZRCode], [Name], [CustomName], [PinYin], [PinYinFirst], [IsCheckClass], [IsCommon], [Status], [StandradCode], [SortIndex], [IsDel], 0 FROM [dbo].[T_BASE_JCTreeForUser]
GO
