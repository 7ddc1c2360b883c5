/*
 * Lists report issuance applications one page at a time and lets the user approve or reject the
 * selected rows. The status combo becomes a SQL fragment passed with FC1 to
 * BllReportReceive.GetPageInfoForApply. The pager is initialised with that page info, and showData
 * binds each page it returns. Loading the form, clicking refresh and changing the status all
 * rebuild the query through bindingData. process reads RowIDs from the selection, lets the
 * business layer check their state, asks for confirmation, calls Auth or Disagree, and requeries
 * on success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Model;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;

namespace FenmeFen.ReportReceive
{
    /// <summary>
    /// 报告领取申请列表（菜单由升级步骤 V20200327 加入）：工程不允许直接发放报告时，报告领取台账提出的发放申请
    /// （T_RP_ReportIssuance_Apply），在此同意授权或驳回。
    /// </summary>
    public class FormApplyList : ZrUserFormBase.FormListBase
    {
        private readonly BllReportReceive bllReportReceive = new BllReportReceive();
        private readonly ComboBox cmbStatus = new ComboBox { Name = "cmbStatus", DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
        private readonly ToolStrip toolStripOperate = new ToolStrip { Name = "toolStripOperate" };
        private readonly ToolStripButton btnRefresh = new ToolStripButton("刷新") { Name = "btnRefresh" };
        private readonly ToolStripButton btnAuth = new ToolStripButton("同意授权") { Name = "btnAuth" };
        private readonly ToolStripButton btnDisagree = new ToolStripButton("驳回") { Name = "btnDisagree" };
        private readonly DataGridView dgvData = new DataGridView { Name = "dgvData", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersVisible = false };
        private readonly ZrDbComponent.WinFormPager winFormPager1 = new ZrDbComponent.WinFormPager { Dock = DockStyle.Bottom };

        public FormApplyList()
        {
            Text = "报告领取申请列表";
            cmbStatus.Items.Add("全部");
            // The list starts with "全部" and then every enum name except 未申请, so applications in
            // that state can never be chosen as a filter.
            cmbStatus.Items.AddRange(Enum.GetNames(typeof(ReportIssuanceApplyStatusEnum)).Where(n => n != ReportIssuanceApplyStatusEnum.未申请.ToString()).ToArray());
            // The default filter is set before the SelectedIndexChanged handler is attached below,
            // so no query runs during construction; the first load happens on Load.
            cmbStatus.SelectedItem = ReportIssuanceApplyStatusEnum.申请中.ToString();
            toolStripOperate.Items.AddRange(new ToolStripItem[] { new ToolStripControlHost(cmbStatus), btnRefresh, btnAuth, btnDisagree });
            Controls.Add(dgvData);
            Controls.Add(winFormPager1);
            Controls.Add(toolStripOperate);

            dgvData.CellFormatting += (s, e) =>
            {
                // The 状态 column holds the enum's integer value; only the displayed text is
                // replaced by the enum name, and the bound value stays numeric.
                if (dgvData.Columns[e.ColumnIndex].Name == "状态" && e.Value != null && e.Value != DBNull.Value)
                    e.Value = ((ReportIssuanceApplyStatusEnum)e.Value.ObjectToInt()).ToString();
            };
            winFormPager1.PageIndexChanged += (s, e) => showData(winFormPager1.GetPageData());
            btnRefresh.Click += (s, e) => bindingData();
            cmbStatus.SelectedIndexChanged += (s, e) => bindingData();
            btnAuth.Click += (s, e) => process(true);
            btnDisagree.Click += (s, e) => process(false);
            Load += (s, e) => bindingData();
        }

        private void bindingData()
        {
            string where = "";
            ReportIssuanceApplyStatusEnum status;
            // "全部" fails TryParse and adds no status condition. Any enum name adds " AND
            // a.Status=<n>" with its integer value, so the combo text itself never enters the SQL.
            if (Enum.TryParse(cmbStatus.Text, out status)) where = " AND a.Status=" + (int)status;
            var pageInfo = bllReportReceive.GetPageInfoForApply(where, ApplicationData.FC1);
            pageInfo.WhereChange = true;
            winFormPager1.Initial(pageInfo);
            // The first page is bound at once; later pages arrive through the PageIndexChanged
            // handler.
            showData(winFormPager1.GetPageData());
        }

        private void showData(DataTable dt)
        {
            dgvData.DataSource = dt;
            // The columns are looked up by name and hidden only if present, because the set of
            // columns depends on the table the pager returns; RowID stays in the grid (hidden)
            // because process reads it.
            foreach (var column in new[] { "RowID", "ZRCode", "RowNumber" })
                if (dgvData.Columns.Contains(column)) dgvData.Columns[column].Visible = false;
        }

        /// <summary>
        /// 同意授权或驳回所选的申请：只处理申请中的记录
        /// </summary>
        private void process(bool agree)
        {
            // Each selected row's hidden RowID cell is converted to int. With no selection the
            // list is empty and the user is told to pick rows.
            List<int> ids = dgvData.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Cells["RowID"].Value.ObjectToInt()).ToList();
            if (ids.Count == 0)
            {
                MsgShow.ShowSelectRowToUpdate();
                return;
            }
            // The id list is acted on only when ApplyListIsOnApplying returns true for it;
            // otherwise a warning is shown and nothing is changed.
            if (!bllReportReceive.ApplyListIsOnApplying(ids))
            {
                MsgShow.MsgWarm("只能处理申请中的记录。", "系统消息");
                return;
            }
            if (!MsgShow.MsgOK(string.Format("确定{0}所选的 {1} 条申请么？", agree ? "同意授权" : "驳回", ids.Count), "系统消息")) return;
            // The same id list goes to Auth or Disagree. On success the grid is requeried with the
            // current filter; on failure the grid is left as it was and a failure message is
            // shown.
            bool result = agree ? bllReportReceive.Auth(ids) : bllReportReceive.Disagree(ids);
            if (result)
                bindingData();
            else
                MsgShow.ShowOperationFail();
        }
    }
}
