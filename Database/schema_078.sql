-- 078_BRARITORSample: the sample / trust common-information table and the check-class table, as
-- BRARITOR.Sample.Extend and BRARITOR.Sample.Helpers read them (sample -> trust -> check class).
-- No upgrade step of 060_TalriDex creates them; the columns that steps add only when missing
-- (Qty, CheckClassify: V20181129, V20200222) are here because these look-ups read them, and the
-- columns that steps alter (CheckStandard; ReportID_/SampleID_Division1..3: V20170821,
-- V2017112104) are here so those steps find them. Columns that steps add without checking first
-- are left to those steps.

CREATE TABLE [dbo].[T_CK_CheckCommonInfo](
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[CreateDateTime] [datetime] NULL DEFAULT (getdate()),
	[IsDel] [bit] NOT NULL DEFAULT ((0)),
	[FC] [varchar](100) NULL,
	[ZRCode] [varchar](50) NULL,
	[TrustID] [varchar](50) NULL,
	[TrustGuid] [varchar](50) NULL,
	[TrustDate] [datetime] NULL,
	[TrustTag] [int] NULL,
	[SampleID] [varchar](50) NULL,
	[SampleGuid] [varchar](50) NULL,
	[ProjectName] [nvarchar](200) NULL,
	[CheckStandard] [nvarchar](500) NULL,
	[Amount] [varchar](20) NULL,
	[Qty] [nvarchar](30) NULL,
	[CheckClassify] [int] NULL DEFAULT ((0)),
 CONSTRAINT [PK_T_CK_CheckCommonInfo] PRIMARY KEY CLUSTERED ([RowID] ASC)
) ON [PRIMARY]
GO

CREATE TABLE [dbo].[T_CK_CheckClass](
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[IsDel] [bit] NOT NULL DEFAULT ((0)),
	[FC] [varchar](100) NULL,
	[ZRCode] [varchar](50) NULL,
	[DllFileName] [varchar](100) NULL,
	[TableNames] [varchar](500) NULL,
	[ReportID_Division1] [varchar](10) NULL,
	[ReportID_Division2] [varchar](10) NULL,
	[ReportID_Division3] [varchar](10) NULL,
	[SampleID_Division1] [varchar](10) NULL,
	[SampleID_Division2] [varchar](10) NULL,
	[SampleID_Division3] [varchar](10) NULL,
	[CheckClassify] [int] NULL DEFAULT ((0)),
	[IsReportAlert] [bit] NULL,
	[IsGather] [bit] NULL,
	[CheckClassType] [int] NULL DEFAULT ((0)),
	[ChargeMode] [int] NULL DEFAULT ((0)),
	[IsAutoResult] [bit] NULL DEFAULT ((0)),
	[TestPersonCount] [int] NULL DEFAULT ((1)),
	[IsShowSeal] [bit] NULL DEFAULT ((0)),
	[IsPaidReport] [bit] NULL DEFAULT ((0)),
	[IsRecheck] [bit] NULL DEFAULT ((0)),
 CONSTRAINT [PK_T_CK_CheckClass] PRIMARY KEY CLUSTERED ([RowID] ASC)
) ON [PRIMARY]
GO

