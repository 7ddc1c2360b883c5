/*
 * Checks the database for inconsistent trust and sample records and reports them. The constructor
 * builds five queries once. They look for a duplicate SampleID within ApplicationData.FC1, an
 * empty or duplicate SampleGuid, and an empty or duplicate TrustGuid. doWork runs them in turn,
 * writes every hit to the log and collects one short line per failing check; when any check fails,
 * show adds a footer and displays the lines in an error box on the main form's thread. DoTask
 * wraps this in a static running flag and logs any exception instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrLog4Net;

namespace ZrTask.Item
{
    /// <summary>
    /// 委托数据监视。
    /// </summary>
    class TrustDataMonitor : ITask
    {
        /// <summary>
        /// SampleID 重复。
        /// </summary>
        private readonly string sqlSampleIDRepeat;
        /// <summary>
        /// SampleGuid 为空。
        /// </summary>
        private readonly string sqlSampleGuidIsNull;
        /// <summary>
        /// SampleGuid 重复 。
        /// </summary>
        private readonly string sqlSampleGuidRepeat;
        /// <summary>
        /// TrustGuid 为空。
        /// </summary>
        private readonly string sqlTrustGuidIsNull;
        /// <summary>
        /// TrustGuid 重复 。
        /// </summary>
        private readonly string sqlTrustGuidRepeat;

        bool ITask.IsAdmin => true ;

        bool ITask.IsSuperAdmin=> false ;

        string ITask.Name => "委托数据监视";

        bool ITask.Once => false ;

        /// <summary>
        /// Runs every 1800 seconds (30 minutes) when ApplicationData.IsAdmin is set, otherwise
        /// returns int.MaxValue.
        /// </summary>
        int ITask.Interval
        {
            get
            {
                if (ApplicationData.IsAdmin)
                {
                    return 1800;
                }
                return int.MaxValue;
            }
        }

        void ITask.DoTask()
        {
            // isRunning is static, so this skip spans every instance; a call that arrives during a
            // run is logged and dropped.
            if (isRunning)
            {
                File.WriteLine($"{this.GetType().FullName} isRunning.");
                return;
            }
            isRunning = true;

            try
            {
                doWork();
            }
            catch (Exception e)
            {
                File.WriteLine(e.ToString());
            }
            finally
            {
                // Cleared in finally so a run that threw does not block later runs.
                isRunning = false;
            }
        }

        public TrustDataMonitor()
        {
            // Self-join that keeps only rows with at least one other row sharing SampleID, FC,
            // ZRCode and IsDel; b.RowID>0 drops the unmatched LEFT JOIN rows. Each member of a
            // duplicate set is listed once per partner, so two equal rows give two result rows and
            // three give six. The FC value is fixed when the instance is built.
            this.sqlSampleIDRepeat = $"SELECT a.SampleID,a.ZRCode FROM T_CK_CheckCommonInfo a LEFT JOIN T_CK_CheckCommonInfo b ON a.SampleID=b.SampleID AND a.FC=b.FC AND a.ZRCode=b.ZRCode AND a.IsDel=b.IsDel AND a.RowID<>b.RowID" +
                $" WHERE b.RowID>0 AND a.FC='{sqlText(ApplicationData.FC1)}' AND a.IsDel=0";
            // ISNULL(...,'')='' treats NULL and empty alike; unlike the SampleID check, this query
            // and the ones after it are not limited by FC or IsDel.
            this.sqlSampleGuidIsNull = "SELECT a.SampleID,a.ZRCode FROM T_CK_CheckCommonInfo a WHERE ISNULL(a.SampleGuid,'')=''";
            this.sqlSampleGuidRepeat = "SELECT a.SampleID,a.ZRCode FROM T_CK_CheckCommonInfo a LEFT JOIN T_CK_CheckCommonInfo b ON a.SampleGuid=b.SampleGuid AND a.RowID<>b.RowID WHERE b.RowID>0";
            // UNION ALL checks TrustGuid in both the trust table and the check table, so a
            // reported TrustID can come from either table.
            this.sqlTrustGuidIsNull = "SELECT a.TrustID,a.ZRCode FROM T_CK_TrustCommonInfo a WHERE ISNULL(a.TrustGuid,'')='' " +
                " UNION ALL " +
                " SELECT a.TrustID,a.ZRCode FROM T_CK_CheckCommonInfo a WHERE ISNULL(a.TrustGuid,'')=''";
            this.sqlTrustGuidRepeat = "SELECT a.TrustID,a.ZRCode FROM T_CK_TrustCommonInfo a LEFT JOIN T_CK_TrustCommonInfo b ON a.TrustGuid=b.TrustGuid AND a.RowID<>b.RowID WHERE b.RowID>0";
        }

        private static string sqlText(string value)
        {
            return value?.Replace("'", "''");
        }

        private void doWork()
        {
            StringBuilder logBuilder = new StringBuilder();
            List<string> logsShow = new List<string>();
            var dataTable = SQLObbeVik.QueryTableWithArrayByte(sqlSampleIDRepeat);
            // Each check follows one pattern: a short dialog line showing only the first row's ID,
            // and every row as ZRCode plus ID in the log text, with a line break before a section
            // only when earlier text exists.
            if (dataTable.HasRows())
            {
                logsShow.Add($"样品编号存在重复:SampleID:{dataTable.Rows[0]["SampleID"].ToString()}...");
                logBuilder.Append("样品编号存在重复：");
                foreach (DataRow row in dataTable.Rows)
                {
                    logBuilder.Append($"ZRCode={row["ZRCode"].ToString()},SampleID={row["SampleID"].ToString()}.");
                }
            }
            dataTable = SQLObbeVik.QueryTableWithArrayByte(sqlSampleGuidIsNull);
            if (dataTable.HasRows())
            {
                logsShow.Add($"SampleGuid 有空值的数据:SampleID:{dataTable.Rows[0]["SampleID"].ToString()}...");
                if (logBuilder.Length>0) logBuilder.AppendLine();
                logBuilder.Append("SampleGuid 有空值的数据：");
                foreach (DataRow row in dataTable.Rows)
                {
                    logBuilder.Append($"ZRCode={row["ZRCode"].ToString()},SampleID={row["SampleID"].ToString()}.");
                }
            }
            dataTable = SQLObbeVik.QueryTableWithArrayByte(sqlSampleGuidRepeat);
            if (dataTable.HasRows())
            {
                logsShow.Add($"SampleGuid 有重复的数据:SampleID:{dataTable.Rows[0]["SampleID"].ToString()}...");
                if (logBuilder.Length > 0) logBuilder.AppendLine();
                logBuilder.Append("SampleGuid 有重复的数据：");
                foreach (DataRow row in dataTable.Rows)
                {
                    logBuilder.Append($"ZRCode={row["ZRCode"].ToString()},SampleID={row["SampleID"].ToString()}.");
                }
            }

            dataTable = SQLObbeVik.QueryTableWithArrayByte(sqlTrustGuidIsNull);
            if (dataTable.HasRows())
            {
                logsShow.Add($"TrustGuid 有空值的数据:TrustID:{dataTable.Rows[0]["TrustID"].ToString()}...");
                if (logBuilder.Length > 0) logBuilder.AppendLine();
                logBuilder.Append("TrustGuid 有空值的数据：");
                foreach (DataRow row in dataTable.Rows)
                {
                    logBuilder.Append($"ZRCode={row["ZRCode"].ToString()},TrustID={row["TrustID"].ToString()}.");
                }
            }

            dataTable = SQLObbeVik.QueryTableWithArrayByte(sqlTrustGuidRepeat);
            if (dataTable.HasRows())
            {
                logsShow.Add($"TrustGuid 有重复的数据:TrustID:{dataTable.Rows[0]["TrustID"].ToString()}...");
                if (logBuilder.Length > 0) logBuilder.AppendLine();
                logBuilder.Append("TrustGuid 有重复的数据：");
                foreach (DataRow row in dataTable.Rows)
                {
                    logBuilder.Append($"ZRCode={row["ZRCode"].ToString()},TrustID={row["TrustID"].ToString()}.");
                }
            }

            // logsShow decides whether anything is reported; with no hits nothing is logged or
            // shown.
            if (logsShow.Count > 0)
            {
                File.WriteLine(logBuilder.ToString());

                show(logsShow);
            }
        }

        /// <summary>
        /// Changes the caller's list by appending a blank line, the contact note, another blank
        /// line and the product version with the current time.
        /// </summary>
        private void show(List<string> logsShow)
        {
            logsShow.Add("");
            logsShow.Add($"请及时联系管理员修正委托数据。");
            logsShow.Add("");
            logsShow.Add($"{Application.ProductVersion}       {DateTime.Now.ToZrDateTime19()}");
            // Control.Invoke runs the message on the thread that owns FormMain and waits for the
            // delegate to return, so this task does not go on until it finishes.
            ApplicationData.FormMain.Invoke(new Action(() => MsgShow.MsgError(string.Join(Environment.NewLine, logsShow), "委托数据异常")));
        }

        private static bool isRunning = false;
    }
}
