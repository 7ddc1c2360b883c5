/*
 * Shows the print records of one report, paged, and lets the user change a record's remark. The
 * query runs on Load: the report's trust and report IDs become a condition for GetPageInfo under
 * the single given code, the pager takes the result, and showData binds each page. After a
 * successful remark update the whole list is reloaded from the start.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;
using ZrSampleFlowCommon;

namespace FenmeFen.PrintLog
{
    /// <summary>
    /// 一份报告的打印记录（T_CK_ReportPrint），可修改备注说明
    /// </summary>
    public class FormReportPrintLog : Form
    {
        private readonly BllQueryPrintLog bllQueryPrintLog = new BllQueryPrintLog();
        private readonly string zrCode;
        private readonly string trustID;
        private readonly string reportID;

        private readonly DataGridView dgvData = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, RowHeadersVisible = false };
        private readonly ZrDbComponent.WinFormPager winFormPager1 = new ZrDbComponent.WinFormPager { Dock = DockStyle.Bottom };
        private readonly ToolStrip toolStripOperate = new ToolStrip();
        private readonly ToolStripButton btnRemark = new ToolStripButton("修改备注");

        public FormReportPrintLog(string zrCode, string trustID, string reportID)
        {
            this.zrCode = zrCode;
            this.trustID = trustID;
            this.reportID = reportID;

            Text = "报告打印记录 " + reportID;
            Icon = ApplicationData.AppIcon;
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(1000, 500);
            toolStripOperate.Items.Add(btnRemark);
            Controls.Add(dgvData);
            Controls.Add(winFormPager1);
            Controls.Add(toolStripOperate);

            btnRemark.Click += btnRemark_Click;
            winFormPager1.PageIndexChanged += (s, e) => showData(winFormPager1.GetPageData());
            Load += (s, e) => bindingData();
        }

        /// <summary>
        /// Turns null into empty text and doubles single quotes, so each ID stays inside its quoted
        /// literal.
        /// </summary>
        private static string sqlText(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }

        private void bindingData()
        {
            // The clause begins with AND, so it only works when appended after another condition.
            string where = string.Format(" AND TrustID='{0}' AND ReportID='{1}'", sqlText(trustID), sqlText(reportID));
            var pageInfo = bllQueryPrintLog.GetPageInfo(new List<string>() { zrCode }, where, ApplicationData.FC1);
            pageInfo.WhereChange = true;
            winFormPager1.Initial(pageInfo);
            showData(winFormPager1.GetPageData());
        }

        /// <summary>
        /// Used for the first load and for every page change, so the key columns are hidden again
        /// after each rebind.
        /// </summary>
        private void showData(DataTable dt)
        {
            dgvData.DataSource = dt;
            foreach (var column in new[] { "RowID", "ZRCode", "RowNumber" })
                if (dgvData.Columns.Contains(column)) dgvData.Columns[column].Visible = false;
        }

        private void btnRemark_Click(object sender, EventArgs e)
        {
            if (dgvData.CurrentRow == null)
            {
                MsgShow.ShowSelectRowToUpdate();
                return;
            }
            // The grid's RowID is used as the key, both to look up the record and to update it.
            string rowID = dgvData.CurrentRow.Cells["RowID"].Value.ToString();
            var print = bllQueryPrintLog.GetT_CK_ReportPrint(rowID, ApplicationData.FC1);
            // The record may no longer exist; a warning is shown and nothing is changed.
            if (print == null)
            {
                MsgShow.MsgWarm("没有找到该打印记录。", "系统消息");
                return;
            }
            string remark = new FormReason { Text = "备注说明" }.MyShowDialog();
            // An empty remark, including a cancelled dialog, changes nothing.
            if (string.IsNullOrEmpty(remark)) return;
            // A successful update reloads the list; a failure leaves it as it was and shows a
            // message.
            if (bllQueryPrintLog.UpdateT_CK_ReportPrintRemark(rowID, ApplicationData.FC1, remark))
                bindingData();
            else
                MsgShow.ShowOperationFail();
        }
    }
}
