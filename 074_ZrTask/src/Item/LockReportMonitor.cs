/*
 * Every 60 seconds, for every user, reads the current lock data and shows it in a
 * FormLockReportList child of the main form. If that form is already open it is refreshed in
 * place; otherwise one is opened only when there is data. isRunning is shared by all instances and
 * reset in finally. A tick that arrives while the previous one is still running logs and skips.
 */
using System;
using System.Data;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrLog4Net;
using FenmeFen.LockReport;

namespace ZrTask.Item
{
    class LockReportMonitor : ITask
    {
        private static bool isRunning = false;
        private BllLockReport bllLockReport;

        bool ITask.IsAdmin => false;

        bool ITask.IsSuperAdmin => false;

        string ITask.Name => "报告锁定监视";

        bool ITask.Once => false;
        /// <summary>
        /// 60秒
        /// </summary>
        int ITask.Interval => 60;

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
                doWork();
            }
            catch (Exception ex)
            {
                File.WriteLine($"{ex.ToString()}");
            }
            finally
            {
                isRunning = false;
            }
        }

        private string _userCode = null;
        private string _fc = null;
        public LockReportMonitor()
        {
            _userCode = ApplicationData.CurrentUserCode;
            _fc = ApplicationData.FC1;

            bllLockReport = new BllLockReport(_userCode, _fc);
        }

        private void doWork()
        {
            // If the user or FC has changed since the last run, bllLockReport is replaced so the
            // data matches the new session.
            if(_userCode!= ApplicationData.CurrentUserCode|| _fc != ApplicationData.FC1)
            {
                _userCode = ApplicationData.CurrentUserCode;
                _fc = ApplicationData.FC1;

                bllLockReport = new BllLockReport(_userCode, _fc);
            }

            DataTable dtLockData = bllLockReport.GetDataTable();
            FormLockReportList formLockReportList = null;
            foreach (System.Windows.Forms.Form item in ApplicationData.FormMain.MdiChildren)
            {
                // The form is matched by its full type name, and the first such MDI child is used.
                if (item.GetType().FullName == "FenmeFen.LockReport.FormLockReportList")
                {
                    formLockReportList = item as FormLockReportList;
                    break;
                }
            }
            // With the form open, empty data still reaches RefshLockData, so the list is refreshed
            // even when nothing is locked.
            if (formLockReportList == null && dtLockData.NotHasRows()) return;

            ApplicationData.FormMain.Invoke(new Action(() =>
            {
                if (formLockReportList == null)
                {
                    // The new form gets the user and FC current at this moment, read again rather
                    // than taken from the cached fields.
                    FormLockReportList fl = new FormLockReportList(dtLockData, ApplicationData.CurrentUserCode, ApplicationData.FC1);

                    fl.MdiParent = ApplicationData.FormMain;
                    fl.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                    fl.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    fl.ShowInTaskbar = false;
                    fl.Location = new System.Drawing.Point(10, 24);
                    fl.Show();
                }
                else
                {
                    formLockReportList.RefshLockData(dtLockData);
                }
            }));
        }




    }
}
