/*
 * Copies rows for the current FC from T_CK_CheckCommonInfo into two summary tables and lets the
 * user query, soft-delete and re-sync T_CK_TrustCommonInfo. Picking a check class in the tree sets
 * the ZRCode filter and runs the query. The query builds a WHERE clause that the pager uses for
 * the first page and for every later page change. The sync button inserts one row per trust that
 * has no summary yet. The report sync runs on a one-shot timer thread and inserts
 * T_CK_TrustReportInfo rows in batches until no new rows are left, then reports back on the UI
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Report;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using LorvoVel;
using ZrDbComponent;
using ZrDbHelper;
using ZrLog;
using Exception = System.Exception;
using ZrLog4Net;
using ZrUserFormBase;

namespace ZrSuperAdminTool.Uc
{
    /// <summary>
    /// 委托通用信息
    /// </summary>
    public partial class UcT_CK_TrustCommonInfo : UserControl, ITool
    {
        public UcT_CK_TrustCommonInfo()
        {
            InitializeComponent();

            // The pager's page-change handler is hooked here, but it can only return data after
            // btnQuery_Click has passed it a PageInfo.
            initFormPager();

            checkClassTreeForUser1.Init(null, 0);
            // Every later tree click goes through this handler, which can trigger a query.
            checkClassTreeForUser1.CKTreeClickEvent += checkClassTreeForUser1_CKTreeClickEvent;
        }

        /// <summary>
        /// 当前选中的分类编号
        /// </summary>
        private string currentZRCode;

        /// <summary>
        /// Only a check-class node sets the ZRCode filter and runs the query at once. Any other
        /// node clears the filter without requerying, so the next query covers all ZRCodes.
        /// </summary>
        private void checkClassTreeForUser1_CKTreeClickEvent(ClassTreeOut classTreeOut)
        {
            if (classTreeOut.IsCheckClass)
            {
                currentZRCode = classTreeOut.ZrCode;
                btnQuery.PerformClick();
            }
            else
                currentZRCode = null;
        }


        /// <summary>
        /// The ITool members report this tool as open, at index 5, under the name
        /// "TrustCommonInfo", with this control as its UI.
        /// </summary>
        bool ITool.IsOpen
        {
            get { return true; }
        }

        int ITool.Index
        {
            get { return 5; }
        }

        string ITool.GetName()
        {
            return "TrustCommonInfo";
        }

        UserControl ITool.GetUserControl()
        {
            return this;
        }

        /// <summary>
        /// 转义 SQL 字符串中的单引号
        /// </summary>
        private static string toSqlText(string value)
        {
            // Doubles each single quote so the value stays inside a quoted SQL literal. For
            // example, a'b becomes a''b. A null input returns null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取能同步的列名
        /// </summary>
        private string[] getSyncColumns()
        {
            //排除 RowID,IsDel,CreateDateTime,CreateUser,LastUpdateDateTime,LastUpdateUser,DeleteDateTime,DeleteUser
            string sql = "SELECT name FROM sys.columns a WHERE OBJECT_ID=OBJECT_ID('T_CK_TrustCommonInfo') AND name<>'RowID' AND name<>'IsDel' AND name<>'CreateDateTime' AND name<>'CreateUser' AND name<>'LastUpdateDateTime' AND name<>'LastUpdateUser' AND name<>'DeleteDateTime' AND name<>'DeleteUser' AND name<>'SampleIDs' AND EXISTS (SELECT 1 FROM sys.columns b WHERE OBJECT_ID=OBJECT_ID('T_CK_CheckCommonInfo') AND a.name=b.name)";
            // Returns column names that T_CK_TrustCommonInfo and T_CK_CheckCommonInfo have in
            // common, minus the bookkeeping columns. SampleIDs is also excluded because the sync
            // builds it separately. If no column matches, the result is null, not an empty array.
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(sql);
            if (dt.NotHasRows()) return null;
            return dt.AsEnumerable().Select(i => i[0].ToString()).ToArray();
        }

        /// <summary>
        /// 同步一部分存在一部份不存在的委托数据
        /// </summary>
        private void btnSync_Click(object sender, EventArgs e)
        {
            if (!MsgShow.MsgOK("确认同步表 T_CK_TrustCommonInfo 这个操作么？")) return;
            // The column list sets both the SELECT and the INSERT column lists, so the copied
            // columns are exactly the ones the two tables share.
            string[] columns = getSyncColumns();
            if (columns.NotHasItem())
            {
                MsgShow.MsgWarm("没有查询到 T_CK_TrustCommonInfo 字段。");
                return;
            }
            string strSelColumns = string.Join(",", columns);


            List<string> sqlList = new List<string>();
            // The operation-log statement goes into the same list as the insert, so both are sent
            // in one ExecuteSqlTran call.
            sqlList.Add(ZrLogFactory.GetSaveOperationLog(LogTypeEnum.其他, "超级管理员同步委托数据", ApplicationData.FC1)); //记录操作日志

            StringBuilder sb = new StringBuilder();
            // STUFF over FOR XML PATH joins all sample IDs of the trust and business code into one
            // comma list and strips the leading comma. For samples A and B, ",A,B" becomes "A,B".
            sb.Append("WITH TEMP AS(SELECT")
                .Append(" STUFF((SELECT ',' + SampleID FROM T_CK_CheckCommonInfo WHERE TrustID = a.TrustID AND ZRCode=a.ZRCode AND FC=a.FC AND IsDel=a.IsDel FOR XML PATH('')), 1, 1, '') AS SampleIDs,")
                .Append(strSelColumns)
                .Append(" FROM T_CK_CheckCommonInfo a")
                .AppendFormat(" WHERE IsDel=0 AND FC='{0}' AND ISNULL(TrustID, '')!=''", ApplicationData.FC1)
                .Append(" AND NOT EXISTS(SELECT 1 FROM T_CK_TrustCommonInfo b WHERE a.TrustID=b.TrustID AND a.ZRCode=b.ZRCode AND a.FC=b.FC AND a.IsDel=b.IsDel))")
                .AppendFormat(" INSERT INTO T_CK_TrustCommonInfo(SampleIDs,{0})", strSelColumns)
                .AppendFormat(" SELECT SampleIDs,{0} FROM TEMP GROUP BY SampleIDs,{0}", strSelColumns)
                .Append("");
            // The NOT EXISTS filter skips trusts that already have a row with the same TrustID,
            // ZRCode, FC and IsDel. GROUP BY then merges the per-sample rows of one trust into one
            // row, but only when all shared columns match. If the samples differ in any shared
            // column, that trust gets more than one row.
            sqlList.Add(sb.ToString());

            // The SQL is written out before it runs. On failure, the catch writes the exception
            // and every statement, then shows the message to the user.
            File.WriteLine(sb.ToString());
            try
            {
                int count = SQLObbeVik.ExecuteSqlTran(sqlList);
                MsgShow.MsgInfo($"影响数量：{count}");
            }
            catch (Exception ex)
            {
                File.WriteLine(ex.ToString());
                File.WriteLine(string.Join(Environment.NewLine, sqlList));
                MsgShow.MsgWarm(ex.Message);
            }
        }

        private void btnDeleteRepetitive_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 初始化查询数据列表分页控件
        /// </summary>
        private void initFormPager()
        {
            // Each page change reloads the grid from the pager, using the PageInfo last set by
            // btnQuery_Click.
            winFormPager1.PageIndexChanged += delegate (object s, EventArgs e)
            {
                DataTable dt = winFormPager1.GetPageData();
                dataGridView1.DataSource = dt;
            };

            ZrUserFormBase.Helper.SetDataGridViewRowNumber(dataGridView1);
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // The WHERE clause always limits rows to the current FC and non-deleted rows. Each
            // non-blank text box adds a trimmed, quote-escaped contains-match (LIKE '%x%'). Blank
            // boxes add nothing.
            StringBuilder sbWhere = new StringBuilder();
            sbWhere.AppendFormat(" WHERE FC='{0}' AND IsDel=0", ApplicationData.FC1);
            // The start bound is inclusive and the end bound strict. The start date is taken at 0
            // hour and the end date at 23 hour.
            if (chb委托.Checked) sbWhere.AppendFormat(" AND TrustDate>='{0}' AND TrustDate<'{1}'", dtpTrustDateStart.Value.ToZrDateTime0Hour(), dtpTrustDateEnd.Value.ToZrDateTime23Hour());
            if (currentZRCode.IsNotBlank()) sbWhere.AppendFormat(" AND ZRCode='{0}'", toSqlText(currentZRCode));
            if (txbTrustID.Text.IsNotBlank()) sbWhere.AppendFormat(" AND TrustID LIKE '%{0}%'", toSqlText(txbTrustID.Text.Trim()));
            if (txbProjectName.Text.IsNotBlank()) sbWhere.AppendFormat(" AND ProjectName LIKE '%{0}%'", toSqlText(txbProjectName.Text.Trim()));
            if (txbProjectCode.Text.IsNotBlank()) sbWhere.AppendFormat(" AND ProjectCode LIKE '%{0}%'", toSqlText(txbProjectCode.Text.Trim()));
            if (txb委托单位.Text.IsNotBlank()) sbWhere.AppendFormat(" AND TrustDepartmentName LIKE '%{0}%'", toSqlText(txb委托单位.Text.Trim()));
            if (txbConstructOrg.Text.IsNotBlank()) sbWhere.AppendFormat(" AND ConstructOrg LIKE '%{0}%'", toSqlText(txbConstructOrg.Text.Trim()));

            // Newest rows come first, ordered by CreateDateTime. Selecting * keeps the ZRCode and
            // TrustID columns that getSelected reads by name.
            PageInfo pageInfo = new PageInfo();
            pageInfo.TableName = "T_CK_TrustCommonInfo a";
            pageInfo.JoinSelectOrderByFields = "ORDER BY a.CreateDateTime DESC";
            pageInfo.SelectFields = "*";
            pageInfo.Where = sbWhere.ToString();
            // Initial hands the pager the new query, so page changes after this point use the same
            // filter.
            winFormPager1.Initial(pageInfo);

            DataTable dt = winFormPager1.GetPageData();
            dataGridView1.DataSource = dt;
        }

        /// <summary>
        /// 获取选中的选项
        /// </summary>
        private Tuple<string, string> getSelected()
        {
            // Returns null and warns when the grid is empty or no row is selected. Otherwise it
            // uses only the first selected row and returns Item1 = ZRCode and Item2 = TrustID.
            if (dataGridView1.Rows.Count == 0 || dataGridView1.SelectedRows == null || dataGridView1.SelectedRows.Count == 0)
            {
                MsgShow.MsgWarm("没有可操作的数据。");
                return null;
            }

            string zrCode = dataGridView1.SelectedRows[0].Cells["ZRCode"].Value.ToString();
            string trustID = dataGridView1.SelectedRows[0].Cells["TrustID"].Value.ToString();
            return new Tuple<string, string>(zrCode, trustID);
        }

        /// <summary>
        /// 重新同步选中数据
        /// </summary>
        private void btnReSync_Click(object sender, EventArgs e)
        {
            var selected = getSelected();
            if (selected == null) return;
            if (!MsgShow.MsgOK($"确认重新同步委托编号:{selected.Item2} 的数据么？", "系统消息")) return;

            // Re-syncs the selected trust for the current FC, then requeries so the grid shows the
            // result.
            BRARITOR.Sample.TrustCommonInfo.Sync.ByUpdate(selected.Item1, selected.Item2, null, ApplicationData.FC1);
            btnQuery.PerformClick();
        }

        /// <summary>
        /// 删除选中的数据
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            var selected = getSelected();
            if (selected == null) return;
            if (!MsgShow.MsgOK($"如是正常删除，请直接在试验台帐删除即可。确认删除在此委托编号:{selected.Item2} 的数据么？", "系统消息")) return;

            // Soft delete: sets IsDel to 1 only on rows of this FC that are still live, matched by
            // TrustID and ZRCode. The confirmation tells the user that normal deletions belong in
            // the test ledger.
            string sql = $"UPDATE T_CK_TrustCommonInfo SET IsDel=1 WHERE TrustID='{toSqlText(selected.Item2)}' AND ZRCode='{toSqlText(selected.Item1)}' AND FC='{ApplicationData.FC1}' AND IsDel=0";

            List<string> sqlList = new List<string>();
            // The log entry is placed before the update, and both go in one ExecuteSqlTran call.
            // On success the grid is refreshed. On failure, the exception and the statements are
            // written out.
            sqlList.Add(ZrLogFactory.GetSaveOperationLog(LogTypeEnum.其他, $"超级管理员删除委托数据：ZRCode:{selected.Item1},TrustID:{selected.Item2}", ApplicationData.FC1)); //记录操作日志
            sqlList.Add(sql);

            try
            {
                int count = SQLObbeVik.ExecuteSqlTran(sqlList);
                MsgTips.Show("操作成功.", 2);
                btnQuery.PerformClick();
            }
            catch (Exception ex)
            {
                File.WriteLine(ex.ToString());
                File.WriteLine(string.Join(Environment.NewLine, sqlList));
                MsgShow.MsgWarm(ex.Message);
            }
        }

        private void chb委托_CheckedChanged(object sender, EventArgs e)
        {
            // The date range only applies to the query while the checkbox is ticked. The pickers
            // start disabled to match its unchecked state.
            dtpTrustDateStart.Enabled = chb委托.Checked;
            dtpTrustDateEnd.Enabled = chb委托.Checked;
        }

        #region  同步报告表

        /// <summary>
        /// 定时查询用
        /// </summary>
        private System.Timers.Timer timerSyncReport;

        /// <summary>
        /// The summary text for one timer run, shown to the user when the run ends.
        /// </summary>
        private StringBuilder syncReportLogs;

        /// <summary>
        /// Built once on the first click and reused on later clicks. Later changes to FC1 or
        /// SystemUsingAgeDay are not picked up.
        /// </summary>
        private string syncReportQuerySql;

        /// <summary>
        /// The INSERT statements for the current batch. The list is cleared before each batch.
        /// </summary>
        private List<string> syncReportExSqls;

        /// <summary>
        /// Format template whose placeholders 0 to 6 are, in order: FC, ZRCode, TrustID, AgeDay,
        /// ReportID, ReportDate, ApproveDate.
        /// </summary>
        private string syncReportExsql;

        /// <summary>
        /// 同步报告表
        /// </summary>
        private void btnSyncReport_Click(object sender, EventArgs e)
        {
            // The button stays disabled until the timer handler re-enables it, so clicks cannot
            // start a second run while one is going.
            btnSyncReport.Enabled = false;
            if (timerSyncReport == null)
            {
                alreadyProcessData = new Dictionary<string, bool>();
                syncReportExSqls = new List<string>();
                syncReportExsql = "INSERT INTO T_CK_TrustReportInfo(FC,ZRCode,TrustID,AgeDay,ReportID,ReportDate,ApproveDate)VALUES('{0}','{1}','{2}','{3}','{4}','{5}','{6}')";

                //报告日期多个MAX放到一起，最后程序按列名获取就比较方便
                List<string> maxreportDate = new List<string>(ApplicationData.SystemUsingAgeDay.Length + 1);
                maxreportDate.Add($"MAX(ReportDate) AS ReportDate"); //加这个是防止，报告日期和发布日期都新建了，但是当前设置的龄期不一致时会发生无副现象
                ApplicationData.SystemUsingAgeDay.ToList().ForEach(item =>
                {
                    maxreportDate.Add($"MAX(ReportDate{item}) AS ReportDate{item}"); //放入这个主要是防止，用户之间的龄期不一样，方便程序代码
                });

                // For example, if SystemUsingAgeDay is {7,28}, the select gets ReportDate,
                // ReportDate7 and ReportDate28 as MAX columns. Replace turns that list into
                // ApproveDate, ApproveDate7 and ApproveDate28. Each row is one trust, age (d.Days)
                // and ReportId that has a report but no T_CK_TrustReportInfo row for that age.
                syncReportQuerySql = "SELECT TOP 1000 a.ZRCode,a.TrustID,a.FC,a.TrustGuid,d.Days,d.ReportId," + string.Join(",", maxreportDate) + "," + string.Join(",", maxreportDate).Replace("ReportDate", "ApproveDate") + " FROM T_CK_CheckCommonInfo a" +
                    " LEFT JOIN T_CK_CheckFlowInfo c ON a.ZRCode=c.ZRCode AND a.SampleID=c.SampleID AND a.FC=c.FC AND c.IsDel=a.IsDel" +
                    " LEFT JOIN T_RP_TrustReportData d ON a.ZRCode=d.ZRCode AND a.TrustID=d.TrustID AND a.FC=d.FC AND d.ReportType='报告' AND d.IsDel=a.IsDel" +
                    string.Format(" WHERE a.IsDel=0 AND a.FC='{0}'", ApplicationData.FC1) +
                    " AND ISNULL(a.TrustID,'')<>'' AND a.TrustGuid IS NOT NULL AND ISNULL(d.ReportId,'')<>'' AND NOT EXISTS(SELECT 1 FROM T_CK_TrustReportInfo b WHERE a.ZRCode=b.ZRCode AND a.TrustID=b.TrustID AND a.FC=b.FC AND a.IsDel=b.IsDel AND b.AgeDay=d.Days)" +
                    " GROUP BY a.ZRCode,a.TrustID,a.FC,a.TrustGuid,d.Days,d.ReportId ORDER BY TrustID";

                syncReportLogs = new StringBuilder();
                // The interval is 30 ms. With AutoReset off, each click fires Elapsed once.
                // Elapsed runs off the UI thread, which is why the handler uses Invoke to touch
                // controls.
                timerSyncReport = new System.Timers.Timer(30);
                timerSyncReport.AutoReset = false;
                timerSyncReport.Elapsed += timerSyncReport_Elapsed;
            }
            timerSyncReport.Enabled = true;
        }

        //已经处理过的数据，防止在同一秒内提交时查询出的数据与提交不一致。
        private Dictionary<string, bool> alreadyProcessData;

        private void timerSyncReport_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The shared state is reset at the start of each run, so the duplicate keys and logs
            // cover only this run.
            alreadyProcessData.Clear();
            syncReportLogs.Clear();
            syncReportExSqls.Clear();

            int sum = 0;
            // The query returns at most 1000 rows. Each inserted batch drops out of its NOT EXISTS
            // filter, so the loop runs until the query comes back empty or with no new rows, or a
            // query or insert throws.
            while (true)
            {
                DataTable syncReportTable = null;
                try
                {
                    syncReportTable = SQLObbeVik.QueryTableWithArrayByte(syncReportQuerySql);
                    if (syncReportTable.NotHasRows())
                    {
                        break;
                    }
                }
                catch (Exception ex)
                {
                    File.WriteLine(ex.ToString());
                    syncReportLogs.AppendFormat("查询发生异常：{0}.", ex.Message);
                    break;
                }

                // Writes a trace line to the console on each batch.
                Console.WriteLine("do while");



                try
                {
                    syncReportExSqls.Clear();
                    for (int i = 0; i < syncReportTable.Rows.Count; i++)
                    {
                        // The key joins FC, ZRCode, TrustID and Days with no separator. If the
                        // same trust and age come back with two ReportIds, only the first gets an
                        // insert. A row that reappears in a later batch is skipped.
                        string key = string.Format("{0}{1}{2}{3}", syncReportTable.Rows[i]["FC"].ToString(), syncReportTable.Rows[i]["ZRCode"].ToString(), syncReportTable.Rows[i]["TrustID"].ToString(), syncReportTable.Rows[i]["Days"].ToString());
                        if (alreadyProcessData.ContainsKey(key))
                        {
                            continue;
                        }

                        string days = syncReportTable.Rows[i]["Days"].ToString();
                        // The suffix is the row's age when a matching column exists, and empty
                        // otherwise.
                        string dateColumnSuffix = syncReportTable.Columns.Contains("ReportDate" + days) ? days : "";
                        // Each row reads the MAX column for its own age. For Days = 28, that is
                        // ReportDate28 and ApproveDate28. A missing value falls back to the
                        // current time. An age not in SystemUsingAgeDay when the query was built
                        // reads the plain ReportDate and ApproveDate columns.
                        DateTime reportDate = syncReportTable.Rows[i]["ReportDate" + dateColumnSuffix].IsDBNull() ? DateTime.Now : (DateTime)syncReportTable.Rows[i]["ReportDate" + dateColumnSuffix];
                        DateTime approveDate = syncReportTable.Rows[i]["ApproveDate" + dateColumnSuffix].IsDBNull() ? DateTime.Now : (DateTime)syncReportTable.Rows[i]["ApproveDate" + dateColumnSuffix];
                        // All text values are quote-escaped. Both dates are formatted with
                        // ToZrDateTime0Hour before they go into the template.
                        syncReportExSqls.Add(string.Format(syncReportExsql, toSqlText(syncReportTable.Rows[i]["FC"].ToString()), toSqlText(syncReportTable.Rows[i]["ZRCode"].ToString()), toSqlText(syncReportTable.Rows[i]["TrustID"].ToString()), toSqlText(days), toSqlText(syncReportTable.Rows[i]["ReportID"].ToString()), reportDate.ToZrDateTime0Hour(), approveDate.ToZrDateTime0Hour()));

                        alreadyProcessData.Add(key, true);
                    }

                    // A batch with nothing new ends the loop. This stops the loop when the query
                    // keeps returning rows that were already queued.
                    if (syncReportExSqls.Count == 0)
                    {
                        break;
                    }
                    File.WriteLines(syncReportExSqls);
                    // sum adds up the counts returned by each batch's ExecuteSqlTran call. The
                    // batch statements are written out first.
                    sum += SQLObbeVik.ExecuteSqlTran(syncReportExSqls);
                }
                catch (Exception ex)
                {
                    // An error in a batch adds a line to the summary and stops the loop. Earlier
                    // batches that already ran stay counted in sum.
                    syncReportLogs.AppendLine().AppendFormat("操作发生异常：{0}.", ex.Message);
                    File.WriteLine(ex.ToString());
                    break;
                }
            }


            syncReportLogs.AppendFormat("处理完成，新增记录数：{0}.", sum);
            // Marshals back to the UI thread to re-enable the button and show the summary,
            // including any query or batch errors.
            this.Invoke(new Action(() =>
            {
                btnSyncReport.Enabled = true;
                MsgShow.MsgInfo(syncReportLogs.ToString());
            }));
        }

        #endregion
    }
}
