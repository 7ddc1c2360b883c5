/*
 * Seven IUp steps return ordered T-SQL lists tagged Classify.Code. The first fills CheckClassify
 * in T_CK_CheckCommonInfo and in six T_CM_ configuration tables from T_CK_CheckClass, matching on
 * FC and ZRCode. The second adds CreateDateTime columns and IsOpenRecord. The rest create tables
 * behind an object_id IS NULL test, or add ModelGuid to T_RP_SampleReportDataXls. Inside the first
 * step, each table's statements rely on running in list order.
 */
using System;
using System.Collections.Generic;

namespace TalriDex._2020
{
    /// <summary>
    /// 检测流程主表和检测类型表的相关字段
    /// </summary>
    class V20200311 : UpBase, IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> lst = new List<string>();

            // Copies the class value into rows where CheckClassify is NULL. With a LEFT JOIN, a
            // row with no matching class receives NULL again and so stays as it was.
            lst.Add(@"UPDATE a SET a.CheckClassify=b.CheckClassify FROM T_CK_CheckCommonInfo a LEFT JOIN T_CK_CheckClass b
ON a.zrCode=b.ZrCode AND a.FC=b.FC WHERE a.CheckClassify is NULL");

            // Each table takes four steps. Add the column. Set -1 on every row; with no WHERE,
            // values already there are overwritten too. Make the column NOT NULL, which works
            // because no NULL remains. Copy the class value. The copy only touches live rows still
            // at -1, and the equal-IsDel join finds only live classes. ISNULL keeps -1 when
            // nothing matches or the class value is NULL. Example: a live row whose FC and ZRCode
            // match a live class holding 2 ends at 2, while a deleted row stays -1.
            lst.Add(getSql_AddColumn("T_CM_CheckCommonInfoButtonSet", "CheckClassify", "int", true));
            lst.Add("UPDATE T_CM_CheckCommonInfoButtonSet SET CheckClassify=-1");
            lst.Add("ALTER TABLE T_CM_CheckCommonInfoButtonSet ALTER COLUMN CheckClassify int NOT NULL");
            lst.Add("UPDATE a SET a.CheckClassify=ISNULL(b.CheckClassify,-1) FROM T_CM_CheckCommonInfoButtonSet a LEFT JOIN T_CK_CheckClass b ON a.FC=b.FC AND a.ZRCode=b.ZRCode AND a.IsDel=b.IsDel WHERE a.CheckClassify=-1 AND a.IsDel=0");

            // Same four-step sequence; a -1 left behind marks a row that got no class value.
            lst.Add(getSql_AddColumn("T_CM_CheckCommonInfoControlAdded", "CheckClassify", "int", true));
            lst.Add("UPDATE T_CM_CheckCommonInfoControlAdded SET CheckClassify=-1");
            lst.Add("ALTER TABLE T_CM_CheckCommonInfoControlAdded ALTER COLUMN CheckClassify int NOT NULL");
            lst.Add("UPDATE a SET a.CheckClassify=ISNULL(b.CheckClassify,-1) FROM T_CM_CheckCommonInfoControlAdded a LEFT JOIN T_CK_CheckClass b ON a.FC=b.FC AND a.ZRCode=b.ZRCode AND a.IsDel=b.IsDel WHERE a.CheckClassify=-1 AND a.IsDel=0");

            // Same four-step sequence as above.
            lst.Add(getSql_AddColumn("T_CM_CheckCommonInfoControlSet", "CheckClassify", "int", true));
            lst.Add("UPDATE T_CM_CheckCommonInfoControlSet SET CheckClassify=-1");
            lst.Add("ALTER TABLE T_CM_CheckCommonInfoControlSet ALTER COLUMN CheckClassify int NOT NULL");
            lst.Add("UPDATE a SET a.CheckClassify=ISNULL(b.CheckClassify,-1) FROM T_CM_CheckCommonInfoControlSet a LEFT JOIN T_CK_CheckClass b ON a.FC=b.FC AND a.ZRCode=b.ZRCode AND a.IsDel=b.IsDel WHERE a.CheckClassify=-1 AND a.IsDel=0");

            // Same four-step sequence as above.
            lst.Add(getSql_AddColumn("T_CM_CheckCommonInfoFieldSet", "CheckClassify", "int", true));
            lst.Add("UPDATE T_CM_CheckCommonInfoFieldSet SET CheckClassify=-1");
            lst.Add("ALTER TABLE T_CM_CheckCommonInfoFieldSet ALTER COLUMN CheckClassify int NOT NULL");
            lst.Add("UPDATE a SET a.CheckClassify=ISNULL(b.CheckClassify,-1) FROM T_CM_CheckCommonInfoFieldSet a LEFT JOIN T_CK_CheckClass b ON a.FC=b.FC AND a.ZRCode=b.ZRCode AND a.IsDel=b.IsDel WHERE a.CheckClassify=-1 AND a.IsDel=0");

            // Same four-step sequence as above.
            lst.Add(getSql_AddColumn("T_CM_CheckCommonInfoControlSetWeb", "CheckClassify", "int", true));
            lst.Add("UPDATE T_CM_CheckCommonInfoControlSetWeb SET CheckClassify=-1");
            lst.Add("ALTER TABLE T_CM_CheckCommonInfoControlSetWeb ALTER COLUMN CheckClassify int NOT NULL");
            lst.Add("UPDATE a SET a.CheckClassify=ISNULL(b.CheckClassify,-1) FROM T_CM_CheckCommonInfoControlSetWeb a LEFT JOIN T_CK_CheckClass b ON a.FC=b.FC AND a.ZRCode=b.ZRCode AND a.IsDel=b.IsDel WHERE a.CheckClassify=-1 AND a.IsDel=0");

            // Same four-step sequence as above.
            lst.Add(getSql_AddColumn("T_CM_CheckCommonInfoFieldSetWeb", "CheckClassify", "int", true));
            lst.Add("UPDATE T_CM_CheckCommonInfoFieldSetWeb SET CheckClassify=-1");
            lst.Add("ALTER TABLE T_CM_CheckCommonInfoFieldSetWeb ALTER COLUMN CheckClassify int NOT NULL");
            lst.Add("UPDATE a SET a.CheckClassify=ISNULL(b.CheckClassify,-1) FROM T_CM_CheckCommonInfoFieldSetWeb a LEFT JOIN T_CK_CheckClass b ON a.FC=b.FC AND a.ZRCode=b.ZRCode AND a.IsDel=b.IsDel WHERE a.CheckClassify=-1 AND a.IsDel=0");

            return new Tuple<Classify, List<string>>(Classify.Code, lst);
        }
    }

    class V2020031102 : UpBase,IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> lst = new List<string>();

            // Only three configuration tables get CreateDateTime, with default text getdate(). The
            // two Web tables from V20200311 are not in this list.
            lst.Add(getSql_AddColumn("T_CM_CheckCommonInfoControlAdded", "CreateDateTime","datetime",false,"getdate()"));
            lst.Add(getSql_AddColumn("T_CM_CheckCommonInfoControlSet", "CreateDateTime", "datetime", false, "getdate()"));
            lst.Add(getSql_AddColumn("T_CM_CheckCommonInfoFieldSet", "CreateDateTime", "datetime", false, "getdate()"));
            lst.Add(getSql_AddColumn("T_CK_CheckClass", "IsOpenRecord","bit",true));

            return new Tuple<Classify, List<string>>(Classify.Code, lst);
        }
    }
    class V2020031103 : UpBase,IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> lst = new List<string>();

            // IsDel is NOT NULL with no default, so every insert into T_CK_TDHFCCMC must give it.
            // CreateDateTime defaults to getdate().
            string sqlCraete = @"IF(object_id('T_CK_TDHFCCMC','U') IS NULL)  CREATE TABLE [T_CK_TDHFCCMC](
	[RowID] [int] PRIMARY KEY  IDENTITY(1,1) NOT NULL,
	[CreateDateTime] [datetime] DEFAULT getdate(),
	[TrustID] [varchar](60) NULL,
	[ZRCode] [varchar](20) NULL,
	[FC] [varchar](50) NULL,
	[TableNames] [varchar](50) NULL,
	[DllFileName] [varchar](50) NULL,
	[IsDel] [bit] NOT NULL)";

            lst.Add(sqlCraete);
            return new Tuple<Classify, List<string>>(Classify.Code, lst);
        }
    }

    class V2020031104 : UpBase,IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> lst = new List<string>();
            // Apart from RowID, every column of T_RP_ReportModelXlsSheet accepts NULL.
            // ControlSetting is a text column, and ModelGuid and SheetGuid are char(36).
            string sqlCraete = @"IF(object_id('T_RP_ReportModelXlsSheet','U') IS NULL)  CREATE TABLE [dbo].[T_RP_ReportModelXlsSheet](
	[RowID] [int] PRIMARY KEY IDENTITY(1,1) NOT NULL,
	[SheetName] [nvarchar](50) NULL,
	[UseWhere] [nvarchar](200) NULL,
	[OrderNumber] [int] NULL,
	[Status] [bit] NULL,
	[ControlSetting] [text] NULL,
	[UpdateTime] [datetime] NULL,
	[IsDel] [bit] NULL,
	[FC] [varchar](100) NULL,
	[ModelGuid] [char](36) NULL,
	[CreateDateTime] [datetime]  DEFAULT getdate(),
	[MachineInfo] [varchar](50) NULL,
	[SheetGuid] [char](36) NULL,
	[SampleCount] [int] NULL)";

            lst.Add(sqlCraete);
            return new Tuple<Classify, List<string>>(Classify.Code, lst);
        }
    }
    class V2020031105 : UpBase,IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> lst = new List<string>();

            string sqlCraete = @"IF(object_id('T_RP_ReportModelXlsCellFormat','U') IS NULL)  CREATE TABLE [dbo].[T_RP_ReportModelXlsCellFormat](
	[RowID] [int] PRIMARY KEY  IDENTITY(1,1) NOT NULL,
	[ModelType] [nvarchar](50) NULL,
	[FormatSetting] [text] NULL,
	[ZrCode] [varchar](50) NULL,
	[FC] [varchar](100) NULL)";
            lst.Add(sqlCraete);
            return new Tuple<Classify, List<string>>(Classify.Code, lst);
        }
    }

    class V2020031106 : UpBase,IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> lst = new List<string>();
            // ModelGuid is char(36), the same type it has in T_RP_ReportModelXls,
            // T_RP_ReportModelXlsSheet and T_CM_AutoGatherConfig.
            lst.Add(getSql_AddColumn("T_RP_SampleReportDataXls", "ModelGuid", "char(36)", true));
            return new Tuple<Classify, List<string>>(Classify.Code, lst);
        }
    }

    class V2020031107 : UpBase,IUp
    {
        public Tuple<Classify, List<string>> GetScript()
        {
            List<string> lst = new List<string>();
            //新增Excel模板文件表
            string sqlCraete = @"IF(object_id('T_RP_ReportModelXls','U') IS NULL)  CREATE TABLE [dbo].[T_RP_ReportModelXls](
	[RowID] [int] PRIMARY KEY IDENTITY(1,1) NOT NULL,
	[ZrCode] [nvarchar](50) NULL,
	[ModelName] [nvarchar](50) NULL,
	[ModelType] [nvarchar](50) NULL,
	[ModelFile] [image] NULL,
	[ModelFileName] [nvarchar](100) NULL,
	[UseWhere] [nvarchar](200) NULL,
	[Status] [tinyint] NULL,
	[SampleCount] [int] NULL,
	[UpdateTime] [datetime] NULL,
	[IsDel] [bit] NULL,
	[FC] [varchar](100) NULL,
	[ModelGuid] [char](36) NULL,
	[CreateDateTime] [datetime]  DEFAULT getdate(),
	[MachineInfo] [varchar](50) NULL,
	[OrderNumber] [int] NULL)";
            // ModelFile stores the template file in an image column. Status is tinyint here but
            // bit in T_RP_ReportModelXlsSheet.
            lst.Add(sqlCraete);

            return new Tuple<Classify, List<string>>(Classify.Code, lst);
        }
    }
}
