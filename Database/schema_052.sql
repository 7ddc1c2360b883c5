-- 052_NorleVia: working hours and performance. The report-delay applications of the working hours
-- statistics (T_CK_CheckWorkTimeout_Apply) and the performance records of the task performance
-- amounts V2 (T_Performance_Details, and T_Performance_SampleInfoCopy, the template of the monthly
-- copies T_Performance_SampleInfoCopyyyyyMM) are created by no step; their columns are those the
-- code reads and writes.
-- The folder 工时绩效 (which 060_TalriDex V2018062102 would add at sign-in, and which then finds
-- this row and adds nothing) holds the screens that no step adds: 绩效统计 and the two versions of
-- 分配任务绩效汇总统计. The steps add 工时设置, 检测样品汇总, 工时统计, 加班外出事务, 报告绩效汇总统计
-- and 加班外出事项管理 under it.

CREATE TABLE [dbo].[T_CK_CheckWorkTimeout_Apply](
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[IsDel] [bit] NOT NULL DEFAULT ((0)),
	[CreateDateTime] [datetime] NULL DEFAULT (getdate()),
	[ApplyGuid] [varchar](50) NOT NULL,
	[ZRCode] [varchar](50) NULL,
	[TrustID] [varchar](50) NULL,
	[ReportID] [varchar](50) NULL,
	[FC] [varchar](100) NULL,
	[Status] [int] NOT NULL DEFAULT ((0)),
	[ApplyUserCode] [varchar](50) NULL,
	[ApplyUserName] [nvarchar](50) NULL,
	[ReasonAndContent] [nvarchar](1000) NULL,
	[ReasonClassify] [nvarchar](100) NULL,
	[DelayDate] [datetime] NULL,
	[AuthUserCode] [varchar](50) NULL,
	[AuthUserName] [nvarchar](50) NULL,
	[AuthDateTime] [datetime] NULL,
	[DisagreeReason] [nvarchar](500) NULL,
 CONSTRAINT [PK_T_CK_CheckWorkTimeout_Apply] PRIMARY KEY CLUSTERED ([RowID] ASC)
) ON [PRIMARY]
GO

CREATE TABLE [dbo].[T_Performance_Details](
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[IsDel] [bit] NOT NULL DEFAULT ((0)),
	[CreateDateTime] [datetime] NULL DEFAULT (getdate()),
	[FC] [varchar](100) NULL,
	[SampleID] [varchar](60) NULL,
	[ZRCode] [varchar](50) NULL,
	[AmountOriginalPerformance] [decimal](18, 2) NULL,
	[AmountOriginalPerformanceActual] [decimal](18, 2) NULL,
	[AmountPerformance] [decimal](18, 2) NULL,
	[AmountPerformanceActual] [decimal](18, 2) NULL,
	[PersonCode] [varchar](50) NULL,
	[PersonName] [nvarchar](50) NULL,
	[ArchivedDate] [datetime] NULL,
	[PerformanceMonth] [varchar](10) NULL,
	[Remark] [nvarchar](500) NULL,
 CONSTRAINT [PK_T_Performance_Details] PRIMARY KEY CLUSTERED ([RowID] ASC)
) ON [PRIMARY]
GO

CREATE TABLE [dbo].[T_Performance_SampleInfoCopy](
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[IsDel] [bit] NOT NULL DEFAULT ((0)),
	[CreateDateTime] [datetime] NULL DEFAULT (getdate()),
	[FC] [varchar](100) NULL,
	[ZRCode] [varchar](50) NULL,
	[SampleID] [varchar](60) NULL,
	[AmountOriginal] [decimal](18, 2) NULL,
	[Amount] [decimal](18, 2) NULL,
	[ArchivedDate] [datetime] NULL,
	[PerformanceMonth] [varchar](10) NULL,
	[LastModifyDateTime] [datetime] NULL,
 CONSTRAINT [PK_T_Performance_SampleInfoCopy] PRIMARY KEY CLUSTERED ([RowID] ASC)
) ON [PRIMARY]
GO

INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('052000', N'工时绩效', '', '', '', '', '', 52, 1, 0, '', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('052001', N'绩效统计', 'FormPerformanceStatistics', 'NorleVia', '', 'NorleVia.dll', '052000', 1, 1, 0, N'查询,导出', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('052002', N'分配任务绩效汇总统计', 'FormTaskPerformanceAmount', 'NorleVia.TaskPerformanceAmount', '', 'NorleVia.dll', '052000', 2, 1, 0, N'导出,统计标记', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('052003', N'分配任务绩效汇总统计V2', 'FormTaskPerformanceAmountV2', 'NorleVia.TaskPerformanceAmount', '', 'NorleVia.dll', '052000', 3, 1, 0, N'导出,统计标记,清空绩效数据', 'ZR001ZR')

INSERT INTO [dbo].[T_SYS_Role_Menu] ([RoleGuid], [MenuID], [MenuButton], [FC])
SELECT '0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87', [MenuID], [MenuButton], [FC] FROM [dbo].[T_SYS_Menu]
WHERE [MenuCode] IN ('052000', '052001', '052002', '052003') AND [FC] = 'ZR001ZR'
GO
