-- 010_ZrScriptUpdateVersion: the script-update notices of the operations platform, as
-- BllScriptUpdateVersion reads and writes them (the notice ledger FormScriptUpdateVersionList and
-- the notice list of UCScriptUpdateNotice). No upgrade step of 060_TalriDex creates the table.
-- Both screens are opened from the main form's system menu (脚本更新-通知消息 / -通知台账), so they
-- have no menu row.

CREATE TABLE [dbo].[T_CM_ScriptUpdateVersion](
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[ScriptID] [varchar](50) NOT NULL,
	[ScriptName] [nvarchar](200) NULL,
	[ScriptRemark] [nvarchar](max) NULL,
	[UpdateType] [int] NULL DEFAULT ((0)),
	[IsUpdate] [bit] NULL DEFAULT ((0)),
	[UpdateTime] [datetime] NULL,
	[IsConfirmed] [bit] NULL DEFAULT ((0)),
	[ConfirmedUser] [nvarchar](50) NULL,
	[ConfirmedTime] [datetime] NULL,
	[IsStopNotice] [bit] NULL DEFAULT ((0)),
	[CreateDateTime] [datetime] NULL DEFAULT (getdate()),
 CONSTRAINT [PK_T_CM_ScriptUpdateVersion] PRIMARY KEY CLUSTERED ([RowID] ASC)
) ON [PRIMARY]
GO
