/*
 * Builds SQL text for sample, working-hour and lookup queries, each filtered by an fc value, and
 * either runs it through SQLObbeVik or returns a PageInfo that describes the query for a paging
 * layer to run. getCheckFiled produces a CASE expression that picks a flow-specific variant of a
 * column from t2.CurrentFlow. GetSampleList and GetPage put that expression in their select lists.
 * Each fc argument goes through SqlLiteral before it is placed inside a quoted literal. The
 * remaining methods turn single-column result sets into string lists, and MarkExportedStatus
 * updates trust reports in one batch.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using ZR.Runtime;
using ZrDbComponent;
using FenmeFen;
using ZrPayRecord;
using ZrApplicationMap;
using System.Linq;
using BRARITOR.Model;
using BRARITOR.SystemExtendFunction;
using ZrLog4Net;
using BRARITOR.Base;

namespace NorleVia
{
    /// <summary>
    /// Query helpers for working-hour statistics that build SQL strings by concatenation. Every
    /// text value a method quotes itself is escaped with SqlLiteral or an equivalent Replace, but
    /// where-fragments handed in by callers are appended unchanged.
    /// </summary>
    public class BllQueryWorkingHours:BllQueryBase
    {
        /// <summary>
        /// 按委托日期或按报告日期进行查询
        /// </summary>
        /// <param name="UserName">用户名</param>
        /// <param name="QueryType">按委托日期或报告日期查询</param>
        /// <param name="dtBegin">起始日期</param>
        /// <param name="dtEnd">结束日期</param>
        /// <returns></returns>
        public DataTable GetSampleList(string UserName,
                                                QueryType QueryType,
                                                DateTime dtBegin,
                                                DateTime dtEnd, string fc)
        {
            // fc is escaped once here and then reused through {3} for all three table filters.
            fc = SqlLiteral(fc);
            // The CASE falls back to Name when CustomName is empty or NULL, because a NULL
            // comparison is not true. Each getCheckFiled expression is aliased with its field
            // name, so the outer query can refer to CheckPersonName, CheckOtherPerson and
            // ReportDate directly.
            string strSql = string.Format("select T_CK_CheckCommonInfo.ZrCode,T_CK_CheckCommonInfo.SampleID,T_CK_CheckCommonInfo.TrustID,T_CK_CheckCommonInfo.ReportId,\r\n            CASE WHEN  T_BASE_JCTreeForUser.CustomName <>'' THEN  T_BASE_JCTreeForUser.CustomName ELSE T_BASE_JCTreeForUser.Name END CheckClassName,\r\n            T_CK_CheckCommonInfo.CheckItems,T_CK_CheckCommonInfo.CheckItemHours,T_CK_CheckCommonInfo.CheckItemHoursSub,T_CK_CheckCommonInfo.TrustDate,\r\n                t2.CurrentFlow,t2.CurrentStep,{0},{1},{2}\r\n            from T_CK_CheckCommonInfo,T_CK_CheckFlowInfo t2,T_BASE_JCTreeForUser \r\n            where T_CK_CheckCommonInfo.isdel=0 and t2.isdel=0 and T_BASE_JCTreeForUser.isdel=0 \r\n            and T_CK_CheckCommonInfo.fc='{3}' and t2.fc='{3}' and T_BASE_JCTreeForUser.fc='{3}'\r\n            and T_CK_CheckCommonInfo.sampleid=t2.sampleid\r\n            and T_CK_CheckCommonInfo.Zrcode=T_BASE_JCTreeForUser.Zrcode", getCheckFiled("CheckPersonName"), getCheckFiled("CheckOtherPerson"), getCheckFiled("ReportDate"), fc);
            if (QueryType == QueryType.按委托日期)//按委托日期进行查询
            {

                // The upper bound is exclusive and set one day after dtEnd, so every time on dtEnd
                // is included; for example, an end date of 3/5 becomes TrustDate < 3/6.
                strSql += string.Format(" and T_CK_CheckCommonInfo.TrustDate >='{0}'", dtBegin.ToShortDateString());
                strSql += string.Format(" and T_CK_CheckCommonInfo.TrustDate <'{0}'", dtEnd.AddDays(1).ToShortDateString());
            }
            if (QueryType == QueryType.按报告日期)//按报告日期查询,用作导出明细报表
            {
                // In report-date mode, only samples whose flow is currently at the '报告' step are
                // kept. The date range itself is applied in the outer query below.
                strSql += string.Format(" and t2.CurrentStep ='报告'");

            }

            // The inner query is wrapped as the derived table "result" because ReportDate and the
            // person columns exist only as aliases of CASE expressions, which the inner WHERE
            // cannot reference.
            string strAllSql = string.Format(@"select * from ({0}) result ", strSql);

            // "1=1" lets every optional condition be appended with a leading " and" no matter
            // which conditions are present.
            string strWhere = " where 1=1 ";
            if (QueryType == QueryType.按报告日期)//按报告日期查询,用作导出明细报表
            {
                strWhere += string.Format(" and ReportDate >='{0}'", dtBegin.ToShortDateString());
                strWhere += string.Format(" and ReportDate <'{0}'", dtEnd.AddDays(1).ToShortDateString());
            }
            if (!String.IsNullOrEmpty(UserName))//按用户查询
            {
                // The name matches either the main checker or one whole entry in the 、-separated
                // CheckOtherPerson list. Wrapping both sides in 、 rules out partial names: "A、BC"
                // becomes "、A、BC、", which contains "、BC、" but not "、B、".
                strWhere += string.Format(" and (CheckPersonName ='{0}' or ('、'+CheckOtherPerson+'、') like '%、{0}、%')", UserName.Replace("'", "''"));
            }
            strAllSql = strAllSql + strWhere + " order by TrustDate";
            // Rows come back ordered by TrustDate from the outer query.
            return SQLObbeVik.QueryTable(strAllSql);
        }
        /// <summary>
        /// This overload returns a wider column set and takes its filter from the caller. sqlWhere
        /// is appended as-is after "where 1=1", so it must begin with " and" and use the outer
        /// aliases (for example ReportDate) rather than table-qualified names.
        /// </summary>
        public DataTable GetSampleList(bool isQueryPrintRecord,
                                                string sqlWhere, string fc)
        {
            fc = SqlLiteral(fc);
            string strSql = string.Format("select T_CK_CheckCommonInfo.ZrCode,\r\n            CASE WHEN  T_BASE_JCTreeForUser.CustomName <>'' THEN  T_BASE_JCTreeForUser.CustomName ELSE T_BASE_JCTreeForUser.Name END CheckClassName,\r\n            T_CK_CheckCommonInfo.SampleID,T_CK_CheckCommonInfo.TrustID,T_CK_CheckCommonInfo.ReportId,\r\n            T_CK_CheckCommonInfo.ProjectName,T_CK_CheckCommonInfo.TrustDepartmentName,T_CK_CheckCommonInfo.ConstructDepartmentName,\r\n            T_CK_CheckCommonInfo.CheckItems,{0},{1},T_CK_CheckCommonInfo.CheckItemHours,T_CK_CheckCommonInfo.CheckItemHoursSub,{2},{3},{4},T_CK_CheckCommonInfo.TrustDate,T_CK_CheckCommonInfo.CheckDepartment,\r\n            T_CK_CheckCommonInfo.资质类型,t2.CurrentFlow,t2.CurrentStep,{5},{6}\r\n            from T_CK_CheckCommonInfo,T_CK_CheckFlowInfo t2,T_BASE_JCTreeForUser \r\n            where T_CK_CheckCommonInfo.isdel=0 and t2.isdel=0 and T_BASE_JCTreeForUser.isdel=0 \r\n            and T_CK_CheckCommonInfo.fc='{7}' and t2.fc='{7}' and T_BASE_JCTreeForUser.fc='{7}'\r\n            and T_CK_CheckCommonInfo.sampleid=t2.sampleid\r\n            and T_CK_CheckCommonInfo.Zrcode=T_BASE_JCTreeForUser.Zrcode", getCheckFiled("CheckPersonName"), getCheckFiled("CheckOtherPerson"), getCheckFiled("ProvePerson"), getCheckFiled("AuditPerson"), getCheckFiled("ApprovePerson"), getCheckFiled("ApproveDate"), getCheckFiled("ReportDate"), fc);

            // When isQueryPrintRecord is true, rows are limited to samples at the '报告' step, as in
            // the report-date mode of the other overload.
            if (isQueryPrintRecord)
            {
                strSql += string.Format(" and t2.CurrentStep ='报告'");
            }

            string strAllSql = string.Format(@"select * from ({0}) result ", strSql);

            string strWhere = " where 1=1 ";
            if (!String.IsNullOrEmpty(sqlWhere))
                strWhere += sqlWhere;

            strAllSql = strAllSql + strWhere + " order by TrustDate";
            return SQLObbeVik.QueryTable(strAllSql);
        }
        /// <summary>
        /// 获取分页信息
        /// </summary>
        /// <param name="listZrCode"></param>
        /// <param name="where"></param>
        /// <returns></returns>
        public PageInfo GetPage(List<String> listZrCode, string where, string fc)
        {
            // Each code is escaped and then joined into an IN list; ["A","B"] becomes " and
            // t1.ZRCode IN ('A','B')". An empty list gives IN (''), which matches only rows with
            // an empty ZRCode.
            string Having = string.Format(" and t1.ZRCode IN ('{0}')", string.Join("','", listZrCode.Select(SqlLiteral)));
            PageInfo pageInfo = new PageInfo();
            pageInfo.OnePageCount = 50;
            // Two orderings are kept: one qualified with the t2 alias for the joined select, and
            // one with the bare column name for use over the selected result.
            pageInfo.JoinSelectOrderByFields = " ORDER BY t2.SampleID";
            pageInfo.OrderByFields = " ORDER BY SampleID";
            // IsTimeout becomes 是 only when t5.IsTimeout is 1. A sample with no timeout row gets
            // NULL from the left join and falls to 否.
            pageInfo.SelectFields = string.Format("t1.RowID,t1.ZrCode,t3.Name,\r\n            t1.SampleID,t1.TrustID,t1.ReportId,t1.ProjectName,t1.TrustDepartmentName,t1.ConstructDepartmentName,\r\n            t1.CheckItems,t2.RegistPerson,{0},{1},t1.CheckItemHours,t1.CheckItemHoursSub,{2},{3},{4},t1.CheckDepartment,\r\n            t1.资质类型,t2.CurrentFlow,t2.CurrentStep,t4.EntryErrorType,t4.EntryErrorReason,CASE WHEN t5.IsTimeout =1 THEN  '是' ELSE '否' END IsTimeout,t1.TrustDate,{5},{6},{7},{8}",
            getCheckFiled("CheckPersonName"), getCheckFiled("CheckOtherPerson"),
            getCheckFiled("ProvePerson"), getCheckFiled("AuditPerson"), getCheckFiled("ApprovePerson"),
            getCheckFiled("CheckDateEnd")
            , getCheckFiled("AuditDate"), getCheckFiled("ApproveDate"), getCheckFiled("ReportDate"));
            // Each comma-separated entry is a column name, optionally followed by its display
            // caption. Entries such as RowID, 资质类型 and ZrCode carry no caption.
            pageInfo.SelectFieldsForHeadText = "RowID,Name 检测项目,SampleID 样品编号,TrustID 委托编号,ReportID 报告编号,ProjectName 工程名称,TrustDepartmentName 委托单位,ConstructDepartmentName 施工单位,CheckItems 检测参数,RegistPerson 委托人员,CheckPersonName 主检人,CheckOtherPerson 参检人,CheckItemHours 主检人工时,CheckItemHoursSub 参与人工时,ProvePerson 校核人,AuditPerson 审核人,ApprovePerson 批准人,CheckDepartment 检测部门,资质类型,CurrentFlow 天数,CurrentStep 阶段,EntryErrorType 错误类型,EntryErrorReason 错误原因,IsTimeout 是否超时,TrustDate 委托日期,CheckDateEnd 试验日期,AuditDate 审核日期,ApproveDate 批准日期,ReportDate 报告日期,ZrCode";
            // t3, t4 and t5 are left-joined on t2 with matching Isdel, ZRCODE and FC, so samples
            // without a tree, error or timeout row still appear, with NULLs in those columns.
            pageInfo.TableName = "T_CK_CheckCommonInfo t1,T_CK_CheckFlowInfo t2  \r\n             LEFT JOIN T_BASE_JCTreeForUser t3       on t2.Isdel=t3.Isdel and t2.ZRCODE=t3.ZRCODE and t2.FC=t3.FC \r\n             LEFT JOIN T_CK_EntryErrorInfo  t4       on t2.SampleID=t4.SampleID and t2.Isdel=t4.Isdel and t2.ZRCODE=t4.ZRCODE and t2.FC=t4.FC \r\n             LEFT JOIN T_CK_CheckWorkTimeoutData t5  on t2.SampleID=t5.SampleID and t2.Isdel=t5.Isdel and t2.ZRCODE=t5.ZRCODE and t2.FC=t5.FC ";
            // t1 and t2 are joined here in the WHERE clause, on IsDel, FC, SampleID and ZRCODE.
            // The ZrCode IN filter from Having follows them.
            pageInfo.Where = string.Format("WHERE  t1.IsDel=0 and t1.IsDel=t2.IsDel\r\n            and t1.FC='{0}' and t1.FC=t2.FC and t1.Sampleid=t2.Sampleid and t1.ZRCODE=t2.ZRCODE  {1}", SqlLiteral(fc), Having);
            if (!string.IsNullOrEmpty(where))
            {
                pageInfo.Where += where;
            }
            return pageInfo;
        }
        /// <summary>
        /// 获取“主检人员，参检人员，检验日期，校核人，审核人，批准人”字段的SQL语句
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        public string getCheckFiled(string field)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" Case t2.CurrentFlow ");
            foreach (string str in ApplicationData.SystemUsingAgeDay)
            {
                sb.Append(string.Format(" when '{0}' then t2.{1}{0}", str, field));
            }
            sb.Append(string.Format("  else  t2.{0} end {1} ", field, field));

            return sb.ToString();
        }
        /// <summary>
        /// Same CASE as the one-argument overload, but over the given table alias, wrapped in
        /// parentheses and without a column alias. That lets it sit inside a larger expression,
        /// with the caller supplying any name.
        /// </summary>
        public string getCheckFiled(string field,string tableName)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("( Case "+tableName+".CurrentFlow ");
            foreach (string str in ApplicationData.SystemUsingAgeDay)
            {
                sb.Append(string.Format(" when '{0}' then {2}.{1}{0}", str, field,tableName));
            }
            sb.Append(string.Format("  else  {2}.{0} end)  ", field, field,tableName));

            return sb.ToString();
        }

        /// <summary>
        /// Maps null to an empty string and doubles each single quote, so "a'b" becomes "a''b" for
        /// use inside a quoted SQL literal. It adds no surrounding quotes.
        /// </summary>
        private static string SqlLiteral(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }
        /// <summary>
        /// 获取用户列表
        /// </summary>
        /// <returns></returns>
        public DataTable GetUserList(string fc)
        {
            // Returns code, name and department for every non-deleted user of fc.
            string strSql = string.Format(@"select UserCode,UserName,Department from T_SYS_UserInfo where Isdel=0 and FC='{0}'", SqlLiteral(fc));
            return SQLObbeVik.QueryTable(strSql);
        }
        /// <summary>
        /// 获取用户列表
        /// </summary>
        /// <returns></returns>
        public DataTable GetUserListRemoveAdminRole(string fc)
        {
            // Keeps only users with Status=1 whose RoleGuid differs from that of the first
            // non-deleted role named 管理员 in the same fc. The query runs through
            // QueryTableWithArrayByte rather than QueryTable.
            string strSql = string.Format(@"select UserCode,UserName,Department from T_SYS_UserInfo where Isdel=0 and FC='{0}' AND Status=1 AND RoleGuid!=(SELECT TOP 1 RoleGuid FROM T_SYS_RoleInfo WHERE FC='{0}' AND IsDel=0 AND RoleName='管理员')", SqlLiteral(fc));
            return SQLObbeVik.QueryTableWithArrayByte(strSql);

        }
        /// <summary>
        /// 获取检测项目表
        /// </summary>
        /// <returns></returns>
        public DataTable GetCheckItem(string fc)
        {
            // Returns each non-deleted check item of fc with its two hour columns, CheckItemHours
            // and CheckItemHoursSub.
            string strSql = string.Format("select ZrCode,CheckItemName,CheckItemHours,CheckItemHoursSub \r\n                from T_CK_CheckItem where isdel=0 and FC='{0}'", SqlLiteral(fc));
            return SQLObbeVik.QueryTable(strSql);

        }
        /// <summary>
        /// 合计信息，每项检测项目的总和,还用于交接班统计
        /// </summary>
        /// <param name="listZrCode"></param>
        /// <param name="where"></param>
        /// <param name="receiveType"></param>
        /// <returns></returns>
        public PageInfo GetPageInfo(List<String> listZrCode, string where, ReceiveType receiveType, string fc)
        {
            // Describes a grouped query over T_CK_WorkingHours for the given ZrCodes, with both
            // orderings left empty. Of its arguments, only listZrCode and fc reach the result.
            PageInfo pageInfo = new PageInfo();
            pageInfo.IsGroupBy = true;
            pageInfo.OrderByFields = "";
            pageInfo.JoinSelectOrderByFields = "";
            pageInfo.SelectFieldsForHeadText = "ZRCode,TestItemName 检测参数名,WorkingHours 工时";
            pageInfo.SelectFields = @" ZRCode,TestItemName,WorkingHours ";
            pageInfo.TableName = @" T_CK_WorkingHours ";
            // The condition is added to whatever Where a new PageInfo starts with. The codes are
            // escaped and listed in the same way as in GetPage.
            pageInfo.Where = pageInfo.Where + @" WHERE FC='" + SqlLiteral(fc) + "' AND ZRCode IN ('" + string.Join("','", listZrCode.Select(SqlLiteral)) + "')";
            return pageInfo;
        }

        /// <summary>
        /// 判断哪些项目需要出参数表，根据ZrCode
        /// </summary>
        ///<param name="fc"></param>
        public List<string> GetNeedShowZrCodes(string fc)
        {
            // Lists each distinct ZRCode that has at least one non-deleted sample with a
            // non-deleted flow row in the same fc.
            string strSql = string.Format(@"select DISTINCT t1.ZRCode from T_CK_CheckCommonInfo t1,T_CK_CheckFlowInfo t2 WHERE t1.SampleID=t2.SampleID and t1.IsDel=0 and t2.isdel=0 AND t1.FC=t2.FC AND t1.FC='{0}'", SqlLiteral(fc));
            DataTable dt = SQLObbeVik.QueryTable(strSql);
            return dt.AsEnumerable().Select(d => d.Field<string>("ZrCode")).ToList();
        }
        /// <summary>
        /// 获取施工抽检部门
        /// </summary>
        /// <returns></returns>
        public List<string> GetCheckDeparment(string fc)
        {
            // Reads the CheckDepartment default values shared by all codes (ZrCode='ALL'), in
            // ValueOrder.
            string strSql = string.Format("select DefaultValue from T_DC_DefaultValue\r\n            where ZrCode='ALL' and FieldName='CheckDepartment' \r\n            and isdel=0 and FC='{0}' order by ValueOrder ", SqlLiteral(fc));
            DataTable dtInfo = SQLObbeVik.QueryTable(strSql);
            List<string> listInfo = new List<string>();
            // A null or empty table yields an empty list, never null. A DBNull value becomes ""
            // through ToString.
            if (dtInfo != null && dtInfo.Rows.Count > 0)
            {
                for (int i = 0; i < dtInfo.Rows.Count; i++)
                {
                    listInfo.Add(dtInfo.Rows[i]["DefaultValue"].ToString());
                }
            }
            return listInfo;
        }

        /// <summary>
        /// 获取准确性考核错误类型
        /// </summary>
        /// <returns></returns>
        public List<string> GetEntryErrorTypeInfo(string fc)
        {
            // Same lookup as GetCheckDeparment, for the field 准确性考核错误类型, with the same empty-list
            // behaviour.
            string strSql = string.Format("select DefaultValue from T_DC_DefaultValue\r\n            where ZrCode='ALL' and FieldName='准确性考核错误类型' \r\n            and isdel=0 and FC='{0}' order by ValueOrder ", SqlLiteral(fc));
            DataTable dtInfo = SQLObbeVik.QueryTable(strSql);
            List<string> listInfo = new List<string>();
            if (dtInfo != null && dtInfo.Rows.Count > 0)
            {
                for (int i = 0; i < dtInfo.Rows.Count; i++)
                {
                    listInfo.Add(dtInfo.Rows[i]["DefaultValue"].ToString());
                }
            }
            return listInfo;
        }

        /// <summary>
        /// 获取资质类型
        /// </summary>
        /// <returns></returns>
        public List<string> GetQualificationTypeInfo(string fc)
        {
            // Same lookup as GetCheckDeparment, for the field 资质类型.
            string strSql = string.Format("select DefaultValue from T_DC_DefaultValue\r\n            where ZrCode='ALL' and FieldName='资质类型' \r\n            and isdel=0 and FC='{0}' order by ValueOrder ", SqlLiteral(fc));
            DataTable dtInfo = SQLObbeVik.QueryTable(strSql);
            List<string> listInfo = new List<string>();
            if (dtInfo != null && dtInfo.Rows.Count > 0)
            {
                for (int i = 0; i < dtInfo.Rows.Count; i++)
                {
                    listInfo.Add(dtInfo.Rows[i]["DefaultValue"].ToString());
                }
            }
            return listInfo;
        }
        /// <summary>
        /// 获取样品接收界面需要显示的表格
        /// </summary>
        /// <param name="fc"></param>
        /// <returns></returns>
        public List<string> GetNeedShowZrCodesToReportReceive(string fc)
        {
            // Takes distinct ZRCodes from tree rows flagged IsCheckClass='1' for fc, returning an
            // empty list when there are none.
            string strSql = string.Format("SELECT distinct ZRCode FROM T_BASE_JCTreeForUser where IsCheckClass='1' AND FC='{0}' ", SqlLiteral(fc));
            DataTable dtInfo = SQLObbeVik.QueryTable(strSql);
            if (dtInfo == null || dtInfo.Rows.Count == 0)
            {
                return new List<string>();
            }
            List<string> listZrCode = new List<string>();
            for (int i = 0; i < dtInfo.Rows.Count; i++)
            {
                listZrCode.Add(dtInfo.Rows[i]["ZrCode"].ToString());

            }
            return listZrCode;

        }
        /// <summary>
        /// 根据委托编号获取表格集合
        /// </summary>
        /// <param name="TrustId"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public List<string> GetSampleIdByTrustId(string TrustId, string fc)
        {
            // Returns the SampleIds of non-deleted samples under one trust, sorted by SampleId.
            string strSql = string.Format(@"select SampleId from T_CK_CheckCommonInfo where TrustID='{0}' and IsDel=0 AND FC='{1}' order by SampleId ", (TrustId ?? string.Empty).Replace("'", "''"),SqlLiteral(fc));
            DataTable dtInfo = SQLObbeVik.QueryTable(strSql);
            List<string> listSampleId = new List<string>();
            if (dtInfo == null || dtInfo.Rows.Count == 0)
            {
                // Unlike the lookup methods above, this returns null rather than an empty list
                // when nothing matches, so callers must check for null.
                return null;
            }
            else
            {
                for (int i = 0; i < dtInfo.Rows.Count; i++)
                {
                    listSampleId.Add(dtInfo.Rows[i]["SampleId"].ToString());

                } 
                return listSampleId;
            }


        }

        /// <summary>
        /// Same pattern as getCheckFiled for CheckDateEnd, but over the alias a and named 检验日期 in
        /// the output.
        /// </summary>
        public string getCheckDateEnd()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" Case a.CurrentFlow ");
            foreach (string str in ApplicationData.SystemUsingAgeDay)
            {
                sb.Append(string.Format(" when '{0}' then a.CheckDateEnd{0}", str));
            }
            sb.Append(" else  a.CheckDateEnd end  检验日期 ");

            return sb.ToString();
        }
        /// <summary>
        /// Identical to getCheckDateEnd except that it reads from the alias bb.
        /// </summary>
        public string getCheckDateEnd2()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" Case bb.CurrentFlow ");
            foreach (string str in ApplicationData.SystemUsingAgeDay)
            {
                sb.Append(string.Format(" when '{0}' then bb.CheckDateEnd{0}", str));
            }
            sb.Append(" else  bb.CheckDateEnd end  检验日期 ");

            return sb.ToString();
        }
        /// <summary>
        /// CASE over a.CurrentFlow that picks the flow-specific CheckPersonName column and names it
        /// 试验人员.
        /// </summary>
        public string getCheckPersonName()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" Case a.CurrentFlow ");
            foreach (string str in ApplicationData.SystemUsingAgeDay)
            {
                sb.Append(string.Format(" when '{0}' then a.CheckPersonName{0}", str));
            }
            sb.Append(" else  a.CheckPersonName end  试验人员 ");

            return sb.ToString();
        }

        #region 标记数据上传状态

        /// <summary>
        /// 标记数据上传状态
        /// </summary>
        /// <param name="trustids"></param>
        /// <param name="isMarkExported"></param>
        public string MarkExportedStatus(IList<string> trustids, bool isMarkExported)
        {
            // Returns null at once, without touching the database, when NotHasItem is true for the
            // list.
            if (trustids.NotHasItem()) return null;
            List<string> list = new List<string>();
            for (int index = 0; index <= trustids.Count - 1; index++)
            {
                // Builds one UPDATE per trust id that sets IsPerformanceStatistics to '1', with
                // single quotes doubled and a null id treated as empty.
                list.Add($"UPDATE T_CK_TrustReportInfo SET IsPerformanceStatistics='1' where trustid='{(trustids[index] ?? string.Empty).Replace("'", "''")}'\r\n");
            }

            // All statements go to ExecuteSql in a single call. A null return means the call
            // raised no exception. Otherwise the exception is logged through File.WriteException
            // and its message is returned.
            try
            {
                SQLObbeVik.ExecuteSql(list);
                return null;
            }
            catch (Exception ex)
            {
                File.WriteException(ex);
                return ex.Message;
            }
        }

        #endregion


        public enum PrintType
        {
            All,
            IsPrinted,
            IsNotPrinted
        }
        /// <summary>
        /// Type of the receiveType parameter of GetPageInfo.
        /// </summary>
        public enum ReceiveType
        {
            All,
            IsReceived,
            IsNotReceived
        }
    }

}
