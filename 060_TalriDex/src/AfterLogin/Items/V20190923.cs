/*
 * Rebuilds the views V_TD_ReportRecevice and V_TD_Base so that each one carries every
 * ReportDate-prefixed column of T_CK_CheckFlowInfo as a date string. Up first reads those column
 * names from syscolumns. It then builds four statements: two conditional DROP VIEWs, then the two
 * CREATE VIEWs, with one StringBuilder cleared between the views. The list goes to
 * SQLObbeVik.ExecuteSqlTran. Up returns null when no exception is raised and the exception message
 * otherwise.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using TalriDex.Base;

namespace TalriDex.AfterLogin.Items
{
    class V20190923 : UpBase, IUpAfterLogin
    {
        string IUpAfterLogin.Name { get { return "日常升级"; } }
        string IUpAfterLogin.Up()
        {
            // LIKE 'ReportDate%' matches the bare ReportDate column and any column whose name
            // starts with it, so both views follow whatever date columns this database has rather
            // than a fixed set.
            string s1 = "SELECT name FROM syscolumns WHERE id=OBJECT_ID('T_CK_CheckFlowInfo') AND name LIKE 'ReportDate%'";
            DataTable table1 = SQLObbeVik.QueryTable(s1);
            // When NotHasRows reports no matching column, no SQL is built or run and a message is
            // returned instead of null.
            if (table1.NotHasRows())
                return "T_CK_CheckFlowInfo 没有报告日期字段";
            string[] fields = table1.AsEnumerable().Select(i => i.Field<string>("name")).ToArray();
            List<string> sqls = new List<string>(4);
            // The drops come before the creates so that CREATE VIEW does not fail on an existing
            // view. Each statement is its own entry because SQL Server requires CREATE VIEW to
            // begin a batch.
            sqls.Add("IF EXISTS (SELECT 1 FROM sysobjects WHERE id=object_id('V_TD_ReportRecevice')) DROP VIEW V_TD_ReportRecevice");
            sqls.Add("IF EXISTS (SELECT 1 FROM sysobjects WHERE id=object_id('V_TD_Base')) DROP VIEW V_TD_Base");
            StringBuilder builder = new StringBuilder();
            builder.Append("CREATE VIEW V_TD_ReportRecevice AS")
                .Append(" SELECT a.ZRCode,a.TrustID,a.FC,a.ProjectGuid,a.ProjectCode,a.ProjectName,a.TrustDepartmentName,a.ConstructDepartmentName,a.JZDep,a.委托人,a.报告发放,a.CheckItems,a.IsPaid")
                .Append(",SUM(CAST(ISNULL(a.Amount, 0) AS DECIMAL(18,4))) Amount")
                .Append(",SUM(CAST(ISNULL(a.AmountOriginal,0) AS DECIMAL(18,4))) AmountOriginal")
                .Append(",CONVERT (VARCHAR(10), a.TrustDate, 23) TrustDate")
                .Append(",CONVERT (VARCHAR(10), b.CheckDateStart, 23) CheckDateStart");
            // Style 23 renders a date as ten characters in yyyy-mm-dd form. With fields ReportDate
            // and ReportDate2, this adds ',CONVERT (VARCHAR(10), b.ReportDate, 23) ReportDate' and
            // the same for ReportDate2, keeping the column name as the alias.
            foreach (string field in fields)
                builder.AppendFormat(",CONVERT (VARCHAR(10), b.{0}, 23) {0}", field);
            builder.Append(" FROM T_CK_CheckCommonInfo a LEFT JOIN T_CK_CheckFlowInfo b ON")
                .Append(" a.SampleGuid=b.SampleGuid WHERE a.IsDel=0 AND b.IsDel=0")
                .Append(" GROUP BY a.ZRCode,a.TrustID,a.FC,a.ProjectGuid,a.ProjectCode,a.ProjectName,a.TrustDepartmentName,a.ConstructDepartmentName,a.JZDep,a.委托人,a.报告发放,a.CheckItems,a.IsPaid")
                .Append(",CONVERT (VARCHAR(10), a.TrustDate, 23)")
                .Append(",CONVERT (VARCHAR(10), b.CheckDateStart, 23)");
            // Every non-aggregated select expression must also appear in GROUP BY, so this loop
            // mirrors the select loop without aliases. Changing one loop without the other makes
            // the CREATE fail.
            foreach (string field in fields)
                builder.AppendFormat(",CONVERT (VARCHAR(10), b.{0}, 23)", field);
            sqls.Add(builder.ToString());

            // Clear resets the shared builder so the second view does not start with the first
            // view's text. This view has no aggregate, so its GROUP BY only folds identical rows
            // into one.
            builder.Clear().Append("CREATE VIEW V_TD_Base AS")
                .Append(" SELECT a.ZRCode,a.TrustID,a.FC,a.ProjectGuid,a.ProjectName,a.TrustDepartmentName,a.ConstructDepartmentName,a.CheckItems")
                .Append(",CONVERT (VARCHAR(10), a.TrustDate, 23) TrustDate")
                .Append(",CONVERT (VARCHAR(10), b.CheckDateStart, 23) CheckDateStart");
            foreach (string field in fields)
                builder.AppendFormat(",CONVERT (VARCHAR(10), b.{0}, 23) {0}", field);
            builder.Append(" FROM T_CK_CheckCommonInfo a LEFT JOIN T_CK_CheckFlowInfo b ON")
                .Append(" a.SampleGuid=b.SampleGuid WHERE a.IsDel=0 AND b.IsDel=0")
                .Append(" GROUP BY a.ZRCode,a.TrustID,a.FC,a.ProjectGuid,a.ProjectName,a.TrustDepartmentName,a.ConstructDepartmentName,a.CheckItems")
                .Append(",CONVERT (VARCHAR(10), a.TrustDate, 23)")
                .Append(",CONVERT (VARCHAR(10), b.CheckDateStart, 23)");
            foreach (string field in fields)
                builder.AppendFormat(",CONVERT (VARCHAR(10), b.{0}, 23)", field);
            sqls.Add(builder.ToString());
            try
            {
                SQLObbeVik.ExecuteSqlTran(sqls);
            }
            catch (Exception e)
            {
                return e.Message;
            }
            return null;
        }
    }
}
