/*
 * Builds a list of 24 SQL Server statements and returns it paired with Classify.Code. Each
 * statement creates one table in the dbo schema, but only when no object of that name exists yet.
 * GetScript does no database work itself; it only assembles strings, so running them is up to its
 * caller. Each statement has its own OBJECT_ID guard and none declares a foreign key, so they do
 * not depend on one another's order and a rerun skips tables already present. An existing table is
 * never altered, so a column added to one of these definitions reaches only databases where that
 * table does not exist yet.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2018
{
    /// <summary>
    /// Declares no fields of its own. Its one method rebuilds the whole script on every call, so
    /// repeated calls give equal but separate lists.
    /// </summary>
    class V20181130 : UpBase, IUp
    {
        /// <summary>
        /// Reads no input and branches on nothing, so every call yields the same 24 statements in
        /// the order they are added below. The first tuple item is always Classify.Code. Because
        /// the list is created fresh inside the call, a caller may add to or reorder it without
        /// changing what later calls return.
        /// </summary>
        public Tuple<Classify, List<string>> GetScript()
        {
            // Holds one complete IF ... CREATE TABLE statement per entry, so each entry can be
            // sent to the server on its own without depending on text in another entry.
            List<string> sqlList = new List<string>();
            // OBJECT_ID yields NULL only when no object with that name is found, so CREATE TABLE
            // runs on the first pass and is skipped on later ones. The check matches any object
            // kind, so a view or procedure already named T_CHR_NoticeView also suppresses
            // creation. The only key is RowID, so nothing here stops two rows that share a
            // NoticeId and UserCode. ViewStatus and ViewDateTime are nullable, so a row can be
            // written before either is known.
            sqlList.Add(@"if (OBJECT_ID('T_CHR_NoticeView') is  null)
                      CREATE TABLE [dbo].[T_CHR_NoticeView](
	                    [RowID] [varchar](20) NOT NULL,
	                    [NoticeId] [varchar](20) NOT NULL,
	                    [UserCode] [varchar](30) NOT NULL,
	                    [CreateDateTime] [datetime] NOT NULL,
	                    [ViewStatus] [int] NULL,
	                    [ViewDateTime] [datetime] NULL,
	                    [FC] [varchar](100) NOT NULL,
                     CONSTRAINT [PK_T_CHR_NOTICEVIEW] PRIMARY KEY CLUSTERED 
                    (
	                    [RowID] ASC
                    )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                    ) ON [PRIMARY]");
            // AddAmt, RecoverAmt and OverAmt are decimal(18,4): up to 14 digits before the point
            // and 4 after, so 1234.56789 is stored as 1234.5679. ReportTime, CreateDateTime and FC
            // are NOT NULL with no DEFAULT, so every insert must supply them or fail. Unlike most
            // later tables, this one has no IsDel or CreateUser columns.
            sqlList.Add(@"if (OBJECT_ID('T_CHR_ReceivablesMonth') is  null)
                        CREATE TABLE [dbo].[T_CHR_ReceivablesMonth](
	                        [RowID] [varchar](20) NOT NULL,
	                        [ContractId] [varchar](30) NULL,
	                        [TrustDepartmentName] [nvarchar](200) NOT NULL,
	                        [ProjectName] [nvarchar](200) NOT NULL,
	                        [DetectionType] [varchar](100) NULL,
	                        [TrustContacts] [nvarchar](30) NULL,
	                        [TrustContactsName] [nvarchar](30) NULL,
	                        [BusinessContacts] [nvarchar](30) NULL,
	                        [BusinessContactsName] [nvarchar](30) NULL,
	                        [ReservedField1] [nvarchar](128) NULL,
	                        [ReservedField2] [nvarchar](128) NULL,
	                        [ReservedField3] [nvarchar](128) NULL,
	                        [ReportTime] [datetime] NOT NULL,
	                        [AddAmt] [decimal](18, 4) NOT NULL,
	                        [RecoverAmt] [decimal](18, 4) NOT NULL,
	                        [OverAmt] [decimal](18, 4) NOT NULL,
	                        [CreateDateTime] [datetime] NOT NULL,
	                        [FC] [varchar](100) NOT NULL,
                         CONSTRAINT [PK_T_CHR_RECEIVABLESMONTH] PRIMARY KEY CLUSTERED 
                        (
	                        [RowID] ASC
                        )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                        ) ON [PRIMARY]");

            // Scale is decimal(18,2), so a share of 33.333 is stored as 33.33, and three such rows
            // add up to 99.99 rather than 100. Cost keeps four decimals. IsDel is bit NOT NULL
            // with no DEFAULT, so each insert must set it explicitly. DeleteDateTime and
            // DeleteUser stay nullable until a row is marked deleted.
            sqlList.Add(@"if (OBJECT_ID('T_CHR_SettleOrder_DepartmentCostSplitDetails') is  null)
                    CREATE TABLE [dbo].[T_CHR_SettleOrder_DepartmentCostSplitDetails](
	                    [RowID] [varchar](20) NOT NULL,
	                    [OrderId] [varchar](30) NOT NULL,
	                    [DeptCode] [varchar](255) NOT NULL,
	                    [DeptName] [nvarchar](255) NOT NULL,
	                    [Cost] [decimal](18, 4) NULL,
	                    [Scale] [decimal](18, 2) NULL,
	                    [CreateDateTime] [datetime] NOT NULL,
	                    [CreateUser] [varchar](20) NOT NULL,
	                    [LastModifyDateTime] [datetime] NULL,
	                    [LastModifyUser] [varchar](20) NULL,
	                    [DeleteDateTime] [datetime] NULL,
	                    [DeleteUser] [varchar](20) NULL,
	                    [IsDel] [bit] NOT NULL,
	                    [FC] [varchar](100) NOT NULL,
                     CONSTRAINT [PK_T_CHR_SETTLEORDER_DEPARTMEN] PRIMARY KEY CLUSTERED 
                    (
	                    [RowID] ASC
                    )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                    ) ON [PRIMARY]");

            // This table has no CreateDateTime, FC or IsDel column, so code that writes those
            // columns for other tables must leave them out here. ReviewUserName is NOT NULL while
            // ReviewStatus and ReviewDateTime are nullable, so a reviewer row can exist before a
            // status is recorded. PayOrderId is varchar(20).
            sqlList.Add(@"if (OBJECT_ID('T_CHR_PayOrderReview') is  null)
                    CREATE TABLE [dbo].[T_CHR_PayOrderReview](
	                    [RowID] [varchar](20) NOT NULL,
	                    [PayOrderId] [varchar](20) NOT NULL,
	                    [ReviewUserCode] [varchar](30) NOT NULL,
	                    [ReviewUserName] [nvarchar](30) NOT NULL,
	                    [ReviewStatus] [int] NULL,
	                    [ReviewDateTime] [datetime] NULL,
	                    [Remarks] [nvarchar](256) NULL,
                     CONSTRAINT [PK_T_CHR_PAYORDERREVIEW] PRIMARY KEY CLUSTERED 
                    (
	                    [RowID] ASC
                    )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                    ) ON [PRIMARY]");

            // Notes is nvarchar(512) NOT NULL. Under the usual ANSI_WARNINGS ON setting, a
            // 513-character note is rejected with a truncation error rather than shortened.
            // ModuleName and ModuleId are nullable, so a log entry need not point at any module.
            sqlList.Add(@"if (OBJECT_ID('T_CHR_OperationLog') is  null)
                    CREATE TABLE [dbo].[T_CHR_OperationLog](
	                    [RowID] [varchar](20) NOT NULL,
	                    [ModuleName] [nvarchar](30) NULL,
	                    [ModuleId] [varchar](20) NULL,
	                    [Notes] [nvarchar](512) NOT NULL,
	                    [CreateDateTime] [datetime] NOT NULL,
	                    [CreateUser] [varchar](20) NOT NULL,
	                    [LastModifyDateTime] [datetime] NULL,
	                    [LastModifyUser] [varchar](20) NULL,
	                    [DeleteDateTime] [datetime] NULL,
	                    [DeleteUser] [varchar](20) NULL,
	                    [IsDel] [bit] NOT NULL,
	                    [FC] [varchar](100) NOT NULL,
                     CONSTRAINT [PK_T_CHR_OPERATIONLOG] PRIMARY KEY CLUSTERED 
                    (
	                    [RowID] ASC
                    )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                    ) ON [PRIMARY]");

            // Same column layout as the cost-split table above, with a single Discount
            // decimal(18,4) in place of Cost and Scale. Primary-key constraint names are
            // schema-level objects, so each statement must use its own name. Reusing the name from
            // the cost-split statement would make this CREATE TABLE fail once the other table
            // exists.
            sqlList.Add(@"if (OBJECT_ID('T_CHR_SettleOrder_DepartmentDiscountDetails') is  null)
                    CREATE TABLE [dbo].[T_CHR_SettleOrder_DepartmentDiscountDetails](
	                    [RowID] [varchar](20) NOT NULL,
	                    [OrderId] [varchar](30) NOT NULL,
	                    [DeptCode] [varchar](255) NOT NULL,
	                    [DeptName] [nvarchar](255) NOT NULL,
	                    [Discount] [decimal](18, 4) NULL,
	                    [CreateDateTime] [datetime] NOT NULL,
	                    [CreateUser] [varchar](20) NOT NULL,
	                    [LastModifyDateTime] [datetime] NULL,
	                    [LastModifyUser] [varchar](20) NULL,
	                    [DeleteDateTime] [datetime] NULL,
	                    [DeleteUser] [varchar](20) NULL,
	                    [IsDel] [bit] NOT NULL,
	                    [FC] [varchar](100) NOT NULL,
                     CONSTRAINT [PK_T_CHR_SETTLEORDER_DEPARTMENDISCOUNTDETAILS] PRIMARY KEY CLUSTERED 
                    (
	                    [RowID] ASC
                    )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                    ) ON [PRIMARY]");

            // Qty and UnitPrice are decimal(8,2), which holds at most 999999.99, so a value of
            // 1000000 fails with an arithmetic overflow. SettleAmt and AlreadySettleAmt keep four
            // decimals. OrderId here is varchar(20), while the OrderId columns in the other tables
            // are varchar(30), so a 25-character order id fits elsewhere but not in this table.
            // TrustDate is stored as text, not datetime.
            sqlList.Add(@"if (OBJECT_ID('T_CHR_PayOrderDetails') is  null)
                    CREATE TABLE [dbo].[T_CHR_PayOrderDetails](
	                    [RowID] [varchar](20) NOT NULL,
	                    [PayOrderId] [varchar](20) NOT NULL,
	                    [OrderId] [varchar](20) NOT NULL,
	                    [TrustDepartmentName] [nvarchar](200) NOT NULL,
	                    [ProjectName] [nvarchar](200) NOT NULL,
	                    [SampleNme] [nvarchar](1000) NOT NULL,
	                    [TrustDate] [varchar](128) NOT NULL,
	                    [SettleAmt] [decimal](18, 4) NOT NULL,
	                    [AlreadySettleAmt] [decimal](18, 4) NOT NULL,
	                    [CreateDateTime] [datetime] NOT NULL,
	                    [OrderNo] [nvarchar](30) NOT NULL,
	                    [FC] [varchar](100) NOT NULL,
	                    [Unit] [nvarchar](10) NULL,
	                    [Qty] [decimal](8, 2) NOT NULL,
	                    [UnitPrice] [decimal](8, 2) NOT NULL,
                     CONSTRAINT [PK_T_CHR_PAYORDERDETAILS] PRIMARY KEY CLUSTERED 
                    (
	                    [RowID] ASC
                    )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                    ) ON [PRIMARY]");

            // Keyed on RowID. PayOrderId is a separate nullable nvarchar(30), so the key does not
            // force it to be unique or present. ReviewStatus and PrintStatus are int NOT NULL with
            // no DEFAULT, so an insert must give both even before any review or print has
            // happened. PayAmount is nullable.
            sqlList.Add(@"if (OBJECT_ID('T_CHR_PayOrder') is  null)
                    CREATE TABLE [dbo].[T_CHR_PayOrder](
	                    [RowID] [varchar](20) NOT NULL,
	                    [PayAmount] [decimal](18, 4) NULL,
	                    [PayOrderId] [nvarchar](30) NULL,
	                    [CooperationUserName] [nvarchar](30) NULL,
	                    [SettleStatus] [int] NULL,
	                    [SettleDateTime] [datetime] NULL,
	                    [QuoteNo] [nvarchar](30) NULL,
	                    [WorkloadMonth] [varchar](20) NULL,
	                    [ContactUserName] [nvarchar](30) NULL,
	                    [ContactInfo] [varchar](30) NULL,
	                    [Remarks] [nvarchar](256) NULL,
	                    [Files] [nvarchar](1000) NULL,
	                    [ReviewStatus] [int] NOT NULL,
	                    [PrintStatus] [int] NOT NULL,
	                    [CreateDateTime] [datetime] NOT NULL,
	                    [CreateUser] [varchar](20) NOT NULL,
	                    [LastModifyDateTime] [datetime] NULL,
	                    [LastModifyUser] [varchar](20) NULL,
	                    [DeleteDateTime] [datetime] NULL,
	                    [DeleteUser] [varchar](20) NULL,
	                    [IsDel] [bit] NOT NULL,
	                    [FC] [varchar](100) NOT NULL,
	                    [CooperationProject] [nvarchar](30) NULL,
                     CONSTRAINT [PK_T_CHR_PAYORDER] PRIMARY KEY CLUSTERED 
                    (
	                    [RowID] ASC
                    )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                    ) ON [PRIMARY]");

            // RowID here is varchar(50), wider than the varchar(20) used by the other RowID
            // columns. ZrCode, Name, DeptCode and DeptName are all required. Since only RowID is
            // keyed, the same ZrCode and DeptCode pair can appear in more than one row.
            sqlList.Add(@"if (OBJECT_ID('T_CHR_JCTree_Department') is  null)
                    CREATE TABLE [dbo].[T_CHR_JCTree_Department](
	                    [RowID] [varchar](50) NOT NULL,
	                    [ZrCode] [varchar](50) NOT NULL,
	                    [Name] [nvarchar](100) NOT NULL,
	                    [DeptCode] [varchar](255) NOT NULL,
	                    [DeptName] [nvarchar](255) NOT NULL,
	                    [CreateDateTime] [datetime] NOT NULL,
	                    [CreateUser] [varchar](20) NOT NULL,
	                    [LastModifyDateTime] [datetime] NULL,
	                    [LastModifyUser] [varchar](20) NULL,
	                    [DeleteDateTime] [datetime] NULL,
	                    [DeleteUser] [varchar](20) NULL,
	                    [IsDel] [bit] NOT NULL,
	                    [FC] [varchar](100) NOT NULL,
                     CONSTRAINT [PK_T_CHR_JCTREE_DEPARTMENT] PRIMARY KEY CLUSTERED 
                    (
	                    [RowID] ASC
                    )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                    ) ON [PRIMARY]");

            // Genre, Source and SourceId are NOT NULL, so every notice must name where it came
            // from. Content is nullable. SourceTargetUrl is varchar rather than nvarchar, so it
            // stores non-Unicode text only, within 128 characters.
            sqlList.Add(@"if (OBJECT_ID('T_CHR_Notice') is  null)
                    CREATE TABLE [dbo].[T_CHR_Notice](
	                    [RowID] [varchar](20) NOT NULL,
	                    [Genre] [varchar](20) NOT NULL,
	                    [Source] [varchar](20) NOT NULL,
	                    [SourceId] [varchar](50) NOT NULL,
	                    [SourceTargetUrl] [varchar](128) NULL,
	                    [Content] [nvarchar](512) NULL,
	                    [CreateDateTime] [datetime] NOT NULL,
	                    [CreateUser] [varchar](20) NOT NULL,
	                    [LastModifyDateTime] [datetime] NULL,
	                    [LastModifyUser] [varchar](20) NULL,
	                    [DeleteDateTime] [datetime] NULL,
	                    [DeleteUser] [varchar](20) NULL,
	                    [IsDel] [bit] NOT NULL,
	                    [FC] [varchar](100) NOT NULL,
                     CONSTRAINT [PK_T_CHR_NOTICE] PRIMARY KEY CLUSTERED 
                    (
	                    [RowID] ASC
                    )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                    ) ON [PRIMARY]");

            // Amt is varchar(128) and ConfirmStatus is nvarchar(20), both text. Code comparing or
            // summing them must treat them as strings or convert them first. ConfirmTime and
            // ConfirmUserId are NOT NULL, so they must be known when the row is inserted.
            sqlList.Add(@"if (OBJECT_ID('T_CHR_ScatteredSettleOrderConfirm') is  null)
                    CREATE TABLE [dbo].[T_CHR_ScatteredSettleOrderConfirm](
	                    [RowID] [varchar](20) NOT NULL,
	                    [OrderId] [varchar](30) NOT NULL,
	                    [Amt] [varchar](128) NOT NULL,
	                    [ConfirmTime] [datetime] NOT NULL,
	                    [ConfirmUserId] [varchar](20) NOT NULL,
	                    [ConfirmStatus] [nvarchar](20) NOT NULL,
	                    [Remarks] [nvarchar](256) NULL,
	                    [CreateDateTime] [datetime] NOT NULL,
	                    [CreateUser] [varchar](20) NOT NULL,
	                    [LastModifyDateTime] [datetime] NULL,
	                    [LastModifyUser] [varchar](20) NULL,
	                    [DeleteDateTime] [datetime] NULL,
	                    [DeleteUser] [varchar](20) NULL,
	                    [IsDel] [bit] NOT NULL,
	                    [FC] [varchar](100) NOT NULL,
                     CONSTRAINT [PK_T_CHR_SCATTEREDSETTLEORDERC] PRIMARY KEY CLUSTERED 
                    (
	                    [RowID] ASC
                    )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                    ) ON [PRIMARY]");

            // Amt here is decimal(18,4) and NOT NULL, unlike the text Amt columns in several other
            // tables. PaymentVoucherId is a nullable varchar(20), the same width as
            // T_CHR_PaymentVoucher.RowID. No constraint ties the two, so nothing in these
            // statements enforces that the id exists. Source is NOT NULL.
            sqlList.Add(@"if (OBJECT_ID('T_CHR_Receivables') is  null)
                    CREATE TABLE [dbo].[T_CHR_Receivables](
	                    [RowID] [varchar](20) NOT NULL,
	                    [OrderId] [varchar](30) NOT NULL,
	                    [ContractId] [varchar](30) NULL,
	                    [TrustDepartmentName] [nvarchar](200) NOT NULL,
	                    [ProjectName] [nvarchar](200) NOT NULL,
	                    [Area] [nvarchar](128) NULL,
	                    [DetectionType] [varchar](100) NULL,
	                    [TrustContacts] [nvarchar](30) NULL,
	                    [TrustContactsName] [nvarchar](30) NULL,
	                    [BusinessContacts] [nvarchar](30) NULL,
	                    [BusinessContactsName] [nvarchar](30) NULL,
	                    [ReservedField1] [nvarchar](128) NULL,
	                    [ReservedField2] [nvarchar](128) NULL,
	                    [ReservedField3] [nvarchar](128) NULL,
	                    [Amt] [decimal](18, 4) NOT NULL,
	                    [Source] [varchar](30) NOT NULL,
	                    [PaymentVoucherId] [varchar](20) NULL,
	                    [CreateDateTime] [datetime] NOT NULL,
	                    [CreateUser] [varchar](20) NOT NULL,
	                    [LastModifyDateTime] [datetime] NULL,
	                    [LastModifyUser] [varchar](20) NULL,
	                    [DeleteDateTime] [datetime] NULL,
	                    [DeleteUser] [varchar](20) NULL,
	                    [IsDel] [bit] NOT NULL,
	                    [FC] [varchar](100) NOT NULL,
                     CONSTRAINT [PK_T_CHR_RECEIVABLES] PRIMARY KEY CLUSTERED 
                    (
	                    [RowID] ASC
                    )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                    ) ON [PRIMARY]");

            // IsDefault is bit NOT NULL. Only RowID is keyed, so nothing here limits a Category to
            // a single default template. TemplatePath is varchar(128), so paths longer than 128
            // characters or containing non-Unicode-safe characters do not fit as given.
            sqlList.Add(@"if (OBJECT_ID('T_CHR_Template') is  null)
                    CREATE TABLE [dbo].[T_CHR_Template](
	                    [RowID] [varchar](20) NOT NULL,
	                    [Category] [nvarchar](20) NOT NULL,
	                    [TemplateName] [nvarchar](128) NOT NULL,
	                    [TemplatePath] [varchar](128) NOT NULL,
	                    [IsDefault] [bit] NOT NULL,
	                    [Remarks] [nvarchar](200) NULL,
	                    [CreateDateTime] [datetime] NOT NULL,
	                    [CreateUser] [varchar](20) NOT NULL,
	                    [LastModifyDateTime] [datetime] NULL,
	                    [LastModifyUser] [varchar](20) NULL,
	                    [DeleteDateTime] [datetime] NULL,
	                    [DeleteUser] [varchar](20) NULL,
	                    [IsDel] [bit] NOT NULL,
	                    [FC] [varchar](100) NOT NULL,
                     CONSTRAINT [PK_T_CHR_Template] PRIMARY KEY CLUSTERED 
                    (
	                    [RowID] ASC
                    )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                    ) ON [PRIMARY]");

            // This table and T_CHR_BillingRecords differ by one letter, so their names must be
            // typed with care. This one is keyed on InvoiceCode rather than RowID, so inserting a
            // second row with an existing invoice code fails: IGNORE_DUP_KEY = OFF raises an error
            // instead of dropping the row. TaxPoint is required with two decimals, while Income
            // and Tax are nullable.
            sqlList.Add(@"if (OBJECT_ID('T_CHR_BillingRecord') is  null)
                    CREATE TABLE [dbo].[T_CHR_BillingRecord](
	                    [InvoiceCode] [varchar](30) NOT NULL,
	                    [InvoiceType] [int] NOT NULL,
	                    [TrustDepartmentName] [nvarchar](200) NOT NULL,
	                    [ProjectName] [nvarchar](200) NOT NULL,
	                    [BillingProject] [nvarchar](128) NULL,
	                    [PaymentUnit] [nvarchar](128) NULL,
	                    [BillingUnit] [nvarchar](128) NULL,
	                    [Amt] [decimal](18, 4) NOT NULL,
	                    [Issuer] [nvarchar](20) NOT NULL,
	                    [InvoiceDate] [datetime] NOT NULL,
	                    [Income] [decimal](18, 4) NULL,
	                    [TaxPoint] [decimal](18, 2) NOT NULL,
	                    [Tax] [decimal](18, 2) NULL,
	                    [Remarks] [nvarchar](256) NULL,
	                    [Source] [varchar](30) NULL,
	                    [InvalidStatus] [int] NULL,
	                    [InvalidUserCode] [varchar](30) NULL,
	                    [InvalidUserName] [nvarchar](30) NULL,
	                    [InvalidDateTime] [datetime] NULL,
	                    [InvalidRemarks] [nvarchar](256) NULL,
	                    [CreateDateTime] [datetime] NOT NULL,
	                    [CreateUser] [varchar](20) NOT NULL,
	                    [LastModifyDateTime] [datetime] NULL,
	                    [LastModifyUser] [varchar](20) NULL,
	                    [DeleteDateTime] [datetime] NULL,
	                    [DeleteUser] [varchar](20) NULL,
	                    [IsDel] [bit] NOT NULL,
	                    [FC] [varchar](100) NOT NULL,
                     CONSTRAINT [PK_T_CHR_BILLINGRECORD] PRIMARY KEY CLUSTERED 
                    (
	                    [InvoiceCode] ASC
                    )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                    ) ON [PRIMARY]");

            // Keyed on RowID with InvoiceCode as an ordinary varchar(30) column, the same width as
            // the key of T_CHR_BillingRecord. This lets many rows share one invoice code, for
            // example one row per OrderId billed on that invoice. Amt is decimal(18,4) NOT NULL.
            sqlList.Add(@"if (OBJECT_ID('T_CHR_BillingRecords') is  null)
                    CREATE TABLE [dbo].[T_CHR_BillingRecords](
	                    [RowID] [varchar](20) NOT NULL,
	                    [InvoiceCode] [varchar](30) NOT NULL,
	                    [OrderId] [varchar](30) NOT NULL,
	                    [Amt] [decimal](18, 4) NOT NULL,
	                    [InvalidStatus] [int] NULL,
	                    [CreateDateTime] [datetime] NOT NULL,
	                    [CreateUser] [varchar](20) NOT NULL,
	                    [LastModifyDateTime] [datetime] NULL,
	                    [LastModifyUser] [varchar](20) NULL,
	                    [DeleteDateTime] [datetime] NULL,
	                    [DeleteUser] [varchar](20) NULL,
	                    [IsDel] [bit] NOT NULL,
	                    [FC] [varchar](100) NOT NULL,
                     CONSTRAINT [PK_T_CHR_BILLINGRECORDS] PRIMARY KEY CLUSTERED 
                    (
	                    [RowID] ASC
                    )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                    ) ON [PRIMARY]");

            // ProjectGuid is varchar(36), the length of a GUID written as text: 32 hex digits plus
            // 4 hyphens. Amt is varchar(128) and PaymentStatus is varchar(30), both NOT NULL text.
            // The ProjecConfirm columns and IsScatteredTrust are nullable, so a voucher can be
            // stored before any project confirmation. ProjectName is varchar here, not the
            // nvarchar used for ProjectName in other tables.
            sqlList.Add(@"if (OBJECT_ID('T_CHR_PaymentVoucher') is  null)
                    CREATE TABLE [dbo].[T_CHR_PaymentVoucher](
	                    [RowID] [varchar](20) NOT NULL,
	                    [PaymentUnit] [nvarchar](128) NOT NULL,
	                    [PaymentDate] [datetime] NOT NULL,
	                    [PaymentType] [nvarchar](30) NULL,
	                    [Bank] [nvarchar](30) NULL,
	                    [Amt] [varchar](128) NOT NULL,
	                    [Certificate] [nvarchar](1000) NULL,
	                    [BalanceCertificate] [nvarchar](1000) NULL,
	                    [PaymentStatus] [varchar](30) NOT NULL,
	                    [ProjectName] [varchar](200) NULL,
	                    [ProjectGuid] [varchar](36) NULL,
	                    [ProjecConfirmStatus] [int] NULL,
	                    [ProjecConfirmUserCode] [varchar](30) NULL,
	                    [ProjecConfirmUserName] [nvarchar](30) NULL,
	                    [ProjecConfirmDateTime] [datetime] NULL,
	                    [ProjecConfirmRemark] [nvarchar](256) NULL,
	                    [IsScatteredTrust] [bit] NULL,
	                    [CreateDateTime] [datetime] NOT NULL,
	                    [CreateUser] [varchar](20) NOT NULL,
	                    [LastModifyDateTime] [datetime] NULL,
	                    [LastModifyUser] [varchar](20) NULL,
	                    [DeleteDateTime] [datetime] NULL,
	                    [DeleteUser] [varchar](20) NULL,
	                    [IsDel] [bit] NOT NULL,
	                    [FC] [varchar](100) NOT NULL,
                     CONSTRAINT [PK_T_CHR_PAYMENTVOUCHER] PRIMARY KEY CLUSTERED 
                    (
	                    [RowID] ASC
                    )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                    ) ON [PRIMARY]");

            // Each row pairs one PaymentVoucherId with one OrderId. These columns are varchar(20)
            // and varchar(30), matching the widths of the voucher RowID and the settle-order key.
            // Amt is text, as in T_CHR_PaymentVoucher. With only RowID keyed, the same voucher and
            // order pair may be logged more than once.
            sqlList.Add(@"if (OBJECT_ID('T_CHR_PaymentVoucherSplitLog') is  null)
                    CREATE TABLE [dbo].[T_CHR_PaymentVoucherSplitLog](
	                    [RowID] [varchar](20) NOT NULL,
	                    [PaymentVoucherId] [varchar](20) NOT NULL,
	                    [OrderId] [varchar](30) NOT NULL,
	                    [Amt] [varchar](128) NOT NULL,
	                    [CreateDateTime] [datetime] NOT NULL,
	                    [CreateUser] [varchar](20) NOT NULL,
	                    [LastModifyDateTime] [datetime] NULL,
	                    [LastModifyUser] [varchar](20) NULL,
	                    [DeleteDateTime] [datetime] NULL,
	                    [DeleteUser] [varchar](20) NULL,
	                    [IsDel] [bit] NOT NULL,
	                    [FC] [varchar](100) NOT NULL,
                     CONSTRAINT [PK_T_CHR_PAYMENTVOUCHERSPLITLO] PRIMARY KEY CLUSTERED 
                    (
	                    [RowID] ASC
                    )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                    ) ON [PRIMARY]");

            // EmailContent, SMSContent and WXContent are separate nullable nvarchar(2000) columns,
            // so a row can carry any subset of them. InfoType and SendStatus are int NOT NULL and
            // must be given at insert. FailureReason is nullable. SourceId is varchar(30) here but
            // varchar(50) in T_CHR_Notice.
            sqlList.Add(@"if (OBJECT_ID('T_CHR_InfoSendLog') is  null)
                    CREATE TABLE [dbo].[T_CHR_InfoSendLog](
	                    [RowID] [varchar](20) NOT NULL,
	                    [InfoType] [int] NOT NULL,
	                    [EmailContent] [nvarchar](2000) NULL,
	                    [SMSContent] [nvarchar](2000) NULL,
	                    [WXContent] [nvarchar](2000) NULL,
	                    [Source] [varchar](30) NOT NULL,
	                    [SourceId] [varchar](30) NOT NULL,
	                    [SendStatus] [int] NOT NULL,
	                    [FailureReason] [nvarchar](2000) NULL,
	                    [CreateDateTime] [datetime] NOT NULL,
	                    [CreateUser] [varchar](20) NOT NULL,
	                    [LastModifyDateTime] [datetime] NULL,
	                    [LastModifyUser] [varchar](20) NULL,
	                    [DeleteDateTime] [datetime] NULL,
	                    [DeleteUser] [varchar](20) NULL,
	                    [IsDel] [bit] NOT NULL,
	                    [FC] [varchar](100) NOT NULL,
                     CONSTRAINT [PK_T_CHR_INFOSENDLOG] PRIMARY KEY CLUSTERED 
                    (
	                    [RowID] ASC
                    )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                    ) ON [PRIMARY]");

            // DataSet is ntext, a large-object type. TEXTIMAGE_ON names the filegroup for such
            // data and is only accepted when the table has a large-object column. That is why this
            // statement alone carries it, and removing the ntext column would require removing
            // that clause too.
            sqlList.Add(@"if (OBJECT_ID('T_CHR_CustomCell') is  null)
                    CREATE TABLE [dbo].[T_CHR_CustomCell](
	                    [RowID] [varchar](20) NOT NULL,
	                    [ModuleType] [nvarchar](30) NOT NULL,
	                    [DataSet] [ntext] NOT NULL,
	                    [CreateDateTime] [datetime] NOT NULL,
	                    [CreateUser] [varchar](20) NOT NULL,
	                    [LastModifyDateTime] [datetime] NULL,
	                    [LastModifyUser] [varchar](20) NULL,
	                    [DeleteDateTime] [datetime] NULL,
	                    [DeleteUser] [varchar](20) NULL,
	                    [IsDel] [bit] NOT NULL,
	                    [FC] [varchar](100) NOT NULL,
                     CONSTRAINT [PK_T_CHR_CUSTOMCELL] PRIMARY KEY CLUSTERED 
                    (
	                    [RowID] ASC
                    )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                    ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]");

            // Keyed on OrderId varchar(30) rather than RowID, so each order id can appear only
            // once. SettleAmt, ActualIncome and AlreadySettleAmt are varchar(128) text, while
            // Commission and BillingAmt are decimal, so arithmetic mixing them needs a conversion.
            // SettleType, IsSubsidiary, Commission, InvoiceStatus, BillingAmt, IssueNum and
            // UpdateStatus are NOT NULL with no DEFAULT and must all be supplied on insert.
            sqlList.Add(@"if (OBJECT_ID('T_CHR_SettleOrder') is  null)
                    CREATE TABLE [dbo].[T_CHR_SettleOrder](
	                    [OrderId] [varchar](30) NOT NULL,
	                    [OrderNo] [nvarchar](30) NULL,
	                    [SettleType] [int] NOT NULL,
	                    [ProjectGuid] [varchar](36) NOT NULL,
	                    [ContractId] [varchar](30) NULL,
	                    [TrustDepartmentName] [nvarchar](200) NOT NULL,
	                    [Area] [nvarchar](128) NULL,
	                    [DetectionType] [varchar](100) NULL,
	                    [ProjectName] [nvarchar](200) NOT NULL,
	                    [TrustContacts] [varchar](30) NULL,
	                    [TrustContactsName] [nvarchar](30) NULL,
	                    [BusinessContacts] [varchar](30) NULL,
	                    [BusinessContactsName] [nvarchar](30) NULL,
	                    [SettleAmt] [varchar](128) NOT NULL,
	                    [IsSubsidiary] [int] NOT NULL,
	                    [Commission] [decimal](18, 2) NOT NULL,
	                    [ActualIncome] [varchar](128) NOT NULL,
	                    [AlreadySettleAmt] [varchar](128) NOT NULL,
	                    [SettleStatus] [varchar](30) NOT NULL,
	                    [InvoiceStatus] [int] NOT NULL,
	                    [BillingAmt] [decimal](18, 4) NOT NULL,
	                    [IssueNum] [int] NOT NULL,
	                    [LastIssueUserCode] [varchar](30) NULL,
	                    [LastIssueUserName] [nvarchar](30) NULL,
	                    [LastIssueDateTime] [datetime] NULL,
	                    [UpdateStatus] [int] NOT NULL,
	                    [DiscountConfirmStatus] [int] NULL,
	                    [DiscountSource] [varchar](30) NULL,
	                    [DiscountSourceDetails] [nvarchar](250) NULL,
	                    [DiscountConfirmUserCode] [varchar](30) NULL,
	                    [DiscountConfirmUserName] [nvarchar](30) NULL,
	                    [DiscountConfirmDateTime] [datetime] NULL,
	                    [DiscountConfirmRemark] [nvarchar](256) NULL,
	                    [ReservedField1] [nvarchar](128) NULL,
	                    [ReservedField2] [nvarchar](128) NULL,
	                    [ReservedField3] [nvarchar](128) NULL,
	                    [CreateDateTime] [datetime] NOT NULL,
	                    [CreateUser] [varchar](20) NOT NULL,
	                    [LastModifyDateTime] [datetime] NULL,
	                    [LastModifyUser] [varchar](20) NULL,
	                    [DeleteDateTime] [datetime] NULL,
	                    [DeleteUser] [varchar](20) NULL,
	                    [IsDel] [bit] NOT NULL,
	                    [FC] [varchar](100) NOT NULL,
	                    [CostSplitStatus] [int] NULL,
	                    [CostSplitUserCode] [varchar](30) NULL,
	                    [CostSplitUserName] [nvarchar](30) NULL,
	                    [CostSplitDateTime] [datetime] NULL,
                     CONSTRAINT [PK_T_CHR_SETTLEORDER] PRIMARY KEY CLUSTERED 
                    (
	                    [OrderId] ASC
                    )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                    ) ON [PRIMARY]");

            // This statement has no CONSTRAINT clause, so the table is created as a heap with no
            // primary key or clustered index. The database therefore accepts duplicate RowID or
            // ConfigKey values. ConfigKey itself is nullable. Classify is nvarchar(10), so longer
            // values are rejected.
            sqlList.Add(@"if (OBJECT_ID('T_CHR_SystemConfig') is  null)
                    CREATE TABLE [dbo].[T_CHR_SystemConfig](
	                    [RowID] [varchar](20) NOT NULL,
	                    [ConfigKey] [nvarchar](50) NULL,
	                    [ConfigValue] [nvarchar](128) NULL,
	                    [Remark] [nvarchar](100) NULL,
	                    [CreateDateTime] [datetime] NOT NULL,
	                    [CreateUser] [varchar](20) NOT NULL,
	                    [LastModifyDateTime] [datetime] NULL,
	                    [LastModifyUser] [varchar](20) NULL,
	                    [DeleteDateTime] [datetime] NULL,
	                    [DeleteUser] [varchar](20) NULL,
	                    [IsDel] [bit] NOT NULL,
	                    [FC] [varchar](100) NOT NULL,
	                    [Classify] [nvarchar](10) NULL
                    ) ON [PRIMARY]");

            // Holds many rows per OrderId, each with its own RowID. The money columns are
            // decimal(18,2) rather than the (18,4) used elsewhere, so 10.125 is stored as 10.13.
            // Discount and Discount1 are int, so fractional values lose their fraction on
            // conversion. UpdateStatus is NOT NULL with no DEFAULT.
            sqlList.Add(@"if (OBJECT_ID('T_CHR_SettleOrders') is  null)
                    CREATE TABLE [dbo].[T_CHR_SettleOrders](
	                    [RowID] [varchar](20) NOT NULL,
	                    [OrderId] [varchar](30) NOT NULL,
	                    [ReportID] [varchar](50) NULL,
	                    [TrustID] [varchar](50) NULL,
	                    [TrustDate] [datetime] NULL,
	                    [SampleID] [varchar](50) NULL,
	                    [SampleNme] [nvarchar](128) NULL,
	                    [ZRCode] [varchar](20) NULL,
	                    [CheckItems] [nvarchar](512) NULL,
	                    [Unit] [nvarchar](10) NULL,
	                    [Qty] [decimal](18, 2) NULL,
	                    [UnitPrice] [decimal](18, 2) NULL,
	                    [AdditionPay] [decimal](18, 2) NULL,
	                    [CheckPay] [decimal](18, 2) NULL,
	                    [AmountOriginal] [decimal](18, 2) NULL,
	                    [Amount] [decimal](18, 2) NULL,
	                    [DiscountConfirmStatus] [int] NULL,
	                    [DiscountSource] [varchar](30) NULL,
	                    [DiscountSourceId] [varchar](128) NULL,
	                    [DiscountSourceName] [nvarchar](200) NULL,
	                    [UpdateStatus] [int] NOT NULL,
	                    [CreateDateTime] [datetime] NOT NULL,
	                    [CreateUser] [varchar](20) NOT NULL,
	                    [LastModifyDateTime] [datetime] NULL,
	                    [LastModifyUser] [varchar](20) NULL,
	                    [DeleteDateTime] [datetime] NULL,
	                    [DeleteUser] [varchar](20) NULL,
	                    [IsDel] [bit] NOT NULL,
	                    [FC] [varchar](100) NOT NULL,
	                    [Discount] [int] NULL,
	                    [Discount1] [int] NULL,
                     CONSTRAINT [PK_T_CHR_SETTLEORDERS] PRIMARY KEY CLUSTERED 
                    (
	                    [RowID] ASC
                    )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                    ) ON [PRIMARY]");

            // OrderId and ProjectGuid are both required, and ProjectGuid has the same 36-character
            // width as T_CHR_SettleOrder.ProjectGuid. DryoutAmt is nullable decimal(18,4), so a
            // row may exist before an amount is set.
            sqlList.Add(@"if (OBJECT_ID('T_CHR_SettleOrdersDry') is  null)
                    CREATE TABLE [dbo].[T_CHR_SettleOrdersDry](
	                    [RowID] [varchar](20) NOT NULL,
	                    [OrderId] [varchar](30) NOT NULL,
	                    [ProjectGuid] [varchar](36) NOT NULL,
	                    [DryoutAmt] [decimal](18, 4) NULL,
	                    [CreateDateTime] [datetime] NOT NULL,
	                    [CreateUser] [varchar](20) NOT NULL,
	                    [LastModifyDateTime] [datetime] NULL,
	                    [LastModifyUser] [varchar](20) NULL,
	                    [DeleteDateTime] [datetime] NULL,
	                    [DeleteUser] [varchar](20) NULL,
	                    [IsDel] [bit] NOT NULL,
	                    [FC] [varchar](100) NOT NULL,
                     CONSTRAINT [PK_T_CHR_SETTLEORDERSDRY] PRIMARY KEY CLUSTERED 
                    (
	                    [RowID] ASC
                    )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                    ) ON [PRIMARY]");

            // CustomCellID is varchar(20), the width of T_CHR_CustomCell.RowID, but no constraint
            // links them. SerialNo is int NOT NULL and CellKey is varchar(30) NOT NULL. With only
            // RowID keyed, duplicate SerialNo or CellKey values under one CustomCellID are
            // accepted. CreateDateTime is nullable here, unlike in the other tables.
            sqlList.Add(@"if (OBJECT_ID('T_CHR_CustomCells') is  null)
                    CREATE TABLE [dbo].[T_CHR_CustomCells](
	                    [RowID] [varchar](20) NOT NULL,
	                    [CustomCellID] [varchar](20) NOT NULL,
	                    [SerialNo] [int] NOT NULL,
	                    [CellKey] [varchar](30) NOT NULL,
	                    [CellName] [nvarchar](30) NULL,
	                    [IsDisplay] [bit] NULL,
	                    [DisplayFormat] [nvarchar](1000) NULL,
	                    [CellType] [varchar](30) NULL,
	                    [CellTypeValue] [nvarchar](256) NULL,
	                    [WhereSerialNo] [int] NULL,
	                    [IsWhere] [bit] NULL,
	                    [Comparison] [varchar](30) NULL,
	                    [IsQuickQuery] [bit] NULL,
	                    [CreateDateTime] [datetime] NULL,
	                    [CreateUser] [varchar](20) NOT NULL,
	                    [LastModifyDateTime] [datetime] NULL,
	                    [LastModifyUser] [varchar](20) NULL,
	                    [DeleteDateTime] [datetime] NULL,
	                    [DeleteUser] [varchar](20) NULL,
	                    [IsDel] [bit] NOT NULL,
	                    [FC] [varchar](100) NOT NULL,
	                    [IsImport] [bit] NULL,
	                    [ImportFormat] [nvarchar](100) NULL,
                     CONSTRAINT [PK_T_CHR_CUSTOMCELLS] PRIMARY KEY CLUSTERED 
                    (
	                    [RowID] ASC
                    )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                    ) ON [PRIMARY]");



            // Classify.Code becomes Item1 and the statement list becomes Item2. The tuple holds a
            // reference to the list built above, so the caller receives that same list object
            // rather than a copy.
            return new Tuple<Classify, List<string>>(Classify.Code, sqlList);
        }
    }
}
