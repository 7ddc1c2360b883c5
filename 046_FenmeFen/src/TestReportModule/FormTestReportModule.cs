/*
 * Shows a paged list filtered by the check-class tree, a trust ID fragment and export status, and
 * lets the user mark the selected trusts as exported or unmark them. A tree click stores the
 * chosen code in currentZrCode; bindingData then queries either that single code or every code the
 * tree lists, along with the WHERE clause from getWhere. The mark buttons pass the distinct
 * TrustGuids of the selected rows to MarkExportedStatus and reload the page through the pager. The
 * tree is filled only when the form is first shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using FenmeFen.TestReportModule;
using ZrApplicationMap;
using ZrDbComponent;
using ZrUserFormBase;

namespace FenmeFen.FormTestReportModule
{
    /// <summary>
    /// 检测检验统计直报数据：已出报告的委托（按委托汇总），可标记为已导出或取消标记
    /// </summary>
    public class FormTestReportModule : FormListBase
    {
        readonly BllTestReportModule bll = new BllTestReportModule();
        readonly LorvoVel.CheckClassTreeForUser tree = new LorvoVel.CheckClassTreeForUser { Dock = DockStyle.Fill };
        readonly ToolStrip toolStrip = new ToolStrip();
        readonly ToolStripButton btnQuery = new ToolStripButton("查询");
        readonly ToolStripButton btnMarkExported = new ToolStripButton("标记已导出");
        readonly ToolStripButton btnUnMarkExported = new ToolStripButton("取消标记");
        readonly TextBox txbTrustID = new TextBox { Width = 120 };
        readonly ComboBox cmbExported = new ComboBox { Width = 80, DropDownStyle = ComboBoxStyle.DropDownList };
        readonly DataGridView dgvData = new DataGridView { Name = "dgvData", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
        readonly WinFormPager winFormPager1 = new WinFormPager { Dock = DockStyle.Bottom };
        /// <summary>
        /// Empty means every code in tree.ListZrCode is queried; otherwise only this one is.
        /// </summary>
        string currentZrCode = "";

        public FormTestReportModule()
        {
            this.Text = "检测检验统计直报数据";
            this.ClientSize = new Size(1000, 600);
            toolStrip.Items.AddRange(new ToolStripItem[] { btnQuery, btnMarkExported, btnUnMarkExported });
            cmbExported.Items.AddRange(new object[] { "全部", "未导出", "已导出" });
            cmbExported.SelectedIndex = 0;
            var where = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34, Padding = new Padding(4) };
            where.Controls.AddRange(new Control[] { new Label { Text = "委托编号", AutoSize = true, Margin = new Padding(3, 6, 0, 0) }, txbTrustID,
                new Label { Text = "导出状态", AutoSize = true, Margin = new Padding(3, 6, 0, 0) }, cmbExported });
            var split = new SplitContainer { Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel1 };
            split.Panel1.Controls.Add(tree);
            split.Panel2.Controls.Add(dgvData);
            split.Panel2.Controls.Add(winFormPager1);
            split.Panel2.Controls.Add(where);
            this.Controls.Add(split);
            this.Controls.Add(toolStrip);
            // Panel1 is fixed, so resizing the form widens only the grid side.
            split.SplitterDistance = 220;

            btnQuery.Click += (s, e) => bindingData();
            btnMarkExported.Click += (s, e) => mark(true);
            btnUnMarkExported.Click += (s, e) => mark(false);
            tree.CKTreeClickEvent += o =>
            {
                // Clicking a node that is not a check class clears the code without requerying;
                // the next query then covers all tree codes.
                currentZrCode = o.IsCheckClass ? o.ZrCode : "";
                if (o.IsCheckClass) bindingData();
            };
            winFormPager1.PageIndexChanged += (s, e) => dgvData.DataSource = winFormPager1.GetPageData();
            this.Shown += (s, e) => tree.Init(null, 0);
        }

        private StringBuilder getWhere()
        {
            // The base clause always limits the query to non-deleted rows of the current FC, with
            // quotes in FC1 doubled.
            var where = new StringBuilder(" WHERE a.IsDel=0 AND a.FC='" + ApplicationData.FC1.Replace("'", "''") + "'");
            if (txbTrustID.Text.Trim().Length > 0)
                where.AppendFormat(" AND a.TrustID LIKE '%{0}%'", txbTrustID.Text.Trim().Replace("'", "''"));
            // Index 0 (全部) adds nothing; 1 keeps rows with no CNCA_ExportDateTime; 2 keeps rows
            // that have one.
            if (cmbExported.SelectedIndex == 1) where.Append(" AND c.CNCA_ExportDateTime IS NULL");
            else if (cmbExported.SelectedIndex == 2) where.Append(" AND c.CNCA_ExportDateTime IS NOT NULL");
            return where;
        }

        private void bindingData()
        {
            List<string> listZrCode = currentZrCode.IsBlank() ? tree.ListZrCode : new List<string> { currentZrCode };
            winFormPager1.Initial(bll.GetPageInfo(listZrCode, getWhere(), ApplicationData.FC1));
            dgvData.DataSource = winFormPager1.GetPageData();
            // The key columns are hidden, not removed, because mark reads TrustGuid from the
            // selected rows.
            if (dgvData.Columns.Contains("TrustGuid")) dgvData.Columns["TrustGuid"].Visible = false;
            if (dgvData.Columns.Contains("ZRCode")) dgvData.Columns["ZRCode"].Visible = false;
        }

        private void mark(bool isMarkExported)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgInfo("请选择要操作的行。", "系统消息");
                return;
            }
            // Distinct is used because several selected rows may share one trust, and each trust
            // should be sent once.
            var trustGuids = dgvData.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Cells["TrustGuid"].Value.ObjectToString()).Distinct().ToList();
            // Null means success; any other string is an error message, shown as-is, and the grid
            // is not reloaded.
            string msg = bll.MarkExportedStatus(trustGuids, isMarkExported);
            if (msg != null)
            {
                MsgShow.MsgError(msg, "系统消息");
                return;
            }
            // The pager reloads its data with the existing query instead of rebuilding it through
            // bindingData.
            winFormPager1.RefreshData();
            dgvData.DataSource = winFormPager1.GetPageData();
        }
    }
}
