/*
 * Shows disk-space warnings to admins. Each hourly run reads one unread disk-monitor notice
 * addressed to FC ALL and created after lastDateTime, and displays it as a non-modal child window
 * of the main form. isRunning stays true while that window is open, so later runs only log and
 * return. Closing the window clears the flag and moves lastDateTime to the server's time, so the
 * same notice is not read again.
 */
using System;
using System.Data;
using BRARITOR.Base.CommonFunctions.ZrMessageBox;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrLog4Net;


namespace ZrTask.Item
{
    class HardDiskCapacityMonitor : ITask
    {
        /// <summary>
        /// Static, so it is shared by every instance. Only the first query covers the whole startup
        /// day.
        /// </summary>
        private static bool isFirst = true;
        private static bool isRunning = false;
        /// <summary>
        /// 上一次执行时间
        /// </summary>
        private static DateTime lastDateTime;
        /// <summary>
        /// 查询SQL
        /// </summary>
        private string sql = null;
        bool ITask.IsAdmin => true;

        bool ITask.IsSuperAdmin => false;

        string ITask.Name => "硬盘容量监视";

        bool ITask.Once => false;

        int ITask.Interval => 3600;

        void ITask.DoTask()
        {
            if (isRunning)
            {
                File.WriteLine($"{GetType().FullName} isRunning.");
                return;
            }

            isRunning = true;

            try
            {
                //首次加载所有的未读公告，之后加载指定时间段的未读公告
                //每次记录加载的时间值
                doWork();
            }
            catch (Exception ex)
            {
                isRunning = false;
                File.WriteLine($"{ex.ToString()}");
            }

        }

        public HardDiskCapacityMonitor()
        {
            // Every new instance resets the shared lastDateTime to program start.
            lastDateTime = ApplicationData.StartUpDateTime;
        }

        private void doWork()
        {
            // The first query starts at midnight of the startup day; later ones start at the exact
            // time the last window was closed.
            sql = "SELECT TOP 1 Title,Body,FromMachine FROM T_SYS_Notice" + $" WHERE CreateDateTime>'{(isFirst ? lastDateTime.ToString("yyyy-MM-dd 00:00:00") : lastDateTime.ToString("yyyy-MM-dd HH:mm:ss"))}'" + $" AND EventClassify={(int)BRARITOR.Model.NoticeEventClassifyEnum.服务器硬盘监视} AND IsRead=0" + $" AND FC='ALL' AND IsDel=0";
            isFirst = false;

            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(sql);

            if (dt.NotHasRows())
            {
                isRunning = false;
                return;
            }

            string title = dt.Rows[0]["Title"].ToString();
            string body = dt.Rows[0]["FromMachine"].ToString() + " " + dt.Rows[0]["Body"].ToString();

            // Invoke runs the form code on the main form's UI thread and blocks this timer thread
            // until it finishes.
            ApplicationData.FormMain.Invoke(new Action(() =>
            {
                FormMessageBox fmb = new FormMessageBox(body, IconClassifyEnum.Notice, title);
                fmb.IsTop = false;
                fmb.MdiParent = ApplicationData.FormMain;
                fmb.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                fmb.WindowState = System.Windows.Forms.FormWindowState.Normal;
                fmb.Location = new System.Drawing.Point(10, 24);
                fmb.FormClosedEvent += delegate (System.Windows.Forms.DialogResult dr)
                {
                    isRunning = false;

                    lastDateTime = SQLObbeVik.GetServerDateTime();
                };
                fmb.Show();
            }));
        }
    }
}
