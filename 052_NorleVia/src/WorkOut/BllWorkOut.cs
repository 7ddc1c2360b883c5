/*
 * Reads and writes overtime and outing data: the item catalogue comes either from a JSON file in
 * the user config folder or from table T_Performance_WorkItems, and applications are stored in
 * T_Performance_WorkOut. Every database call builds one SQL string with string.Format, puts quoted
 * text values through escape, and hands the string to SQLObbeVik. Failures come back to callers in
 * one of three forms: an error string (null meaning success), a bool taken from the affected-row
 * count, or a null result. Deletes only set IsDel=1, and most reads filter on IsDel=0. One mapper
 * instance, created in the constructor, turns result rows into models for all the getters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Model;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrDbComponent;
using ZrLog;
using ZrLog4Net;
using File = ZrLog4Net.File;
using Exception = System.Exception;

namespace NorleVia.WorkOut
{
    /// <summary>
    /// 加班和外出类。
    /// </summary>
    class BllWorkOut
    {
        #region 加班/外出事项列表管理。
        /// <summary>
        /// 获取当前加班/外出事项列表。
        /// </summary>
        /// <returns></returns>
        internal Tuple<string/*错误信息，null则无错误信息*/, WorkOutItem[]/*事项列表*/> GetWorkOutItems()
        {
            // The file is WorkOutItems.json under PathConfigUser. When it is missing, the method
            // returns a message with a null array instead of throwing.
            string path = Path.Combine(ZrApplicationMap.ApplicationData.PathConfigUser, "WorkOutItems.json");
            if (!System.IO.File.Exists(path))
            {
                return new Tuple<string, WorkOutItem[]>("配置文件缺失，请联系管理员。", null);
            }
            string json = System.IO.File.ReadAllText(path, Encoding.UTF8);
            // A blank file gets its own message, separate from the message for content that fails
            // to parse.
            if (json.IsBlank())
                return new Tuple<string, WorkOutItem[]>("配置文件为空。", null);

            // On a parse failure the raw JSON is logged first and the exception second, so the bad
            // content can be inspected, and the caller only gets a generic message.
            try
            {
                var lst = Newtonsoft.Json.JsonConvert.DeserializeObject<WorkOutItem[]>(json);
                return new Tuple<string, WorkOutItem[]>(null, lst);
            }
            catch (Exception ex)
            {
                File.WriteLine("以下内容不能正确的反序列化(异常在后面):" + json);
                File.WriteException(ex);
                return new Tuple<string, WorkOutItem[]>("配置有误，请检查配置。。", null);
            }

        }


        /// <summary>
        /// Created once per instance and used by GetModel, GetWorkOutTable and GetworkOutModel.
        /// </summary>
        readonly DTOAutoMapper<WorkOutItemApply> mapper;
        internal BllWorkOut()
        {
            mapper = new DTOAutoMapper<WorkOutItemApply>();
        }

        /// <summary>
        /// 转义SQL字符串中的单引号。
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string escape(object value)
        {
            // Doubles every single quote, so O'Neil becomes O''Neil. Null stays null, and
            // string.Format writes a null argument as empty text, so a null Remark ends up as ''.
            if (value == null)
                return null;
            return value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// 获取数据。
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        internal WorkOutItemApply GetModel(int id)
        {
            // id is an int and goes into the SQL unquoted. There is no IsDel filter here, so
            // soft-deleted rows are still returned. A query with no rows gives null.
            string sql = string.Format("SELECT TOP 1 * FROM T_Performance_WorkOut WHERE RowID={0}",id);
            var dt = SQLObbeVik.QueryTableWithArrayByte(sql);
            if (dt.NotHasRows())
                return null;
            return mapper.FillModel(dt.Rows[0]);
        }

        /// <summary>
        ///保存（可能新增、可能修改）
        /// </summary>
        /// <returns></returns>
        internal string Save(WorkOutItemApply workOutItemApply)
        {
            // Collects every statement so that all of them go to ExecuteSqlTran in a single call.
            List<string> lstSql = new List<string>();
            string sql = null;
            // A RowID of 0 marks a new application and produces an INSERT; any other value updates
            // that row.
            if (workOutItemApply.RowID == 0)
            {
                // Numeric fields and the int Status are quoted as well, and ApplyDateTime is
                // stored as the value ToZrDateTime0Hour returns.
                sql = "INSERT INTO T_Performance_WorkOut(ApplyUserCode,ApplyUserName,Job,PerformanceClassify,ItemClassify,ItemName,UnitPrice,Days,Amount,Remark,Status,ApplyDateTime,FC)"
                    + string.Format("VALUES('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}','{10}','{11}','{12}')",
                        escape(workOutItemApply.ApplyUserCode),
                        escape(workOutItemApply.ApplyUserName),
                        escape(workOutItemApply.Job),
                        escape(workOutItemApply.PerformanceClassify),
                        escape(workOutItemApply.ItemClassify),
                        escape(workOutItemApply.ItemName),
                        workOutItemApply.UnitPrice,
                        workOutItemApply.Days,
                        workOutItemApply.Amount,
                        escape(workOutItemApply.Remark),
                        (int)workOutItemApply.Status,
                        workOutItemApply.ApplyDateTime.ToZrDateTime0Hour(),
                        escape(workOutItemApply.FC));
            }
            else
            {
                // The update ignores the model's Status and always writes 申请中. It also sets all
                // audit fields and DisagreeReason to NULL, so an edited application goes back to
                // waiting for review. FC is not changed.
                sql = "UPDATE T_Performance_WorkOut SET"
                   + string.Format(" ApplyUserCode='{0}',ApplyUserName='{1}',Job='{2}'", escape(workOutItemApply.ApplyUserCode), escape(workOutItemApply.ApplyUserName), escape(workOutItemApply.Job))
                   + string.Format(",PerformanceClassify='{0}',ItemClassify='{1}',ItemName='{2}'", escape(workOutItemApply.PerformanceClassify), escape(workOutItemApply.ItemClassify), escape(workOutItemApply.ItemName))
                   + string.Format(",UnitPrice='{0}',Days='{1}',Amount='{2}',Remark='{3}'", workOutItemApply.UnitPrice, workOutItemApply.Days, workOutItemApply.Amount, escape(workOutItemApply.Remark))
                   + string.Format(",Status='{0}',ApplyDateTime='{1}',AuthUserCode=NULL,AuthUserName=NULL,AuthDateTime=NULL,DisagreeReason=NULL", (int)WorkOutItemStatusEnum.申请中, workOutItemApply.ApplyDateTime.ToZrDateTime0Hour())
                   + string.Format(" WHERE RowID={0}", workOutItemApply.RowID);

                // Because the log statement is queued ahead of the UPDATE in the same list, it is
                // passed to ExecuteSqlTran together with it.
                lstSql.Add(ZrLogFactory.GetOperationLog("修改加班外出申请，id:" + workOutItemApply.RowID));
            }

            lstSql.Add(sql);
            try
            {
                SQLObbeVik.ExecuteSqlTran(lstSql);
            }
            catch (Exception ex)
            {
                // The exception is logged and its message returned to the caller; a null return
                // means the save succeeded.
                File.WriteException(ex);
                return ex.Message;
            }

            return null;
        }

        /// <summary>
        /// Describes a paged query of applications. TableName aliases the main table as a, so the
        /// caller's where text and the ORDER BY fields can refer to a.
        /// </summary>
        internal PageInfo GetPageInfo(StringBuilder where, string fc, string deptName)
        {
            //分页查询
            var pageInfo = new PageInfo();
            pageInfo.JoinSelectOrderByFields = " ORDER BY a.CreateDateTime DESC";
            pageInfo.OrderByFields = " ORDER BY CreateDateTime DESC";
            pageInfo.SelectFields = "a.*";
            // Each entry pairs a column with the header text shown for it; RowID has no header.
            pageInfo.SelectFieldsForHeadText = "RowID,ApplyDateTime 计划开始日期,ApplyUserName 申请人,Status 状态,Job 职务,PerformanceClassify 绩效分类,ItemClassify 申请类别,ItemName 申请事项,Days 天数,Amount 金额,Remark 备注,AuthUserName 审核人,AuthDateTime 审核日期,DisagreeReason 退回原因";
            //如果原始需求里面也存在Where 条件且没有主表名，则在此给主表添加别名,这样就不会出现迷惑性提示了
            pageInfo.TableName = "T_Performance_WorkOut a";
            // A department filter joins the user table on user code, FC and IsDel, which keeps
            // only applicants whose Department matches.
            if (deptName.IsNotBlank())
            {
                pageInfo.TableName += " INNER JOIN T_SYS_UserInfo b ON a.ApplyUserCode=b.UserCode AND a.FC=b.FC" + string.Format(" AND a.IsDel=b.IsDel AND b.Department='{0}'", escape(deptName));
            }
            // where is appended word for word, so it must begin with " AND". For example, fc F1
            // with where " AND a.Status=1" gives " WHERE a.IsDel=0 AND a.FC='F1' AND a.Status=1".
            pageInfo.Where = string.Format(" WHERE a.IsDel=0 AND a.FC='{0}'{1}", escape(fc), where.ToString());
            return pageInfo;
        }

        /// <summary>
        /// 取得状态。
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        internal WorkOutItemStatusEnum GetStatus(int id)
        {
            string sql = string.Format("SELECT TOP 1 Status FROM T_Performance_WorkOut WHERE RowID={0}", id);
            int status = SQLObbeVik.GetSingle(sql).ObjectToInt();
            // The int is cast straight to the enum; the cast does not check that the value is one
            // of the enum's members.
            return (WorkOutItemStatusEnum)status;
        }

        /// <summary>
        /// 取得状态。
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        internal Dictionary<int, int> GetStatus(IList<int> ids)
        {
            // The ids are joined into an IN list, so [3,7] becomes IN(3,7). Ids missing from the
            // table are missing from the dictionary too, which lets callers compare its Count with
            // the number of ids.
            string sql = string.Format("SELECT RowID,Status FROM T_Performance_WorkOut WHERE RowID IN({0})", string.Join(",", ids));
            var dt = SQLObbeVik.QueryTableWithArrayByte(sql);
            if (dt.NotHasRows())
                return null;
            // Keys are RowID (column 0) and values are Status (column 1).
            return dt.AsEnumerable().ToDictionary(a => a[0].ObjectToInt(), a => a[1].ObjectToInt());
        }

        /// <summary>
        /// 批量更新状态(同意、退回、审核)。
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="status">同意、退回、审核</param>
        /// <returns></returns>
        internal bool ModifyStatus(IList<int> ids, WorkOutItemStatusEnum status, string reason = null)
        {
            // Records the current user as the reviewer and uses the database server's GETDATE()
            // for the time. DisagreeReason is written only when reason is not blank; otherwise the
            // stored value is left as it is.
            string sql = string.Format("UPDATE T_Performance_WorkOut SET Status={0},AuthUserCode='{1}',AuthUserName='{2}'", (int)status, escape(ZrApplicationMap.ApplicationData.CurrentUserCode), escape(ZrApplicationMap.ApplicationData.CurrentUserName))
                + string.Format(",AuthDateTime=GETDATE(){0}", reason.IsBlank() ? "" : string.Format(",DisagreeReason='{0}'", escape(reason)))
                + string.Format(" WHERE RowID IN ({0})", string.Join(",", ids));
            // Returns true if at least one row changed, so an update that matched only some of the
            // ids still counts as success.
            return SQLObbeVik.ExecuteSql(sql) > 0;
        }

        /// <summary>
        /// 批量删除。
        /// </summary>
        /// <param name="ids">自动编号</param>
        /// <returns></returns>
        internal bool Delete(IList<int> ids)
        {
            // A soft delete that sets IsDel, so the rows drop out of every query that filters on
            // IsDel=0.
            string sql = string.Format("UPDATE T_Performance_WorkOut SET IsDel=1 WHERE RowID IN ({0})", string.Join(",", ids));
            return SQLObbeVik.ExecuteSql(sql) > 0;
        }

        /// <summary>
        /// 获取所有统计人员的绩效。
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="fc"></param>
        /// <param name="userCodes"></param>
        /// <returns></returns>
        internal DataTable GetPerformanceTable(DateTime start, DateTime end, string fc, List<string> userCodes)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT * FROM T_Performance_WorkOut a");
            // When user codes are supplied, the query joins a table built by AppendTable (alias
            // Users, column keyid) to keep only those applicants; with no codes, every applicant
            // is included.
            if (userCodes.HasItem())
            {
                sb.Append(" INNER JOIN ").AppendTable(userCodes.ToArray(), "Users").Append(" ON a.ApplyUserCode=Users.keyid");
            }
            // Both ends of the date range are inclusive, from start's ToZrDateTime0Hour to end's
            // ToZrDateTime23Hour. Only rows that are 已审核, not deleted and have
            // IsPerformanceStatistics=0 are returned.
            sb.AppendFormat(" WHERE a.ApplyDateTime>='{0}' AND a.ApplyDateTime<='{1}'", start.ToZrDateTime0Hour(), end.ToZrDateTime23Hour())
                .AppendFormat(" AND a.Status={0} AND a.FC='{1}' AND a.IsDel=0 AND a.IsPerformanceStatistics=0", (int)WorkOutItemStatusEnum.已审核, escape(fc));
            
            return SQLObbeVik.QueryTableWithArrayByte(sb.ToString());
        }

        #endregion


        /// <summary>
        /// 批量删除。
        /// </summary>
        /// <param name="ids">自动编号</param>
        /// <returns></returns>
        internal bool DeleteWorkItems(IList<int> ids)
        {
            // Soft-deletes catalogue items, the same way Delete does for applications.
            string sql = string.Format("update T_Performance_WorkItems set IsDel=1 WHERE RowID  IN ({0})", string.Join(",", ids));
            return SQLObbeVik.ExecuteSql(sql) > 0;
        }

        internal string UpdateWorkItems(int ids, WorkOutItem WorkOutItem)
        {
            // Argument {0} is the row id, which is quoted in the WHERE clause; {1} to {6} are the
            // fields. FC is left unchanged, and this runs as a single statement with no operation
            // log.
            string sql = string.Format(@"UPDATE T_Performance_WorkItems SET Job='{1}',PerformanceClassify='{2}',ItemClassify='{3}',ItemName='{4}',UnitPrice='{5}',Remark='{6}' WHERE RowID = '{0}' ", ids, escape(WorkOutItem.Job), escape(WorkOutItem.PerformanceClassify), escape(WorkOutItem.ItemClassify), escape(WorkOutItem.ItemName), WorkOutItem.UnitPrice, escape(WorkOutItem.Remark));
            try
            {
                SQLObbeVik.ExecuteSql(sql);
            }
            catch (Exception ex)
            {
                File.WriteException(ex);
                return ex.Message;
            }

            return null;
        }

        internal Tuple<string, WorkOutItem[]> GetWorkOutTable(string fc)
        {
            StringBuilder sb = new StringBuilder();
            // Only catalogue items that are not deleted and belong to the given FC are read.
            sb.AppendFormat("SELECT RowID,Job,PerformanceClassify,ItemClassify,ItemName,UnitPrice,Remark FROM T_Performance_WorkItems where IsDel=0 AND FC='{0}'", escape(fc));
            var dt = SQLObbeVik.QueryTableWithArrayByte(sb.ToString());
            if (dt.NotHasRows())
            {
                // An empty result comes back as a message rather than an empty array, so callers
                // treat "nothing configured" as an error.
                return new Tuple<string, WorkOutItem[]>("没有配置", null);
            }
            else
            {
                WorkOutItem[] item;
                var lst = mapper.FillModel(dt).ToArray();
                {
                    item = lst;
                }
                return new Tuple<string, WorkOutItem[]>(null, item);
            }
        }

        internal string Save(WorkOutItem workOutItem)
        {
            List<string> lstSql = new List<string>();
            string sql = null;
            // Works like the application Save: a RowID of 0 inserts a row including FC, and any
            // other value updates the row without touching FC and queues an operation log first.
            if (workOutItem.RowID == 0)
            {
                sql = "INSERT INTO T_Performance_WorkItems(Job,PerformanceClassify,ItemClassify,ItemName,UnitPrice,Remark,FC)"
                    + string.Format("VALUES('{0}','{1}','{2}','{3}','{4}','{5}','{6}')",
                        escape(workOutItem.Job),
                        escape(workOutItem.PerformanceClassify),
                        escape(workOutItem.ItemClassify),
                        escape(workOutItem.ItemName),
                        workOutItem.UnitPrice,
                        escape(workOutItem.Remark),
                        escape(workOutItem.FC));
            }
            else
            {
                sql = "UPDATE T_Performance_WorkItems SET"
                   + string.Format(" Job='{0}',PerformanceClassify='{1}'", escape(workOutItem.Job), escape(workOutItem.PerformanceClassify))
                   + string.Format(",ItemClassify='{0}',ItemName='{1}'", escape(workOutItem.ItemClassify), escape(workOutItem.ItemName))
                   + string.Format(",UnitPrice='{0}',Remark='{1}'", workOutItem.UnitPrice, escape(workOutItem.Remark))
                   + string.Format(" WHERE RowID={0}", workOutItem.RowID);
                lstSql.Add(ZrLogFactory.GetOperationLog("修改加班事项列表，id:" + workOutItem.RowID));
            }

            lstSql.Add(sql);
            try
            {
                SQLObbeVik.ExecuteSqlTran(lstSql);
            }
            catch (Exception ex)
            {
                File.WriteException(ex);
                return ex.Message;
            }

            return null;
        }

        /// <summary>
        /// 获取数据。
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        internal WorkOutItem GetworkOutModel(int id)
        {
            // Unlike GetModel, this read skips soft-deleted rows.
            string sql = string.Format("SELECT TOP 1 * FROM T_Performance_WorkItems WHERE RowID={0} and IsDel=0", id);
            var dt = SQLObbeVik.QueryTableWithArrayByte(sql);
            if (dt.NotHasRows())
                return null;
            return mapper.FillModel(dt.Rows[0]);
        }
    }
}
