-- 079_ZrSampleManage: samples put in store (T_CK_SampleStorage). The table is created by
-- schema_060.sql with only the columns that 060_TalriDex's steps touch; BackPerson and
-- BackDateTime come from V20170901, so the columns that BllStroage and the model
-- T_CK_SampleStorage read and write and no step adds are added here. The sample flow columns
-- that BllStroage reads on T_CK_CheckFlowInfo (created by schema_060.sql without them) are added
-- when missing. The menu row of FormInStroage comes from the after-login step V2018062604.

ALTER TABLE [dbo].[T_CK_SampleStorage] ADD [ZrCode] [varchar](50) NULL
ALTER TABLE [dbo].[T_CK_SampleStorage] ADD [Barcode] [varchar](150) NULL
ALTER TABLE [dbo].[T_CK_SampleStorage] ADD [Quantity] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_CK_SampleStorage] ADD [SendPerson] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_CK_SampleStorage] ADD [ReceivePerson] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_CK_SampleStorage] ADD [InDateTime] [datetime] NULL
ALTER TABLE [dbo].[T_CK_SampleStorage] ADD [Status] [int] NULL DEFAULT ((0))
ALTER TABLE [dbo].[T_CK_SampleStorage] ADD [OutPerson] [nvarchar](50) NULL
ALTER TABLE [dbo].[T_CK_SampleStorage] ADD [OutDateTime] [datetime] NULL
GO

IF NOT EXISTS (SELECT * FROM syscolumns WHERE id=object_id('T_CK_CheckFlowInfo') AND name='AllFlow') ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [AllFlow] [nvarchar](500) NULL
GO
IF NOT EXISTS (SELECT * FROM syscolumns WHERE id=object_id('T_CK_CheckFlowInfo') AND name='CurrentFlow') ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CurrentFlow] [nvarchar](50) NULL
GO
IF NOT EXISTS (SELECT * FROM syscolumns WHERE id=object_id('T_CK_CheckFlowInfo') AND name='CurrentStep') ALTER TABLE [dbo].[T_CK_CheckFlowInfo] ADD [CurrentStep] [nvarchar](50) NULL
GO
