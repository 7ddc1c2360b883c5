/*
 * Stores and reads report-modification applications and their attachments, and carries out an
 * approved change on the sample and report tables. BllApply builds SQL text for
 * T_RP_ReportModify_Apply and its attachment table and runs it through SQLObbeVik; any change that
 * touches several tables is sent as one list to ExecuteSqlTran. An apply is saved as
 * ReportModifyStatusEnum.申请中, then marked 已驳回 or 已授权, and is set to 修改中 only when the change is
 * applied. BllReportModify holds the keys of one apply and loops over its samples in one of two
 * ways: it creates a temporary branch report, or it sends the report back to the approval step.
 * After each sample succeeds it calls BllApply, and at the end it either opens the process form
 * for a single sample or queues report tasks for several.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.Model;
using BRARITOR.Report;
using BRARITOR.ReportID.Rebuild;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrCHKFormBase;
using ZrDbComponent;
using ZrLog4Net;
using ZrLog;
using Exception = System.Exception;
using ZrReportCommon;
using Path = System.IO.Path;

namespace FenmeFen.ReportModify
{
    /// <summary>
    /// Data access for modification applications; every method builds its own SQL string, and none
    /// of them keeps state between calls except the template key.
    /// </summary>
    public class BllApply
    {
        #region 读取

        /// <summary>
        /// Fixed ApplyGuid under which the blank application template is kept as an ordinary
        /// attachment row; SaveApplyTemplate writes it and GetApplyTemplate reads it back through
        /// GetAttachment.
        /// </summary>
        private const string TEMPLATE_GUID = "012345678901234567890123456789123456";

        public ReportModifyStatusEnum GetApplyReportModifyStatus(string applyGuid)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT Status FROM T_RP_ReportModify_Apply a");
            sb.AppendFormat(" WHERE a.IsDel=0 AND a.ApplyGuid='{0}'", applyGuid);
            // The stored Status integer is cast straight to the enum, so the values in the table
            // must match ReportModifyStatusEnum's numbers.
            int status = SQLObbeVik.GetSingle(sb.ToString()).ObjectToInt();
            return (ReportModifyStatusEnum)status;
        }

        /// <summary>
        /// Returns true when none of the given applies has a status other than 申请中, meaning every
        /// listed apply is still pending.
        /// </summary>
        public bool ApplyListIsOnApplying(IList<string> applyGuids)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT 1 FROM T_RP_ReportModify_Apply a");
            // The GUIDs are joined into one quoted IN list, e.g. {"a","b"} becomes IN ('a','b');
            // an empty list gives IN (''), which matches nothing, so the method then returns true.
            sb.AppendFormat(" WHERE a.IsDel=0 AND a.ApplyGuid IN ('{0}')", string.Join("','", applyGuids));
            sb.AppendFormat(" AND Status<>{0}", (int)ReportModifyStatusEnum.申请中);
            // Any returned row means at least one apply has already moved past 申请中, so the result
            // is true only when the query returns nothing.
            return SQLObbeVik.GetSingle(sb.ToString()).ObjectToString().IsBlank();
        }

        public ModifyModeEnum GetApplyModifyMode(string applyGuid)
        {
            StringBuilder sb = new StringBuilder();
            // TOP 1 without ORDER BY; the caller relies on ApplyGuid naming a single live row.
            sb.Append("SELECT TOP 1 ModifyMode FROM T_RP_ReportModify_Apply a");
            sb.AppendFormat(" WHERE a.IsDel=0 AND a.ApplyGuid='{0}'", applyGuid);
            int modifyMode = SQLObbeVik.GetSingle(sb.ToString()).ObjectToInt();
            return (ModifyModeEnum)modifyMode;
        }

        /// <summary>
        /// 获取修改报告申请表
        /// </summary>
        /// <param name="applyGuid"></param>
        /// <returns></returns>
        public DataTable GetApplyInfo(string applyGuid)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT TOP 1 a.ZRCode,a.ReasonAndContent,a.TrustID,a.ReportID,c.TrustDepartmentName,d.AttaFileName,");
            sb.Append("a.ReasonClassify,a.ModifyMode,a.MoreData,c.TrustDepartmentName,c.ProjectName,a.IsCharge,a.Amount");
            sb.Append(",CASE WHEN ISNULL(b.CustomName,'')='' THEN b.Name ELSE b.CustomName END Name FROM T_RP_ReportModify_Apply a");
            sb.Append(" LEFT JOIN T_BASE_JCTreeForUser b on a.ZRCode=b.ZRCode AND a.FC=b.FC");
            sb.Append(" LEFT JOIN T_CK_CheckCommonInfo c ON a.ZRCode=c.ZRCode AND a.TrustID=c.TrustID AND a.FC=c.FC");
            sb.Append(" LEFT JOIN T_RP_ReportModify_Apply_Attachment d on a.ApplyGuid=d.ApplyGuid AND a.FC=d.FC");
            // The filters on b.IsDel and c.IsDel sit in WHERE rather than in the join, so an apply
            // with no live sample-tree row or no live trust row returns an empty table.
            sb.AppendFormat(" WHERE a.IsDel=0 AND b.IsDel=0 AND c.IsDel=0 AND a.ApplyGuid='{0}'", applyGuid);
            return SQLObbeVik.QueryTable(sb.ToString());
        }

        public string GetNewestApplyMoreData(string fc)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT TOP 1 MoreData FROM T_RP_ReportModify_Apply");
            // Takes the most recently inserted apply for the FC (highest RowID) and returns its
            // MoreData JSON string.
            sb.AppendFormat(" WHERE IsDel=0 AND FC='{0}' ORDER BY RowID DESC", fc);
            return SQLObbeVik.GetSingle(sb.ToString()).ObjectToString();
        }

        public string GetApplyMoreData(string applyGuid)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT TOP 1 MoreData FROM T_RP_ReportModify_Apply");
            sb.AppendFormat(" WHERE IsDel=0 AND ApplyGuid='{0}'", applyGuid);
            return SQLObbeVik.GetSingle(sb.ToString()).ObjectToString();
        }

        public ModifyModeEnum GetApplyModifyMode(string applyGuid, string fc)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT TOP 1 ModifyMode FROM T_RP_ReportModify_Apply");
            sb.AppendFormat(" WHERE ApplyGuid='{0}' AND FC='{1}' AND IsDel=0", applyGuid, fc);
            // Rows[0] is read without a count check, so the apply must exist for this FC or the
            // call throws.
            DataTable dtst = SQLObbeVik.QueryTableWithArrayByte(sb.ToString());
            int modifyMode = dtst.Rows[0][0].ObjectToInt();
            return (ModifyModeEnum)modifyMode;
        }

        /// <summary>
        /// Returns null when the trust may be modified, and otherwise the message to show. The
        /// checks run in order: a missing trust, then a branch (temporary) report, then a report
        /// that is already a modified one.
        /// </summary>
        public string IsAllowModift(string zrCode, string trustID, string fc)
        {
            string sql = string.Format("SELECT TOP 1 * FROM T_CK_CheckCommonInfo WHERE IsDel=0 AND FC='{0}' AND ZRCode='{1}' AND TrustID='{2}'", fc, zrCode, trustID);
            var dtst = SQLObbeVik.QueryTable(sql);
            if (dtst == null || dtst.Rows.Count == 0)
                return "委托数据不存在";

            // A non-empty BranchReportTrunkSampleID marks the trust as a branch report;
            // ByTempReport creates that kind of report.
            bool isBranchReport = !string.IsNullOrEmpty(dtst.Rows[0]["BranchReportTrunkSampleID"].ObjectToString());
            if (isBranchReport)
                return "临时报告不允许修改，请从原报告修改。";
            bool isModifyReport = dtst.Rows[0]["IsModifyReport"].ObjectToBool();
            if (isModifyReport)
                return "已经是修改的报告不允许修改，请从原报告修改。";
            return null;
        }

        /// <summary>
        /// Looks up the newest apply (highest RowID) for the sample and trust. If there is none it
        /// returns the status cast from -1 and leaves all out values null; otherwise it fills
        /// applyGuid, applyUserCode and disagreeReason from that row.
        /// </summary>
        public ReportModifyStatusEnum IsApplied(string zrCode, string trustID, string fc, out string applyUserCode, out string disagreeReason, out string applyGuid)
        {
            applyUserCode = null;
            disagreeReason = null;
            applyGuid = null;
            string sql = string.Format("SELECT TOP 1 Status,AuthUserCode,ApplyUserCode,DisagreeReason,ApplyGuid FROM T_RP_ReportModify_Apply WHERE IsDel=0 AND FC='{0}' AND ZRCode='{1}' AND TrustID='{2}' ORDER BY RowID DESC", fc, zrCode, trustID);
            DataTable dtst = SQLObbeVik.QueryTableWithArrayByte(sql);
            if (dtst == null || dtst.Rows.Count == 0)
                return (ReportModifyStatusEnum)(-1);
            applyGuid = dtst.Rows[0]["ApplyGuid"].ObjectToString();
            applyUserCode = dtst.Rows[0]["ApplyUserCode"].ObjectToString();
            disagreeReason = dtst.Rows[0]["DisagreeReason"].ObjectToString();
            int val = dtst.Rows[0]["Status"].ObjectToInt();
            ReportModifyStatusEnum status = (ReportModifyStatusEnum)val;
            return status;
        }

        /// <summary>
        /// Builds the paging description for the apply list: 50 rows a page, newest first. The
        /// caller's where text is appended right after the FC filter, so it must begin with " AND",
        /// e.g. " AND a.Status=1".
        /// </summary>
        public PageInfo GetPageInfo(string where, string fc)
        {
            PageInfo pageInfo = new PageInfo();
            pageInfo.OnePageCount = 50;
            pageInfo.JoinSelectOrderByFields = " ORDER BY a.CreateDateTime DESC";
            pageInfo.OrderByFields = " ORDER BY CreateDateTime DESC";
            pageInfo.SelectFields = "a.ApplyGuid,a.ZRCode,a.TrustID,a.ReportID,a.ApplyUserName," +
                "a.CreateDateTime,a.ReasonAndContent,a.AuthUserName,a.AuthDateTime,a.Status,a.ReasonClassify," +
                "a.ModifyMode,a.DisagreeReason,b.Name,b.CustomName,c.TrustDepartmentName,c.ProjectName,a.IsCharge,a.Amount,a.IsPaid,a.PaidDate";
            // Same columns as SelectFields, but with the Chinese headers used for display and the
            // sample name taken from CustomName when it is set.
            pageInfo.SelectFieldsForHeadText = "CASE WHEN ISNULL(CustomName,'')='' THEN Name ELSE CustomName END 样品名称, ApplyGuid,ZRCode," +
                "TrustID 委托编号,ReportID 原报告编号,ApplyUserName 申请人,CreateDateTime 申请日期," +
                "ReasonAndContent 修改原因及内容,AuthUserName 授权驳回人,AuthDateTime 授权驳回日期,Status 状态," +
                "ReasonClassify 原因类别, ModifyMode 修改模式,DisagreeReason 驳回原因," +
                "TrustDepartmentName 委托单位,ProjectName 工程名称,IsCharge 是否收费,Amount 收费金额,IsPaid 已付款,PaidDate 付款日期";
            // The trust table is grouped by department, project and keys before the join, so that
            // repeated trust rows with the same values give one list row per apply.
            pageInfo.TableName = "T_RP_ReportModify_Apply a LEFT JOIN T_BASE_JCTreeForUser b ON a.ZRCode=b.ZRCode AND a.FC=b.FC AND a.IsDel=b.IsDel LEFT JOIN (SELECT MAX(CreateDateTime)AS CreateDateTime,TrustDepartmentName,ProjectName,ZRCode,TrustID,FC,IsDel FROM T_CK_CheckCommonInfo GROUP BY TrustDepartmentName,ProjectName,ZRCode,TrustID,FC,IsDel)  c ON a.ZRCode=c.ZRCode AND a.TrustID=c.TrustID AND a.FC=c.FC AND a.IsDel=c.IsDel";
            pageInfo.Where = string.Format(" WHERE a.IsDel=0 AND a.FC='{0}'{1}", fc, where);
            return pageInfo;
        }

        /// <summary>
        /// Unpaged list. reportID is matched anywhere in ReportID, a status of -1 or lower means
        /// any status, and empty reportID or reasonClassify skip their filters; single quotes in
        /// the two text filters are doubled.
        /// </summary>
        public DataTable GetDataTable(string reportID, int status, string fc, string reasonClassify)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT CASE WHEN ISNULL(b.CustomName,'')='' THEN b.Name ELSE b.CustomName END 样品名称, ApplyGuid,a.ZRCode,TrustID 委托编号,ReportID 原报告编号");
            sb.Append(",ApplyUserName 申请人, a.CreateDateTime 申请日期,ReasonAndContent 修改原因及内容,AuthUserName 授权驳回人");
            sb.Append(",AuthDateTime 授权驳回日期,a.Status 状态,ReasonClassify 原因类别, ModifyMode 修改模式, a.DisagreeReason 驳回原因");
            sb.Append(" FROM T_RP_ReportModify_Apply a LEFT JOIN T_BASE_JCTreeForUser b");
            sb.Append(" ON a.ZRCode=b.ZRCode AND a.FC=b.FC");
            sb.AppendFormat(" WHERE a.IsDel=0 AND b.IsDel=0 AND a.FC='{0}'", fc);
            if (!string.IsNullOrEmpty(reportID))
                sb.AppendFormat(" AND a.ReportID LIKE '%{0}%'", reportID.Replace("'", "''"));
            if (status > -1)
                sb.AppendFormat(" AND a.Status={0}", status);
            if (!string.IsNullOrEmpty(reasonClassify))
                sb.AppendFormat(" AND a.ReasonClassify='{0}'", reasonClassify.Replace("'", "''"));
            return SQLObbeVik.QueryTableWithArrayByte(sb.ToString());
        }

        /// <summary>
        /// Inserts a new apply when applyGuid is empty and updates the existing one otherwise, with
        /// its attachment, in one transaction. It returns Ok, or Error with the exception message
        /// after logging it.
        /// </summary>
        public BaseResult SaveApply(string applyGuid, string zrcode, string trustID, string reportID, string reason, string attr, string fc, string reasonClassify, int modifyMode, bool isCharge, decimal amount, Dictionary<string, string> dictMoreData)
        {
            // The extra fields are stored as one JSON object string in MoreData.
            string moreData = Newtonsoft.Json.JsonConvert.SerializeObject(dictMoreData);
            byte[] fileByte = null;
            if (!string.IsNullOrEmpty(attr))
                fileByte = FileHelper.GetFileByte(attr);
            List<string> listSql = new List<string>();
            List<List<SqlParameter>> listParameters = new List<List<SqlParameter>>();
            // listParameters is built in the same order as listSql: list 0 belongs to the apply
            // statement, and list 1 is added only when a file was read, for the attachment
            // statement.
            listParameters.Add(new List<SqlParameter>
            {
                new SqlParameter("@ReasonAndContent", reason ?? string.Empty),
                new SqlParameter("@MoreData", moreData),
                new SqlParameter("@ReasonClassify", reasonClassify ?? string.Empty)
            });

            if (fileByte != null)
            {
                listParameters.Add(new List<SqlParameter>
                {
                    new SqlParameter("@Attachment", fileByte),
                    new SqlParameter("@AttaExtension", Path.GetExtension(attr) ?? string.Empty),
                    new SqlParameter("@AttaFileName", Path.GetFileName(attr) ?? string.Empty)
                });
            }

            // New applies get a fresh GUID and take the applicant from the current logged-in user.
            if (string.IsNullOrEmpty(applyGuid))
            {
                string guid = Guid.NewGuid().ToString();
                // These keys are added to list 0 only in the insert branch, because the UPDATE
                // statement does not reference them.
                listParameters[0].Add(new SqlParameter("@ZRCode", zrcode ?? string.Empty));
                listParameters[0].Add(new SqlParameter("@TrustID", trustID ?? string.Empty));
                listParameters[0].Add(new SqlParameter("@ReportID", reportID ?? string.Empty));
                //插入申请表
                listSql.Add(string.Format("INSERT INTO T_RP_ReportModify_Apply (ApplyGuid,ZRCode,TrustID,ReportID,FC,ApplyUserCode,ApplyUserName,ReasonAndContent,ReasonClassify,ModifyMode,MoreData,IsCharge,Amount)VALUES('{0}',@ZRCode,@TrustID,@ReportID,'{1}','{2}','{3}',@ReasonAndContent,@ReasonClassify,'{4}',@MoreData,'{5}','{6}')", guid, fc, ZrApplicationMap.ApplicationData.CurrentUserCode, ZrApplicationMap.ApplicationData.CurrentUserName, modifyMode, isCharge ? 1 : 0, amount));
                //插入附件
                if (fileByte != null)
                {
                    // The attachment row reuses the new apply's GUID, which is how GetAttachment
                    // and GetApplyInfo find it later.
                    listSql.Add(string.Format("INSERT INTO T_RP_ReportModify_Apply_Attachment(ApplyGuid,Attachment,AttaExtension,AttaFileName,FC)VALUES('{0}',@Attachment,@AttaExtension,@AttaFileName,'{1}')", guid, fc));
                }
            }
            else
            {
                //更新申请表
                listSql.Add(string.Format("UPDATE T_RP_ReportModify_Apply SET ReasonAndContent=@ReasonAndContent,Status={0},ReasonClassify=@ReasonClassify,ModifyMode='{3}',MoreData=@MoreData,IsCharge='{4}',Amount='{5}' WHERE ApplyGuid='{1}' AND FC='{2}'"
                    , (int)ReportModifyStatusEnum.申请中, applyGuid, fc, modifyMode, isCharge ? 1 : 0, amount));
                //插入附件
                if (fileByte != null)
                {
                    // Upsert: an existing attachment for the apply is overwritten, otherwise one
                    // is inserted, so an apply keeps at most one attachment row from this path.
                    string sql = "IF EXISTS(SELECT 1 FROM T_RP_ReportModify_Apply_Attachment WHERE ApplyGuid='{0}' AND FC='{1}') " +
                    "UPDATE T_RP_ReportModify_Apply_Attachment SET Attachment=@Attachment,AttaExtension=@AttaExtension,AttaFileName=@AttaFileName WHERE ApplyGuid='{0}' AND FC='{1}' " +
                    "ELSE  " +
                    "INSERT INTO T_RP_ReportModify_Apply_Attachment(ApplyGuid,Attachment,AttaExtension,AttaFileName,FC)VALUES('{0}',@Attachment,@AttaExtension,@AttaFileName,'{1}')";
                    listSql.Add(string.Format(sql, applyGuid, fc));
                }
            }

            try
            {
                SQLObbeVik.ExecuteSqlTran(listSql, listParameters);
                return BaseResultInstance.Ok();
            }
            catch (Exception ex)
            {
                File.WriteLine(ex.Message + ex.StackTrace);
                return BaseResultInstance.Error(ex.Message);
            }
        }

        /// <summary>
        /// Reads the file's bytes and stores them as the template attachment for the FC, updating
        /// the live row if one exists and inserting one otherwise.
        /// </summary>
        public BaseResult SaveApplyTemplate(string fc, string file)
        {
            byte[] fileByte = FileHelper.GetFileByte(file);
            //插入或更新附件
            StringBuilder sb = new StringBuilder();
            sb.Append("IF EXISTS(SELECT 1 FROM T_RP_ReportModify_Apply_Attachment WHERE");
            sb.AppendFormat(" ApplyGuid='{0}' AND FC='{1}' AND IsDel=0)", TEMPLATE_GUID, fc);
            sb.AppendFormat(" UPDATE T_RP_ReportModify_Apply_Attachment SET Attachment=@Attachment");
            sb.Append(",AttaExtension=@AttaExtension,AttaFileName=@AttaFileName");
            sb.AppendFormat(" WHERE ApplyGuid='{0}' AND FC='{1}' AND IsDel=0", TEMPLATE_GUID, fc);
            sb.Append(" ELSE");
            sb.AppendFormat(" INSERT INTO T_RP_ReportModify_Apply_Attachment(ApplyGuid,Attachment,AttaExtension,AttaFileName,FC)");
            sb.AppendFormat(" VALUES('{0}',@Attachment,@AttaExtension,@AttaFileName,'{1}'", TEMPLATE_GUID, fc);
            sb.Append(")");
            try
            {
                SQLObbeVik.ExecuteSql(sb.ToString(), new SqlParameter[]
                {
                    new SqlParameter("@Attachment", fileByte),
                    new SqlParameter("@AttaExtension", Path.GetExtension(file) ?? string.Empty),
                    new SqlParameter("@AttaFileName", Path.GetFileName(file) ?? string.Empty)
                });
                return BaseResultInstance.Ok();
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteLine(ex.Message + ex.StackTrace);
                return BaseResultInstance.Error(ex.Message);
            }
        }

        /// <summary>
        /// Rejects one apply, recording the current user as the authorizer, the current server time
        /// and the reason; it returns true when a row was updated.
        /// </summary>
        public bool Disagree(string applyGuid, string disagreeReason)
        {
            string sql = string.Format("UPDATE T_RP_ReportModify_Apply SET AuthUserCode='{0}',AuthUserName='{1}',AuthDateTime=getdate(),DisagreeReason=@DisagreeReason,Status={2} WHERE ApplyGuid='{3}'"
                , ApplicationData.CurrentUserCode, ApplicationData.CurrentUserName, (int)ReportModifyStatusEnum.已驳回, applyGuid);
            return SQLObbeVik.ExecuteSql(sql, new SqlParameter[] { new SqlParameter("@DisagreeReason", disagreeReason ?? string.Empty) }) > 0;
        }

        /// <summary>
        /// Bulk authorization with the same IN-list joining as ApplyListIsOnApplying; it returns
        /// true if at least one row changed.
        /// </summary>
        public bool Auth(IList<string> applyGuids)
        {
            string sql = string.Format("UPDATE T_RP_ReportModify_Apply SET AuthUserCode='{0}',AuthUserName='{1}',AuthDateTime=getdate(),Status={2} WHERE ApplyGuid IN ('{3}')"
                , ApplicationData.CurrentUserCode, ApplicationData.CurrentUserName, (int)ReportModifyStatusEnum.已授权, string.Join("','", applyGuids));
            return SQLObbeVik.ExecuteSql(sql) > 0;
        }

        /// <summary>
        /// Marking an apply paid stamps PaidDate with the server time; unmarking it clears IsPaid
        /// and PaidDate together.
        /// </summary>
        public bool MarkIsPaid(IList<string> applyGuids, bool isPaid)
        {
            string sql = null;
            if (isPaid)
                sql = string.Format("UPDATE T_RP_ReportModify_Apply SET IsPaid=1,PaidDate=getdate() WHERE ApplyGuid IN ('{0}')", string.Join("','", applyGuids));
            else
                sql = string.Format("UPDATE T_RP_ReportModify_Apply SET IsPaid=0,PaidDate=NULL WHERE ApplyGuid IN ('{0}')", string.Join("','", applyGuids));
            return SQLObbeVik.ExecuteSql(sql) > 0;
        }

        public bool ChangeModifyMode(string applyGuid, ModifyModeEnum modifyMode)
        {
            // The mode is stored as its integer value.
            string sql = string.Format("UPDATE T_RP_ReportModify_Apply SET ModifyMode='{0}' WHERE ApplyGuid='{1}'", (int)modifyMode, applyGuid);
            return SQLObbeVik.ExecuteSql(sql) > 0;
        }

        /// <summary>
        /// Prepares a new temporary report: it clears the approval columns for the age day, sets
        /// the apply to 修改中 and writes an operation log, all in one transaction. If the transaction
        /// fails, the SQL it tried is written to the log file and false is returned.
        /// </summary>
        public bool UpdateDataForCreateTempReport(string applyGuid, string zrCode, string sampleID, string ageDay, string trustID, string fc)
        {
            List<string> listSql = new List<string>();
            // The column names carry the age day as a suffix: ageDay "28" clears ApproveDate28,
            // ApprovePerson28 and ApprovePersonID28, sets CurrentFlow and AllFlow to "28", sets
            // ReportDate28 to now and puts the sample back at the 批准 step.
            listSql.Add(string.Format("UPDATE T_CK_CheckFlowInfo SET CurrentFlow='{0}',AllFlow='{0}',ApproveDate{0}=NULL,ApprovePerson{0}=NULL,ApprovePersonID{0}=NULL,CurrentStep='批准',ReportDate{0}=getdate() " +
                "WHERE IsDel=0 AND FC='{1}' AND SampleID='{2}' AND ZRCode='{3}'", ageDay, fc, sampleID, zrCode));
            listSql.Add(string.Format("UPDATE T_RP_ReportModify_Apply SET Status={0} WHERE ApplyGuid='{1}'", (int)ReportModifyStatusEnum.修改中, applyGuid));
            listSql.Add(ZrLogFactory.GetSaveOperationLog((LogTypeEnum)21, "修改报告，清除审批信息", fc));
            bool status = SQLObbeVik.ExecuteSqlTran(listSql) > 0;
            if (!status) File.WriteLine(string.Join(Environment.NewLine, listSql));
            return status;
        }

        /// <summary>
        /// Sends a report back. For each deleted age day it removes that day's report info,
        /// approvals, report data, and print and receipt state; it then resets the flow to
        /// reportAgeDay and adds the statements that rebuild the report ID, all in one transaction.
        /// deleteAgeDays must hold at least one element, because deleteAgeDays[0] is read.
        /// </summary>
        public bool UpdateDataForBack(string applyGuid, string zrCode, string sampleID, string reportAgeDay, string trustID, string fc, string deleteReportID, string[] deleteAgeDays)
        {
            List<string> listSql = new List<string>();
            listSql.Add(string.Format("UPDATE T_RP_ReportModify_Apply SET Status={0} WHERE ApplyGuid='{1}'", (int)ReportModifyStatusEnum.修改中, applyGuid));
            foreach (string ageDay in deleteAgeDays)
            {
                // For each age day: soft-delete the trust report row (a null AgeDay matches an
                // empty string), clear the approval columns with that suffix, delete the report
                // data rows, and set BackState=1 on print rows of type 报告 and on receipt rows that
                // were not yet backed.
                listSql.Add(string.Format("UPDATE T_CK_TrustReportInfo SET IsDel=1 WHERE TrustID='{0}' AND FC='{1}' AND ZRCode='{2}' AND ISNULL(AgeDay,'')='{3}'", trustID, fc, zrCode, ageDay));
                listSql.Add(string.Format("UPDATE T_CK_CheckFlowInfo SET ApproveDate{0}=NULL,ApprovePerson{0}=NULL,ApprovePersonID{0}=NULL,ReportDate{0}=NULL WHERE IsDel=0 AND FC='{1}' AND SampleID='{2}' AND ZRCode='{3}'", ageDay, fc, sampleID, zrCode));
                listSql.Add(string.Format("DELETE FROM T_RP_TrustReportData WHERE IsDel=0 AND FC='{1}' AND TrustID='{2}' AND ZRCode='{3}' AND Days='{0}'", ageDay, fc, trustID, zrCode));
                listSql.Add(string.Format("UPDATE T_CK_ReportPrint SET BackState=1 WHERE TrustID='{0}' AND BackState=0 AND ZrCode='{1}' AND Days='{2}' AND FC='{3}' AND PrintType='{4}' ", trustID, zrCode, ageDay, fc, "报告"));
                listSql.Add(string.Format("UPDATE T_CK_ReportReceived SET BackState=1 WHERE TrustID='{0}' AND BackState=0 AND ZrCode='{1}' AND days='{2}' AND FC='{3}'", trustID, zrCode, ageDay, fc));
            }
            //当数组只有一个元素并且跟报告龄期一致，说明是删除最后一个龄期，则不更新
            if (deleteAgeDays.Length > 1 || reportAgeDay != deleteAgeDays[0])
            {
                listSql.Add(string.Format("UPDATE T_CK_CheckFlowInfo SET CurrentStep='批准',CurrentFlow='{0}',ReportDate{0}=getdate() WHERE IsDel=0 AND FC='{1}' AND SampleID='{2}' AND ZRCode='{3}'", reportAgeDay, fc, sampleID, zrCode));
            }
            listSql.Add(ZrLogFactory.GetSaveOperationLog((LogTypeEnum)21, "修改报告，清除审批信息及删除原报告编号数据", fc));

            //-----------------------新报告编号----------
            if (deleteAgeDays.Length > 1 || reportAgeDay != deleteAgeDays[0])
            {
                NewReportIDInput input = new NewReportIDInput()
                {
                    TrustID = trustID,
                    ZRCode = zrCode,
                    SampleID = sampleID,
                    NowReportID = deleteReportID,
                    NowAgeDay = reportAgeDay,
                    AllAgeDay = BRARITOR.Sample.Extend.Extend.SampleIDGetAllAgeDay(sampleID, zrCode, fc),
                    FC = fc,
                    OriginalReportID = BRARITOR.Sample.Extend.Extend.SampleID2OriginalReportID(sampleID, zrCode, fc)
                };
                Helper helper = new Helper();
                var outPut = helper.GetNewID(input, ReportIDRebuildActionEnum.报告退回);
                // Only a non-null result with a SQL list adds statements; otherwise the
                // transaction goes ahead without a report-ID change.
                if (outPut != null && outPut.ListSql != null)
                    listSql.AddRange(outPut.ListSql);
            }
            bool status = SQLObbeVik.ExecuteSqlTran(listSql) > 0;
            if (!status) File.WriteLine(string.Join(Environment.NewLine, listSql));
            return status;
        }

        /// <summary>
        /// Writes the stored attachment bytes to a new file, named with a fresh GUID plus the
        /// stored extension, and returns its path; it returns null when no row matches.
        /// </summary>
        public string GetAttachment(string applyGuid)
        {
            string sql = string.Format("SELECT Attachment,AttaExtension,AttaFileName FROM T_RP_ReportModify_Apply_Attachment WHERE ApplyGuid='{0}'", applyGuid);
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(sql);
            if (dt == null || dt.Rows.Count == 0) return null;
            string fileName = Guid.NewGuid().ToString() + dt.Rows[0]["AttaExtension"].ToString();
            string filepath = ReportTool.GetNewFilePath(fileName);
            System.IO.File.WriteAllBytes(filepath, (byte[])dt.Rows[0]["Attachment"]);
            return filepath;
        }

        public string GetApplyTemplate()
        {
            return GetAttachment(TEMPLATE_GUID);
        }

        #endregion 读取
    }

    /// <summary>
    /// Carries out one approved apply for a list of samples that share a ZRCode, trust and report
    /// age day.
    /// </summary>
    internal class BllReportModify
    {
        private readonly BllApply bllApply;
        private readonly ZrProcess.BllZrProcess bllZrProcess;
        private readonly ZrProcess.BllTempReport bllTempReport;

        private readonly string _applyGuid;
        private readonly string _zrCode;
        private readonly string _trustID;
        private readonly string _reportAgeDay;
        private readonly string _fc;
        /// <summary>
        /// Sample IDs to process; index 0 also supplies the template sample info, so the list must
        /// not be empty.
        /// </summary>
        private readonly List<string> _sampleIds;

        public BllReportModify(string applyGuid, string zrCode, string trustID, string reportAgeDay, List<string> ids, string fc)
        {
            bllApply = new BllApply();
            bllZrProcess = new ZrProcess.BllZrProcess();
            bllTempReport = new ZrProcess.BllTempReport();
            _applyGuid = applyGuid;
            _zrCode = zrCode;
            _trustID = trustID;
            _reportAgeDay = reportAgeDay;
            _sampleIds = ids;
            _fc = fc;
        }

        /// <summary>
        /// Creates a temporary (branch) report for every sample, and after each success clears
        /// approvals and sets the apply to 修改中. If all samples succeed, one sample opens the
        /// process form and several samples get report tasks.
        /// </summary>
        public void ByTempReport()
        {
            bool isError = false;
            //存储成功的数据
            List<string> listSuccessfulID = new List<string>(_sampleIds.Count);
            string trustTestID = null;
            // One SampleKeyInfo, loaded for the first sample, is reused and mutated for every
            // sample; its current ReportID is kept as OriginalReportID.
            SampleKeyInfo info = BRARITOR.Sample.Extend.Extend.GetSampleInfo(_sampleIds[0], _zrCode, _reportAgeDay, _fc).SampleKeyInfo;
            info.OriginalReportID = info.ReportID;

            foreach (string sampleId in _sampleIds)
            {
                info.SampleID = sampleId;
                // ReportID is reset every iteration so each sample starts from the original report
                // ID rather than whatever the previous iteration left in it.
                info.ReportID = info.OriginalReportID;
                //创建分报告
                int count = bllZrProcess.GetBranchReportCount(info.ZRCode, sampleId, _fc);
                // The branch number is one past the current count, e.g. 2 existing branch reports
                // give number 3. The result tuple holds an error text (empty on success), the new
                // sample ID and the trust test ID.
                var re = bllTempReport.Save(info, count + 1, ZrProcess.TempReportCalssify.DataModifyToCreateReport, _fc);
                if (string.IsNullOrEmpty(re.Item1))
                {
                    listSuccessfulID.Add(re.Item2);
                    trustTestID = re.Item3;

                    // Works on the newly created branch sample ID just added to the list, not on
                    // the original sample.
                    bool status = bllApply.UpdateDataForCreateTempReport(_applyGuid, info.ZRCode, listSuccessfulID[listSuccessfulID.Count - 1], _reportAgeDay, info.TrustID, ApplicationData.FC1);
                    if (!status)
                    {
                        isError = true;
                        MsgShow.MsgWarm("处理批准签名失败，请联系管理员，手动处理数据。", "报告修改");
                        // A failed database update stops the loop at once, leaving the samples
                        // before it already done.
                        return;
                    }
                }
                else
                {
                    isError = true;
                    // A failed branch report is reported and the loop goes on to the remaining
                    // samples, but isError prevents the form from opening or tasks from being
                    // queued afterwards.
                    MsgShow.MsgError(re.Item1, "系统消息");
                }
            }
            if (isError) return;
            if (_sampleIds.Count == 1)
            {
                openSample(listSuccessfulID[0], trustTestID, "(修改-创建临时报告)");
            }
            else
            {
                createReport(listSuccessfulID, trustTestID);
                MsgShow.MsgInfo(string.Format("委托编号：{0}/样品编号：({1}) 数据已出具份临时报告在 批准阶段，请去相关界面进行下一步操作。", _trustID, string.Join(",", _sampleIds)), "修改报告");
            }
        }

        /// <summary>
        /// Sends each sample back to the approval step via BllQueryTrial.Back and then clears its
        /// report data through UpdateDataForBack. Sample info is loaded once, for the first sample
        /// and the last deleted age day.
        /// </summary>
        public void ByBack(string[] deleteAgeDays)
        {
            SampleInfo info = BRARITOR.Sample.Extend.Extend.GetSampleInfo(_sampleIds[0], _zrCode, deleteAgeDays[deleteAgeDays.Length - 1], _fc);
            FenmeFen.Trial.BllQueryTrial bllQueryTrial = new Trial.BllQueryTrial();
            bool isError = false;
            string auditPerson = null;
            foreach (string sampleId in _sampleIds)
            {
                info.SampleKeyInfo.SampleID = sampleId;
                // Only the first sample is flagged as the first call, and auditPerson is passed by
                // ref so the value from one call carries into the next.
                BaseResult re = bllQueryTrial.Back(info.SampleKeyInfo, info.SampleFlowInfo, sampleId == _sampleIds[0], ref auditPerson);
                if (re.Error.IsBlank())
                {
                    bool status = bllApply.UpdateDataForBack(_applyGuid, _zrCode, sampleId, _reportAgeDay, _trustID, _fc, info.SampleKeyInfo.ReportID, deleteAgeDays);
                    if (!status)
                    {
                        isError = true;
                        MsgShow.MsgWarm("处理批准签名失败，请联系管理员，手动处理数据。", "报告修改");
                        return;
                    }
                }
                else
                {
                    isError = true;
                    // A cancel result ("取消操作") does not stop the loop, so the remaining samples
                    // are still sent back; any other error stops at once. Either way nothing is
                    // opened or queued afterwards.
                    if (re.Error != "取消操作")
                    {
                        MsgShow.MsgError(re.Error, "修改报告");
                        return;
                    }
                }
            }
            if (isError) return;
            if (_sampleIds.Count == 1)
            {
                openSample(_sampleIds[0], _trustID, "(修改-覆盖原报告)");
            }
            else
            {
                createReport(_sampleIds, _trustID);
                MsgShow.MsgInfo(string.Format("委托编号：{0}/样品编号：({1}) 数据已退回到批准阶段，请去相关界面进行下一步操作。", _trustID, string.Join(",", _sampleIds)), "修改报告");
            }
        }

        /// <summary>
        /// Queues a report-generation task for each sample at the report age day.
        /// </summary>
        private void createReport(List<string> sampleids, string trustID)
        {
            foreach (string sampleId in sampleids)
            {
                BRARITOR.Report.Task.Add(_zrCode, sampleId, _reportAgeDay, ApplicationData.FC1, trustID);
            }
        }

        /// <summary>
        /// Opens the process form in modify mode at the 批准 step. If the user closes it without OK,
        /// a report task is queued instead; if Initial fails, nothing happens.
        /// </summary>
        private void openSample(string sampleID, string trustID, string appendFormText)
        {
            ZrProcess.FormProcess formProcess = new ZrProcess.FormProcess();
            formProcess.IsModifyReport = true;
            formProcess.Text += appendFormText;
            var result = formProcess.Initial(sampleID, _reportAgeDay, _zrCode, OperationTypeEnum.Modify, "批准");
            if (result)
            {
                if (formProcess.ShowDialog() != DialogResult.OK)
                    createReport(new List<string> { sampleID }, trustID);
            }
        }
    }
}
