/*
 * Builds T-SQL for a lab task performance report and turns the fetched rows into per-person amount
 * totals. GetData and GetDataCount run the same filtered join of task, sample, flow, item and user
 * tables for a list of codes and one FC value. GetPageInfo packages a similar query as a PageInfo.
 * getCheckFiled supplies the date column expressions that both query shapes share.
 * AppendAmountColumns adds workload-weighted amounts to a fetched table and groups them by person,
 * and ToDateTable writes those groups into a five-column table, so it runs on AppendAmountColumns'
 * result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using BRARITOR.Sample.Extend;
using BRARITOR.SystemExtendFunction;
using ZrDbComponent;
using LorvoVel;
using BRARITOR.Base.SystemInfo;
using BRARITOR.Base.ZrLog;
using ZR.Runtime;
using BRARITOR.Sample;

namespace NorleVia.TaskPerformanceAmount
{
    public class BllQueryTaskPerformanceAmount
    {
        /// <summary>
        /// page is used only as the TOP row count, so 50 returns at most the first 50 rows in
        /// SampleID order. where is appended raw after the fixed filter, so it must begin with its
        /// own leading space and AND.
        /// </summary>
        public DataTable GetData(int page, List<string> listZrCode, string where,string fc)
        {
            // Each code has its quotes doubled before joining. An empty list yields IN (''), which
            // together with the ZRCode!='' filter matches no row. A null list throws from Select.
            string multipleZrCode = $" and T_CK_TaskList.ZRCode IN ('{string.Join("','", listZrCode.Select(EscapeSqlValue))}')";
            StringBuilder strSql = new StringBuilder($"select top {page} ");

            // The item name falls back to Name when CustomName is null or empty. The four date
            // columns come from getCheckFiled, which already carries their Chinese aliases.
            strSql.Append($@" T_CK_TaskList.ZRCode,CASE WHEN ISNULL(T_Base_JCTreeForUser.CustomName,'')='' THEN T_Base_JCTreeForUser.Name ELSE T_Base_JCTreeForUser.CustomName END 检测项目 ,
T_CK_CheckCommonInfo.TrustID as 委托编号, T_CK_TaskList.SampleID as 样品编号,T_CK_CheckCommonInfo.ReportID as 报告编号,T_CK_CheckCommonInfo.ProjectName as 工程名称,T_CK_CheckCommonInfo.TrustDepartmentName as 委托单位,T_CK_CheckCommonInfo.ConstructDepartmentName as 施工单位,T_SYS_UserInfo.Department as 检测部门,               
        T_CK_CheckCommonInfo.CheckItems as 检测参数,T_CK_CheckCommonInfo.UnitPrice as 单价,T_CK_CheckCommonInfo.Qty as 数量,T_CK_CheckCommonInfo.CheckPay as 检测费用,T_CK_CheckCommonInfo.AdditionPay as 附加费用,T_CK_CheckCommonInfo.AmountOriginal as [总价(折前)],T_CK_CheckCommonInfo.Discount as [折扣(%)],T_CK_CheckCommonInfo.Amount as [总价(折后)],
        T_CK_TaskList.ToUserCode as 人员ID,T_CK_TaskList.ToUserName as 人员,CASE WHEN  T_CK_TaskList.IsPrimary=1 THEN '主检' ELSE '辅助' end  试验类型,T_CK_TaskList.WorkloadPercent as [工作占比(%)], 
        T_CK_CheckFlowInfo.CurrentStep as 当前阶段,T_CK_CheckFlowInfo.CurrentFlow as 当前天数,T_CK_CheckCommonInfo.TrustDate as 委托日期,{getCheckFiled("CheckDateEnd")}, {getCheckFiled("AuditDate")}, {getCheckFiled("ApproveDate")}, {getCheckFiled("ReportDate")}");

            strSql.Append(" from T_CK_TaskList ");
            // Left joins keep task rows that lack a sample, flow, item or user match, and those
            // columns then come back null. Every join also matches FC and IsDel, so rows from
            // another FC or deletion state are not mixed in.
            strSql.Append(@" 
        left join T_CK_CheckCommonInfo on T_CK_CheckCommonInfo.SampleID=T_CK_TaskList.SampleID and T_CK_CheckCommonInfo.ZRCode=T_CK_TaskList.ZRCode and T_CK_CheckCommonInfo.FC=T_CK_TaskList.FC and T_CK_CheckCommonInfo.IsDel=T_CK_TaskList.IsDel 
        left join T_CK_CheckFlowInfo   on T_CK_CheckFlowInfo.SampleID=T_CK_TaskList.SampleID and T_CK_CheckFlowInfo.ZrCode=T_CK_TaskList.ZRCode and T_CK_CheckFlowInfo.FC=T_CK_TaskList.FC and T_CK_CheckFlowInfo.IsDel=T_CK_TaskList.IsDel 
        left join T_Base_JCTreeForUser on T_Base_JCTreeForUser.ZRCode=T_CK_TaskList.ZrCode and T_Base_JCTreeForUser.FC=T_CK_TaskList.FC and T_Base_JCTreeForUser.IsDel=T_CK_TaskList.IsDel 
        left join T_SYS_UserInfo on T_SYS_UserInfo.UserCode=T_CK_TaskList.ToUserCode and T_SYS_UserInfo.FC=T_CK_TaskList.FC and T_SYS_UserInfo.IsDel=T_CK_TaskList.IsDel ");

            // Only non-deleted tasks tagged 试验 that have a code and the given FC are kept. The
            // code-list filter comes last, so the caller's where text follows it.
            strSql.Append($@" WHERE T_CK_TaskList.IsDel=0  and T_CK_TaskList.ZRCode!='' and T_CK_TaskList.Tag='试验' and T_CK_TaskList.fc='{EscapeSqlValue(fc)}' {multipleZrCode}");
            if (!string.IsNullOrEmpty(where))
            {
                strSql.Append(where);
            }

            strSql.Append(" order by T_CK_TaskList.SampleID ");
            return SQLObbeVik.QueryTable(strSql.ToString());
        }

        public string GetDataCount(List<string> listZrCode, string where, string fc)
        {
            string multipleZrCode = $" and T_CK_TaskList.ZRCode IN ('{string.Join("','", listZrCode.Select(EscapeSqlValue))}')";
            // Uses the same joins and filters as GetData but without TOP or ORDER BY, so it counts
            // every matching row rather than the capped list. Count of SampleID skips rows whose
            // SampleID is null.
            StringBuilder strSql = new StringBuilder($"select Count(T_CK_TaskList.SampleID)");
            strSql.Append(" from T_CK_TaskList ");
            strSql.Append(@" 
        left join T_CK_CheckCommonInfo on T_CK_CheckCommonInfo.SampleID=T_CK_TaskList.SampleID and T_CK_CheckCommonInfo.ZRCode=T_CK_TaskList.ZRCode and T_CK_CheckCommonInfo.FC=T_CK_TaskList.FC and T_CK_CheckCommonInfo.IsDel=T_CK_TaskList.IsDel
        left join T_CK_CheckFlowInfo   on T_CK_CheckFlowInfo.SampleID=T_CK_TaskList.SampleID and T_CK_CheckFlowInfo.ZrCode=T_CK_TaskList.ZRCode and T_CK_CheckFlowInfo.FC=T_CK_TaskList.FC and T_CK_CheckFlowInfo.IsDel=T_CK_TaskList.IsDel
        left join T_Base_JCTreeForUser on T_Base_JCTreeForUser.ZRCode=T_CK_TaskList.ZrCode and T_Base_JCTreeForUser.FC=T_CK_TaskList.FC and T_Base_JCTreeForUser.IsDel=T_CK_TaskList.IsDel 
        left join T_SYS_UserInfo on T_SYS_UserInfo.UserCode=T_CK_TaskList.ToUserCode and T_SYS_UserInfo.FC=T_CK_TaskList.FC and T_SYS_UserInfo.IsDel=T_CK_TaskList.IsDel ");

            strSql.Append($@" WHERE T_CK_TaskList.IsDel=0  and T_CK_TaskList.ZRCode!='' and T_CK_TaskList.Tag='试验' and T_CK_TaskList.fc='{EscapeSqlValue(fc)}' {multipleZrCode}");
            if (!string.IsNullOrEmpty(where))
            {
                strSql.Append(where);
            }

            object result = SQLObbeVik.GetSingle(strSql.ToString());
            return result.ObjectToInt().ToString();
        }

        public PageInfo GetPageInfo(List<string> listZrCode, StringBuilder where, string fc)
        {
            PageInfo pageInfo = new PageInfo();
            pageInfo.JoinSelectOrderByFields = " ORDER BY T_CK_TaskList.SampleID";
            pageInfo.OrderByFields = " ORDER BY SampleID";
            // Columns keep their raw names here, and SelectFieldsForHeadText maps them to Chinese
            // headers. IsPrimary is turned into 主检 or 辅助 in the header list, not here. The date
            // expressions are already aliased to Chinese names, so the header list names them
            // directly.
            pageInfo.SelectFields = $@"T_CK_TaskList.ZRCode,CASE WHEN ISNULL(T_Base_JCTreeForUser.CustomName,'')='' THEN T_Base_JCTreeForUser.Name ELSE T_Base_JCTreeForUser.CustomName END Name,T_CK_CheckCommonInfo.TrustID, T_CK_TaskList.SampleID,T_CK_CheckCommonInfo.ReportID,T_CK_CheckCommonInfo.ProjectName,T_CK_CheckCommonInfo.TrustDepartmentName,T_CK_CheckCommonInfo.ConstructDepartmentName,T_SYS_UserInfo.Department, 
        T_CK_TaskList.ToUserName,T_CK_TaskList.ToUserCode,T_CK_TaskList.Tag,T_CK_TaskList.IsPrimary,T_CK_TaskList.WorkloadPercent,
        T_CK_CheckCommonInfo.CheckItems,T_CK_CheckCommonInfo.UnitPrice,T_CK_CheckCommonInfo.Qty,T_CK_CheckCommonInfo.CheckPay,T_CK_CheckCommonInfo.AdditionPay,T_CK_CheckCommonInfo.AmountOriginal,T_CK_CheckCommonInfo.Discount,T_CK_CheckCommonInfo.Amount,
        T_CK_CheckFlowInfo.CurrentStep,T_CK_CheckFlowInfo.CurrentFlow,T_CK_CheckCommonInfo.TrustDate,{getCheckFiled("CheckDateEnd")}, {getCheckFiled("AuditDate")}, {getCheckFiled("ApproveDate")}, {getCheckFiled("ReportDate")}";
            pageInfo.SelectFieldsForHeadText =
                @"ZRCode,Name 检测项目,TrustID 委托编号,SampleID 样品编号,ReportID 报告编号,ProjectName 工程名称,TrustDepartmentName 委托单位,ConstructDepartmentName 施工单位,Department 检测部门,
        ToUserName 人员,ToUserCode 人员ID,Tag 任务阶段,CASE WHEN  IsPrimary=1 THEN '主检' ELSE '辅助' end  任务类型,WorkloadPercent [工作占比(%)],
       CheckItems 检测参数,UnitPrice 单价,Qty 数量,CheckPay 检测费用,AdditionPay 附加费用,AmountOriginal [总价(折前)],Discount [折扣(%)],Amount [总价(折后)],
      CurrentStep 当前阶段,CurrentFlow 当前天数,TrustDate 委托日期,试验日期,审核日期,批准日期,报告日期";
            // Unlike GetData, these are inner joins and they also require TrustTag=2. A task
            // therefore appears only when its sample, flow, item and user rows all exist.
            pageInfo.TableName = $@"T_CK_TaskList INNER JOIN T_CK_CheckCommonInfo ON T_CK_CheckCommonInfo.SampleID=T_CK_TaskList.SampleID and T_CK_CheckCommonInfo.ZRCode=T_CK_TaskList.ZRCode and T_CK_CheckCommonInfo.FC=T_CK_TaskList.FC and T_CK_CheckCommonInfo.IsDel=T_CK_TaskList.IsDel AND T_CK_CheckCommonInfo.TrustTag=2 INNER JOIN T_CK_CheckFlowInfo on T_CK_CheckFlowInfo.SampleID=T_CK_TaskList.SampleID and T_CK_CheckFlowInfo.ZrCode=T_CK_TaskList.ZRCode and T_CK_CheckFlowInfo.FC=T_CK_TaskList.FC and T_CK_CheckFlowInfo.IsDel=T_CK_TaskList.IsDel INNER JOIN T_Base_JCTreeForUser on T_Base_JCTreeForUser.ZRCode=T_CK_TaskList.ZrCode and T_Base_JCTreeForUser.FC=T_CK_TaskList.FC and T_Base_JCTreeForUser.IsDel=T_CK_TaskList.IsDel INNER JOIN T_SYS_UserInfo ON T_CK_TaskList.FC=T_SYS_UserInfo.FC AND T_CK_TaskList.IsDel=T_SYS_UserInfo.IsDel AND T_CK_TaskList.ToUserCode=T_SYS_UserInfo.UserCode" + listZrCode.ZRCodesToInnerTable("T_CK_TaskList");
            // The where builder is appended as-is after the fixed filter, so its text must begin
            // with a space and AND.
            pageInfo.Where = $"WHERE T_CK_TaskList.Tag='试验' AND T_CK_TaskList.IsDel=0 AND T_CK_TaskList.FC='{EscapeSqlValue(fc)}' {where.ToString()}";
            return pageInfo;
        }


        public void SetTrustReportInfoStatistics(string value)
        {
        }

        /// <summary>
        /// Builds a CASE over CurrentFlow that picks a per-day variant of the date column. With
        /// SystemUsingAgeDay holding 3 and 5 and field AuditDate, it yields when '3' then
        /// AuditDate3, when '5' then AuditDate5, else AuditDate, aliased 审核日期. Each listed value
        /// therefore needs a matching suffixed column on T_CK_CheckFlowInfo.
        /// </summary>
        public string getCheckFiled(string field)
        {
            StringBuilder str = new StringBuilder();
            str.Append($" Case T_CK_CheckFlowInfo.CurrentFlow ");
            foreach (var item in ZrApplicationMap.ApplicationData.SystemUsingAgeDay)
            {
                str.Append($" when '{item}' then T_CK_CheckFlowInfo.{field}{item}");
            }

            // A field that getFiledCNN does not know gets an empty alias, which leaves the CASE
            // column without a name.
            str.Append($"  else  T_CK_CheckFlowInfo.{field} end {getFiledCNN(field)} ");
            return str.ToString();
        }

        private string getFiledCNN(string filedname)
        {
            switch (filedname)
            {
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

        public List<string> GetNeedShowZrCodes(string fc)
        {
            // Returns the codes that have a non-deleted sample with a non-deleted flow row sharing
            // its SampleID and FC. DISTINCT removes repeats across samples.
            string sql = $@"select DISTINCT t1.ZRCode from T_CK_CheckCommonInfo t1,T_CK_CheckFlowInfo t2 WHERE t1.SampleID=t2.SampleID and t1.IsDel=0 and t2.isdel=0 AND t1.FC=t2.FC AND t1.FC='{EscapeSqlValue(fc)}'";
            DataTable dt = SQLObbeVik.QueryTable(sql);
            // The column is selected as ZRCode but read as ZrCode. This resolves because DataTable
            // column lookup by name falls back to a case-insensitive match.
            return dt.AsEnumerable().Select(d => d.Field<string>("ZrCode")).ToList();
        }

        public List<string> GetCheckDeparment(string fc)
        {
            string sql = $@"select distinct DeptName from T_SYS_Department where  isdel=0 and FC='{EscapeSqlValue(fc)}' order by DeptName ";
            DataTable dtDepartment = SQLObbeVik.QueryTable(sql);
            List<string> cDepartments = new List<string>();
            // A null or empty result gives an empty list, never null.
            if (dtDepartment != null && dtDepartment.Rows.Count > 0)
            {
                for (int i = 0; i < dtDepartment.Rows.Count; i++)
                {
                    cDepartments.Add(dtDepartment.Rows[i]["DeptName"].ToString());
                }
            }
            return cDepartments;
        }


        /// <summary>
        /// 合计主检与确认人的折扣前占比金额，折扣后占比金额
        /// </summary>
        /// <param name="dt">主检与确认人的列表</param>
        /// <returns>返回合计主检与确认人的折扣前占比金额，折扣后占比金额列表</returns>
        public List<TotalPerformanceAmountDTO> AppendAmountColumns(DataTable dt)
        {
            // The two amount columns are added once and placed right after 工作占比(%). If that column
            // is missing, IndexOf returns -1 and the new columns go to positions 0 and 1. A later
            // call on the same table skips this step and only recomputes the values.
            if (dt != null && !dt.Columns.Contains("占比金额(折前)"))
            {
                dt.Columns.Add("占比金额(折前)", typeof(string));
                dt.Columns.Add("占比金额(折后)", typeof(string));
                int addOrdinal = dt.Columns.IndexOf("工作占比(%)") + 1;
                dt.Columns["占比金额(折前)"].SetOrdinal(addOrdinal++);
                dt.Columns["占比金额(折后)"].SetOrdinal(addOrdinal++);
            }
            // Columns are added before this check, so an empty table still gains them. A null
            // table or one with no rows returns null rather than an empty list.
            if (dt == null || dt.Rows.Count == 0) return null;
            var totalPerformanceAmountDTOList = new List<TotalPerformanceAmountDTO>();
            for (var i = 0; i < dt.Rows.Count; i++)
            {
                //计算折前占比金额和折后占比金额
                dt.Rows[i]["占比金额(折前)"] = Math.Round(dt.Rows[i]["总价(折前)"].ObjectToDecimal() * (dt.Rows[i]["工作占比(%)"].ObjectToDecimal() / 100), 2, MidpointRounding.AwayFromZero);
                dt.Rows[i]["占比金额(折后)"] = Math.Round(dt.Rows[i]["总价(折后)"].ObjectToDecimal() * (dt.Rows[i]["工作占比(%)"].ObjectToDecimal() / 100), 2, MidpointRounding.AwayFromZero);
                // A person is matched on both ID and name, so one ID under two names makes two
                // totals. The linear search costs rows times people comparisons.
                var totalPerformanceAmountDTOFirst = totalPerformanceAmountDTOList.Where(w => w.CheckPersonNameID == dt.Rows[i]["人员ID"].ToString()&&w.CheckPersonName == dt.Rows[i]["人员"].ToString()).FirstOrDefault();
                TotalPerformanceAmountDTO totalPerformanceAmountDTO;
                if (totalPerformanceAmountDTOFirst!=null)//知否已存在
                {
                    totalPerformanceAmountDTO = totalPerformanceAmountDTOFirst;
                    //追加合计
                    totalPerformanceAmountDTO.TotalBeforeDiscount = Math.Round(totalPerformanceAmountDTO.TotalBeforeDiscount + dt.Rows[i]["占比金额(折前)"].ObjectToDecimal(), 2, MidpointRounding.AwayFromZero);
                    totalPerformanceAmountDTO.TotalAfterDiscount = Math.Round(totalPerformanceAmountDTO.TotalAfterDiscount + dt.Rows[i]["占比金额(折后)"].ObjectToDecimal(), 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    //创建/新加入
                    totalPerformanceAmountDTO = new TotalPerformanceAmountDTO { CheckDepartment = dt.Rows[i]["检测部门"].ToString(), CheckPersonNameID = dt.Rows[i]["人员ID"].ToString(), CheckPersonName = dt.Rows[i]["人员"].ToString(), TotalBeforeDiscount = Math.Round(dt.Rows[i]["占比金额(折前)"].ObjectToDecimal(), 2, MidpointRounding.AwayFromZero), TotalAfterDiscount = Math.Round(dt.Rows[i]["占比金额(折后)"].ObjectToDecimal(), 2, MidpointRounding.AwayFromZero) };
                    totalPerformanceAmountDTOList.Add(totalPerformanceAmountDTO);
                }
            }
            return totalPerformanceAmountDTOList;

        }

        public void ToDateTable(DataTable dt, List<TotalPerformanceAmountDTO> totalPerformanceAmountDTOList)
        {
            // Existing rows are cleared first, so a null or empty list leaves the table empty. The
            // table needs at least five columns, taking department, ID, name and the two totals in
            // that order.
            dt.Rows.Clear();
            if (totalPerformanceAmountDTOList == null || totalPerformanceAmountDTOList.Count == 0) return;
            // OrderBy is stable, so people in the same department keep the order in which they
            // first appeared in the report rows.
            totalPerformanceAmountDTOList =totalPerformanceAmountDTOList.OrderBy(o=>o.CheckDepartment).ToList();
            foreach (var item in totalPerformanceAmountDTOList)
            {
                dt.Rows.Add(new object[] { item.CheckDepartment, item.CheckPersonNameID, item.CheckPersonName, item.TotalBeforeDiscount, item.TotalAfterDiscount });
            }
        }

        private static string EscapeSqlValue(string value)
        {
            // Doubles single quotes so the value can sit inside a quoted SQL literal. Null stays
            // null, which interpolation and string.Join render as empty text.
            return value?.Replace("'", "''");
        }

    }
}
