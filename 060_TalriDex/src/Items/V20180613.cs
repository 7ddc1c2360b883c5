/*
 * Creates twelve charge, payment and invoice tables with the T_CHR_ prefix, one CREATE TABLE per
 * string. Each string is guarded by an object_id check for a user table, so a table that already
 * exists is skipped and keeps its current columns. Every table has an identity RowID plus FC and
 * IsDel columns, and most also have CreateTime. None of them declares a primary key or a foreign
 * key, so the strings do not depend on each other. T_CHR_OtherDetail.ProjectGuid is declared here
 * as varchar(50), which is the same column V2018061302 adds through getSql_AddColumn.
 */
using System;
using System.Collections.Generic;

namespace TalriDex.Items
{
    /// <summary>
    /// Several tables share linking columns by name. PayRecordGuid appears in T_CHR_PayRecord, in
    /// the check item, other and project pay record tables, and in T_CHR_InvoiceRecordDetail.
    /// InvoiceRecordGuid appears in both invoice tables. OtherDetailGuid appears in
    /// T_CHR_OtherDetail and T_CHR_PayOhterRecord. CheckItemGuid appears in both check item tables.
    /// </summary>
    class V20180613 : UpBase, IUp
    {
        //update script
        Tuple<Classify, List<string>> IUp.GetScript()
        {
            // Money is stored in two ways. UnitPrice, ChargeAmount and ActualAmount are
            // varchar(20) text in the addition, check item, other detail, check item pay and other
            // pay tables. The invoice tables, T_CHR_PayProjectRecord and T_CHR_PayRecord use
            // decimal(8,2), which holds at most 999999.99: six digits before the point and two
            // after. In T_CHR_PayRecord six amount columns are NOT NULL with no default, and so is
            // T_CHR_InvoiceRecord.Amount, so every insert must supply them. All other columns
            // apart from RowID accept NULL, IsDel included.
            return new Tuple<Classify, List<string>>(Classify.Code, new List<string> {
                @"IF(object_id('T_CHR_AdditionalType','U') IS NULL) CREATE TABLE [dbo].[T_CHR_AdditionalType](
                    [RowID] [int] IDENTITY(1,1) NOT NULL,
                    [OrderNumber] [int] NULL,
                    [TypeName] [varchar](100) NULL,
                    [Status] [bit] NULL,
                    [FC] [varchar](100) NULL,
                    [IsDel] [bit] NULL)",

                @"IF(object_id('T_CHR_AdditionDetail','U') IS NULL) CREATE TABLE [dbo].[T_CHR_AdditionDetail](
                    [RowID] [int] IDENTITY(1,1) NOT NULL,
                    [SampleID] [varchar](50) NULL,
                    [TrustID] [varchar](50) NULL,
                    [TypeName] [nvarchar](100) NULL,
                    [ProjectType] [varchar](50) NULL,
                    [UnitPrice] [varchar](20) NULL,
                    [Quantity] [int] NULL,
                    [ChargeAmount] [varchar](20) NULL,
                    [ActualAmount] [varchar](20) NULL,
                    [FC] [varchar](100) NULL,
                    [IsDel] [bit] NULL,
                    [CreateTime] [datetime] NULL)",

                @"IF(object_id('T_CHR_AdditonSet','U') IS NULL) CREATE TABLE [dbo].[T_CHR_AdditonSet](
                    [RowID] [int] IDENTITY(1,1) NOT NULL,
                    [TypeName] [varchar](100) NULL,
                    [OrderNumber] [int] NULL,
                    [ProjectType] [varchar](50) NULL,
                    [UnitPrice] [varchar](20) NULL,
                    [QuantityFormula] [nvarchar](200) NULL,
                    [UseWhere] [nvarchar](500) NULL,
                    [Remark] [nvarchar](500) NULL,
                    [Status] [bit] NULL,
                    [ZrCode] [varchar](50) NULL,
                    [FC] [varchar](100) NULL,
                    [IsDel] [bit] NULL)",

                @"IF(object_id('T_CHR_CheckItemDetail','U') IS NULL) CREATE TABLE [dbo].[T_CHR_CheckItemDetail](
                    [RowID] [int] IDENTITY(1,1) NOT NULL,
                    [SampleID] [varchar](50) NULL,
                    [TrustID] [varchar](50) NULL,
                    [CheckItemName] [nvarchar](100) NULL,
                    [TypeName] [nvarchar](100) NULL,
                    [ProjectType] [varchar](50) NULL,
                    [ChargeAmount] [varchar](20) NULL,
                    [ActualAmount] [varchar](20) NULL,
                    [CheckItemGuid] [varchar](36) NULL,
                    [IsDel] [bit] NULL,
                    [FC] [varchar](100) NULL,
                    [CreateTime] [datetime] NULL)",

