-- 009_ZrQuicklyTools: the toolbar's quick buttons (user's own, else the role's), as
-- BllQuickLyTools reads and writes them; step V2018061502 adds RoleGuid and IsByRole.
-- One button of the administrator (admin): 切换用户 (menu 067001 of schema_067.sql), with the
-- count of samples waiting in the 试验 step (ZrTipsCount) drawn on it.

CREATE TABLE [dbo].[T_SYS_QuicklyButtons](
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[UserCode] [varchar](50) NULL,
	[MenuCode] [varchar](10) NULL,
	[DrawNumber] [nvarchar](50) NULL,
	[UserImage] [image] NULL,
	[ShowTips] [nvarchar](50) NULL,
	[SortIndex] [int] NULL,
	[IsDel] [bit] NOT NULL DEFAULT ((0)),
	[CreateTime] [datetime] NULL DEFAULT (getdate()),
	[FC] [varchar](100) NULL,
 CONSTRAINT [PK_T_SYS_QuicklyButtons] PRIMARY KEY CLUSTERED ([RowID] ASC)
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]
GO

INSERT INTO [dbo].[T_SYS_QuicklyButtons] ([UserCode], [MenuCode], [DrawNumber], [ShowTips], [SortIndex], [IsDel], [FC])
VALUES ('admin', '067001', N'试验', N'切换用户', 1, 0, 'ZR001ZR')
GO
