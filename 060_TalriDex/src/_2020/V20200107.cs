/*
 * Seven IUp classes each build an ordered list of T-SQL strings and return it paired with
 * Classify.Code; nothing is executed here. Table-creating steps wrap CREATE TABLE in an
 * object_id(...,'U') IS NULL test, so a table that already exists is left as it is. Column steps
 * go through the inherited getSql_AddColumn and getSql_AlterColumn helpers, and several are
 * followed by an UPDATE that fills NULLs in existing rows. The last class drops a stored
 * procedure, if present, before creating it again.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2020
{
    /// <summary>
    /// 科目字典表 T_SYS_AccountNumber
    /// </summary>
    class V20200107 : UpBase,IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> lst = new List<string>();

            // RowID is an identity primary key, IsDel defaults to 0 and State to 1. FC,
            // AccountNumber and Abstract are NOT NULL without defaults, so every insert must
            // supply them.
            string sql_T_SYS_AccountNumber = @"IF(object_id('T_SYS_AccountNumber','U') IS NULL)  CREATE TABLE [dbo].[T_SYS_AccountNumber] (
[RowID] int NOT NULL PRIMARY KEY IDENTITY(1,1),
[IsDel] bit NOT NULL DEFAULT ((0)) ,
[CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
[LastModifyDateTime] datetime NULL ,
[LastModifyUser] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
[LastModifyMachineInfo] varchar(50) COLLATE Chinese_PRC_CI_AS NULL ,
[FC] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[AccountNumber] varchar(5) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[Abstract] varchar(20) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[Remark] varchar(500) COLLATE Chinese_PRC_CI_AS NULL ,
[State] bit NOT NULL DEFAULT ((1)))";
            lst.Add(sql_T_SYS_AccountNumber);

            return new Tuple<Classify, List<string>>(Classify.Code, lst);
        }
    }

    class V2020010702 : UpBase,IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> lst = new List<string>();

            lst.Add(getSql_AddColumn("T_CK_CheckCommonInfo", "AccountNumber", "varchar(5)", true));
            lst.Add(getSql_AddColumn("T_CK_CheckCommonInfo", "TaskID", "varchar(30)", true));
            lst.Add(getSql_AddColumn("T_CK_CheckCommonInfo", "TaskIDSerialNum", "int", false,"0"));
            lst.Add(getSql_AddColumn("T_CK_CheckCommonInfo", "TaskIDSerialNumStatus", "bit", false, "1"));

            // These UPDATEs set 0 and 1 only where the new columns hold NULL, matching the default
            // text passed above; a second run changes nothing. They must come after the adds,
            // since the columns do not exist before.
            lst.Add("UPDATE T_CK_CheckCommonInfo SET TaskIDSerialNum=0 WHERE TaskIDSerialNum IS NULL");
            lst.Add("UPDATE T_CK_CheckCommonInfo SET TaskIDSerialNumStatus=1 WHERE TaskIDSerialNumStatus IS NULL");

            return new Tuple<Classify, List<string>>(Classify.Code, lst);
        }
    }
    class V2020010703 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> lst = new List<string>();

            lst.Add(getSql_AlterColumn("T_CK_CheckCommonInfo", "AccountNumber", "varchar(5)"));

            // Only the company name goes in here; V2020010706 adds ButtCompanyId, a varchar(36)
            // matching T_CHR_ButtCompany.RowID.
            lst.Add(getSql_AddColumn("T_SYS_Project", "ButtCompanyName", "varchar(128)", true));//工程所属公司
            return new Tuple<Classify, List<string>>(Classify.Code, lst);
        }
    }

    /// <summary>
    /// 新增试验报告出具管理表
    /// </summary>
    class V2020010704 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> lst = new List<string>();
            //新增试验报告出具管理表
            string sql_T_CK_TrustReportInfo = @"IF(object_id('T_CK_TrustReportInfo','U') IS NULL)  CREATE TABLE [dbo].[T_CK_TrustReportInfo] (
[RowID] int NOT NULL IDENTITY(1,1) ,
[CreateDateTime] datetime NOT NULL DEFAULT (getdate()) ,
[IsDel] bit NOT NULL DEFAULT ((0)) ,
[LastModifyDateTime] datetime NULL ,
[LastModifyUser] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
[LastModifyMachineInfo] varchar(30) COLLATE Chinese_PRC_CI_AS NULL ,
[FC] varchar(100) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[ZRCode] varchar(10) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[TrustID] varchar(50) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[AgeDay] varchar(4) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[ReportID] varchar(50) COLLATE Chinese_PRC_CI_AS NULL ,
[ReportDate] datetime NULL ,
[IsPrint] bit NOT NULL DEFAULT ((0)) ,
[LastPrintDateTime] datetime NULL ,
[IsSend] bit NOT NULL DEFAULT ((0)) ,
[SendDateTime] datetime NULL ,
CONSTRAINT [PK_T_CK_TrustReportInfo] PRIMARY KEY ([FC], [ZRCode], [TrustID], [AgeDay]))";
            // The key is FC, ZRCode, TrustID and AgeDay together, so there is at most one row per
            // trust and age day; RowID is an identity but not the key. IsPrint and IsSend start at
            // 0, and their date columns stay NULL.
            lst.Add(sql_T_CK_TrustReportInfo);

            return new Tuple<Classify, List<string>>(Classify.Code, lst);
        }
    }

    class V2020010705 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> lst = new List<string>();

            // RowID is varchar(36) with no identity or default, so callers supply the id.
            // CreateDateTime and CreateUser are NOT NULL without defaults. Deletion is marked
            // through IsDel, DeleteDateTime and DeleteUser.
            string sql_T_CHR_ButtCompany = @"IF(object_id('T_CHR_ButtCompany','U') IS NULL)  CREATE TABLE [dbo].[T_CHR_ButtCompany] (
[RowID] varchar(36) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[CreateDateTime] datetime NOT NULL ,
[CreateUser] varchar(20) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[LastModifyDateTime] datetime NULL ,
[LastModifyUser] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
[DeleteDateTime] datetime NULL ,
[DeleteUser] varchar(20) COLLATE Chinese_PRC_CI_AS NULL ,
[IsDel] bit NOT NULL DEFAULT ((0)) ,
[FC] varchar(100) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[CompanyName] nvarchar(128) COLLATE Chinese_PRC_CI_AS NOT NULL ,
[ContactPerson] nvarchar(30) COLLATE Chinese_PRC_CI_AS NULL ,
[ContactPhone] varchar(30) COLLATE Chinese_PRC_CI_AS NULL ,
[Email] varchar(128) COLLATE Chinese_PRC_CI_AS NULL ,
[ContactAddr] nvarchar(512) COLLATE Chinese_PRC_CI_AS NULL ,
[Remarks] nvarchar(512) COLLATE Chinese_PRC_CI_AS NULL ,
CONSTRAINT [PK_T_CHR_BUTTCOMPANY] PRIMARY KEY ([RowID]))";
            lst.Add(sql_T_CHR_ButtCompany);

            return new Tuple<Classify, List<string>>(Classify.Code, lst);
        }
    }

    class V2020010706 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> lst = new List<string>();

            // Each ButtCompanyId is varchar(36), the width of T_CHR_ButtCompany.RowID. No foreign
            // key is declared here.
            lst.Add(getSql_AddColumn("T_SYS_Project","ButtCompanyId", "varchar(36)", true, ""));//所属公司表ID
            // Each add is followed by an UPDATE that turns NULL into the value passed as default:
            // '' for the text columns and 0 for the bit column. After that, existing rows never
            // read NULL.
            lst.Add("UPDATE T_SYS_Project SET ButtCompanyId='' WHERE ButtCompanyId IS NULL");

            lst.Add(getSql_AddColumn("T_CHR_PaymentVoucher","ButtCompanyId", "varchar(36)", true, ""));//所属公司表ID
            lst.Add("UPDATE T_CHR_PaymentVoucher SET ButtCompanyId='' WHERE ButtCompanyId IS NULL");

            lst.Add(getSql_AddColumn("T_CHR_BillingRecord","ButtCompanyId", "varchar(36)", true, ""));//所属公司表ID
            lst.Add("UPDATE T_CHR_BillingRecord SET ButtCompanyId='' WHERE ButtCompanyId IS NULL");

            lst.Add(getSql_AddColumn("T_WT_UserInfo", "IsCreateProject", "bit", true, "0"));//是否有管理哪一家公司的权限
            lst.Add("UPDATE T_WT_UserInfo SET IsCreateProject=0 WHERE IsCreateProject IS NULL");

            lst.Add(getSql_AddColumn("T_CHR_PaymentVoucher", "BankCode", "varchar(128)", true, ""));//记账凭证银行账号
            lst.Add("UPDATE T_CHR_PaymentVoucher SET BankCode='' WHERE BankCode IS NULL");

            return new Tuple<Classify, List<string>>(Classify.Code, lst);
        }
    }
    class V2020010707 : UpBase,IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> lst = new List<string>();

            // CREATE PROCEDURE must be the first statement of its batch, so the conditional DROP
            // is a separate string placed before it. Without the drop, the CREATE fails when the
            // procedure already exists.
            string sql_fun_GetCommonCKBasicData = @"IF EXISTS (SELECT 1 FROM sysobjects WHERE id=object_id('p_bratalin_getCommonCKBasicDataByTrustID'))
                        DROP PROCEDURE p_bratalin_getCommonCKBasicDataByTrustID";
            lst.Add(sql_fun_GetCommonCKBasicData);

            // The column list for T_CK_CheckCurrencyCommonInfo comes from syscolumns and skips
            // xtype 34 (image) columns. isnull(@table_a_columns+',','') avoids a leading comma:
            // for columns A and B the variable goes from NULL to 'a.[A]' to 'a.[A],a.[B]'.
            // sp_executesql receives @FC and @SampleID as parameters. @SampleID is matched against
            // b.TrustID, and all three tables must share SampleID and FC and have IsDel=0.
            string sql_fun_GetCommonCKBasicData2 = @"CREATE PROCEDURE [dbo].[p_bratalin_getCommonCKBasicDataByTrustID]
@SampleID varchar(50),
@FC varchar(50)
AS
BEGIN  
DECLARE @table_a_columns VARCHAR(7000)
DECLARE @sql_text NVARCHAR(MAX)

	SELECT @table_a_columns=isnull(@table_a_columns+',','')+'a.'+quotename(Name) FROM syscolumns 
		WHERE ID IN(object_id('T_CK_CheckCurrencyCommonInfo')) AND xtype <> 34
	
	SET @sql_text = 'SELECT ' + @table_a_columns + ',b.*,c.* FROM T_CK_CheckCurrencyCommonInfo a,T_CK_CheckCommonInfo b,T_CK_CheckFlowInfo c';
	SET @sql_text=@sql_text+' WHERE a.SampleID = b.SampleID AND a.FC=b.FC AND a.SampleID=c.SampleID AND a.FC=c.FC';
SET @sql_text=@sql_text+' AND a.IsDel=0 AND b.IsDel=0 AND c.IsDel=0';
SET @sql_text=@sql_text+' AND a.FC=@FC';
SET @sql_text=@sql_text+' AND b.TrustID=@SampleID';
SET @sql_text=@sql_text+' order by b.SampleID ';

print(@sql_text)
EXEC sp_executesql @sql_text, N'@FC varchar(50), @SampleID varchar(50)', @FC=@FC, @SampleID=@SampleID

END";
            lst.Add(sql_fun_GetCommonCKBasicData2);

            return new Tuple<Classify, List<string>>(Classify.Code, lst);
        }
    }




}
