/*
 * Builds and runs the read-only queries behind a payment and balance report: testing charges,
 * other charges and lump-sum contract projects. Each public method starts from a fixed SELECT
 * restricted to one fc value and to rows with IsDel=0. It then appends a filter for each search
 * argument that is non-empty (text) or non-null (dates). Text values pass through EscapeSql before
 * they are placed inside quotes. The finished text goes to SQLObbeVik.QueryTable, and that call's
 * table is returned unchanged.
 */
using System;
using System.Data;
using System.Text;
using ZR.Runtime;

namespace ZrPayRecord
{
    public class BllBalance
    {
        /// <summary>
        /// 获取检测项目数据
        /// </summary>
        /// <param name="TrustOrg">委托单位</param>
        /// <param name="ProjectName">工程名称</param>
        public DataTable GetCheckData(string ZrCode, string TrustOrg, string ProjectName, QueryType QueryType, object beginTime, object endTime, string fc)
        {
            // Uses the custom item name unless it is empty or NULL, then the standard name. Every
            // joined table is restricted to the same FC and to rows not marked deleted, and only
            // test-charge records are included.
            string sql = string.Format(@"select CASE WHEN ISNULL(T_BASE_JCTreeForUser.CustomName,'')='' THEN T_BASE_JCTreeForUser.Name ELSE T_BASE_JCTreeForUser.CustomName END  样品名称,
            T_CK_CheckCommonInfo.CheckDepartment as 检测部门,
            T_CK_CheckCommonInfo.SampleID as 样品编号,T_CK_CheckCommonInfo.TrustID as 委托编号,T_CK_CheckCommonInfo.ReportID as 报告编号,
            T_CK_CheckCommonInfo.ProjectName as 工程名称,T_CK_CheckCommonInfo.ProjectCode as 工程代码,T_CK_CheckCommonInfo.TrustDepartmentName as 委托单位,
            T_CK_CheckCommonInfo.TrustDate as 委托日期,T_CK_CheckFlowInfo.CurrentFlow as 当前天数,T_CK_CheckFlowInfo.CurrentStep as 当前阶段,
            {0} ,T_CK_CheckCommonInfo.CheckPay as 检测收费,T_CK_CheckCommonInfo.AdditionPay as 附加收费,
            T_CK_CheckCommonInfo.AmountOriginal as 原价, T_CK_CheckCommonInfo.Discount as 折扣,T_CK_CheckCommonInfo.Amount as 折后价格,
            T_CK_CheckCommonInfo.IsPaid as 是否收费,T_CK_CheckCommonInfo.PayDate as 支付日期
            from T_CK_CheckCommonInfo, T_CK_CheckFlowInfo,T_BASE_JCTreeForUser 
            where T_CK_CheckCommonInfo.SampleID=T_CK_CheckFlowInfo.SampleID AND T_CK_CheckCommonInfo.ChargeType='检测收费' AND 
                T_CK_CheckCommonInfo.ZRCode=T_BASE_JCTreeForUser.ZRCode AND T_CK_CheckFlowInfo.IsDel=0 AND T_CK_CheckCommonInfo.IsDel=0 
                AND T_BASE_JCTreeForUser.IsDel=0 AND T_CK_CheckCommonInfo.FC=T_CK_CheckFlowInfo.FC AND T_CK_CheckCommonInfo.FC=T_BASE_JCTreeForUser.FC
                AND T_CK_CheckCommonInfo.FC='{1}' ", getCheckFiled("ReportDate", "报告日期"), EscapeSql(fc));
            if (!string.IsNullOrEmpty(ZrCode))
            {
                sql += string.Format(" and T_CK_CheckCommonInfo.ZrCode='{0}' ", EscapeSql(ZrCode));
            }
            if (!string.IsNullOrEmpty(TrustOrg))
            {
                sql += string.Format(" and T_CK_CheckCommonInfo.TrustDepartmentName like '%{0}%' ", EscapeSql(TrustOrg));
            }
            if (!string.IsNullOrEmpty(ProjectName))
            {
                sql += string.Format(" and T_CK_CheckCommonInfo.ProjectName like '%{0}%' ", EscapeSql(ProjectName));
            }
            // Only the trust-date mode filters dates here. Any other QueryType value except
            // report-date mode ignores beginTime and endTime entirely. Dates are written with
            // ToShortDateString, so their text follows the current culture's short date pattern.
            if (QueryType == QueryType.按委托日期)
            {
                if (beginTime != null)
                {
                    sql += string.Format("and T_CK_CheckCommonInfo.TrustDate >='{0}' ", Convert.ToDateTime(beginTime).ToShortDateString());
                }
                if (endTime != null)
                {
                    // The end date is moved one day later so records on the chosen end day are
                    // kept even when their stored value carries a time of day; the bound is
                    // exclusive, so a value at midnight of the following day does not match.
                    sql += string.Format("and T_CK_CheckCommonInfo.TrustDate <'{0}' ", Convert.ToDateTime(endTime).AddDays(1).ToShortDateString());
                }
            }
            else if (QueryType == QueryType.按报告日期)
            {
                // In report-date mode, only samples whose flow has reached the report step are
                // kept. The date range itself is applied later, on the outer query.
                sql += string.Format(" and T_CK_CheckFlowInfo.CurrentStep ='报告'");
            }
            string mainSql;
            string whereSql;
            // The inner query is wrapped as a derived table because 报告日期 is an alias produced by
            // the CASE expression. A column alias cannot be referenced in the WHERE clause of the
            // same SELECT, but it can be in an outer one.
            mainSql = string.Format("select * from ({0}) result ", sql);
            whereSql = " where 1=1 ";
            if (QueryType == QueryType.按报告日期)
            {
                if (beginTime != null)
                {
                    // As with trust dates, the begin bound is inclusive and the end bound is the
                    // day after endTime, exclusive.
                    whereSql += string.Format("and 报告日期 >='{0}' ", Convert.ToDateTime(beginTime).ToShortDateString());
                }
                if (endTime != null)
                {
                    whereSql += string.Format("and 报告日期 <'{0}' ", Convert.ToDateTime(endTime).AddDays(1).ToShortDateString());
                }
            }
            mainSql += whereSql + " order by 委托日期";
            return SQLObbeVik.QueryTable(mainSql);
        }

        /// <summary>
        /// Produces a SELECT-list expression that picks a per-day variant of a flow column
        /// according to CurrentFlow, and names the result with the given alias.
        /// </summary>
        private string getCheckFiled(string field,string name)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" Case T_CK_CheckFlowInfo.CurrentFlow ");
            foreach(string day in ZrApplicationMap.ApplicationData.SystemUsingAgeDay)
            {
                // For a day value of 7 and field ReportDate, this appends "when '7' then
                // T_CK_CheckFlowInfo.ReportDate7". It follows that one column per configured day
                // must exist with that suffix.
                sb.Append(string.Format(" when '{0}' then T_CK_CheckFlowInfo.{1}{0}",day,field));
            }
            // A CurrentFlow matching no configured day reads the unsuffixed column, e.g.
            // T_CK_CheckFlowInfo.ReportDate.
            sb.Append(string.Format("  else  T_CK_CheckFlowInfo.{0} end {1} ",field,name));
            return sb.ToString();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Brien
        /// becomes O''Brien. A null value is returned as null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取其它業務数据
        /// </summary>
        public DataTable GetOtherData(string TrustOrg, string ProjectName, object beginTime, object endTime, string fc)
        {
            // Joins each other-charge row to its project by ProjectGuid, and restricts both sides
            // to the same fc.
            string sql = string.Format(@"select t1.ProjectCode as 工程代码,t1.ProjectName as 工程名称,t1.ChargeType as 收费类型
            ,t1.ChargeAmount as 收费金额,t1.IsPaid as 是否收费,t1.RegistDate as 登记日期 from T_CHR_OtherDetail t1,T_SYS_Project t2 
            where t1.IsDel=0 and t2.IsDel=0 and t1.FC='{0}' and t2.FC='{0}' and t1.ProjectGuid=t2.ProjectGuid ", EscapeSql(fc));
            // The project-name filter reads the charge row's own copy of the name. The
            // trust-organisation filter, below, must use the joined project's EntrustOrg because
            // the charge table does not carry it.
            if (!string.IsNullOrEmpty(ProjectName))
            {
                sql += string.Format(" and t1.ProjectName like '%{0}%' ", EscapeSql(ProjectName));
            }
            if (!string.IsNullOrEmpty(TrustOrg))
            {
                sql += string.Format(" and t2.EntrustOrg like '%{0}%' ", EscapeSql(TrustOrg));
            }

            // The range applies to RegistDate: the begin day is inclusive, and the end is moved
            // one day later and made exclusive so the whole end day is kept.
            if (beginTime != null)
            {
                sql += string.Format("and t1.RegistDate >='{0}' ", Convert.ToDateTime(beginTime).ToShortDateString());
            }
            if (endTime != null)
            {
                sql += string.Format("and t1.RegistDate <'{0}' ", Convert.ToDateTime(endTime).AddDays(1).ToShortDateString());
            }

            sql += " Order by t1.RowID";
            return SQLObbeVik.QueryTable(sql);
        }

        /// <summary>
        /// 获取包干合同数据
        /// </summary>
        public DataTable GetPackageData(string TrustOrg, string ProjectName, object beginTime, object endTime, string fc)
        {
            // The unpaid amount is computed in SQL as package minus paid. Under SQL null rules, it
            // comes out NULL when either amount is NULL.
            string sql = string.Format(@"select ProjectCode as 工程代码,ProjectName as 工程名称,EntrustOrg as 委托单位,
            DetectionType as 工程类别,PackageAmount as 包干金额,PaidAmount as 支付金额,
            (PackageAmount-PaidAmount) as 未支付金额,SignDate as 签订日期 from T_SYS_Project 
            where IsPackage=1 and  IsDel=0 and FC='{0}'", EscapeSql(fc));
            if (!string.IsNullOrEmpty(TrustOrg))
            {
                sql += string.Format(" and EntrustOrg like '%{0}%' ", EscapeSql(TrustOrg));
            }
            if (!string.IsNullOrEmpty(ProjectName))
            {
                sql += string.Format(" and ProjectName like '%{0}%' ", EscapeSql(ProjectName));
            }

            // The date range here is on the contract's SignDate, built the same way as in the
            // other two queries.
            if (beginTime != null)
            {
                sql += string.Format("and SignDate >='{0}' ", Convert.ToDateTime(beginTime).ToShortDateString());
            }
            if (endTime != null)
            {
                sql += string.Format("and SignDate <'{0}' ", Convert.ToDateTime(endTime).AddDays(1).ToShortDateString());
            }

            // RowID ordering returns contracts in table order rather than by date.
            sql += " Order by RowID";
            return SQLObbeVik.QueryTable(sql);
        }
    }
}
