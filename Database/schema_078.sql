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

-- The structure position (结构部位), under the column name setting's default: 046's 导出上报数据 groups
-- by it and 064's BllTrustSave.CheckExistPositionCommon reads it.
ALTER TABLE [dbo].[T_CK_CheckCommonInfo] ADD [ComponentPosition] [nvarchar](500) NULL
GO

-- The check class of the company tree (schema_063.sql, JC0001 水泥胶砂强度) as 检测类别设置 leaves it for
-- 015's Excel template plug-in (程序集分类 Template = 2, ZrCHKCommonXls.dll, the common info table
-- T_CK_CheckCurrencyCommonInfo), with two check items at 28d and the lab's trust numbering (the steps
-- V2017111102/V2017111103 make it ZrCode 'All', 逐年流水). Its templates, which no screen here uploads:
-- the Excel report sheet the plug-in opens in 试验 → 处理 (T_RP_ReportModelXls and its sheet's input
-- cells, tables of step V20200311 created here as it creates them, so the rows can ship), and the
-- Word report that 通过 and 报告预览 make (ReportFactory: Template's 报告 is the Word generator's), its
-- bookmarks joined to it by ModelID (steps V20180603/V20180604 give both their ModelGuid).
-- The Excel sheet holds one sample (SampleCount 1): 015 copies it for each further sample of the
-- trust (报告(2), ...), and its note [样品编号@@1] (the sheet's first sample) shows each copy's own.
IF NOT EXISTS (SELECT * FROM syscolumns WHERE id=object_id('T_CK_CheckItem') AND name='CheckItemGuid') ALTER TABLE [dbo].[T_CK_CheckItem] ADD [CheckItemGuid] [char](36) NULL
GO
INSERT INTO [dbo].[T_CK_CheckClass] ([IsDel], [FC], [ZRCode], [DllFileName], [TableNames], [CheckClassify], [SampleID_Mode], [SampleID_SerialMode], [SampleID_Prefix], [SampleID_SerialLength], [ReportID_Mode], [ReportID_SerialMode], [ReportID_Prefix], [ReportID_SerialLength])
VALUES (0, 'ZR001ZR', 'JC0001', 'ZrCHKCommonXls.dll', 'T_CK_CheckCurrencyCommonInfo', 2, N'按流水号', N'逐年流水', 'SN', 4, N'按流水号', N'逐年流水', 'BG', 4)
INSERT INTO [dbo].[T_CK_TrustIDSetting] ([FC], [TrustID_Prefix], [TrustID_HaveYear], [TrustID_YearLength], [TrustID_SerialLength])
VALUES ('ZR001ZR', 'WT', 1, 4, 4)
INSERT INTO [dbo].[T_CK_CheckItem] ([IsDel], [FC], [ZRCode], [CheckItemGuid], [CheckItem], [CheckItemName], [CheckItemAlias], [CheckItemFlow], [OrderNumber], [Status])
VALUES (0, 'ZR001ZR', 'JC0001', 'c1a0f7e2-5b3d-4c8e-9f61-2d7a4b0e1001', N'抗折强度', N'抗折强度', N'抗折强度', '28d', 1, 1)
INSERT INTO [dbo].[T_CK_CheckItem] ([IsDel], [FC], [ZRCode], [CheckItemGuid], [CheckItem], [CheckItemName], [CheckItemAlias], [CheckItemFlow], [OrderNumber], [Status])
VALUES (0, 'ZR001ZR', 'JC0001', 'c1a0f7e2-5b3d-4c8e-9f61-2d7a4b0e1002', N'抗压强度', N'抗压强度', N'抗压强度', '28d', 2, 1)
GO
IF(object_id('T_RP_ReportModelXlsSheet','U') IS NULL) CREATE TABLE [dbo].[T_RP_ReportModelXlsSheet](
	[RowID] [int] PRIMARY KEY IDENTITY(1,1) NOT NULL,
	[SheetName] [nvarchar](50) NULL,
	[UseWhere] [nvarchar](200) NULL,
	[OrderNumber] [int] NULL,
	[Status] [bit] NULL,
	[ControlSetting] [text] NULL,
	[UpdateTime] [datetime] NULL,
	[IsDel] [bit] NULL,
	[FC] [varchar](100) NULL,
	[ModelGuid] [char](36) NULL,
	[CreateDateTime] [datetime] DEFAULT getdate(),
	[MachineInfo] [varchar](50) NULL,
	[SheetGuid] [char](36) NULL,
	[SampleCount] [int] NULL)
GO
IF(object_id('T_RP_ReportModelXls','U') IS NULL) CREATE TABLE [dbo].[T_RP_ReportModelXls](
	[RowID] [int] PRIMARY KEY IDENTITY(1,1) NOT NULL,
	[ZrCode] [nvarchar](50) NULL,
	[ModelName] [nvarchar](50) NULL,
	[ModelType] [nvarchar](50) NULL,
	[ModelFile] [image] NULL,
	[ModelFileName] [nvarchar](100) NULL,
	[UseWhere] [nvarchar](200) NULL,
	[Status] [tinyint] NULL,
	[SampleCount] [int] NULL,
	[UpdateTime] [datetime] NULL,
	[IsDel] [bit] NULL,
	[FC] [varchar](100) NULL,
	[ModelGuid] [char](36) NULL,
	[CreateDateTime] [datetime] DEFAULT getdate(),
	[MachineInfo] [varchar](50) NULL,
	[OrderNumber] [int] NULL)
GO
INSERT INTO [dbo].[T_RP_ReportModelXls] ([ZrCode], [ModelName], [ModelType], [ModelFile], [ModelFileName], [Status], [SampleCount], [IsDel], [FC], [ModelGuid], [OrderNumber])
VALUES ('JC0001', N'水泥胶砂强度报告', N'报告', 0x504b0304140000000800507a8e5d31499811ef000000d30200000b0000005f72656c732f2e72656c73add2414ec3301005d0ab58de3793168410aadb0d9bee2ac4058c3d49acc41ecb9e947036161c892b600909282aa18b2e6dfff97e8b797f7d5b6f273f8803a6ec2828b9ac6a293018b22eb44a8edc2c6ee576b37ec0417349e4cec52cca48c84a76ccf10e209b0ebdce15450ce5a5a1e43597636a216ad3eb166155d737907e76c8e34eb1b34aa69d5d4af1f812f19c6e6a1a67f09ecce831f0892f7e254ab34e2db292d300cf94fa27a2be2aa552c069ccea92189c188345bb88a9cc277698bf4596ccbe5c67d031ce92ae2e49326366f2f3a0cfccace9fa7cd3dffb001e595bcd1a0c25fcc754125f22385acdcd07504b0304140000000800507a8e5dc0bbf46366010000f0050000130000005b436f6e74656e745f54797065735d2e786d6cad944d4ec3301085af12798b12b72c10424dbba06ca1125cc0d893266afc238fd3a66763c191b80293a40181a069d5ac9c78e6bdef8d63e5e3ed7db6a875196dc163614dcaa6c9844560a4558559a7ac0a597ccb16f3d9cbde0146d46a30657908ee8e7394396881897560a89259af45a057bfe64ec88d5803bf9e4c6eb8b426800971683cd87cb6844c5465881e6adaeeb01e4a64d17dd7d8b052269c2b0b2902d5f9d6a85f94f8404848d9f6605e38bca20616f13f11dba6740ec1665921415959699224a45f7ab1a363f98f501f25f4d19ee8ac7da1205a091f1e85a6364e9095b70e390992e336c341a149a440c58e2cc18702becfe5285c5a0fe7d3fb0fd1a8cf475618acbe78e4cee6547a5dd2a8ba11e2f462343a0f42610e107499f4be437cd5dd24ec1f2ecf71301a02632e3ca8e7e01bfac8c3fff01e0c12f6258c9ea0351d42efacdfbc5abb197d7c5a132d0a734a80b61b79bb8c7d0bbffcbf82f0f6ff3dff04504b0304140000000800507a8e5d1dd5ac07e0000000a701000010000000646f6350726f70732f6170702e786d6c9d91cd6e02211446f7f31413f69569172e0c628c2edac4b4265af704ee38a40c10eed5e8db0b368e9aeebabcdff938fc89d9a977f51112dae0a7ec75d4b099acc43a8508892c609db9c7c991a6ac238a13ce5177d02b1ce586cfb00da95794c7b4e7a16dad8665d0871e3cf1b7a619731374b1e16e7b8e80ecd7f75f199c08bc01f31287033259d5b5d868e5609143d92a8720f83d287865fd0f7ec76d582a825be539bc5a3a95c0e42d07cb1014fc9e6f905c59b5e894df83b9d5fe82529fc7e8ac56945f567eaebf3e047f4c4a238b37a00fc9d25936823f8e95e0f74f9017504b0304140000000800507a8e5da695480405010000e701000011000000646f6350726f70732f636f72652e786d6cad91cb4ec33010457f25f23e993885524549ba002121f1a844252a7696334d23e287ec2929dfc6824fe21770430802b164677bce3dba23bfbfbe15cb83eaa26774be35ba643c4959845a9abad54dc9f6b48d176c5915d2385c3963d1518b3e0a19ed73694bb623b23980973b54c22781d061b8354e090a57d78015f2493408599ace4121895a9080a330b693918dca5a4e4abb77dd20a82560870a3579e009876f96d029ff6760984ce4c1b713d5f77dd2cf062e34e2b0b9b9be1fcac7adf624b4c431f57fbb55c55835970e05611d854239bd582cd9d7e461767eb1be64559666f39867313f59f3d39c2ff2ececb1805ff9a3f0f36c5c75bbbabb3a12d343013f7fabfa00504b0304140000000800507a8e5d007bc4cf070100003602000013000000646f6350726f70732f637573746f6d2e786d6cad924d4f83401086effd159bbdc32edb6085008d856abc680f4def1b188484fde8ee166d8cff5d286a4d9a18633cbe3b93679ec96cb27c111deac1d856c914073ec5cb6c96ec8378639406e35ab068689136c58d733a26c4960d086efda12c874aad8ce06e88e689586d8057b60170a2238cd22b22782bf144887bf71b88aaebb68442950701d24d944a95a38fdd6d8f1aec276f1ffc95571eac53c2d35f3be26c86d0b8f6c7d311d5c2b5558a5f8b302f8a90861e5b47b917d060e545f368e1d16b4ad98ae5b7d1cdfa0d233d36338c241790e23b9060b853e6c41dc8bd8b3bfd6c9dc91e368ff70939e7712ef936f85f44e617226837ddf85288f90b9ffd6c748ae70f91bd03504b0304140000000800507a8e5de787845cf00000009101000010000000786c2f636f6d6d656e7473312e786d6c958fb14a034110865f6599decc258a48d8bd040b41b0d44a2c96bb49eee076f7d819432c2dad2c14b1b4f311d2f83a175fc3954b02062cd2cdcffcf37fffe8c9d2356a4191ebe00d0c071928f245286b3f3770737d7174068ac5fad236c19381076250935c17c139f2c22add7b365089b463442e2a729607a1259f36b3109d9524e31cb98d644bae88c43538cab25374b6f6906b7b2f5588bc1d728d7b03ef785735cb4ea8483303e7c7a07adb6569204b7942cb6492df6a636e6d916a2736535c10e4b7eb8f55f7f2f8fdf5d63dafa6d3e19dc664c6fe0637c9fb8893c310dde7ebfae9bd47fc938f7f1eda2ace7f00504b0304140000000800507a8e5db7e8c6c08c000000dc00000018000000786c2f64726177696e67732f64726177696e67312e786d6c9d8e410ac2301045af12666f535d8894a6dd144fa007189ab12d349330136cbdbd01f5022e1f8ffff86dbf87d53c497489ece058d56088c7e8179e1cdc6fd7c3058c66648f6b6472f02285be6b772fcda6839832676d0a3a98734e8db53ace1450ab98888b7d4409980bca64bde056c261b5a7ba3e5b4d42e87526cac3c7c0b7877fd4022e0c5d6b7fd7ba37504b0304140000000800507a8e5dcb887a8334020000ae0600001b000000786c2f64726177696e67732f766d6c44726177696e67312e766d6ced54ef6fd33010fd572cf3b52569c726149a4c68886f800448fb38b9f6a5f1eaf822db4d53fe7acef9b51569a8da372422d571cfefeede3bbf7673dbd586b5e0bc469bf3d5db9433b01295b6bb9c1f42b97ccf6f8b4d04d1c7faaca5a8b3999715d4c22f6b2d1d7a2cc352629db5b5e1230eff86c3b2d412c6d794d15d90019d84b9c5f18284233a35e19b0bf00d1ec135a86de0c506335f89068c38e121b096ba879c83d2c39956b568cea24c892068883c2936c95972b16987afe1d4009348acbcfe05395faf6ed274d1af9c514a43b5d6e99a33ad72fed0a5f43c843ed08850e5bc5e9801ed864c33bc3ae07d8be0700fec91f8fb703254bfd6015ce4d366b100b590682dc81089e4dcd18eb39d134a830d3d43dce73c0a4c868c7e33539f753ce7e757e9fa9ab3a1e29b33d2238b06bd0e64b04c6c3d9a43800facd55e6fb5d1e194555a29b09c95da1889061d5529e981551c09498150a3a232e210b0d71991633faaa7e986ffcc13be216939d73b8b8e2c5643a890285bb430888b3546390a8f2cba3f4c223cb9df50166ebd3c3850fdd1d8626b84dcf3692c94fad26c9f5a0d736cb34056d962374da5f6b8543a5e018d66294cc84681c90ca55f5e7667e2dd7c226bb16fdb4742ffeccb7fc510cb77d9176ce15e87ea0e8cf1498cfc206b9d473e5a59a12bd60b962ed8b0be9bd74d32032294387c8eb32985f1d09f4d113afd4e7ad7311837911c5d676d8b550c8dfb7e3b737ef2cf8bdeb9f9ef9d7fc63b57cfbc73fd0aef5cbdd63b09fd8717bf01504b0304140000000800507a8e5d2c0d88e005010000b301000014000000786c2f736861726564537472696e67732e786d6c9590cd4ac34014855f65b82b5dd8898222254917823bc1853ec0905c9b40321373274577feac4c411145bb2c48752ba82db4059f66a6ee7c0547c59d485d1e0edff92ef77df2eab70ef28c75b0a454c900961b1e3094918a53d90e60776773691d18692163912989011c22016b853e91660e951440a275d1e49ca20473410d55a074cd9e2a73a15d2cdb9c8a12454c09a2ce33bee2796b3c17a90416a94aea0056815532ddaf70e3273b411afa5f8a2615227266b74158761042fbf86c9f066fa7c359ffc44cc7667c6fef8eec4bd7d6037359fb5c873effc4ff9ae88fccd5f16c7a632e467301e6e1da9ef5fe01d8fad6d6bdeff316b6b6c5e2bc9439effe4a71f7f2f003504b0304140000000800507a8e5d5599400fb0010000000400000d000000786c2f7374796c65732e786d6ca5934d6fe3201086ff0ae2de605bddaa8d6cf7502955cfed4a7b25303868f9b08044f6fefa1d8cb349d4c3aeba27869799676618689f276bc80942d4de75b4de549480135e6a3774f4fbc7eeee919298b893dc78071d9d21d2e7be8d6936f07e004804012e76f490d2b8652c8a03581e377e048727ca07cb136ec3c0e21880cb9883ac614d553d30cbb5a385b0b5e25f2096879fc7f14e783bf2a4f7dae8342f2c4aacd8be0dce07be3758e854df7341a6fa2134640ae7248bfa298fd522f8e855da209779a5b480cfe53eb127c6c58584e4af91ea6fac6a6e7a9fc21749f72cc049e7e1d1be7547bbb32912e18f2e75b44289ad5adf2aef2e47352d020ef2173971834a4d59df0a6f7c20da49984076f4316b8e5b283e2fdce87dd05954dc6a3317b9c9c252f6ea67354e218bace458965c8236e64f090d2d42dfe2201304b7c30d59ed8f79c4113a7c7105b3f8fdc55be2cb780d7cbe8a58164cbcf741e213bfeebe487d6b40250c087a38e435f991e5c394f0d2fb566a3e78c74d469e235603b1028c79cf1fe187ba614f8a946b7f93790a24b77f36b1a0d52c98b2c9fc6b5a61ff37964cea96bfa0d9e5f3f6bf01504b0304140000000800507a8e5dc5cd360461010000660300000f000000786c2f776f726b626f6f6b2e786d6ca593cd6ec2300c805f25ca1d9274a39a2a0a874d93b8a169db3d4d531ad12455924279056e7b883ddaf61c7361a54c5c1093f26ffbb3e338d379ab2bb491ce2b6b52ccc614236984cd9559a5f8edf579f480910fdce4bcb246a678273d9ecfa65bebd699b56b04e6c6a7b80ca14e08f1a2949afbb1ada50149619de601b66e457ced24cf7d2965d01589288d89e6cae0232171d7306c5128219fac68b434e10871b2e20182f7a5aa7d4fd3e21a9ce66eddd42361750d884c552aec0e508cb448162b631dcf2ab874cb26a875d062e88cc210f59e4074e14a2be1acb7451803fa37e88bfb334a18fb9382f63207d791ee21091bd5bde0808a6f64c527563cc018fd378dd10117dd489b9c68111e4a70e9106f827d845774d2fba512a18105143326b369a7f1aee4d60f06dd16059ebd747593e298d24e919c691e7cf633325c430d7cef3fbf3ef6f019bab345dee1914b142cdc22bf8378c841d2cf604d7a87b31f504b0304140000000800507a8e5dece35c05d3000000290200001a000000786c2f5f72656c732f776f726b626f6f6b2e786d6c2e72656c73ad91416ec2301045af62cd9e3801095515860d1bb6940b58ce248e486c6b668072b62e7aa45ea16e1740248458b0b266c67effd9fef9fa5eac3e875e1d91b88bc1405594a030b85877a135709066f206abe5628bbd95bc837d9758e523810d7891f4ae353b8f83e522260c79d2441aace4925a9dacdbdb16f5b42ce79a6e193066aa4d6d803675056a774ef80c3b364de7701ddd61c0207722347b4b587f08e5bb70065b6a510c8cda45a682d2f76da62fb591738fb71afff5c3fcd92bf34f91f6ec11e5aa7069fdbd555eaa8b8d1e7df8f217504b0304140000000800507a8e5deb87981d490200009e05000018000000786c2f776f726b7368656574732f7368656574312e786d6c9d94516f9b3010c7bf8ae5f7c610086b23a0ea5a75ebc3b4a9e9b667c718b06a63643b21d9a7dfd929b40aaa54550ad19db9ffefee7c27f2eb839268cf8d15ba2b70bc8830e21dd395e89a02ff7ebabfb8c4c83ada5554ea8e17f8c82dbe2ef3419b67db72ee10e83b5be0d6b97e4d88652d57d42e74cf3b78536ba3a803d734c4f686d32a889424cb28ca88a2a2c327c2da7c84a1eb5a307ea7d94ef1ce9d20864beaa07adb8ade8e34c53e8253d43ceffa0ba6550f88ad90c21d031423c5d60f4da70ddd4ae8fa10a794a18381df129e644c13ce67999460465b5dbb05905f6a9eb77f45ae08651369deff8730710a17b0177e7cafa8e52759ab89b57c85259f8465132cc1655e0998987790e175816fe2f56d86499907c11fc107fbc6468e6e375c72e678054b091bd8eae17127b999bc9f3b2745c73747b5d5d286e38ad77427dd3723aa5b2df5299679eb0128598ad13fadd586513fd138824df75bbcd5fad9e7f43111144aa62adeda6375f7617b7e99311924fa2b2ad716f8729126530d8f7af8ce45d33a48b4f26d421936fc2325ba5098a28702c3350f27790c3bc776d669f5c28bbd8c9c7421f51d75b4cc8d1e50e80c68deb8f1f7e12b4790cbc2e9be8c72b2f75278207a922493249949e2491222be8e11e48c914e8c74c6589e31d27718ab89b19a319233c6ea1d463631b219233d6364e70cf2e63a7bdaf01fd434a2b348f21a20d1e20b46e634bb603bdd070b6ad96a07031abd16f6dd6f64b480ebaab576a303992a4307f88422b316b057b0807e60e4e5b4cc256f283bde9d07052999beade57f504b0304140000000800507a8e5df2aad366cd0000003902000023000000786c2f776f726b7368656574732f5f72656c732f7368656574312e786d6c2e72656c73ad924b0ac2301086af12666fd22a8888b19b6edc8a1708e9f481cd8324563d9b0b8fe4158ce0ab20c54597993ff3e59b30b7cb75959d544b3a74be319a434a1320a8a5291a5d71388472b2806cbdda622b42bce1ebc67a125bb4e7508760978c7959a3129e1a8b3a26a5714a84787415b342ee45856c9a2473e6be19d067924dc1c16d8a14c8ee6cf11fb629cb46626ee441a10e3f9e608513c73846440a5761e040e9abf60e531ab140d86f9de9983ad2a847e47b3eafe2b0c76c4c8f4eb5f9d0cf7cf294764f29d65b80f51d504b01021403140000000800507a8e5d31499811ef000000d30200000b00000000000000000000008001000000005f72656c732f2e72656c73504b01021403140000000800507a8e5dc0bbf46366010000f00500001300000000000000000000008001180100005b436f6e74656e745f54797065735d2e786d6c504b01021403140000000800507a8e5d1dd5ac07e0000000a70100001000000000000000000000008001af020000646f6350726f70732f6170702e786d6c504b01021403140000000800507a8e5da695480405010000e70100001100000000000000000000008001bd030000646f6350726f70732f636f72652e786d6c504b01021403140000000800507a8e5d007bc4cf07010000360200001300000000000000000000008001f1040000646f6350726f70732f637573746f6d2e786d6c504b01021403140000000800507a8e5de787845cf000000091010000100000000000000000000000800129060000786c2f636f6d6d656e7473312e786d6c504b01021403140000000800507a8e5db7e8c6c08c000000dc000000180000000000000000000000800147070000786c2f64726177696e67732f64726177696e67312e786d6c504b01021403140000000800507a8e5dcb887a8334020000ae0600001b0000000000000000000000800109080000786c2f64726177696e67732f766d6c44726177696e67312e766d6c504b01021403140000000800507a8e5d2c0d88e005010000b30100001400000000000000000000008001760a0000786c2f736861726564537472696e67732e786d6c504b01021403140000000800507a8e5d5599400fb0010000000400000d00000000000000000000008001ad0b0000786c2f7374796c65732e786d6c504b01021403140000000800507a8e5dc5cd360461010000660300000f00000000000000000000008001880d0000786c2f776f726b626f6f6b2e786d6c504b01021403140000000800507a8e5dece35c05d3000000290200001a00000000000000000000008001160f0000786c2f5f72656c732f776f726b626f6f6b2e786d6c2e72656c73504b01021403140000000800507a8e5deb87981d490200009e050000180000000000000000000000800121100000786c2f776f726b7368656574732f7368656574312e786d6c504b01021403140000000800507a8e5df2aad366cd000000390200002300000000000000000000008001a0120000786c2f776f726b7368656574732f5f72656c732f7368656574312e786d6c2e72656c73504b0506000000000e000e009e030000ae1300000000, N'水泥胶砂强度报告.xlsx', 1, 1, 0, 'ZR001ZR', 'b7d2c1e4-3f5a-4a6b-8c9d-0e1f2a3b4c5d', 1)
INSERT INTO [dbo].[T_RP_ReportModelXlsSheet] ([SheetName], [OrderNumber], [Status], [ControlSetting], [IsDel], [FC], [ModelGuid], [SheetGuid], [SampleCount])
VALUES (N'报告', 1, 1, N'[{"RowIndex":4,"ColumnIndex":1,"FieldName":"抗折强度","IsReadOnly":false},{"RowIndex":5,"ColumnIndex":1,"FieldName":"抗压强度","IsReadOnly":false}]', 0, 'ZR001ZR', 'b7d2c1e4-3f5a-4a6b-8c9d-0e1f2a3b4c5d', 'e8a1f0b2-6c4d-4e3f-9a7b-1c2d3e4f5a6b', 1)
INSERT INTO [dbo].[T_RP_ReportModel] ([IsDel], [FC], [ModelType], [ModelID], [ZrCode], [ModelFile], [ModelFileName], [Status], [SampleCount], [OrderNumber])
VALUES (0, 'ZR001ZR', N'报告', 1, 'JC0001', 0x504b0304140000000800507a8e5df74b8075c200000076010000130000005b436f6e74656e745f54797065735d2e786d6c7d90b90ec2300c865fa5ca8aa8110303a22cc00a0cbc8095ba6d442ec52ec7db93720d0818edfff82c2f0ed7485c5c9cf55ca94e24ce015877e490cb10c967a509c9a1e431b510511fb125984e2633d0c10b7919cbd0a1968b3535d85b293697bc66137ca5125956c5ea611c5895c218add128598793af3f28e327a1ccc9bb873b1379940d0abe1206e537e099db9d28255353b1c7245b74d905e7906aa883ee5d4e96ff6bbedc199ac6687ae787b698822666e35b67cbb7e2d0f8d7fd707ff7f206504b0304140000000800507a8e5d617b2f4389000000f20000000b0000005f72656c732f2e72656c738dcf3b0e02211006e0ab100eb0b35a5818a0b2d9d6780102c3232e8f0c18f5f65258acc6c272e69f7c7f469c71d53d96dc42ac8d3dd29a9be4a1f77a04682660d26d2a15f3485ca1a4fb18c943d5e6aa3dc27e9e0f405b832bb135d96225a7c5ee38bb3c2bfe6317e7a2c15331b784b9ffa8f8ba18b2268f5df27b210bf6bd9e06cb4109f87851bd00504b0304140000000800507a8e5d35ddcb834b000000550000001c000000776f72642f5f72656c732f646f63756d656e742e786d6c2e72656c73b3094acd492cc9cccf2bcec82c2856a8c8cdc92bb655ca282929b0d2d72f4ece48cd4d2cd6cb2f48cd03caa4e517e5269600b945e9fa0589c9d989e9a9fa46060666fa45c86628e9db0100504b0304140000000800507a8e5d5f2f2ab612010000ab02000011000000776f72642f646f63756d656e742e786d6c9592cb4a033114865fa5e4014c9d828b30333b9fc00728e924b6439b0b497474e765655d882822ae0a52dd0a5e0a655e27a93b5fc14945270a2e92c59f13cef97f3ec2492b4444b1c728379d0336e11a55191819231184ba185186f586909437bd5da11836cd530d612514914a1454eb920fd90426ddee1664b8e4204f2b3410e4d0dfd28bf26272f7f4e29ee7efa76fabd989ad9776f9e0ee8fdcebb99bceede534857ec6ab5aabfc63f770484b5cd00c48453555fb14e45fde557d632f161ff5ddaf104f21c60cabf18ec1ca742a54920c6c82a6e0983531a119c080b4df9c7fa2b639f9098211a0f6f1da9dddc680262d68688e074da240dd6c61af8e63407bc18f06e678d05e0b0abf5708b6eb997f02504b01021403140000000800507a8e5df74b8075c2000000760100001300000000000000000000008001000000005b436f6e74656e745f54797065735d2e786d6c504b01021403140000000800507a8e5d617b2f4389000000f20000000b00000000000000000000008001f30000005f72656c732f2e72656c73504b01021403140000000800507a8e5d35ddcb834b000000550000001c00000000000000000000008001a5010000776f72642f5f72656c732f646f63756d656e742e786d6c2e72656c73504b01021403140000000800507a8e5d5f2f2ab612010000ab02000011000000000000000000000080012a020000776f72642f646f63756d656e742e786d6c504b05060000000004000400030100006b0300000000, N'水泥胶砂强度报告.docx', 1, 1, 1)
INSERT INTO [dbo].[T_RP_ReportDataModel] ([IsDel], [FC], [ModelID], [ZrCode], [TagName], [GetField], [Status], [TagType])
VALUES (0, 'ZR001ZR', 1, 'JC0001', N'报告编号', 'ReportID', 1, '0')
INSERT INTO [dbo].[T_RP_ReportDataModel] ([IsDel], [FC], [ModelID], [ZrCode], [TagName], [GetField], [Status], [TagType])
VALUES (0, 'ZR001ZR', 1, 'JC0001', N'委托编号', 'TrustID', 1, '0')
INSERT INTO [dbo].[T_RP_ReportDataModel] ([IsDel], [FC], [ModelID], [ZrCode], [TagName], [GetField], [Status], [TagType])
VALUES (0, 'ZR001ZR', 1, 'JC0001', N'样品编号', 'SampleID', 1, '0')
GO
