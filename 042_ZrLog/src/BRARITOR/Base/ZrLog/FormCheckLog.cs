/*
 * Loads the check-log rows for one record and shows them in a modal window, one UcCheckLog card
 * per row. ShowCheckLogForm runs the query once and keeps the result in dtCheckLog. showData
 * rebuilds the cards from that table, and Ctrl+T re-runs showData with the opposite order without
 * querying again. The sort flag isAsc is static, so the order a user picks carries over to every
 * later FormCheckLog in the process.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using BRARITOR.SystemExtendFunction;

namespace BRARITOR.Base.ZrLog
{
    public partial class FormCheckLog : Form
    {
        public FormCheckLog()
        {
            InitializeComponent();
            this.Icon = ZrApplicationMap.ApplicationData.AppIcon;
            // KeyPreview lets the form see Ctrl+T even when a child control has focus.
            this.KeyPreview = true;
            this.KeyDown += delegate (object s1, KeyEventArgs e1)
            {
                if (e1.Control && e1.KeyCode == Keys.T)
                {
                    isAsc = !isAsc;
                    showData();
                }
            };
        }

        /// <summary>
        /// Static, so it is shared by all instances of the form. False means newest first, which
        /// matches the query's RowID desc order.
        /// </summary>
        private static bool isAsc = false;
        private DataTable dtCheckLog;
        public void ShowCheckLogForm(string ZrCode, string SampleId)
        {
            // Quotes are doubled in each value. Deleted rows (isdel=0 filter) and rows for other
            // FC values are excluded.
            string sql = string.Format("select LogTitle,FlowInfo,UserName,LogContent,CreateTime from T_Log_CheckLog where isdel=0 and ZrCode='{0}' and SampleID='{1}' AND FC='{2}' order by RowID desc"
                , ZrCode?.Replace("'", "''"), SampleId?.Replace("'", "''"), ZrApplicationMap.ApplicationData.FC1?.Replace("'", "''"));

            dtCheckLog = BRARITOR.Runtime.SQLObbeVik.QueryTable(sql);
            this.showData();
            // ShowDialog blocks until the user closes the window, so the caller resumes only after
            // that.
            this.ShowDialog();
        }

        private UcCheckLog getUcCheckLog(int index, DataRow dr)
        {
            string title = dr["LogTitle"].ObjectToString();
            string flowInfo = dr["FlowInfo"].ObjectToString();
            string userName = dr["UserName"].ObjectToString();
            string content = dr["LogContent"].ObjectToString();
            var createTime = dr["CreateTime"].ObjectToDate();

            UcCheckLog ucCheckLog = new UcCheckLog(index, title, flowInfo, userName, content, createTime);
            // Card width is fixed from the panel width at creation; a 754-wide panel gives
            // 728-wide cards.
            ucCheckLog.Width = flowLayoutPanel1.Width - 26;
            return ucCheckLog;
        }

        private void showData()
        {
            // With no rows, the panel is hidden and the "no data" label fills the form. The title
            // count is left unchanged.
            if (dtCheckLog.NotHasRows())
            {
                flowLayoutPanel1.Visible = false;
                lblNoRecord.Visible = true;
                lblNoRecord.Dock = System.Windows.Forms.DockStyle.Fill;
                return;
            }

            Text = string.Format("检测日志（共有{0}条记录）（{1}）", dtCheckLog.Rows.Count, isAsc ? "顺序" : "倒序");

            //避免重复刷新
            if (dtCheckLog.Rows.Count == 1 && flowLayoutPanel1.Controls.Count == 1)
                return;

            this.SuspendLayout();
            flowLayoutPanel1.Controls.Clear();
            if (isAsc)
            {
                //顺序
                int index = 1;
                // Rows arrive newest first, so walking backwards gives oldest first. Example with
                // 3 rows: row 2 gets 1, row 1 gets 2, row 0 gets 3.
                for (int i = dtCheckLog.Rows.Count - 1; i > -1; i--)
                {
                    UcCheckLog ucCheckLog = getUcCheckLog(index, dtCheckLog.Rows[i]);
                    flowLayoutPanel1.Controls.Add(ucCheckLog);

                    index++;
                }
            }
            else
            {
                //倒序
                int index = dtCheckLog.Rows.Count;
                for (int i = 0; i < dtCheckLog.Rows.Count; i++)
                {
                    UcCheckLog ucCheckLog = getUcCheckLog(index, dtCheckLog.Rows[i]);
                    flowLayoutPanel1.Controls.Add(ucCheckLog);

                    index--;
                }
            }

            this.ResumeLayout();

        }

    }
}
