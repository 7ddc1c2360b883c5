/*
 * Builds SQL text for a test-task performance report and turns the results into totals per person.
 * GetData and GetDataCount share the same joins and filters over T_CK_TaskList. Those filters are
 * the site code fc, the tag '试验', a list of ZRCode values, and an optional condition appended as
 * given. getCheckFiled supplies their date columns, choosing a column by the current flow.
 * AppendAmountColumns reads the Chinese column aliases of GetData's result and returns totals per
 * person, which ToDateTable writes into a five-column summary table. GetPageInfo instead describes
 * a paged query over T_Performance_Details.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using BRARITOR.Sample.Extend;
using ZrApplicationMap;
using System;
using ZrDbComponent;

namespace NorleVia.TaskPerformanceAmount {
    public class BllQueryTaskPerformanceAmountV2 {
        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' SQL literal; for example a'b
        /// becomes a''b, and a null value stays null.
        /// </summary>
        private static string EscapeSql(string value) {
            return value?.Replace("'", "''");
        }
        /// <summary>
        /// page is not a page number but the row cap of SELECT TOP, so page 50 yields "select top
        /// 50". The where text follows the fixed filters with no separator, so it must begin with
        /// its own " and ...".
        /// </summary>
        public DataTable GetData(int page, List<string> listZrCode, string where, string fc) {
            // Each code is escaped and joined into IN ('A','B'); an empty list gives IN (''),
            // which together with ZRCode!='' matches no rows.
            string zrCodeWhere = $@" and T_CK_TaskList.ZRCode IN ('{string.Join("','",listZrCode.Select(EscapeSql))}')";
            var sbSql = new StringBuilder($@"select top {page} ");
            // AppendAmountColumns reads these aliases (工作占比(%), 总价(折前), 总价(折后), 人员ID, 人员, 检测部门),
            // so renaming them breaks that method. The item name is CustomName unless that is null
            // or empty, then Name; IsPrimary=1 shows as 主检 and any other value as 辅助.
            sbSql.Append($@" T_CK_TaskList.ZRCode,CASE WHEN ISNULL(T_Base_JCTreeForUser.CustomName,'')='' THEN T_Base_JCTreeForUser.Name ELSE T_Base_JCTreeForUser.CustomName END 检测项目 ,
T_CK_CheckCommonInfo.TrustID as 委托编号, T_CK_TaskList.SampleID as 样品编号,T_CK_CheckCommonInfo.ReportID as 报告编号,T_CK_CheckCommonInfo.ProjectName as 工程名称,T_CK_CheckCommonInfo.TrustDepartmentName as 委托单位,T_CK_CheckCommonInfo.ConstructDepartmentName as 施工单位,T_SYS_UserInfo.Department as 检测部门,               
        T_CK_CheckCommonInfo.CheckItems as 检测参数,T_CK_CheckCommonInfo.UnitPrice as 单价,T_CK_CheckCommonInfo.Qty as 数量,T_CK_CheckCommonInfo.CheckPay as 检测费用,T_CK_CheckCommonInfo.AdditionPay as 附加费用,T_CK_CheckCommonInfo.AmountOriginal as [总价(折前)],T_CK_CheckCommonInfo.Discount as [折扣(%)],T_CK_CheckCommonInfo.Amount as [总价(折后)],
        T_CK_TaskList.ToUserCode as 人员ID,T_CK_TaskList.ToUserName as 人员,CASE WHEN  T_CK_TaskList.IsPrimary=1 THEN '主检' ELSE '辅助' end  试验类型,T_CK_TaskList.WorkloadPercent as [工作占比(%)], 
        T_CK_CheckFlowInfo.CurrentStep as 当前阶段,T_CK_CheckFlowInfo.CurrentFlow as 当前天数,T_CK_CheckCommonInfo.TrustDate as 委托日期,{getCheckFiled("CheckDateEnd")}, {getCheckFiled("AuditDate")}, {getCheckFiled("ApproveDate")}, {getCheckFiled("ReportDate")}");
            // Left joins keep every task row even with no matching common info, flow, tree or user
            // row, leaving those columns null; each join also matches FC and IsDel to the task
            // row.
            sbSql.Append(@" from T_CK_TaskList 
        left join T_CK_CheckCommonInfo on T_CK_CheckCommonInfo.SampleID=T_CK_TaskList.SampleID and T_CK_CheckCommonInfo.ZRCode=T_CK_TaskList.ZRCode and T_CK_CheckCommonInfo.FC=T_CK_TaskList.FC and T_CK_CheckCommonInfo.IsDel=T_CK_TaskList.IsDel 
        left join T_CK_CheckFlowInfo   on T_CK_CheckFlowInfo.SampleID=T_CK_TaskList.SampleID and T_CK_CheckFlowInfo.ZrCode=T_CK_TaskList.ZRCode and T_CK_CheckFlowInfo.FC=T_CK_TaskList.FC and T_CK_CheckFlowInfo.IsDel=T_CK_TaskList.IsDel 
        left join T_Base_JCTreeForUser on T_Base_JCTreeForUser.ZRCode=T_CK_TaskList.ZrCode and T_Base_JCTreeForUser.FC=T_CK_TaskList.FC and T_Base_JCTreeForUser.IsDel=T_CK_TaskList.IsDel 
        left join T_SYS_UserInfo on T_SYS_UserInfo.UserCode=T_CK_TaskList.ToUserCode and T_SYS_UserInfo.FC=T_CK_TaskList.FC and T_SYS_UserInfo.IsDel=T_CK_TaskList.IsDel "); 
            sbSql.Append($@" WHERE T_CK_TaskList.IsDel=0  and T_CK_TaskList.ZRCode!='' and T_CK_TaskList.Tag='试验' and T_CK_TaskList.fc='{EscapeSql(fc)}' {zrCodeWhere}");
            if (!string.IsNullOrEmpty(where)) {
                sbSql.Append(where);
            }
            sbSql.Append(" order by T_CK_TaskList.SampleID ");
            return SQLObbeVik.QueryTable(sbSql.ToString());
        }
        /// <summary>
        /// Counts with the same joins and filters as GetData but without TOP, so it gives the full
        /// number of matches and must be kept in step with GetData's query.
        /// </summary>
        public string GetDataCount(List<string> listZrCode, string where, string fc) {
            string zrCodeWhere = $@" and T_CK_TaskList.ZRCode IN ('{string.Join("','",listZrCode.Select(EscapeSql))}')";
            var sbSql = new StringBuilder($@"select Count(T_CK_TaskList.SampleID)");
            sbSql.Append(@" from T_CK_TaskList 
        left join T_CK_CheckCommonInfo on T_CK_CheckCommonInfo.SampleID=T_CK_TaskList.SampleID and T_CK_CheckCommonInfo.ZRCode=T_CK_TaskList.ZRCode and T_CK_CheckCommonInfo.FC=T_CK_TaskList.FC and T_CK_CheckCommonInfo.IsDel=T_CK_TaskList.IsDel
        left join T_CK_CheckFlowInfo   on T_CK_CheckFlowInfo.SampleID=T_CK_TaskList.SampleID and T_CK_CheckFlowInfo.ZrCode=T_CK_TaskList.ZRCode and T_CK_CheckFlowInfo.FC=T_CK_TaskList.FC and T_CK_CheckFlowInfo.IsDel=T_CK_TaskList.IsDel
        left join T_Base_JCTreeForUser on T_Base_JCTreeForUser.ZRCode=T_CK_TaskList.ZrCode and T_Base_JCTreeForUser.FC=T_CK_TaskList.FC and T_Base_JCTreeForUser.IsDel=T_CK_TaskList.IsDel 
        left join T_SYS_UserInfo on T_SYS_UserInfo.UserCode=T_CK_TaskList.ToUserCode and T_SYS_UserInfo.FC=T_CK_TaskList.FC and T_SYS_UserInfo.IsDel=T_CK_TaskList.IsDel ");
            sbSql.Append($@" WHERE T_CK_TaskList.IsDel=0  and T_CK_TaskList.ZRCode!='' and T_CK_TaskList.Tag='试验' and T_CK_TaskList.fc='{EscapeSql(fc)}' {zrCodeWhere}");
            if (!string.IsNullOrEmpty(where)) {
                sbSql.Append(where);
            }
            var obj = SQLObbeVik.GetSingle(sbSql.ToString());
            // The single scalar is converted through ObjectToInt and returned as text.
            return obj.ObjectToInt().ToString();
        }
        /// <summary>
        /// Fills a PageInfo for a paging query, with the order given in an alias-qualified form and
        /// a bare-column form. SelectFieldsForHeadText maps the selected columns to their Chinese
        /// headers. The where builder goes in verbatim after the FC filter, so its text must start
        /// with its own AND.
        /// </summary>
        public PageInfo GetPageInfo(List<string> listZrCode, StringBuilder where, string fc) {
            var pageInfo = new PageInfo();
            pageInfo.JoinSelectOrderByFields = " ORDER BY a.SampleID";
            pageInfo.OrderByFields = " ORDER BY SampleID";
            pageInfo.SelectFields = "a.AmountOriginalPerformanceActual,a.AmountPerformanceActual,a.ZRCode,a.SampleID,a.PersonName,a.PersonCode,a.Remark,CASE WHEN ISNULL(tree.CustomName,'')='' THEN tree.Name ELSE tree.CustomName END 检测项目,b.TrustID,b.ProjectName,b.TrustDepartmentName,b.ReportID,b.ConstructDepartmentName,c.Department";
            pageInfo.SelectFieldsForHeadText = @"ZRCode,检测项目,TrustID 委托编号,SampleID 样品编号,ReportID 报告编号,ProjectName 工程名称,TrustDepartmentName 委托单位,ConstructDepartmentName 施工单位,
        PersonName 人员,PersonCode 人员ID,AmountOriginalPerformanceActual [总价(折前)],AmountPerformanceActual [总价(折后)],Department 检测部门,Remark 备注";
            // Inner joins drop detail rows without a matching tree row, common info row with
            // TrustTag=2, or user row; the text that ZRCodesToInnerTable builds from listZrCode
            // for alias a is appended to the table expression.
            pageInfo.TableName = @"T_Performance_Details a INNER JOIN T_Base_JCTreeForUser tree ON tree.ZRCode=a.ZrCode and tree.FC=a.FC and tree.IsDel=a.IsDel INNER JOIN T_CK_CheckCommonInfo b ON b.SampleID=a.SampleID and b.ZRCode=a.ZRCode and b.FC=a.FC and b.IsDel=a.IsDel AND b.TrustTag=2 INNER JOIN T_SYS_UserInfo c ON c.FC=a.FC AND c.IsDel=a.IsDel AND a.PersonCode=c.UserCode"+ listZrCode.ZRCodesToInnerTable("a");
            pageInfo.Where = $" WHERE a.IsDel=0 AND a.FC='{EscapeSql(fc)}' {where.ToString()}";
            return pageInfo;
        }
        public void SetTrustReportInfoStatistics(string value) {

        }
        /// <summary>
        /// 获取计算时间字段并得到计算信息SQL
        /// </summary>
        public string getCheckFiled(string field) {
            // Emits a CASE on T_CK_CheckFlowInfo.CurrentFlow: each entry of
            // ApplicationData.SystemUsingAgeDay selects the column named field plus that entry.
            // For example, field AuditDate with CurrentFlow 'X' reads AuditDateX; any other flow
            // falls back to the plain field column.
            var sb = new StringBuilder();
            sb.Append(" Case T_CK_CheckFlowInfo.CurrentFlow ");
            foreach (string item in ApplicationData.SystemUsingAgeDay) {
                sb.Append($" when '{item}' then T_CK_CheckFlowInfo.{field}{item}");
            }
            // The alias comes from getFiledCNN; a field name it does not know gets an empty alias,
            // leaving the column unnamed.
            sb.Append($"  else  T_CK_CheckFlowInfo.{field} end {getFiledCNN(field)} ");
            return sb.ToString();
        }
        /// <summary>
        /// Maps only the four date fields used by GetData to their Chinese column headers.
        /// </summary>
        private string getFiledCNN(string filedname) {
            switch (filedname) {
                case "CheckDateEnd":
                    return "试验日期";
                case "AuditDate":
                    return "审核日期";
                case "ApproveDate":
                    return "批准日期";
                case "ReportDate":
                    return "报告日期";
                default:
                    return string.Empty;
            }
        }
        public List<string> GetNeedShowZrCodes(string fc) {
            // Lists the distinct codes of non-deleted samples under fc that have both a common
            // info row and a flow row.
            string sql = $@"select DISTINCT t1.ZRCode from T_CK_CheckCommonInfo t1,T_CK_CheckFlowInfo t2 WHERE t1.SampleID=t2.SampleID and t1.IsDel=0 and t2.isdel=0 AND t1.FC=t2.FC AND t1.FC='{EscapeSql(fc)}'";
            var dt = SQLObbeVik.QueryTable(sql);
            // The query returns ZRCode but the row is read as "ZrCode"; DataTable column lookup by
            // name falls back to a case-insensitive match.
            return dt.AsEnumerable().Select(d => d.Field<string>("ZrCode")).ToList();
        }
        /// <summary>
        /// Returns the department names of fc in name order; the list is empty when the query
        /// yields null or no rows.
        /// </summary>
        public List<String> GetCheckDeparment(string fc) {
            string sql = $@"select distinct DeptName from T_SYS_Department where  isdel=0 and FC='{EscapeSql(fc)}' order by DeptName ";
            DataTable dtC = SQLObbeVik.QueryTable(sql);
            List<String> deptNameList = new List<string>();
            if (dtC != null && dtC.Rows.Count > 0) {
                for (int i = 0; i < dtC.Rows.Count; i++) {
                    deptNameList.Add(dtC.Rows[i]["DeptName"].ToString());
                }
            }
            return deptNameList;
        }
        public List<TotalPerformanceAmountDTO> AppendAmountColumns(DataTable dt) {
            // Adds the two share-amount columns once, just after 工作占比(%). If that column is
            // missing, IndexOf gives -1, so the new columns move to the front. A non-null empty
            // table still gains the columns before null is returned below.
            if (dt != null && !dt.Columns.Contains("占比金额(折前)")) {
                dt.Columns.Add("占比金额(折前)", typeof(string));
                dt.Columns.Add("占比金额(折后)", typeof(string));
                int colIndex = dt.Columns.IndexOf("工作占比(%)")+1;
                dt.Columns["占比金额(折前)"].SetOrdinal(colIndex++);
                dt.Columns["占比金额(折后)"].SetOrdinal(colIndex++);
            }
            if (dt == null || dt.Rows.Count == 0) return null;

            List<TotalPerformanceAmountDTO> totalPerformanceAmountDTOList = new List<TotalPerformanceAmountDTO>();

            for (int i = 0; i < dt.Rows.Count; i++) {
               
                // Share amount is price times share percent over 100; for example, 总价(折前) 1000
                // with 工作占比 30 gives 300. The decimal is stored in a string column and read back
                // with ObjectToDecimal below.
                dt.Rows[i]["占比金额(折前)"] = dt.Rows[i]["总价(折前)"].ObjectToDecimal() * dt.Rows[i]["工作占比(%)"].ObjectToDecimal() / 100m;
                dt.Rows[i]["占比金额(折后)"] = dt.Rows[i]["总价(折后)"].ObjectToDecimal() * dt.Rows[i]["工作占比(%)"].ObjectToDecimal() / 100m;
                // Totals are keyed on both person ID and name, so one ID under two names yields
                // two entries; each row searches the list linearly.
                var total = totalPerformanceAmountDTOList.Where(w=>w.CheckPersonNameID==dt.Rows[i]["人员ID"].ToString()
                && w.CheckPersonName==dt.Rows[i]["人员"].ToString()).FirstOrDefault();
                if (total != null) {
                    // newTotal is the same object as total, so the list entry is updated in place.
                    // The sum is rounded to 2 places after every addition, midpoint away from
                    // zero; for example, 0.125 becomes 0.13.
                    var newTotal = total;
                    newTotal.TotalBeforeDiscount = Math.Round(newTotal.TotalBeforeDiscount + dt.Rows[i]["占比金额(折前)"].ObjectToDecimal(), 2, MidpointRounding.AwayFromZero);
                    newTotal.TotalAfterDiscount = Math.Round(newTotal.TotalAfterDiscount + dt.Rows[i]["占比金额(折后)"].ObjectToDecimal(), 2, MidpointRounding.AwayFromZero);
                }
                else {
                    // Department is taken from the first row seen for that person, and later rows
                    // do not change it.
                    var newTotal = new TotalPerformanceAmountDTO {
                        CheckDepartment = dt.Rows[i]["检测部门"].ToString(),
                        CheckPersonNameID = dt.Rows[i]["人员ID"].ToString(),
                        CheckPersonName = dt.Rows[i]["人员"].ToString(),
                        TotalBeforeDiscount = Math.Round(dt.Rows[i]["占比金额(折前)"].ObjectToDecimal(), 2, MidpointRounding.AwayFromZero),
                        TotalAfterDiscount = Math.Round(dt.Rows[i]["占比金额(折后)"].ObjectToDecimal(), 2, MidpointRounding.AwayFromZero)
                    };
                    totalPerformanceAmountDTOList.Add(newTotal);
                }
            }
            return totalPerformanceAmountDTOList;
        }
        public void ToDateTable(DataTable dt, List<TotalPerformanceAmountDTO> totalPerformanceAmountDTOList) {
            // Rows are cleared first, so the table is emptied even when the list is null or empty.
            // Values are added by position, so the table needs five columns: department, ID, name,
            // before-discount total and after-discount total.
            dt.Rows.Clear();
            if (totalPerformanceAmountDTOList == null || totalPerformanceAmountDTOList.Count == 0) return;
            // OrderBy is stable, so people within one department keep the order in which they
            // first appeared in the data.
            totalPerformanceAmountDTOList = totalPerformanceAmountDTOList.OrderBy(o => o.CheckDepartment).ToList();
            foreach (var total in totalPerformanceAmountDTOList) {
                dt.Rows.Add(new object[] { total.CheckDepartment, total.CheckPersonNameID, total.CheckPersonName, total.TotalBeforeDiscount, total.TotalAfterDiscount });
            }            
        }
    }
}
