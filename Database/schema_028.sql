-- 028_ZrSerialNumberSet: the number settings and the numbering lock, as SerialNumberGenerate and
-- ZrSerialNumberFactory read them. No upgrade step of 060_TalriDex creates these tables; the
-- columns that steps add only when missing (T_CK_ShareSerialConfig.ConfigId: V2023112802;
-- T_SYS_SerialLockStatus.MachineInfo, UserName: V2019112003) are here because the code reads
-- them. Columns that steps add without checking first (T_CK_TrustIDSetting CreateDateTime,
-- ZrCode, IsDel: V2017111102, TrustID_SerialMode: V2017111103; T_CK_ShareSerialConfig.Classify:
-- V20170906) and the lock procedure p_bratalin_getTSRLockStatus2019 (V2019112005) are left to
-- those steps. p_bratalin_getTSRLockStatus_Done is created by step V2017082102 from a script file,
-- which the upgrade does not run, so it is here: it marks the lock row of one operate ID done.
-- The serial columns of T_CK_CheckCommonInfo and T_CK_CheckClass are at the end of
-- schema_078.sql, which creates those tables.

CREATE TABLE [dbo].[T_CK_TrustIDSetting](
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[FC] [varchar](100) NULL,
	[TrustID_Prefix] [nvarchar](20) NULL,
	[TrustID_HaveYear] [bit] NULL,
	[TrustID_YearLength] [int] NULL,
	[TrustID_Division1] [nvarchar](20) NULL,
	[TrustID_HaveMonth] [bit] NULL,
	[TrustID_Division2] [nvarchar](20) NULL,
	[TrustID_HaveDay] [bit] NULL,
	[TrustID_Division3] [nvarchar](20) NULL,
	[TrustID_SerialLength] [int] NULL,
	[TrustID_Suffix] [nvarchar](20) NULL,
	[TrustID_Start] [varchar](20) NULL,
	[RestartSerialTrustID] [bit] NULL DEFAULT ((0)),
 CONSTRAINT [PK_T_CK_TrustIDSetting] PRIMARY KEY CLUSTERED ([RowID] ASC)
) ON [PRIMARY]
GO

CREATE TABLE [dbo].[T_CK_ShareSerialConfig](
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[IsDel] [bit] NOT NULL DEFAULT ((0)),
	[FC] [varchar](100) NULL,
	[ShareSerialItems] [varchar](2000) NULL,
	[ConfigId] [bigint] NULL,
 CONSTRAINT [PK_T_CK_ShareSerialConfig] PRIMARY KEY CLUSTERED ([RowID] ASC)
) ON [PRIMARY]
GO

CREATE TABLE [dbo].[T_SYS_SerialLockStatus](
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[CreateDateTime] [datetime] NULL DEFAULT (getdate()),
	[IsDone] [bit] NULL,
	[FC] [varchar](100) NULL,
	[MachineInfo] [varchar](50) NULL,
	[UserName] [varchar](20) NULL,
 CONSTRAINT [PK_T_SYS_SerialLockStatus] PRIMARY KEY CLUSTERED ([RowID] ASC)
) ON [PRIMARY]
GO

CREATE PROCEDURE [dbo].[p_bratalin_getTSRLockStatus_Done]
@rowid int
AS
BEGIN
	UPDATE T_SYS_SerialLockStatus SET IsDone=1 WHERE RowID=@rowid
END
GO
