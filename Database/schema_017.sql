-- 017_ZrPayRecord: the user's check-class tree that the unpaid check items are joined with
-- (T_BASE_JCTreeForUser: ZRCode -> Name / CustomName; no upgrade step of 060_TalriDex creates it,
-- and it is created only when missing because many parts read it), and the payment screen
-- 用户缴费 (FormPayRecord) as a menu row under the folder 收费管理 (the upgrade steps add
-- 用户缴费查询 FormPayRecordQuery, 开票记录 and others under it by name; V2018061802 only renames
-- 收费设置 to it), both given to the administrator's role. The payment tables T_CHR_PayRecord,
-- T_CHR_PayCheckItemRecord, T_CHR_PayOhterRecord, T_CHR_PayProjectRecord and T_CHR_OtherDetail are
-- created by step V20180613. The columns of T_CK_CheckCommonInfo that the payments read and set
-- (ReportID, TrustDepartmentName, ChargeType, CheckPay, AdditionPay, Discount, IsPaid) are added
-- in schema_078.sql, which creates that table after this file runs.

IF(object_id('T_BASE_JCTreeForUser','U') IS NULL) CREATE TABLE [dbo].[T_BASE_JCTreeForUser](
	[RowID] [int] IDENTITY(1,1) NOT NULL,
	[Code] [varchar](50) NULL,
	[ParentCode] [varchar](50) NULL,
	[ZRCode] [varchar](50) NULL,
	[Name] [nvarchar](100) NULL,
	[CustomName] [nvarchar](100) NULL,
	[IsCommon] [bit] NULL DEFAULT ((0)),
	[IsDel] [bit] NOT NULL DEFAULT ((0)),
	[FC] [varchar](100) NULL,
 CONSTRAINT [PK_T_BASE_JCTreeForUser] PRIMARY KEY CLUSTERED ([RowID] ASC)
) ON [PRIMARY]
GO

INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('017000', N'收费管理', '', '', '', '', '', 17, 1, 0, '', 'ZR001ZR')
INSERT INTO [dbo].[T_SYS_Menu] ([MenuCode], [MenuName], [FrmName], [FrmNameSapce], [MenuParamter], [DllName], [ParentMenuCode], [OrderId], [Status], [IsDel], [MenuButton], [FC])
VALUES ('017001', N'用户缴费', 'FormPayRecord', 'ZrPayRecord', '', 'ZrPayRecord.dll', '017000', 1, 1, 0, N'保存,选择检测样品,选择其它收费,选择包干工程,清空', 'ZR001ZR')

INSERT INTO [dbo].[T_SYS_Role_Menu] ([RoleGuid], [MenuID], [MenuButton], [FC])
SELECT '0f5d3c8a-91b2-4e7f-a6c4-3d2b1e0f9a87', [MenuID], [MenuButton], [FC] FROM [dbo].[T_SYS_Menu]
WHERE [MenuCode] IN ('017000', '017001') AND [FC] = 'ZR001ZR'
GO
