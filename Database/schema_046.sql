-- 046_FenmeFen: the ledgers and lists of FenmeFen.dll that no upgrade step of 060_TalriDex adds a
-- menu row for, given to the administrator's role: 委托台帐 (FormTrust), 试验台帐 (FormTrial) and the
-- two other-print lists under 查询统计 (060004), 网站委托 (FormWETrust) under 委托登记 (060001), and
-- 收费台帐 (FormCharge) under 收费管理 (017000). The upgrade steps add 设备使用统计 (FormHistory),
-- 设备使用记录 (FormMachineUseRecord) and 检测检验统计直报数据 (FormTestReportModule) by name.
-- The print lists take their print type from the menu parameter (a key of the program's sample file
-- configuration: 原材料 prints by trust, 砂石 by sample). FormPriceRecalCulate, FormChargeEdit,
-- FormConfirm, FormModifyManualCode, FormBack and the print forms are opened by these screens.
-- The tables they read and write (T_CK_TrustConfirm, T_Log_SamplePrice, T_RD_Machine,
-- T_CK_TrustCommonInfo, T_CHR_CheckItemDetail, T_CK_ReportReceived) are created by the upgrade steps.

INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('046001', N'委托台帐', 'FormTrust', 'FenmeFen.Trust', '', 'FenmeFen.dll', '060004', 46, 1, 0, N'查询,清空条件,隐藏,查看,修改,导出,列排序,检测日志,委托签字,查看委托确认信息,上传委托书附件,修改手工编号', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('046002', N'试验台帐', 'FormTrial', 'FenmeFen.Trial', '', 'FenmeFen.dll', '060004', 47, 1, 0, N'查询,清空条件,隐藏,查看,修改,删除,导出,列排序,检测日志,退回,任意退回,取消委托,恢复委托,报告预览,重新生成报告,查看委托书,查看委托书附件,查看记录表,试验流转单,错误标记/超时原因,提交委托数据到运维平台', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('046003', N'收费台帐', 'FormCharge', 'FenmeFen.Charge', '', 'FenmeFen.dll', '017000', 46, 1, 0, N'查询,清空条件,隐藏,修改,修改委托,修改折扣,列排序,导出,审价,报告预览,查看价格日志,标记为已支付,标记为已统计,重算价格', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('046004', N'网站委托', 'FormWETrust', 'FenmeFen.WETrust', '', 'FenmeFen.dll', '060001', 46, 1, 0, N'查询,查看,退回,审批', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('046005', N'原材料打印列表', 'FormOtherPrintListByTrustID', 'FenmeFen', N'原材料', 'FenmeFen.dll', '060004', 48, 1, 0, N'隐藏,查询,打印', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('046006', N'砂石打印列表', 'FormOtherPrintListBySampleID', 'FenmeFen', N'砂石,公共', 'FenmeFen.dll', '060004', 49, 1, 0, N'隐藏,查询,打印', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Role_Menu] ([RoleGuid], [MenuID], [MenuButton], [FC])
SELECT '0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87', [MenuID], [MenuButton], [FC] FROM [dbo].[T_SYS_Menu]
WHERE [MenuCode] IN ('046001', '046002', '046003', '046004', '046005', '046006') AND [FC] = 'ZR001ZR'
GO

-- 046 reports
-- The report screens of FenmeFen.dll that no upgrade step adds a menu row for: 报告台帐 (FormReport)
-- and 报告打印列表 (FormReportPrintList) under 报告打印 (060003); 分包委托 (FrmSubmandate) under
-- 委托登记 (060001); the report total of other sites (FormReportList, sites from
-- T_RP_TrustReportData_OtherDB_Config), 福建监管上传 (FormFJJG_Upload) and the 海迈 automatic data
-- upload (FormTalmeTorAutoData_Upload) under 查询统计 (060004). The steps add 报告领取台账
-- (FormReportReceive), 修改报告/申请列表 (FormApplyList), 在线委托审批 (FormWebTrust) and 海迈上传
-- (FormTalmeTor_Upload). FormLockReportList is opened by 074_ZrTask's lock monitor.
-- T_CUS_CheckCommonInfo (the web trusts, created by step V20200601 only when missing) is created here
-- with the web user who entered the trust (CreateUser, which FormWebTrust filters and joins on);
-- T_IFC_TalmeTorAutoData (the 海迈 automatic data that 018's BllTalmeTor writes) is created by no step.
CREATE TABLE [dbo].[T_CUS_CheckCommonInfo] (
	[RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1),
	[IsDel] bit NOT NULL DEFAULT ((0)),
	[CreateDateTime] datetime NOT NULL DEFAULT (getdate()),
	[CreateUser] varchar(50) NULL,
	[LastModifyDateTime] datetime NULL,
	[LastModifyUser] varchar(20) NULL,
	[DeleteDateTime] datetime NULL,
	[DeleteUser] varchar(20) NULL,
	[FC] varchar(100) NOT NULL,
	[AcceptState] nvarchar(20) NOT NULL DEFAULT ('未受理'),
	[ProjectGuid] varchar(36) NOT NULL,
	[ProjectName] nvarchar(128) NOT NULL,
	[JZOrg] nvarchar(128) NULL,
	[JZNo] varchar(20) NULL,
	[JZName] nvarchar(20) NULL,
	[TrustUserName] nvarchar(30) NULL,
	[TrustUserNamePhone] varchar(20) NULL,
	[ReportIssue] nvarchar(20) NOT NULL,
	[SampleProcess] nvarchar(20) NOT NULL,
	[QualificationType] nvarchar(128) NULL,
	[InspectionProperty] nvarchar(128) NULL,
	[IsMultipleTrust] bit NULL,
	[MultipleTrustNum] int NULL,
	[ZrCode] varchar(128) NOT NULL,
	[SampleName] nvarchar(128) NOT NULL,
	[DetectionBase] nvarchar(128) NULL,
	[DetectionParamItemName] nvarchar(500) NOT NULL,
	[DetectionParam] nvarchar(500) NOT NULL,
	[DetectionProcess] nvarchar(128) NULL,
	[Remarks] nvarchar(500) NULL,
	[CustomerFields] nvarchar(MAX) NULL,
	[Files] varchar(512) NULL,
	[SampleID] varchar(128) NULL,
	[TrustID] varchar(128) NULL,
	[ReportID] varchar(128) NULL,
	[AcceptStateReason] nvarchar(500) NULL,
	[TrustModuleId] varchar(30) NULL,
	[MixRatios] nvarchar(MAX) NULL,
	[ComponentPosition] nvarchar(500) NULL,
	[TrustDate] datetime NOT NULL DEFAULT (getdate()),
	[StartAuditDateTime] datetime NULL,
	[ReportCopies] int NOT NULL DEFAULT ((1)),
	[CheckQty] int NOT NULL DEFAULT ((1)),
	[PId] varchar(20) NOT NULL DEFAULT '',
	[TrustNum] varchar(20) NOT NULL DEFAULT '',
	[SampleCode] varchar(30) NOT NULL DEFAULT '',
	[AcceptDateTime] datetime NULL)
GO

CREATE TABLE [dbo].[T_IFC_TalmeTorAutoData](
	[RowID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[IsDel] bit NOT NULL DEFAULT ((0)),
	[CreateDateTime] datetime NULL DEFAULT (getdate()),
	[CreateUser] nvarchar(50) NULL,
	[FC] varchar(100) NULL,
	[SC] varchar(100) NULL,
	[ZrCode] varchar(100) NULL,
	[trialDays] varchar(20) NULL,
	[TrustID] varchar(100) NULL,
	[ReportID] varchar(100) NULL,
	[SampleID] varchar(100) NULL,
	[CheckDate] datetime NULL,
	[TalmeTorStatus] int NULL DEFAULT ((0)),
	[TalmeTorUploadDateTime] datetime NULL)
GO

INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('046101', N'报告台帐', 'FormReport', 'FenmeFen.Report', N'报告', 'FenmeFen.dll', '060003', 46, 1, 0, '', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('046102', N'报告打印列表', 'FormReportPrintList', 'FenmeFen.Report', '', 'FenmeFen.dll', '060003', 47, 1, 0, '', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('046103', N'分包委托', 'FrmSubmandate', 'FenmeFen.Submandate', '', 'FenmeFen.dll', '060001', 47, 1, 0, '', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('046104', N'其他站点报告汇总', 'FormReportList', 'FenmeFen.ReportTotalWithOtherDB', '', 'FenmeFen.dll', '060004', 50, 1, 0, '', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('046105', N'福建监管上传', 'FormFJJG_Upload', 'FenmeFen.FJJG_Upload', '', 'FenmeFen.dll', '060004', 51, 1, 0, '', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('046106', N'海迈自动数据上传', 'FormTalmeTorAutoData_Upload', 'FenmeFen.IfcDataUpload.TalmeTor', '', 'FenmeFen.dll', '060004', 52, 1, 0, '', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Role_Menu] ([RoleGuid], [MenuID], [MenuButton], [FC])
SELECT '0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87', [MenuID], [MenuButton], [FC] FROM [dbo].[T_SYS_Menu]
WHERE [MenuCode] IN ('046101', '046102', '046103', '046104', '046105', '046106') AND [FC] = 'ZR001ZR'
GO
