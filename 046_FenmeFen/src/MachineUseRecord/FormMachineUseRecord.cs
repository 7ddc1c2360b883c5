/*
 * Lists equipment-use records, with a check-class tree on the left and a filter bar and paged grid
 * on the right, all built in code. A tree click on a check class stores its code and queries at
 * once; the query button uses that code, or every tree code when none is stored. getWhere turns
 * the filters into a SQL WHERE clause. bll.GetPageInfo combines it with the code list, and the
 * pager serves the current page to the grid. Deletion requires a reason, then refreshes the pager
 * and reloads the page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrDbComponent;
using ZrSampleFlowCommon;
using ZrUserFormBase;

namespace FenmeFen.MachineUseRecord
{
    /// <summary>
    /// 设备使用记录：按检测项目、样品编号、设备名称和使用时间查询试验时记录的设备使用情况，可删除记录（需填写原因）
    /// </summary>
    public class FormMachineUseRecord : FormListBase
    {
        readonly BllMachineUseRecord bll = new BllMachineUseRecord();
        readonly LorvoVel.CheckClassTreeForUser tree = new LorvoVel.CheckClassTreeForUser { Dock = DockStyle.Fill };
        readonly ToolStrip toolStrip = new ToolStrip();
        readonly ToolStripButton btnQuery = new ToolStripButton("查询");
        readonly ToolStripButton btnDelete = new ToolStripButton("删除");
        readonly TextBox txbSampleID = new TextBox { Width = 120 };
        readonly TextBox txbMachineName = new TextBox { Width = 120 };
        readonly CheckBox ckbDate = new CheckBox { Text = "使用时间", AutoSize = true };
        readonly DateTimePicker dtpFrom = new DateTimePicker { Width = 110, Format = DateTimePickerFormat.Short, Enabled = false };
        readonly DateTimePicker dtpTo = new DateTimePicker { Width = 110, Format = DateTimePickerFormat.Short, Enabled = false };
        readonly DataGridView dgvData = new DataGridView { Name = "dgvData", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
        readonly WinFormPager winFormPager1 = new WinFormPager { Dock = DockStyle.Bottom };
        /// <summary>
        /// Empty means no single check class is chosen, so queries cover every code in
        /// tree.ListZrCode.
        /// </summary>
        string currentZrCode = "";

        public FormMachineUseRecord()
        {
            this.Text = "设备使用记录";
            this.ClientSize = new Size(1000, 600);
            toolStrip.Items.AddRange(new ToolStripItem[] { btnQuery, btnDelete });
            var where = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34, Padding = new Padding(4) };
            where.Controls.AddRange(new Control[] { new Label { Text = "样品编号", AutoSize = true, Margin = new Padding(3, 6, 0, 0) }, txbSampleID,
                new Label { Text = "设备名称", AutoSize = true, Margin = new Padding(3, 6, 0, 0) }, txbMachineName, ckbDate, dtpFrom, dtpTo });
            var split = new SplitContainer { Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel1 };
            split.Panel1.Controls.Add(tree);
            split.Panel2.Controls.Add(dgvData);
            split.Panel2.Controls.Add(winFormPager1);
            // The grid is added first and the pager and filter bar after it, so the later docked
            // controls take the bottom and top edges before the grid fills the rest. The tool
            // strip is added after the split for the same reason.
            split.Panel2.Controls.Add(where);
            this.Controls.Add(split);
            this.Controls.Add(toolStrip);
            split.SplitterDistance = 220;

            // The date range can be edited only while the box is checked, and getWhere applies it
            // only then.
            ckbDate.CheckedChanged += (s, e) => dtpFrom.Enabled = dtpTo.Enabled = ckbDate.Checked;
            btnQuery.Click += (s, e) => bindingData();
            btnDelete.Click += btnDelete_Click;
            tree.CKTreeClickEvent += o =>
            {
                // A node that is not a check class clears the stored code without querying, so the
                // next query covers all codes.
                currentZrCode = o.IsCheckClass ? o.ZrCode : "";
                if (o.IsCheckClass) bindingData();
            };
            // Changing page only fetches that page from the pager; the filters are not re-read.
            winFormPager1.PageIndexChanged += (s, e) => dgvData.DataSource = winFormPager1.GetPageData();
            // The tree is filled when the form is first shown rather than in the constructor.
            this.Shown += (s, e) => tree.Init(bll.GetNeedShowZrCodes(ApplicationData.FC1), 0);
        }

        private StringBuilder getWhere()
        {
            // Every query is limited to rows with IsDel=0 and ApplicationData.FC1, with its single
            // quotes doubled. The aliases a and t refer to tables in the query built by
            // GetPageInfo.
            var where = new StringBuilder(" WHERE a.IsDel=0 AND a.FC='" + ApplicationData.FC1.Replace("'", "''") + "'");
            if (txbSampleID.Text.Trim().Length > 0)
                where.AppendFormat(" AND a.SampleID LIKE '%{0}%'", txbSampleID.Text.Trim().Replace("'", "''"));
            if (txbMachineName.Text.Trim().Length > 0)
                where.AppendFormat(" AND t.MachineName LIKE '%{0}%'", txbMachineName.Text.Trim().Replace("'", "''"));
            if (ckbDate.Checked)
                where.AppendFormat(" AND a.UseStartDateTime BETWEEN '{0}' AND '{1}'", dtpFrom.Value.ToZrDateTime0Hour(), dtpTo.Value.ToZrDateTime23Hour());
            return where;
        }

        private void bindingData()
        {
            // Uses every code listed in the tree when no check class is chosen, otherwise just the
            // chosen one.
            List<string> listZrCode = currentZrCode.IsBlank() ? tree.ListZrCode : new List<string> { currentZrCode };
            winFormPager1.Initial(bll.GetPageInfo(listZrCode, getWhere()));
            dgvData.DataSource = winFormPager1.GetPageData();
            // Key columns stay in the data for deletion but are hidden from view.
            if (dgvData.Columns.Contains("RowID")) dgvData.Columns["RowID"].Visible = false;
            if (dgvData.Columns.Contains("ZRCode")) dgvData.Columns["ZRCode"].Visible = false;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgInfo("请选择要删除的记录。", "系统消息");
                return;
            }
            string reason = new FormReason().MyShowDialog();
            // A blank reason, including a cancelled dialog, stops the delete.
            if (reason.IsBlank()) return;
            // Collects the RowID of every selected row, so several records can be deleted at once.
            var ids = dgvData.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Cells["RowID"].Value.ObjectToInt()).ToList();
            bll.Delete(ids, reason, ApplicationData.CurrentUserName);
            // The pager re-reads its data before the current page is shown again.
            winFormPager1.RefreshData();
            dgvData.DataSource = winFormPager1.GetPageData();
        }
    }
}
