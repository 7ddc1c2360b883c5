-- 021_ZrCurve: the curves a testing machine collects (T_LineData, one row per curve, its values
-- space-separated in Data1..Data3) and the per-sample collection results (T_TempData), as
-- BllLineData and BllTempData read and delete them. No upgrade step of 060_TalriDex creates them
-- (V20190104 adds T_LineData.CreateDateTime only when missing). T_TempData also carries the
-- columns that the process screens read from it (MachineID, CheckPersonnal, CheckDate).

CREATE TABLE [dbo].[T_LineData](
	[AutoID] [int] IDENTITY(1,1) NOT NULL,
	[SampleID] [varchar](50) NULL,
	[SerialNo] [int] NULL,
	[AcceValue] [decimal](18, 4) NULL,
	[DataPrecision] [varchar](20) NULL,
	[MaxY] [decimal](18, 4) NULL,
	[Data1] [nvarchar](max) NULL,
	[Data2] [nvarchar](max) NULL,
	[Data3] [nvarchar](max) NULL,
	[FC] [varchar](100) NULL,
	[CreateDateTime] [datetime] NULL DEFAULT (getdate()),
 CONSTRAINT [PK_T_LineData] PRIMARY KEY CLUSTERED ([AutoID] ASC)
) ON [PRIMARY]
GO

CREATE TABLE [dbo].[T_TempData](
	[AutoID] [int] IDENTITY(1,1) NOT NULL,
	[SampleID] [varchar](50) NULL,
	[SerialNo] [int] NULL,
	[DestoryValue] [decimal](18, 4) NULL,
	[BendDestoryValue] [varchar](20) NULL,
	[Fp02] [varchar](20) NULL,
	[MachineID] [varchar](50) NULL,
	[CheckPersonnal] [nvarchar](50) NULL,
	[CheckDate] [datetime] NULL,
	[FC] [varchar](100) NULL,
 CONSTRAINT [PK_T_TempData] PRIMARY KEY CLUSTERED ([AutoID] ASC)
) ON [PRIMARY]
GO