                @"IF(object_id('T_CHR_CheckItemSet','U') IS NULL) CREATE TABLE [dbo].[T_CHR_CheckItemSet](
                    [RowID] [int] IDENTITY(1,1) NOT NULL,
                    [TypeName] [nvarchar](100) NULL,
                    [OrderNumber] [int] NULL,
                    [ProjectType] [varchar](50) NULL,
                    [UnitPrice] [varchar](20) NULL,
                    [QuantityFormula] [nvarchar](200) NULL,
                    [UseWhere] [nvarchar](500) NULL,
                    [Remark] [nvarchar](500) NULL,
                    [Status] [bit] NULL,
                    [CheckItemGuid] [varchar](36) NULL,
                    [FC] [varchar](100) NULL,
                    [IsDel] [bit] NULL )",

                @"IF(object_id('T_CHR_InvoiceRecord','U') IS NULL) CREATE TABLE [dbo].[T_CHR_InvoiceRecord](
                    [RowID] [int] IDENTITY(1,1) NOT NULL,
                    [InvoiceNumber] [varchar](50) NULL,
                    [TrustOrg] [nvarchar](200) NULL,
                    [PayOrg] [nvarchar](200) NULL,
                    [InvoiceOrg] [nvarchar](200) NULL,
                    [Amount] [decimal](8, 2) NOT NULL,
                    [Invoicer] [nvarchar](20) NULL,
                    [InvoicDate] [datetime] NULL,
                    [Remark] [nvarchar](500) NULL,
                    [IsDel] [bit] NULL,
                    [FC] [varchar](100) NULL,
                    [InvoiceRecordGuid] [varchar](100) NULL,
                    [CreateTime] [datetime] NULL)",

                @"IF(object_id('T_CHR_InvoiceRecordDetail','U') IS NULL) CREATE TABLE [dbo].[T_CHR_InvoiceRecordDetail](
                    [RowID] [int] IDENTITY(1,1) NOT NULL,
                    [PayRecordGuid] [varchar](100) NULL,
                    [InvoiceAmount] [decimal](8, 2) NULL,
                    [InvoiceRecordGuid] [varchar](100) NULL,
                    [IsDel] [bit] NULL,
                    [FC] [varchar](100) NULL,
                    [CreateTime] [datetime] NULL)",

                @"IF(object_id('T_CHR_OtherDetail','U') IS NULL) CREATE TABLE [dbo].[T_CHR_OtherDetail](
                    [RowID] [int] IDENTITY(1,1) NOT NULL,
                    [ProjectGuid] [varchar](50) NULL,
                    [ProjectCode] [nvarchar](100) NULL,
                    [ProjectName] [nvarchar](200) NULL,
                    [ChargeType] [nvarchar](100) NULL,
                    [ChargeAmount] [varchar](20) NULL,
                    [IsPaid] [bit] NULL,
                    [FC] [varchar](100) NULL,
                    [IsDel] [bit] NULL,
                    [RegistDate] [datetime] NULL,
                    [OtherDetailGuid] [varchar](100) NULL,
                    [CreateTime] [datetime] NULL,
                    [Remark] [nvarchar](500) NULL)",

                @"IF(object_id('T_CHR_PayCheckItemRecord','U') IS NULL) CREATE TABLE [dbo].[T_CHR_PayCheckItemRecord](
                    [RowID] [int] IDENTITY(1,1) NOT NULL,
                    [ZrCode] [varchar](50) NULL,
                    [CheckClass] [nvarchar](50) NULL,
                    [SampleID] [varchar](50) NULL,
                    [TrustID] [varchar](50) NULL,
                    [ActualAmount] [varchar](20) NULL,
                    [IsPaid] [bit] NULL,
                    [CreateTime] [datetime] NULL,
                    [IsDel] [bit] NULL,
                    [FC] [varchar](100) NULL,
                    [PayRecordGuid] [varchar](100) NULL)",

                @"IF(object_id('T_CHR_PayOhterRecord','U') IS NULL) CREATE TABLE [dbo].[T_CHR_PayOhterRecord](
                    [RowID] [int] IDENTITY(1,1) NOT NULL,
                    [ProjectGuid] [varchar](100) NULL,
                    [ActualAmount] [varchar](20) NULL,
                    [IsPaid] [bit] NULL,
                    [CreateTime] [datetime] NULL,
                    [IsDel] [bit] NULL,
                    [FC] [varchar](100) NULL,
                    [PayRecordGuid] [varchar](100) NULL,
                    [OtherDetailGuid] [varchar](100) NULL)",

                @"IF(object_id('T_CHR_PayProjectRecord','U') IS NULL) CREATE TABLE [dbo].[T_CHR_PayProjectRecord](
                    [RowID] [int] IDENTITY(1,1) NOT NULL,
                    [ActualAmount] [decimal](8, 2) NULL,
                    [IsPaid] [bit] NULL,
                    [CreateTime] [datetime] NULL,
                    [IsDel] [bit] NULL,
                    [FC] [varchar](100) NULL,
                    [ProjectGuid] [varchar](100) NULL,
                    [PayRecordGuid] [varchar](100) NULL)",

                @"IF(object_id('T_CHR_PayRecord','U') IS NULL) CREATE TABLE [dbo].[T_CHR_PayRecord](
                    [RowID] [int] IDENTITY(1,1) NOT NULL,
                    [PayType] [int] NULL,
                    [PayOrg] [nvarchar](200) NULL,
                    [TrustOrg] [nvarchar](200) NULL,
                    [ChargeAmount] [decimal](8, 2) NOT NULL,
                    [CheckPay] [decimal](8, 2) NOT NULL,
                    [OtherPay] [decimal](8, 2) NOT NULL,
                    [ProjectPay] [decimal](8, 2) NOT NULL,
                    [ActualAmount] [decimal](8, 2) NOT NULL,
                    [Payer] [nvarchar](20) NULL,
                    [Payee] [nvarchar](20) NULL,
                    [PayDate] [datetime] NULL,
                    [Remark] [nvarchar](500) NULL,
                    [InvoiceAmount] [decimal](8, 2) NOT NULL,
                    [TransferPerson] [varchar](100) NULL,
                    [TransferDate] [datetime] NULL,
                    [TransferToAccount] [varchar](100) NULL,
                    [TransferFromAccount] [varchar](100) NULL,
                    [CheckNumber] [varchar](100) NULL,
                    [CheckDate] [datetime] NULL,
                    [CheckType] [varchar](100) NULL,
                    [CheckAgent] [varchar](100) NULL,
                    [CreateTime] [datetime] NULL,
                    [IsDel] [bit] NULL,
                    [FC] [varchar](100) NULL,
                    [PayRecordGuid] [varchar](100) NULL)",
            });
        }
    }
}
