/*
 * Adds settlement, payment and billing columns across four T_CHR tables and T_CK_CheckCommonInfo,
 * then changes the types of six existing columns, returning everything tagged Classify.Code. New
 * columns come from getSql_AddColumn, with false and "0" passed for SplitAmt, InvoiceType,
 * ReceiptType and OrderType. Type changes come from getSql_AlterColumn and are listed after all
 * the additions.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2019
{
    class V20190410 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> upList = new List<string>();
            upList.Add(getSql_AddColumn("T_CHR_SettleOrder ", "IssueSettleOrderRemark", "varchar(500)"));//下达 结算单备注
            upList.Add(getSql_AddColumn("T_CK_CheckCommonInfo", "CreateUser", "varchar(20)"));//创建用户
            // JZOrg gets the same name and type in three tables, so values move between settle
            // orders, payment vouchers and billing records without conversion.
            upList.Add(getSql_AddColumn("T_CHR_SettleOrder", "JZOrg", "varchar(200)"));
            upList.Add(getSql_AddColumn("T_CHR_PaymentVoucher", "JZOrg", "varchar(200)"));
            upList.Add(getSql_AddColumn("T_CHR_BillingRecord", "JZOrg", "varchar(200)"));
            upList.Add(getSql_AddColumn("T_CHR_PaymentVoucher", "PaymentUnitTag", "varchar(200)"));//付款单位代号 或 发票抬头

            upList.Add(getSql_AddColumn("T_CHR_BillingRecord", "DeptCode", "varchar(255)"));//是-引用单位编号
            upList.Add(getSql_AddColumn("T_CHR_BillingRecord", "DeptName", "varchar(255)"));//是-引用单位名称
            // SplitAmt uses decimal(18,4), the same type the Amt columns are changed to below, so
            // split and total amounts compare without conversion.
            upList.Add(getSql_AddColumn("T_CHR_PaymentVoucher", "SplitAmt", "decimal(18,4)", false,"0"));//拆分金额(是关键，使用的
            upList.Add(getSql_AddColumn("T_CHR_PaymentVoucher", "Remarks", "varchar(500)"));//	备注
            upList.Add(getSql_AddColumn("T_CHR_PaymentVoucher", "InvoiceNo", "varchar(50)"));//	发票号
            upList.Add(getSql_AddColumn("T_CHR_PaymentVoucher", "InvoiceType", "int", false, "0"));//	发票类型
            upList.Add(getSql_AddColumn("T_CHR_PaymentVoucher", "ReceiptType", "int", false, "0"));//	回款类型
            upList.Add(getSql_AddColumn("T_CHR_PaymentVoucher", "UserCode", "varchar(128)"));
            upList.Add(getSql_AddColumn("T_CHR_PaymentVoucher", "UserName", "varchar(128)"));
            upList.Add(getSql_AddColumn("T_CHR_PaymentVoucher", "DeptCode", "varchar(255)"));//	是-引用单位编号
            upList.Add(getSql_AddColumn("T_CHR_PaymentVoucher", "DeptName", "varchar(255)"));//	是-引用单位名称
            upList.Add(getSql_AddColumn("T_CHR_PaymentVoucherSplitLog", "OrderType", "int", false, "0"));//	是-1:结算单 2:过磅单 3:生产通知单 -1无关联
            upList.Add(getSql_AddColumn("T_CHR_SettleOrder", "IssueDateTime", "datetime"));//	是-结算单 下达时间（关联回款拆分明细用）
            upList.Add(getSql_AddColumn("T_CK_CheckCommonInfo", "ReportName", "varchar(128)"));//	委托业务类型


            upList.Add(getSql_AlterColumn("T_CHR_PaymentVoucher", "PaymentUnit", "nvarchar(200)"));
            // decimal(18,4) keeps 18 digits with 4 after the point, so the largest value is
            // 99999999999999.9999 and an amount such as 12.34567 is stored rounded to 12.3457.
            upList.Add(getSql_AlterColumn("T_CHR_SettleOrder", "SettleAmt", "decimal(18,4)"));
            upList.Add(getSql_AlterColumn("T_CHR_SettleOrder", "ActualIncome", "decimal(18,4)"));
            upList.Add(getSql_AlterColumn("T_CHR_SettleOrder", "AlreadySettleAmt", "decimal(18,4)"));
            upList.Add(getSql_AlterColumn("T_CHR_PaymentVoucher", "Amt", "decimal(18,4)"));

            upList.Add(getSql_AlterColumn("T_CHR_PaymentVoucherSplitLog", "Amt", "decimal(18,4)"));
            return new Tuple<Classify, List<string>>(Classify.Code, upList);
        }
    }
}
