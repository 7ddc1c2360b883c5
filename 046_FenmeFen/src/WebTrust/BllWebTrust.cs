/*
 * Provides the data calls behind online trusts: the category list, a paged list query, accept
 * state and send-back, a record of who started auditing, and the attachment list. Everything reads
 * or writes T_CUS_CheckCommonInfo, only rows with IsDel=0 in most queries, through SQLObbeVik.
 * Text values inside built SQL pass through EscapeSql. Row ids are converted to int before they
 * are written in. Back and UpdateStartAuditDateTime use SqlParameter instead. GetPageInfo only
 * describes the query, and the caller's PageInfo runs it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using BRARITOR.SystemExtendFunction;
using Newtonsoft.Json;
using ZR.Runtime;

namespace FenmeFen.WebTrust
{
    /// <summary>
    /// 在线委托（表 T_CUS_CheckCommonInfo，TalriDex V20200601 建立）：列表、受理状态、退回、审批占用时间、附件
    /// </summary>
    public class BllWebTrust
    {
        /// <summary>
        /// Null becomes an empty literal and single quotes are doubled, e.g. a'b becomes a''b.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// 在线委托中出现的类别编号
        /// </summary>
        public List<string> GetNeedShowZrCodes(string fc)
        {
            // DISTINCT makes each category code appear once however many trusts use it.
            DataTable dt = SQLObbeVik.QueryTable(string.Format("SELECT DISTINCT ZrCode FROM T_CUS_CheckCommonInfo WHERE IsDel=0 AND FC='{0}'", EscapeSql(fc)));
            // Returns an empty list, not null, when the query yields nothing.
            if (dt == null || dt.Rows.Count == 0) return new List<string>();
            return dt.Rows.Cast<DataRow>().Select(r => r["ZrCode"].ToString()).ToList();
        }

        /// <summary>
        /// 列表分页：a 在线委托，b 委托用户，c 工程
        /// </summary>
        public ZrDbComponent.PageInfo GetPageInfo(List<string> listZrCode, StringBuilder where, string fc)
        {
            var pageInfo = new ZrDbComponent.PageInfo();
            pageInfo.IsGroupBy = false;
            // OrderByFields sorts by the alias 创建日期 from SelectFields, while
            // JoinSelectOrderByFields sorts by the underlying a.CreateDateTime column.
            pageInfo.OrderByFields = " ORDER BY 创建日期 desc";
            pageInfo.JoinSelectOrderByFields = " ORDER BY a.CreateDateTime desc";
            pageInfo.SelectFields = "a.RowID,a.ZrCode,a.ProjectGuid,a.AcceptState 受理状态,a.TrustNum 委托流水号,a.TrustID 委托编号,a.ReportID 报告编号,a.TrustDate 委托日期,c.ProjectName 工程名称,c.EntrustOrg 委托单位,b.Department 委托单位1,a.SampleName 样品名称,a.DetectionParam 检测参数,a.ComponentPosition 结构部位,b.UserName 委托人,a.Files 附件,a.AcceptStateReason 退回原因,a.CreateDateTime 创建日期,a.AcceptDateTime 受理日期";
            pageInfo.SelectFieldsForHeadText = "";
            // Both joins also match on FC, and a deleted project joins as empty columns rather
            // than dropping the trust.
            pageInfo.TableName = "T_CUS_CheckCommonInfo a LEFT JOIN T_WT_UserInfo b ON a.CreateUser=b.UserCode AND a.FC=b.FC LEFT JOIN T_SYS_Project c ON a.ProjectGuid=c.ProjectGuid AND a.FC=c.FC AND c.IsDel=0";
            pageInfo.Where = string.Format("WHERE a.IsDel=0 AND a.FC='{0}'", EscapeSql(fc));
            // The codes are quoted and joined, e.g. A and B give a.ZrCode IN ('A','B'); an empty
            // or null list adds no category filter.
            if (listZrCode != null && listZrCode.Count > 0)
                pageInfo.Where += string.Format(" AND a.ZrCode IN ('{0}')", string.Join("','", listZrCode.Select(EscapeSql)));
            // The extra filter is appended as written after a space, so it must start with AND and
            // carry its own escaping.
            if (where != null && where.Length > 0)
                pageInfo.Where += " " + where;
            pageInfo.WhereChange = true;
            return pageInfo;
        }

        /// <summary>
        /// 受理状态：未受理、已受理、未通过
        /// </summary>
        public string GetAcceptStatus(string rowID)
        {
            // The row id is written in as an int from ObjectToInt, never as quoted text.
            return SQLObbeVik.GetSingle(string.Format("SELECT AcceptState FROM T_CUS_CheckCommonInfo WHERE RowID={0} AND IsDel=0", rowID.ObjectToInt())).ObjectToString();
        }

        /// <summary>
        /// 退回：未受理的委托改为未通过，记下原因
        /// </summary>
        public bool Back(string rowID, string reason)
        {
            // The AcceptState condition makes this a no-op for a trust already accepted or
            // rejected, so it returns false then and also for a missing row.
            return SQLObbeVik.ExecuteSql("UPDATE T_CUS_CheckCommonInfo SET AcceptState='未通过',AcceptStateReason=@Reason WHERE RowID=@RowID AND AcceptState='未受理' AND IsDel=0",
                new SqlParameter[] { new SqlParameter("@Reason", reason), new SqlParameter("@RowID", rowID.ObjectToInt()) }) > 0;
        }

        /// <summary>
        /// 工程是否已在内部工程表
        /// </summary>
        public bool ExistsProject(string projectGuid, string fc)
        {
            // True when at least one undeleted project with that guid exists for the factory.
            return SQLObbeVik.GetSingle(string.Format("SELECT COUNT(1) FROM T_SYS_Project WHERE ProjectGuid='{0}' AND FC='{1}' AND IsDel=0", EscapeSql(projectGuid), EscapeSql(fc))).ObjectToInt() > 0;
        }

        /// <summary>
        /// 开始审批时间（没人在审批时为 null）
        /// </summary>
        public DateTime? GetStartAuditDateTime(string rowID)
        {
            // This read has no IsDel filter, so a deleted row still reports its time.
            object obj = SQLObbeVik.GetSingle(string.Format("SELECT StartAuditDateTime FROM T_CUS_CheckCommonInfo WHERE RowID={0}", rowID.ObjectToInt()));
            // A missing row, a NULL column or empty text all mean that nobody is auditing.
            if (obj == null || obj == DBNull.Value || obj.ToString() == string.Empty) return null;
            return Convert.ToDateTime(obj);
        }

        /// <summary>
        /// 开始审批时记下服务器时间；isEmpty 为 true 时（审批窗体关闭）清空
        /// </summary>
        public bool UpdateStartAuditDateTime(string rowID, bool isEmpty)
        {
            // getdate() stamps the database server's clock, so all clients compare against the
            // same time.
            string sql = isEmpty ? "UPDATE T_CUS_CheckCommonInfo SET StartAuditDateTime=NULL WHERE RowID=@RowID"
                : "UPDATE T_CUS_CheckCommonInfo SET StartAuditDateTime=getdate() WHERE RowID=@RowID";
            return SQLObbeVik.ExecuteSql(sql, new SqlParameter[] { new SqlParameter("@RowID", rowID.ObjectToInt()) }) > 0;
        }

        /// <summary>
        /// 同一委托流水号下各行上传的附件地址
        /// </summary>
        public string[] GetFiles(string trustNum)
        {
            // A null table returns null, while a table with no files returns an empty array.
            DataTable dt = SQLObbeVik.QueryTable(string.Format("SELECT Files FROM T_CUS_CheckCommonInfo WHERE TrustNum='{0}' AND IsDel=0", EscapeSql(trustNum)));
            if (dt == null) return null;
            var files = new List<string>();
            foreach (DataRow dr in dt.Rows)
            {
                string s = dr["Files"].ObjectToString();
                // Blank cells and the empty JSON array "[]" are skipped without parsing.
                if (s.IsBlank() || s == "[]") continue;
                var items = JsonConvert.DeserializeObject<string[]>(s);
                // Each cell holds a JSON string array; names already collected are skipped, e.g.
                // ["x","y"] and ["y","z"] give x, y, z.
                if (items != null) files.AddRange(items.Where(i => !files.Contains(i)));
            }
            return files.ToArray();
        }

        /// <summary>
        /// 扫码所得的委托流水号（或在线委托 RowID）对应的在线委托行：RowID,ZrCode,TrustDate,TrustNum,ProjectGuid
        /// </summary>
        public DataTable GetCUSRowInfo(string code, string fc)
        {
            // The code matches either the trust serial number or the RowID as text; one serial
            // number can have several rows, returned in RowID order.
            string sql = string.Format("SELECT RowID,ZrCode,TrustDate,TrustNum,ProjectGuid,AcceptState FROM T_CUS_CheckCommonInfo WHERE IsDel=0 AND FC='{0}' AND (TrustNum='{1}' OR CAST(RowID AS varchar(20))='{1}') ORDER BY RowID", EscapeSql(fc), EscapeSql(code));
            return SQLObbeVik.QueryTable(sql);
        }
    }
}
