/*
 * Stores and reads report-delay requests in T_CK_CheckWorkTimeout_Apply, and reads related rows
 * from T_CK_CheckCommonInfo, T_BASE_JCTreeForUser, T_CK_CheckWorkTimeoutConfig and
 * T_CK_CheckFlowInfo. Each request is keyed by an ApplyGuid and moves through the values of
 * CheckWorkTimeOutApplyStatusEnum. SaveCheckWorkTimeOutApply creates or resubmits a request, and
 * CheckWorkTimeOutAuth or CheckWorkTimeOutDisagree records the reviewer's decision.
 * CancelCheckWorkTimeOutApply soft-deletes a request by setting IsDel=1, which hides it from every
 * query here that filters on IsDel=0. Only the save path uses SqlParameter; every other statement
 * is built with string.Format after text values pass through EscapeSqlString. Reviewer and
 * applicant fields come from ApplicationData's current user.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using ZrApplicationMap;
using BRARITOR.Base.SystemInfo;
using bratalinEnum = BRARITOR.Base.SystemInfo.bratalinEnum;
using ZrCommon.F11;
using ZrDbComponent;
using BRARITOR.Model;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;

namespace NorleVia.CheckWorkTimeOut
{
    public class BllCheckWorkTimeOut
    {
        /// <summary>
        /// Returns null when a new delay request may be made, otherwise a message for the user. One
        /// message covers the case where no live T_CK_CheckCommonInfo row matches the FC, ZRCode
        /// and TrustID; the other covers a row whose IsCheckTimeOutApply flag is already set. Only
        /// the single row returned by TOP 1 is examined.
        /// </summary>
        public string IsAllowCheckTimeOutApply(string zrCode, string trustID, string fc)
        {
            string sql = string.Format("SELECT TOP 1 * FROM T_CK_CheckCommonInfo WHERE IsDel=0 AND FC='{0}' AND ZRCode='{1}' AND TrustID='{2}'", EscapeSqlString(fc), EscapeSqlString(zrCode), EscapeSqlString(trustID));
            DataTable dtCheckInfo = SQLObbeVik.QueryTable(sql);
            if (dtCheckInfo == null || dtCheckInfo.Rows.Count == 0)
                return "委托数据不存在";
            bool isCheckTimeOutApply = dtCheckInfo.Rows[0]["IsCheckTimeOutApply"].ObjectToBool();
            if (isCheckTimeOutApply)
                return "已经是申请延迟的编号不允许重复申请。";
            return null;
        }

        /// <summary>
        /// Reports the status of the newest live request for the item, since ORDER BY RowID DESC
        /// with TOP 1 picks the highest RowID. The out values are cleared first so they hold null
        /// when nothing is found. In that case the result is the enum cast from -1, which callers
        /// must test for explicitly.
        /// </summary>
        public bratalinEnum.CheckWorkTimeOutApplyStatusEnum IsCheckWorkTimeOutApplied(string zrCode, string trustID, string fc, out string applyUserCode, out string disagreeReason,out string applyGuid)
        {
            applyUserCode = null;
            disagreeReason = null;
            applyGuid = null;
            string sql = string.Format("SELECT TOP 1 Status,AuthUserCode,ApplyUserCode,DisagreeReason,ApplyGuid FROM T_CK_CheckWorkTimeout_Apply WHERE IsDel=0 AND FC='{0}' AND ZRCode='{1}' AND TrustID='{2}' ORDER BY RowID DESC", EscapeSqlString(fc), EscapeSqlString(zrCode), EscapeSqlString(trustID));
            DataTable dtCheckInfo = SQLObbeVik.QueryTableWithArrayByte(sql);
            if (dtCheckInfo == null || dtCheckInfo.Rows.Count == 0)
                return (bratalinEnum.CheckWorkTimeOutApplyStatusEnum)(-1); 
            applyGuid = dtCheckInfo.Rows[0]["ApplyGuid"].ObjectToString();
            applyUserCode = dtCheckInfo.Rows[0]["ApplyUserCode"].ObjectToString();
            disagreeReason = dtCheckInfo.Rows[0]["DisagreeReason"].ObjectToString();
            // Status is stored as an int and cast straight to the enum without a range check, so
            // an unknown number yields an unnamed enum value.
            int status = dtCheckInfo.Rows[0]["Status"].ObjectToInt();
            bratalinEnum.CheckWorkTimeOutApplyStatusEnum auth = (bratalinEnum.CheckWorkTimeOutApplyStatusEnum)status;
            return auth;
        }

        /// <summary>
        /// Wraps a value as an SqlParameter, turning null into an empty string so the column
        /// receives '' rather than NULL.
        /// </summary>
        private static SqlParameter CreateParameter(string name, string value)
        {
            return new SqlParameter(name, value ?? string.Empty);
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal; for example
        /// a'b becomes a''b. Null stays null, and string.Format then writes it as an empty string.
        /// </summary>
        private static string EscapeSqlString(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Saves a request in one transaction. With no applyGuid, a new row is inserted with Status
        /// 0 and a freshly generated GUID, which is not returned to the caller. With an applyGuid,
        /// the row for that GUID and FC gets the new reason, category and delay date and is set
        /// back to 申请中, so a rejected request can be resubmitted. Errors are logged and returned as
        /// an error result rather than thrown.
        /// </summary>
        public BaseResult SaveCheckWorkTimeOutApply(string applyGuid,string zrcode, string trustID, string reportID, string reason, string fc,string reasonClassify,DateTime delayDate)
        {
            List<string> listSql = new List<string>();
            // ExecuteSqlTran pairs each statement with the parameter list at the same index, so
            // exactly one list is prepared for the single statement.
            List<List<SqlParameter>> paramsList = new List<List<SqlParameter>>();
            paramsList.Add(new List<SqlParameter>());
            if (string.IsNullOrEmpty(applyGuid))
            {
                string _applyGuid = Guid.NewGuid().ToString();
                listSql.Add(@"INSERT INTO T_CK_CheckWorkTimeout_Apply (IsDel,CreateDateTime,Status,ApplyGuid,ZRCode,TrustID,ReportID,FC,ApplyUserCode,ApplyUserName,ReasonAndContent,ReasonClassify,DelayDate)VALUES(0, getdate(),0,@ApplyGuid,@ZRCode,@TrustID,@ReportID,@FC,@ApplyUserCode,@ApplyUserName,@ReasonAndContent,@ReasonClassify,@DelayDate)");
                paramsList[0].Add(CreateParameter("@ApplyGuid", _applyGuid));
                paramsList[0].Add(CreateParameter("@ZRCode", zrcode));
                paramsList[0].Add(CreateParameter("@TrustID", trustID));
                paramsList[0].Add(CreateParameter("@ReportID", reportID));
                paramsList[0].Add(CreateParameter("@FC", fc));
                // Applicant code and name come from the logged-in user, not from the arguments.
                paramsList[0].Add(CreateParameter("@ApplyUserCode", ZrApplicationMap.ApplicationData.CurrentUserCode));
                paramsList[0].Add(CreateParameter("@ApplyUserName", ZrApplicationMap.ApplicationData.CurrentUserName));
                paramsList[0].Add(CreateParameter("@ReasonAndContent", reason));
                paramsList[0].Add(CreateParameter("@ReasonClassify", reasonClassify));
                // The delay date is sent as the text of DateTime.ToString() in the current
                // culture's format and converted by the server.
                paramsList[0].Add(CreateParameter("@DelayDate", delayDate.ToString()));
            }
            else
            {
                // GetHashCode on an enum returns its underlying integer, so the status number is
                // written directly into the SQL text.
                listSql.Add(string.Format("UPDATE T_CK_CheckWorkTimeout_Apply SET ReasonAndContent=@ReasonAndContent,Status={0},ReasonClassify=@ReasonClassify,DelayDate=@DelayDate WHERE ApplyGuid=@ApplyGuid AND FC=@FC", bratalinEnum.CheckWorkTimeOutApplyStatusEnum.申请中.GetHashCode()));
                paramsList[0].Add(CreateParameter("@ReasonAndContent", reason));
                paramsList[0].Add(CreateParameter("@ReasonClassify", reasonClassify));
                paramsList[0].Add(CreateParameter("@DelayDate", delayDate.ToString()));
                paramsList[0].Add(CreateParameter("@ApplyGuid", applyGuid));
                paramsList[0].Add(CreateParameter("@FC", fc));
            }
            try
            {
                SQLObbeVik.ExecuteSqlTran(listSql, paramsList);
                return BaseResultInstance.Ok(null);
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteLine(ex.Message + ex.StackTrace);
                return BaseResultInstance.Error(ex.Message);
            }
        }

        /// <summary>
        /// Marks the request with this GUID as 已驳回, stamping the current user and server time as
        /// reviewer and saving the reason that IsCheckWorkTimeOutApplied later reads back. Returns
        /// true when at least one row changed. It checks neither IsDel nor the current status.
        /// </summary>
        public bool CheckWorkTimeOutDisagree(string applyGuid, string disagreeReason)
        {
            string sql = string.Format("UPDATE T_CK_CheckWorkTimeout_Apply SET AuthUserCode='{0}',AuthUserName='{1}',AuthDateTime=getdate(),DisagreeReason='{2}',Status={3} WHERE ApplyGuid='{4}'", EscapeSqlString(ApplicationData.CurrentUserCode), EscapeSqlString(ApplicationData.CurrentUserName), EscapeSqlString(disagreeReason), bratalinEnum.CheckWorkTimeOutApplyStatusEnum.已驳回.GetHashCode(), EscapeSqlString(applyGuid));
            return SQLObbeVik.ExecuteSql(sql) > 0;
        }

        /// <summary>
        /// Loads one request with its item name and commission details for the edit form. Name
        /// falls back from CustomName to Name when CustomName is null or empty. Although b and c
        /// are LEFT JOINs, the WHERE tests on b.IsDel and c.IsDel drop rows with no match in either
        /// table, so a request whose item or commission row is missing or deleted returns an empty
        /// table.
        /// </summary>
        public System.Data.DataTable GetCheckWorkTimeOutApplyInfo(string applyGuid)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(@"SELECT TOP 1 a.ZRCode,a.ReasonAndContent,a.TrustID,a.ReportID,c.TrustDepartmentName,")
            .Append("a.ReasonClassify,c.TrustDepartmentName,c.ProjectName,a.DelayDate")
            .Append(",CASE WHEN ISNULL(b.CustomName,'')='' THEN b.Name ELSE b.CustomName END Name FROM T_CK_CheckWorkTimeout_Apply a");
            sb.Append(" LEFT JOIN T_BASE_JCTreeForUser b on a.ZRCode=b.ZRCode AND a.FC=b.FC");
            sb.Append(" LEFT JOIN T_CK_CheckCommonInfo c ON a.ZRCode=c.ZRCode AND a.TrustID=c.TrustID AND a.FC=c.FC");
            sb.AppendFormat(" WHERE a.IsDel=0 AND b.IsDel=0 AND c.IsDel=0 AND a.ApplyGuid='{0}'", EscapeSqlString(applyGuid));
            return SQLObbeVik.QueryTable(sb.ToString());
        }

        /// <summary>
        /// Describes a paged query over requests: 50 rows per page, newest first, with Chinese
        /// column aliases used as header texts. The caller's where fragment is appended unchanged
        /// after the FC filter, so it must be empty or begin with a connector such as AND. The
        /// grouped subquery c merges T_CK_CheckCommonInfo rows sharing the grouped columns into one
        /// and keeps their latest CreateDateTime.
        /// </summary>
        public PageInfo GetPageInfo(string where, string fc)
        {
            PageInfo info=new PageInfo();
            info.OnePageCount = 50;
            info.JoinSelectOrderByFields = @" ORDER BY a.CreateDateTime DESC";
            info.OrderByFields = @" ORDER BY CreateDateTime DESC";
            info.SelectFields = "a.ApplyGuid,a.ZRCode,a.TrustID,a.ReportID,a.ApplyUserName,a.CreateDateTime,a.ReasonAndContent,a.AuthUserName,a.AuthDateTime,a.Status,a.ReasonClassify,a.DisagreeReason,b.Name,b.CustomName,c.TrustDepartmentName,c.ProjectName";
            info.SelectFieldsForHeadText = "CASE WHEN ISNULL(CustomName,'')='' THEN Name ELSE CustomName END 样品名称, ApplyGuid,ZRCode,TrustID 委托编号,ReportID 原报告编号,ApplyUserName 申请人,CreateDateTime 申请日期,ReasonAndContent 修改原因及内容,AuthUserName 授权驳回人,AuthDateTime 授权驳回日期,Status 状态,ReasonClassify 原因类别,DisagreeReason 驳回原因,TrustDepartmentName 委托单位,ProjectName 工程名称";
            info.TableName = "T_CK_CheckWorkTimeout_Apply a LEFT JOIN T_BASE_JCTreeForUser b ON a.ZRCode=b.ZRCode AND a.FC=b.FC AND a.IsDel=b.IsDel LEFT JOIN (SELECT MAX(CreateDateTime)AS CreateDateTime,TrustDepartmentName,ProjectName,ZRCode,TrustID,FC,IsDel FROM T_CK_CheckCommonInfo GROUP BY TrustDepartmentName,ProjectName,ZRCode,TrustID,FC,IsDel)  c ON a.ZRCode=c.ZRCode AND a.TrustID=c.TrustID AND a.FC=c.FC AND a.IsDel=c.IsDel";
            info.Where = string.Format(" WHERE a.IsDel=0 AND a.FC='{0}'{1}", EscapeSqlString(fc), where);
            return info;
        }

        /// <summary>
        /// Returns true when none of the given live requests has a status other than 申请中, meaning
        /// all are still pending. GetSingle yields a value only if some request is already decided,
        /// so a blank result means none was. GUIDs matching no live row count as pending. An empty
        /// list produces IN (''), which matches nothing, so it also returns true.
        /// </summary>
        public bool CheckWorkTimeOutApplyListIsOnApplying(IList<string> applyGuids)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT 1 FROM T_CK_CheckWorkTimeout_Apply a")
            .AppendFormat(" WHERE a.IsDel=0 AND a.ApplyGuid IN ('{0}')", string.Join("','", applyGuids.Select(g => EscapeSqlString(g))))
            .AppendFormat(" AND Status<>{0}",(int)bratalinEnum.CheckWorkTimeOutApplyStatusEnum.申请中);
            return SQLObbeVik.GetSingle(sb.ToString()).ObjectToString().IsBlank();
        }

        /// <summary>
        /// Sets every listed request to 已授权 in one statement, with the current user and server time
        /// as reviewer. It does not look at the current status;
        /// CheckWorkTimeOutApplyListIsOnApplying performs that check separately. Returns true if
        /// any row changed.
        /// </summary>
        public bool CheckWorkTimeOutAuth(IList<string> applyGuids)
        {
            string sql=string.Format("UPDATE T_CK_CheckWorkTimeout_Apply SET AuthUserCode='{0}',AuthUserName='{1}',AuthDateTime=getdate(),Status={2} WHERE ApplyGuid IN ('{3}')",
                EscapeSqlString(ApplicationData.CurrentUserCode), EscapeSqlString(ApplicationData.CurrentUserName), bratalinEnum.CheckWorkTimeOutApplyStatusEnum.已授权.GetHashCode(), string.Join("','", applyGuids.Select(g => EscapeSqlString(g))));
            return SQLObbeVik.ExecuteSql(sql) > 0;
        }

        /// <summary>
        /// Soft-deletes a request by GUID regardless of FC or status. Every reader here filters on
        /// IsDel=0, so the row then disappears from all of them.
        /// </summary>
        public bool CancelCheckWorkTimeOutApply(string applyGuid)
        {
            string sql = string.Format("UPDATE T_CK_CheckWorkTimeout_Apply SET IsDel=1 WHERE ApplyGuid ='{0}'", EscapeSqlString(applyGuid));
            return SQLObbeVik.ExecuteSql(sql) > 0;
        }

        /// <summary>
        /// Reads the status of a live request by GUID and casts it to the enum without a range
        /// check.
        /// </summary>
        public bratalinEnum.CheckWorkTimeOutApplyStatusEnum GetCheckWorkTimeOutApplyStatus(string applyGuid)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT Status FROM T_CK_CheckWorkTimeout_Apply a")
            .AppendFormat(" WHERE a.IsDel=0 AND a.ApplyGuid='{0}'", EscapeSqlString(applyGuid));
            int ret=SQLObbeVik.GetSingle(sb.ToString()).ObjectToInt();
            return (bratalinEnum.CheckWorkTimeOutApplyStatusEnum)ret;
        }

        /// <summary>
        /// True only when a live, open T_CK_CheckWorkTimeoutConfig row exists for this ZRCode and
        /// FC; null or an empty value from GetSingle means none exists.
        /// </summary>
        public bool HasCheckTimeoutConfig(string zrcode, string fc)
        {
            string sql = string.Format(@"select top 1 1  from T_CK_CheckWorkTimeoutConfig where IsDel=0 and IsOpen=1  and ZRCode='{0}' and FC='{1}'",EscapeSqlString(zrcode),EscapeSqlString(fc));

            object obj=SQLObbeVik.GetSingle(sql);
            if (obj != null && obj.ToString() != "")
                return true;
            return false;
        }

        /// <summary>
        /// Takes the AllFlow text of the first live flow row whose sample belongs to the commission
        /// and splits it on the Chinese enumeration comma 、, so A、B gives [A, B]. Returns null, not
        /// an empty list, when no row or an empty value is found, so callers must test for null.
        /// </summary>
        public System.Collections.Generic.List<string> getCheckAllFlow(string trustID, string fc)
        {
            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
            string sql = string.Format(@" select top 1 t1.AllFlow from dbo.T_CK_CheckFlowInfo t1 ,T_CK_CheckCommonInfo t2 where t1.IsDel = 0 and t2.TrustID = '{0}' and t1.Fc = '{1}'   and t1.SampleID = t2.SampleID  and  t1.IsDel = t2.IsDel  and t1.FC = t2.FC ", EscapeSqlString(trustID),EscapeSqlString(fc));
            object obj = SQLObbeVik.GetSingle(sql);
            if (obj != null && obj.ToString() != "")
            {
                list = obj.ToString().Split('、').ToList();
                return list;
            }
            return null;
        }
    }

}
