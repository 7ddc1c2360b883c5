/*
 * Backs group-leader assignment of people to samples in the trial step. It lists the codes and
 * samples currently in that step, reads each sample's live assignments into a ZrTaskInfo, and
 * saves new assignments. Every T_CK_TaskList row it reads or writes is limited to the group-leader
 * classification, and each row's Tag (试验, 校核, 审核 or 批准) names the role it fills. Saving cancels
 * the live rows for each chosen role and inserts the new people in one ExecuteSqlTran call; the
 * four flags decide which roles are overwritten.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using BRARITOR.Base.SystemInfo;
using bratalinEnum = BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.Model;
using BRARITOR.Sample.Extend;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrDbComponent;
using ZR.Runtime;

namespace ZrTrialTaskManage.GroupLeaderAllot
{
    /// <summary>
    /// 组长统一指派：样品的主试、其他试验人员、校核、审核、批准人员，保存在 T_CK_TaskList（TaskAllotClassify=组长统一指派）
    /// </summary>
    public class BllTrustCommonInfo
    {
        public const string TagTrial = "试验";
        public const string TagProve = "校核";
        public const string TagAudit = "审核";
        public const string TagAprove = "批准";

        /// <summary>
        /// The enum is cast once to an int so it can be written straight into SQL text.
        /// </summary>
        static readonly int allotClassify = (int)bratalinEnum.ZrTaskAllotClassifyEnum.组长统一指派;

        /// <summary>
        /// Doubles single quotes so values can sit inside quoted SQL literals; null stays null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// 处于试验阶段的样品所属的业务编码
        /// </summary>
        public List<string> GetNeedShowZrCodes(string fc)
        {
            // Only samples whose current step is 试验 count. An empty table gives an empty list,
            // never null.
            DataTable table = $"SELECT DISTINCT ZRCode FROM T_CK_CheckFlowInfo WHERE FC='{SqlText(fc)}' AND IsDel=0 AND CurrentStep='{TagTrial}'".QueryTableWithArrayByte();
            return table.NotHasRows() ? new List<string>() : table.AsEnumerable().Select(i => i[0].ToString()).ToList();
        }

        /// <summary>
        /// 试验阶段样品列表，allotStatus：0 全部，1 已分配，2 未分配
        /// </summary>
        public PageInfo GetPageInfoGroupBySampleID(IList<string> zrCodes, string where, string fc, int allotStatus)
        {
            // A sample counts as assigned if it has any live, unfinished group-leader task,
            // whatever its role. allotStatus 1 adds EXISTS, 2 adds NOT EXISTS, and any other value
            // adds no filter.
            string task = $"SELECT 1 FROM T_CK_TaskList d WHERE d.SampleID=b.SampleID AND d.ZRCode=b.ZRCode AND d.FC=b.FC AND d.IsDel=0 AND d.IsEnd=0 AND d.TaskAllotClassify={allotClassify}";
            PageInfo pageInfo = new PageInfo
            {
                OrderByFields = " ORDER BY SampleID desc",
                JoinSelectOrderByFields = "ORDER BY b.SampleID desc",
                SelectFields = @"b.ZRCode,CASE WHEN ISNULL(j.CustomName,'')='' THEN j.Name ELSE j.CustomName END Name,b.SampleID,b.TrustID,b.ReportID,b.ProjectName,b.ProjectCode,b.TrustDate,b.TrustDepartmentName,b.ConstructDepartmentName",
                SelectFieldsForHeadText = "ZRCode,Name 项目名称,SampleID 样品编号,TrustID 委托编号,ReportID 报告编号,ProjectName 工程名称,ProjectCode 工程代码,TrustDepartmentName 委托单位,ConstructDepartmentName 施工单位,TrustDate 委托日期",
                TableName = @"T_CK_CheckCommonInfo b LEFT JOIN T_Base_JCTreeForUser j ON b.ZRCode=j.ZRCode AND b.FC=j.FC AND j.IsDel=b.IsDel INNER JOIN T_CK_CheckFlowInfo c ON b.SampleID=c.SampleID AND b.ZRCode=c.ZRCode AND b.FC=c.FC AND c.IsDel=b.IsDel AND c.CurrentStep='试验'",
                Where = $"WHERE b.IsDel=0 AND b.FC='{SqlText(fc)}'"
                    + (allotStatus == 1 ? $" AND EXISTS({task})" : allotStatus == 2 ? $" AND NOT EXISTS({task})" : "")
            };
            // A null or empty code list leaves the query across all codes.
            if (zrCodes.HasItem()) pageInfo.TableName += zrCodes.ZRCodesToInnerTable("b");
            // The extra condition is appended directly after the built clause, so it must start
            // with its own connector such as " AND".
            if (!string.IsNullOrEmpty(where)) pageInfo.Where += where;
            return pageInfo;
        }

        /// <summary>
        /// 按列表中的样品读取已分配的人员，追加到 list
        /// </summary>
        public void AppendTaskInfo(DataTable dataTable, List<ZrTaskInfo> list)
        {
            // Columns are read by the captions set in GetPageInfoGroupBySampleID (样品编号, 委托编号), so
            // the two must stay in step.
            if (dataTable.NotHasRows()) return;
            foreach (DataRow row in dataTable.Rows)
            {
                // One query runs per row. Unassigned samples get a placeholder holding only code,
                // sample and trust ID, so list gains one entry per row in table order. Assigned
                // samples come back without TrustID, since GetZrTaskInfo does not read it.
                var info = GetZrTaskInfo(row["样品编号"].ToString(), row["ZRCode"].ToString(), ApplicationData.FC1);
                list.Add(info ?? new ZrTaskInfo { ZRCode = row["ZRCode"].ToString(), SampleID = row["样品编号"].ToString(), TrustID = row["委托编号"].ToString() });
            }
        }

        /// <summary>
        /// 样品已分配的人员；没有分配时返回 null
        /// </summary>
        public ZrTaskInfo GetZrTaskInfo(string sampleID, string zrCode, string fc)
        {
            // Rows are ordered by RowID, so when a role has several rows, the later row overwrites
            // the earlier one in the switch below.
            DataTable table = ($"SELECT Tag,ToUserCode,ToUserName,IsPrimary,WorkloadPercent FROM T_CK_TaskList WHERE IsDel=0 AND IsEnd=0 AND TaskAllotClassify={allotClassify}" +
                $" AND SampleID='{SqlText(sampleID)}' AND ZRCode='{SqlText(zrCode)}' AND FC='{SqlText(fc)}' ORDER BY RowID").QueryTableWithArrayByte();
            if (table.NotHasRows()) return null;
            var info = new ZrTaskInfo { SampleID = sampleID, ZRCode = zrCode, TrialOthers = new List<ZrTaskPerson>() };
            foreach (DataRow row in table.Rows)
            {
                // A missing WorkloadPercent counts as 100.
                var person = new ZrTaskPerson(row["ToUserCode"].ToString(), row["ToUserName"].ToString(), row["WorkloadPercent"] == DBNull.Value ? 100 : Convert.ToDecimal(row["WorkloadPercent"]));
                switch (row["Tag"].ToString())
                {
                    case TagTrial:
                        // Only one primary trial person is kept, and the last primary row wins;
                        // non-primary trial rows accumulate. Tags matching no constant are
                        // ignored.
                        if (Convert.ToBoolean(row["IsPrimary"])) info.TrialPrimary = person;
                        else info.TrialOthers.Add(person);
                        break;
                    case TagProve: info.Prove = person; break;
                    case TagAudit: info.Audit = person; break;
                    case TagAprove: info.Aprove = person; break;
                }
            }
            return info;
        }

        /// <summary>
        /// 保存分配：所选阶段原有分配作废，再按 info 写入
        /// </summary>
        public string SaveTaskInfo(IList<ZrTaskInfo> infos, bool trial, bool prove, bool audit, bool aprove, string fc)
        {
            var listSql = new List<string>();
            var listParam = new List<List<SqlParameter>>();
            foreach (var info in infos)
            {
                var tags = new List<string>();
                if (trial) tags.Add(TagTrial);
                if (prove) tags.Add(TagProve);
                if (audit) tags.Add(TagAudit);
                if (aprove) tags.Add(TagAprove);
                foreach (var tag in tags)
                {
                    // Old rows are cancelled rather than deleted: IsEnd and IsCancelled are set
                    // with reason 重新分配 and the current user.
                    listSql.Add($"UPDATE T_CK_TaskList SET IsEnd=1,IsCancelled=1,CancelledReason=@Reason,CancelledDate=getdate(),CancelledUserCode=@UserCode,CancelledUserName=@UserName WHERE IsDel=0 AND IsEnd=0 AND TaskAllotClassify={allotClassify} AND SampleID=@SampleID AND ZRCode=@ZRCode AND FC=@FC AND Tag=@Tag");
                    listParam.Add(new List<SqlParameter> {
                        new SqlParameter("@Reason", bratalinEnum.TaskCancelReasonEnum.重新分配.ToString()),
                        new SqlParameter("@UserCode", ApplicationData.CurrentUserCode ?? ""), new SqlParameter("@UserName", ApplicationData.CurrentUserName ?? ""),
                        new SqlParameter("@SampleID", info.SampleID), new SqlParameter("@ZRCode", info.ZRCode), new SqlParameter("@FC", fc), new SqlParameter("@Tag", tag) });
                }
                var persons = new List<Tuple<string, ZrTaskPerson, bool>>();
                if (trial)
                {
                    // The primary trial person is always queued when trial is set, even if null;
                    // the filter below drops it.
                    persons.Add(Tuple.Create(TagTrial, info.TrialPrimary, true));
                    if (info.TrialOthers != null) persons.AddRange(info.TrialOthers.Select(p => Tuple.Create(TagTrial, p, false)));
                }
                if (prove) persons.Add(Tuple.Create(TagProve, info.Prove, true));
                if (audit) persons.Add(Tuple.Create(TagAudit, info.Audit, true));
                if (aprove) persons.Add(Tuple.Create(TagAprove, info.Aprove, true));
                // People without a user code are skipped, so an empty role only cancels. For
                // example, with trial and audit set, primary A, other B and audit C, one sample
                // produces 2 updates and 3 inserts.
                foreach (var p in persons.Where(i => i.Item2 != null && !string.IsNullOrEmpty(i.Item2.UserCode)))
                {
                    listSql.Add($"INSERT INTO T_CK_TaskList(FC,ZRCode,SampleID,FromUserCode,FromUserName,ToUserCode,ToUserName,StartDate,EndDate,Tag,IsEnd,TaskAllotClassify,IsPrimary,WorkloadPercent) VALUES(@FC,@ZRCode,@SampleID,@FromUserCode,@FromUserName,@ToUserCode,@ToUserName,getdate(),getdate(),@Tag,0,{allotClassify},@IsPrimary,@WorkloadPercent)");
                    listParam.Add(new List<SqlParameter> {
                        new SqlParameter("@FC", fc), new SqlParameter("@ZRCode", info.ZRCode), new SqlParameter("@SampleID", info.SampleID),
                        new SqlParameter("@FromUserCode", ApplicationData.CurrentUserCode ?? ""), new SqlParameter("@FromUserName", ApplicationData.CurrentUserName ?? ""),
                        new SqlParameter("@ToUserCode", p.Item2.UserCode), new SqlParameter("@ToUserName", p.Item2.UserName ?? ""),
                        new SqlParameter("@Tag", p.Item1), new SqlParameter("@IsPrimary", p.Item3), new SqlParameter("@WorkloadPercent", p.Item2.WorkloadPercent) });
                }
            }
            // No flags or no infos leave the list empty, and nothing is executed.
            if (listSql.Count == 0) return "没有可保存的数据。";
            try
            {
                // A null return means success. On exception, the error is logged and its message
                // is returned to the caller.
                SQLObbeVik.ExecuteSqlTran(listSql, listParam);
                return null;
            }
            catch (Exception e)
            {
                ZrLog4Net.File.WriteException(e);
                return e.Message;
            }
        }
    }
}
