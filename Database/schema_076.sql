-- 076_ZrCHKFormBase: the columns that the check form bases read and write on tables that
-- schema_060.sql / schema_078.sql create and that no upgrade step of 060_TalriDex adds.
-- (IsDel, CheckClassify, CreateDateTime, IsToMasked, MaskedValidatingType come from the steps
-- V20180104, V2019111904, V20200311, V2020031102; T_CM_CheckCommonInfoButtonSet from V2019110803;
-- T_RP_UploadFile from V20180316/V20180622/V20200917.)
-- The T_CK_CheckCommonInfo columns (SaveTime, CheckItemsReal) are at the end of schema_078.sql,
-- which creates that table and runs after this file.
ALTER TABLE [dbo].[T_CM_CheckCommonInfoControlSet] ADD [CHKFromType] [nvarchar](30) NULL
GO
ALTER TABLE [dbo].[T_CM_CheckCommonInfoControlSet] ADD [ControlSetting] [text] NULL
GO
ALTER TABLE [dbo].[T_CM_CheckCommonInfoFieldSet] ADD [CHKFromType] [nvarchar](30) NULL
GO
ALTER TABLE [dbo].[T_CM_CheckCommonInfoFieldSet] ADD [ControlName] [nvarchar](50) NULL
GO
ALTER TABLE [dbo].[T_CM_CheckCommonInfoFieldSet] ADD [FieldText] [nvarchar](30) NULL
GO
ALTER TABLE [dbo].[T_CM_CheckCommonInfoFieldSet] ADD [FieldName] [varchar](30) NULL
GO
ALTER TABLE [dbo].[T_CM_CheckCommonInfoFieldSet] ADD [FieldType] [varchar](20) NULL
GO
ALTER TABLE [dbo].[T_CM_CheckCommonInfoFieldSet] ADD [FieldLength] [int] NULL
GO
ALTER TABLE [dbo].[T_CM_CheckCommonInfoFieldSet] ADD [IsMust] [bit] NULL
GO
ALTER TABLE [dbo].[T_CM_CheckCommonInfoFieldSet] ADD [IsReadOnly] [bit] NULL
GO
ALTER TABLE [dbo].[T_CM_CheckCommonInfoFieldSet] ADD [EnumType] [int] NULL
GO
ALTER TABLE [dbo].[T_CM_CheckCommonInfoFieldSet] ADD [ValidFormat] [nvarchar](100) NULL
GO
ALTER TABLE [dbo].[T_CM_CheckCommonInfoFieldSet] ADD [DataFormat] [varchar](30) NULL
GO
ALTER TABLE [dbo].[T_CM_CheckCommonInfoFieldSet] ADD [TabIndex] [int] NULL
GO
ALTER TABLE [dbo].[T_CM_CheckCommonInfoFieldSet] ADD [TableOrder] [nvarchar](50) NULL
GO
ALTER TABLE [dbo].[T_CM_CheckCommonInfoControlAdded] ADD [CHKFromType] [nvarchar](30) NULL
GO
ALTER TABLE [dbo].[T_CM_CheckCommonInfoControlAdded] ADD [ControlName] [nvarchar](50) NULL
GO
ALTER TABLE [dbo].[T_CM_CheckCommonInfoControlAdded] ADD [ControlType] [varchar](30) NULL
GO
ALTER TABLE [dbo].[T_CM_CheckCommonInfoControlAdded] ADD [FieldText] [nvarchar](30) NULL
GO
ALTER TABLE [dbo].[T_CM_CheckCommonInfoControlAdded] ADD [ParentName] [nvarchar](50) NULL
GO
ALTER TABLE [dbo].[T_CM_CheckCommonInfoControlAdded] ADD [FieldName] [varchar](30) NULL
GO
-- 055_FenmeFenSample: the sample query definitions (T_CM_QuerySampleList) and their result-column
-- mappings (T_CM_QuerySampleSet) as BllQuerySample reads and writes them: schema_060.sql creates
-- both tables (and runs after schema_055.sql), QueryGuid comes from step V2018041902; the columns
-- no step adds are here.
ALTER TABLE [dbo].[T_CM_QuerySampleList] ADD [QueryNO] [int] NULL
GO
ALTER TABLE [dbo].[T_CM_QuerySampleList] ADD [ZrCode] [varchar](50) NULL
GO
ALTER TABLE [dbo].[T_CM_QuerySampleList] ADD [QueryName] [nvarchar](50) NULL
GO
ALTER TABLE [dbo].[T_CM_QuerySampleList] ADD [SelectZrCodes] [varchar](500) NULL
GO
ALTER TABLE [dbo].[T_CM_QuerySampleList] ADD [QueryWhere] [nvarchar](1000) NULL
GO
ALTER TABLE [dbo].[T_CM_QuerySampleList] ADD [Status] [bit] NULL
GO
ALTER TABLE [dbo].[T_CM_QuerySampleSet] ADD [ColumnName] [nvarchar](50) NULL
GO
ALTER TABLE [dbo].[T_CM_QuerySampleSet] ADD [GetField] [varchar](50) NULL
GO
ALTER TABLE [dbo].[T_CM_QuerySampleSet] ADD [ControlName] [varchar](50) NULL
GO
ALTER TABLE [dbo].[T_CM_QuerySampleSet] ADD [SetType] [int] NULL
GO
ALTER TABLE [dbo].[T_CM_QuerySampleSet] ADD [OrderNO] [int] NULL
GO
ALTER TABLE [dbo].[T_CM_QuerySampleSet] ADD [IsVisible] [bit] NULL
GO