-- 017_ZrPayRecord: the charge columns that the payments read (BllPayRecord.QueryCheckUnPaid,
-- GetPayCheckItemRecord) and set (IsPaid); steps add CheckPay, ChargeType (V20180524) and
-- AdditionPay (V2018060502) only when missing, no step adds the others.
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [ReportID] [varchar](50) NULL
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [TrustDepartmentName] [nvarchar](200) NULL
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [ChargeType] [varchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [CheckPay] [varchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [AdditionPay] [varchar](50) NULL
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [Discount] [varchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [IsPaid] [bit] NOT NULL DEFAULT ((0))
GO

-- 028_ZrSerialNumberSet: the serial numbers each record keeps and the number settings of each
-- check class, as SerialNumberGenerate reads them (no upgrade step of 060_TalriDex adds them);
-- the serial filters that steps add only when missing (V20180512, V20181119, V2019061103,
-- V2023112802) are here because every serial query reads them.
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [IsManualCode] [bit] NOT NULL DEFAULT ((0))
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [TrustIDSerialNum] [int] NULL
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [SampleIDSerialNum] [int] NULL
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [ReportIDSerialNum] [int] NULL
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [BranchReportTrunkSampleID] [varchar](100) NULL
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [DataSource] [int] NULL DEFAULT ((0))
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [TrustIDSerialNumStatus] [bit] NULL DEFAULT ((1))
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [SampleIDSerialNumStatus] [bit] NULL DEFAULT ((1))
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [ShareSerialConfigIdTrustID] [bigint] NOT NULL DEFAULT ((0))
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [ShareSerialConfigIdSampleID] [bigint] NOT NULL DEFAULT ((0))
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [ShareSerialConfigIdReportID] [bigint] NOT NULL DEFAULT ((0))
ALTER TABLE [dbo].[T_CK_CheckClass] ADD [SampleID_Mode] [nvarchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckClass] ADD [SampleID_Prefix] [nvarchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckClass] ADD [SampleID_HaveYear] [bit] NULL
ALTER TABLE [dbo].[T_CK_CheckClass] ADD [SampleID_YearLength] [int] NULL
ALTER TABLE [dbo].[T_CK_CheckClass] ADD [SampleID_HaveMonth] [bit] NULL
ALTER TABLE [dbo].[T_CK_CheckClass] ADD [SampleID_HaveDay] [bit] NULL
ALTER TABLE [dbo].[T_CK_CheckClass] ADD [SampleID_SerialLength] [int] NULL
ALTER TABLE [dbo].[T_CK_CheckClass] ADD [SampleID_Suffix] [nvarchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckClass] ADD [SampleID_Start] [varchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckClass] ADD [SampleID_SerialMode] [nvarchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckClass] ADD [RestartSerialSampleID] [bit] NULL DEFAULT ((0))
ALTER TABLE [dbo].[T_CK_CheckClass] ADD [ReportID_Mode] [nvarchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckClass] ADD [ReportID_Prefix] [nvarchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckClass] ADD [ReportID_HaveYear] [bit] NULL
ALTER TABLE [dbo].[T_CK_CheckClass] ADD [ReportID_YearLength] [int] NULL
ALTER TABLE [dbo].[T_CK_CheckClass] ADD [ReportID_HaveMonth] [bit] NULL
ALTER TABLE [dbo].[T_CK_CheckClass] ADD [ReportID_HaveDay] [bit] NULL
ALTER TABLE [dbo].[T_CK_CheckClass] ADD [ReportID_SerialLength] [int] NULL
ALTER TABLE [dbo].[T_CK_CheckClass] ADD [ReportID_Suffix] [nvarchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckClass] ADD [ReportID_Start] [varchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckClass] ADD [ReportID_SerialMode] [nvarchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckClass] ADD [RestartSerialReportID] [bit] NULL DEFAULT ((0))
GO

-- 060_TalriDex: the sample columns that the report-receipt views (V20190923, after sign-in) read
-- and that no upgrade step adds.
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [ProjectCode] [varchar](50) NULL
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [ConstructDepartmentName] [nvarchar](200) NULL
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [JZDep] [nvarchar](200) NULL
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [CheckItems] [nvarchar](500) NULL
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [AmountOriginal] [varchar](20) NULL
GO

-- 076_ZrCHKFormBase: the sample columns that the check form bases read (SaveTime: how often the
-- record was saved, the trust's insert being the first, so 1 = first opening of the process form,
-- whose saves add 1; CheckItemsReal: the items after additions) and that no upgrade step adds.
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [SaveTime] [int] NULL DEFAULT ((1))
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [CheckItemsReal] [nvarchar](600) NULL
GO

-- 012_ZrCHKCommonFrom: the trust and project columns that the trust / project info panels
-- (TrustCommonInfoForm, ProjectInfoForm, ModifyByTrustHelper) read and write and that no upgrade
-- step adds (not AllFlow, the flow table's: BllTrustSave leaves the trust panel's out of this table).
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [CheckType] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [CheckKind] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [Remark] [nvarchar](500) NULL
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [JZName] [nvarchar](20) NULL
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [JZNo] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [ProjectKey] [varchar](50) NULL
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [ProjectAddress] [nvarchar](200) NULL
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [BuildDepartmentName] [nvarchar](200) NULL
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [TrustDepartmentAddress] [nvarchar](200) NULL
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [Contacts] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [Tel] [varchar](50) NULL
GO

-- 064_ZrTrust: the sample code that the trust entry writes (BllTrustSave.GetCheckCommonInfoSql)
-- and that no upgrade step adds.
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [SampleCode] [varchar](50) NULL
GO
