/*
 * Runs one-shot database upgrade steps that seed or rewrite rows in the system config, menu,
 * custom-query, check-info and check-class tables. Each step is a class that implements
 * IUpAfterLogin on top of UpBase. Every statement is built with string.Format around
 * ApplicationData.FC1, so a step only reads and changes rows of the current FC. Up reports its
 * outcome as a string: null on success, or the Message of the exception caught around the database
 * call. Every insert sits behind an existence check, and many updates match on the value they
 * replace, so those steps find nothing left to do when run again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZR.Runtime;
using ZrApplicationMap;

namespace TalriDex.AfterLogin.Items
{
    /// <summary>
    /// Seeds the setting 样品流转阶段按项目 with the value 否. The insert happens only when no row with that
    /// key exists for the current FC.
    /// </summary>
    class V20180612 : UpBase, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "添加系统参数：样品流转阶段按项目";

        /// <summary>
        /// A caller sees failure as a non-null string, never as an exception from ExecuteSql.
        /// </summary>
        string IUpAfterLogin.Up()
        {
            // Like the later setting steps, the existence check is limited to the current FC.
            string sql = string.Format(@"IF NOT EXISTS(SELECT * FROM T_SYS_SystemConfig WHERE ConfigKey='样品流转阶段按项目' and FC='{0}')
                        INSERT INTO [T_SYS_SystemConfig]([IsDel],[ConfigKey],[ConfigValue],[Tag],[Classify],[FC])
                        values('0','样品流转阶段按项目','否','系统','1','{0}');", ApplicationData.FC1);
            try
            {
                // The IF NOT EXISTS test and the INSERT go to the server as one batch. The test
                // does not filter on IsDel, so even a row marked deleted keeps the insert from
                // running.
                SQLObbeVik.ExecuteSql(sql);
                return null;
            }
            catch (Exception ec)
            {
                return ec.Message;
            }
        }
    }
    /// <summary>
    /// 版本内容：
    /// 2018-06-13
    /// </summary>
    class V20180613 : UpBase, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "添加表默认数据：T_SYS_CustomQueryTable";

        /// <summary>
        /// Seeds four ledger definitions (报告台账, 试验台账, 委托台账, 收费台账) for this FC, each with the tables
        /// it joins and its default columns.
        /// </summary>
        string IUpAfterLogin.Up()
        {
            // Only 试验台账 is probed, and only among rows with IsDel=0. That single probe decides all
            // four inserts: an FC that already has 试验台账 but lacks another classify gets none of
            // them.
            string temp = BRARITOR.SystemExtendFunction.Extend.ObjectToString(
                SQLObbeVik.GetSingle(string.Format("SELECT 1 FROM T_SYS_CustomQueryTable WHERE IsDel=0 AND Classify='试验台账' AND FC='{0}'", ApplicationData.FC1)));
            // The inserts run only when the converted probe result is null or empty.
            if (!string.IsNullOrEmpty(temp))
                return null;

            // Each row stores IsDel '0', the current FC and getdate() as CreateTime. AllTables and
            // DefaultColumn are comma-separated lists, and 报告台账 and 收费台账 carry one extra default
            // column each.
            List<string> szSql = new List<string>();
            szSql.Add(string.Format("INSERT INTO T_SYS_CustomQueryTable(Classify,AllTables,DefaultColumn,IsDel,FC,CreateTime) VALUES (N'报告台账', N'T_CK_CheckCommonInfo,T_CK_CheckFlowInfo,T_RP_TrustReportData', N'ZrCode,SampleID,ReportID,报告天数', '0', '{0}', getdate());", ApplicationData.FC1));
            szSql.Add(string.Format("INSERT INTO T_SYS_CustomQueryTable(Classify,AllTables,DefaultColumn,IsDel,FC,CreateTime) VALUES (N'试验台账', N'T_CK_CheckCommonInfo,T_CK_CheckFlowInfo,T_CK_CheckCurrencyCommonInfo', N'ZrCode,SampleID,ReportID', '0', '{0}', getdate());", ApplicationData.FC1));
            szSql.Add(string.Format("INSERT INTO T_SYS_CustomQueryTable(Classify,AllTables,DefaultColumn,IsDel,FC,CreateTime) VALUES (N'委托台账', N'T_CK_CheckCommonInfo,T_CK_CheckFlowInfo', N'ZrCode,SampleID,ReportID', '0', '{0}', getdate());", ApplicationData.FC1));
            szSql.Add(string.Format("INSERT INTO T_SYS_CustomQueryTable(Classify,AllTables,DefaultColumn,IsDel,FC,CreateTime) VALUES (N'收费台账', N'T_CK_CheckCommonInfo,T_CK_CheckFlowInfo', N'ZrCode,SampleID,TrustID,ReportID', '0', '{0}', getdate());", ApplicationData.FC1));
            try
            {
                // All four inserts are handed to ExecuteSqlTran as one list. An exception from it
                // comes back as its Message, and nothing is inserted by this method after that
                // point.
                SQLObbeVik.ExecuteSqlTran(szSql);
                return null;
            }
            catch (Exception ec)
            {
                return ec.Message;
            }
        }
    }
    /// <summary>
    /// 2018-06-13
    /// 修改菜单：数据库表说明
    /// </summary>
    class V2018061302 : UpBase, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "修改菜单：数据库表说明";

        /// <summary>
        /// Repoints menu rows that load DataBaseRemark.dll at ZR.DataBaseRemark.dll. Only
        /// non-deleted rows of this FC with that exact dllname change, so a second run matches
        /// nothing.
        /// </summary>
        string IUpAfterLogin.Up()
        {
            List<string> szSql = new List<string>();
            szSql.Add(string.Format(@"UPDATE T_SYS_Menu SET dllname='ZR.DataBaseRemark.dll' WHERE IsDel=0 AND dllname='DataBaseRemark.dll' AND FC='{0}'", ApplicationData.FC1));

            try
            {
                // A one-statement list still goes through ExecuteSqlTran, the same path the
                // multi-statement steps use.
                SQLObbeVik.ExecuteSqlTran(szSql);
                return null;
            }
            catch (Exception ec)
            {
                return ec.Message;
            }
        }
    }
    /// <summary>
    /// 2018-06-19
    /// </summary>
    class V2018061910 : UpBase, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "添加系统参数：允许报告阶段修改信息";

        string IUpAfterLogin.Up()
        {
            // Same guarded insert as V20180612, here for 允许报告阶段修改信息 with default 否 and Tag 业务.
            // Classify is '1', as in every setting seeded in this file.
            string sql = string.Format(@"IF NOT EXISTS(SELECT * FROM T_SYS_SystemConfig WHERE ConfigKey='允许报告阶段修改信息' and FC='{0}')
                        INSERT INTO [T_SYS_SystemConfig]([IsDel],[ConfigKey],[ConfigValue],[Tag],[Classify],[FC])
                        values('0','允许报告阶段修改信息','否','业务','1','{0}');", ApplicationData.FC1);
            try
            {
                SQLObbeVik.ExecuteSql(sql);
                return null;
            }
            catch (Exception ec)
            {
                return ec.Message;
            }
        }
    }
    /// <summary>
    /// 2018-06-19
    /// </summary>
    class V2018061911 : UpBase, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "添加系统参数：工程类型";

        string IUpAfterLogin.Up()
        {
            // The default value is a comma-separated list of four project types. The guard only
            // tests the key, so an FC that already has the row keeps whatever list it holds.
            string sql = string.Format(@"IF NOT EXISTS(SELECT * FROM T_SYS_SystemConfig WHERE ConfigKey='工程类型' and FC='{0}')
                        INSERT INTO [T_SYS_SystemConfig]([IsDel],[ConfigKey],[ConfigValue],[Tag],[Classify],[FC])
                        values('0','工程类型','房建与市政工程检测,预拌混凝土原材料检测,铁路工程,其它','业务','1','{0}');", ApplicationData.FC1);
            try
            {
                SQLObbeVik.ExecuteSql(sql);
                return null;
            }
            catch (Exception ec)
            {
                return ec.Message;
            }
        }
    }
    /// <summary>
    /// 2018-06-19
    /// </summary>
    class V2018061912 : UpBase, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "添加系统参数：其它收费类型";

        string IUpAfterLogin.Up()
        {
            // The default is a comma-separated list of two charge types, under Tag 业务.
            string sql = string.Format(@"IF NOT EXISTS(SELECT * FROM T_SYS_SystemConfig WHERE ConfigKey='其它收费类型' and FC='{0}')
                        INSERT INTO [T_SYS_SystemConfig]([IsDel],[ConfigKey],[ConfigValue],[Tag],[Classify],[FC])
                        values('0','其它收费类型','报告补打,其它收费','业务','1','{0}');", ApplicationData.FC1);
            try
            {
                SQLObbeVik.ExecuteSql(sql);
                return null;
            }
            catch (Exception ec)
            {
                return ec.Message;
            }
        }
    }
    /// <summary>
    /// 2018-06-26
    /// </summary>
    class V2018062610 : UpBase, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "添加系统参数：样品处置提醒比处置日期提前天数";

        string IUpAfterLogin.Up()
        {
            // ConfigValue is text here too, so the day count is stored as the string '0'. The
            // guard tests only the key, so an existing row keeps its own count.
            string sql = string.Format(@"IF NOT EXISTS(SELECT * FROM T_SYS_SystemConfig WHERE ConfigKey='样品处置提醒比处置日期提前天数' and FC='{0}')
                        INSERT INTO [T_SYS_SystemConfig]([IsDel],[ConfigKey],[ConfigValue],[Tag],[Classify],[FC])
                        values('0','样品处置提醒比处置日期提前天数','0','系统','1','{0}');", ApplicationData.FC1);
            try
            {
                SQLObbeVik.ExecuteSql(sql);
                return null;
            }
            catch (Exception ec)
            {
                return ec.Message;
            }
        }
    }
    /// <summary>
    /// 2018-06-26
    /// </summary>
    class V2018062611 : UpBase, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "添加系统参数：是否关闭显示样品处置提醒窗体";

        string IUpAfterLogin.Up()
        {
            // Default 否 under Tag 系统, using the same key-only guard as the other settings.
            string sql = string.Format(@"IF NOT EXISTS(SELECT * FROM T_SYS_SystemConfig WHERE ConfigKey='是否关闭显示样品处置提醒窗体' and FC='{0}')
                        INSERT INTO [T_SYS_SystemConfig]([IsDel],[ConfigKey],[ConfigValue],[Tag],[Classify],[FC])
                        values('0','是否关闭显示样品处置提醒窗体','否','系统','1','{0}');", ApplicationData.FC1);
            try
            {
                SQLObbeVik.ExecuteSql(sql);
                return null;
            }
            catch (Exception ec)
            {
                return ec.Message;
            }
        }
    }
    /// <summary>
    /// 2019-01-24
    /// </summary>
    class V20190124 : UpBase, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "修改系统参数：报告打印相关";

        /// <summary>
        /// Renames two setting keys in place and keeps their values: 打印记录表 becomes 打印报告页显示记录表 and
        /// 打印报告封面 becomes 打印报告页显示报告封面.
        /// </summary>
        string IUpAfterLogin.Up()
        {
            List<string> szSql = new List<string>();
            // Only non-deleted rows of this FC match. Once renamed, a row no longer matches its
            // old key, so a rerun changes nothing.
            szSql.Add(string.Format(@"UPDATE T_SYS_SystemConfig SET ConfigKey='打印报告页显示记录表' WHERE IsDel=0 AND ConfigKey='打印记录表' and FC='{0}'", ApplicationData.FC1));
            szSql.Add(string.Format(@"UPDATE T_SYS_SystemConfig SET ConfigKey='打印报告页显示报告封面' WHERE IsDel=0 AND ConfigKey='打印报告封面' and FC='{0}'", ApplicationData.FC1));
            try
            {
                SQLObbeVik.ExecuteSqlTran(szSql);
                return null;
            }
            catch (Exception ec)
            {
                return ec.Message;
            }
        }
    }
    class V20190516 : UpBase, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "日常升级";

        string IUpAfterLogin.Up()
        {
            StringBuilder sql = new StringBuilder();
            // Unlike the earlier settings, this existence check requires IsDel=0, so a row marked
            // deleted does not block a new insert. This insert also stamps CreateDateTime with
            // getdate().
            sql.Append("IF NOT EXISTS(SELECT 1 FROM T_SYS_SystemConfig WHERE ConfigKey='辅助人员类型' AND IsDel=0")
                .AppendFormat(" AND FC='{0}') ", ApplicationData.FC1)
                .Append("insert into T_SYS_SystemConfig(IsDel,CreateDateTime,ConfigKey,ConfigValue,Tag,Classify,FC) ")
                .AppendFormat("values('0',getdate(),'辅助人员类型','见证人员,操作人员,取样人员','业务','1','{0}')",
                ApplicationData.FC1);

            try
            {
                // The StringBuilder text is sent as one batch, so the check and the insert arrive
                // together.
                SQLObbeVik.ExecuteSql(sql.ToString());
                return null;
            }
            catch (Exception ec)
            {
                return ec.Message;
            }
        }
    }
    /// <summary>
    /// 2019-06-13 升级（去唯一性）
    /// </summary>
    class V20190613 : UpBase, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "日常升级";

        string IUpAfterLogin.Up()
        {
            // Capacity 3 matches the three updates added below.
            List<string> szSql = new List<string>(3);
            // Within this FC, rows are grouped by ZRCode, and only the row with the highest rowid
            // in each group gets both serial-number statuses set to 1. For example, rows 5 and 8
            // sharing a ZRCode leave row 8 at 1,1 and row 5 untouched by this statement. A rerun
            // marks whichever rows are newest at that time.
            szSql.Add(string.Format("UPDATE T_CK_CheckCommonInfo SET SampleIDSerialNumStatus=1,TrustIDSerialNumStatus=1 " +
                "WHERE RowID IN(SELECT max(rowid) FROM T_CK_CheckCommonInfo " +
                "WHERE FC='{0}' GROUP BY ZRCode)",
                ApplicationData.FC1));
            // Each status column is cleared of NULLs on its own. If row 5 from the example had
            // both NULL, it ends at 0,0, while non-null values on older rows are kept.
            szSql.Add(string.Format("UPDATE T_CK_CheckCommonInfo SET SampleIDSerialNumStatus=0 " +
                "WHERE SampleIDSerialNumStatus IS NULL AND FC='{0}'",
                ApplicationData.FC1));
            szSql.Add(string.Format("UPDATE T_CK_CheckCommonInfo SET TrustIDSerialNumStatus=0 " +
                "WHERE TrustIDSerialNumStatus IS NULL AND FC='{0}'",
                ApplicationData.FC1));
            try
            {
                SQLObbeVik.ExecuteSqlTran(szSql);
                return null;
            }
            catch (Exception ec)
            {
                return ec.Message;
            }
        }
    }
    /// <summary>
    /// 2020-05-19 升级
    /// </summary>
    class V2020051902 : UpBase, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "日常升级";

        string IUpAfterLogin.Up()
        {
            List<string> szSql = new List<string>(4);
            // ISNULL(SampleID_Mode,'')='' matches both NULL and empty strings, so a missing mode
            // also becomes 按流水号.
            szSql.Add(string.Format("UPDATE T_CK_CheckClass SET SampleID_Mode='按流水号' " +
                "WHERE ISNULL(SampleID_Mode,'')='' AND FC='{0}'",
                ApplicationData.FC1));
            // This and the next two statements fold 逐年单个项目, 逐月单个项目 and 逐日单个项目 into 按流水号. Any other
            // mode value is left alone.
            szSql.Add(string.Format("UPDATE T_CK_CheckClass SET SampleID_Mode='按流水号' " +
                "WHERE SampleID_Mode='逐年单个项目' AND FC='{0}'",
                ApplicationData.FC1));
            szSql.Add(string.Format("UPDATE T_CK_CheckClass SET SampleID_Mode='按流水号' " +
                "WHERE SampleID_Mode='逐月单个项目' AND FC='{0}'",
                ApplicationData.FC1));
            szSql.Add(string.Format("UPDATE T_CK_CheckClass SET SampleID_Mode='按流水号' " +
                "WHERE SampleID_Mode='逐日单个项目' AND FC='{0}'",
                ApplicationData.FC1));
            try
            {
                SQLObbeVik.ExecuteSqlTran(szSql);
                return null;
            }
            catch (Exception ec)
            {
                return ec.Message;
            }
        }
    }
    /// <summary>
    /// 2020-03-17 升级
    /// </summary>
    class V20200317 : UpBase, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "日常升级";

        string IUpAfterLogin.Up()
        {
            List<string> szSql = new List<string>(4);
            // Classes loaded from CHK_Currency.dll get CheckClassify 1 whatever value they held.
            // The DllFileName comparison is exact.
            szSql.Add(string.Format("UPDATE T_CK_CheckClass SET CheckClassify=1 " +
                "WHERE DllFileName='CHK_Currency.dll' AND FC='{0}'",
                ApplicationData.FC1));
            // Classes loaded from ZrCHKCommonXls.dll get 2, likewise overwriting any earlier
            // value.
            szSql.Add(string.Format("UPDATE T_CK_CheckClass SET CheckClassify=2 " +
                "WHERE DllFileName='ZrCHKCommonXls.dll' AND FC='{0}'",
                ApplicationData.FC1));
            // Any class still NULL afterwards gets 0. Classes that already hold a non-null value
            // keep it.
            szSql.Add(string.Format("UPDATE T_CK_CheckClass SET CheckClassify=0 " +
                "WHERE CheckClassify IS NULL AND FC='{0}'",
                ApplicationData.FC1));
            try
            {
                SQLObbeVik.ExecuteSqlTran(szSql);
                return null;
            }
            catch (Exception ec)
            {
                return ec.Message;
            }
        }
    }
}
