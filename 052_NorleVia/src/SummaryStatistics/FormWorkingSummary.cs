/*
 * Builds a per-inspector summary from the rows of a grid handed in by the caller, counting only
 * rows whose 阶段 is 报告 and that name a 主检人, each as one completed item with zero or one error. The
 * constructor first sets up the result table's columns and a user-to-department map. bindingData
 * then turns each counted row into a one-count row of dtResult, groups these by department and
 * inspector (and 委托人员 when that toggle is on), and binds the totals with a rounded percentage. The
 * form's Text picks the mode: 不及时率统计 counts overdue rows as errors, any other title counts rows
 * that have an error type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrUserFormBase;

namespace NorleVia.SummaryStatistics
{
    public class FormWorkingSummary : FormListBase
    {
        private ToolStrip toolStripOperate;
        private ToolStripButton btnExport;
        private RowMergeView dgvData_Summary;
        private ToolStripButton registPerson_Visible;
        private DataGridViewTextBoxColumn 序号;
        private DataGridViewTextBoxColumn 部门名称;
        private DataGridViewTextBoxColumn 委托人员;
        private DataGridViewTextBoxColumn 检测人员;
        private DataGridViewTextBoxColumn 批准完成数量;
        private DataGridViewTextBoxColumn 错误数量;
        private DataGridViewTextBoxColumn 百分率;
        DataGridView dgvData = new DataGridView();
        private DataTable dt = new DataTable();
        private bool _registPerson_Visible = false;
        /// <summary>
        /// Maps user name to department, filled once in ControlIntital and used to label each
        /// inspector's rows.
        /// </summary>
        private Dictionary<string, string> dicUser = new Dictionary<string, string>();
        /// <summary>
        /// Holds one row per counted source row; the 委托人员 column is present only while the toggle
        /// is on.
        /// </summary>
        private DataTable dtResult = new DataTable();
        private IContainer components = null;
        public FormWorkingSummary()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Setting this also relabels the toggle button; bindingData reads the backing field
        /// directly.
        /// </summary>
        private bool _RegistPerson_Visible
        {
            get => _registPerson_Visible;
            set
            {
                _registPerson_Visible = value;
                AdjustregistPersonControls();
            }
        }

        /// <summary>
        /// ControlIntital must run before loadingdata, because the rows built there need dtResult's
        /// columns and dicUser.
        /// </summary>
        public FormWorkingSummary(string FromText, DataGridView dgvData)
        {
            InitializeComponent();
            Text = FromText;
            this.dgvData = dgvData;
            ControlIntital();
            loadingdata();
        }
        private void ControlIntital()
        {
            // The same exact title match picks the overdue rule in bindingData, so header text and
            // counting stay in step.
            if (Text== "不及时率统计")
            {
                dgvData_Summary.Columns["错误数量"].HeaderText="不及时数量";
                dgvData_Summary.Columns["百分率"].HeaderText = "不及时率(%)";
            }
            dtResult.Columns.Add("序号");
            dtResult.Columns.Add("部门名称");
            dtResult.Columns.Add("检测人员");
            dtResult.Columns.Add("批准完成数量", typeof(int));
            dtResult.Columns.Add("错误数量", typeof(int));
            dtResult.Columns.Add("百分率");
            SetDataGridViewBinding(dgvData_Summary);
            // Sorting by department first keeps equal departments in adjacent rows for this merge
            // column.
            dgvData_Summary.MergeColumnNames.Add("部门名称");
            DataTable dtuser = new BllQueryWorkingHours().GetUserList(ApplicationData.FC1);
            if (dtuser != null && dtuser.Rows.Count > 0)
            {
                for (int i = 0; i < dtuser.Rows.Count; i++)
                {
                    // When a user name repeats, the first department read is kept.
                    if (!dicUser.ContainsKey(BRARITOR.SystemExtendFunction.Extend.ObjectToString(dtuser.Rows[i]["UserName"])))
                    {
                        dicUser.Add(BRARITOR.SystemExtendFunction.Extend.ObjectToString(dtuser.Rows[i]["UserName"]), BRARITOR.SystemExtendFunction.Extend.ObjectToString(dtuser.Rows[i]["Department"]));
                    }
                }
            }
        }
        private void loadingdata()
        {
            // The loading indicator is hidden in finally, so a failure while binding does not
            // leave it on screen.
            Loading loading = new Loading(Handle);
            try
            {
                bindingData();
            }
            finally
            {
                loading.HideLoading();
            }
        }
        private void bindingData()
        {
            // With an empty source grid nothing is cleared or rebound, and the summary keeps
            // whatever it showed before.
            if (dgvData.RowCount == 0)
            {
                return;
            }
            // The caller's grid must be bound directly to a DataTable; otherwise the cast yields
            // null.
            dt = dgvData.DataSource as DataTable;
            Adjustloadingdata();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (BRARITOR.SystemExtendFunction.Extend.ObjectToString(dt.Rows[i]["阶段"]) != "报告")
                { continue; }
                string zhuJianRenPerson = BRARITOR.SystemExtendFunction.Extend.ObjectToString(dt.Rows[i]["主检人"]);
                if (!string.IsNullOrEmpty(zhuJianRenPerson))
                {
                    DataRow dr = dtResult.NewRow();
                    // Inspectors missing from dicUser leave 部门名称 as DBNull, which the grouping
                    // reads as null, so they sort before named departments.
                    if (dicUser.ContainsKey(zhuJianRenPerson))
                        dr["部门名称"] = dicUser[zhuJianRenPerson];
                    string weituorenpreson = BRARITOR.SystemExtendFunction.Extend.ObjectToString(dt.Rows[i]["委托人员"]);
                    // This column exists only when visible, because Adjustloadingdata adds it just
                    // before this loop.
                    if (_registPerson_Visible)
                    dr["委托人员"] = weituorenpreson;
                    dr["检测人员"] = zhuJianRenPerson;
                    // Every row counts as one, so each group's total equals its row count and is
                    // never zero.
                    dr["批准完成数量"] = 1;
                    int error_num = 0;
                    if (Text== "不及时率统计")
                    {
                        // For example, 是否超时 = 是 gives 1, and any other value gives 0.
                        error_num = BRARITOR.SystemExtendFunction.Extend.ObjectToString(dt.Rows[i]["是否超时"]).Equals("是")?1:0;
                    }
                    else
                    {
                        error_num = BRARITOR.SystemExtendFunction.Extend.ObjectToString(dt.Rows[i]["错误类型"]).Length > 0 ? 1 : 0;
                    }
                    dr["错误数量"] = error_num;
                    dtResult.Rows.Add(dr);
                }

            }
            if (_registPerson_Visible)
            {
                // descending applies only to 检测人员, while 部门名称 and 委托人员 sort ascending.
                var tableGet = from v in dtResult.AsEnumerable()
                               group v by new { t1 = v.Field<string>("部门名称"), t2 = v.Field<string>("委托人员"), t3 = v.Field<string>("检测人员") } into m
                               select new { 部门名称 = m.Key.t1, 委托人员 = m.Key.t2, 检测人员 = m.Key.t3, 批准完成数量 = m.Sum(n => n.Field<int>("批准完成数量")), 错误数量 = m.Sum(n => n.Field<int>("错误数量")) } into temp
                               orderby temp.部门名称,temp.委托人员, temp.检测人员 descending
                               select temp;
                // Clone copies only the schema, so the summary gets the same columns, including
                // 委托人员 when present.
                DataTable dtResult_Summary = dtResult.Clone();
                int result_index = 1;
                foreach (var t in tableGet)
                {
                    DataRow dr = dtResult_Summary.NewRow();
                    dr["序号"] = result_index;
                    dr["部门名称"] = t.部门名称;
                    dr["委托人员"] = t.委托人员;
                    dr["检测人员"] = t.检测人员;
                    dr["批准完成数量"] = t.批准完成数量;
                    dr["错误数量"] = t.错误数量;
                    // For example, 3 errors out of 8 gives 3 / 8 * 100 = 37.5. The denominator is
                    // at least 1, so there is no division by zero.
                    dr["百分率"] = Math.Round(t.错误数量 / (double)t.批准完成数量 * 100,1);
                    dtResult_Summary.Rows.Add(dr);
                    result_index += 1;
                }
                DataGridViewBinding(dgvData_Summary, dtResult_Summary, true);
            }
            else
            {
                // This branch is the same as above without 委托人员 in the key or the output.
                var tableGet = from v in dtResult.AsEnumerable()
                               group v by new { t1 = v.Field<string>("部门名称"), t2 = v.Field<string>("检测人员") } into m
                               select new { 部门名称 = m.Key.t1, 检测人员 = m.Key.t2, 批准完成数量 = m.Sum(n => n.Field<int>("批准完成数量")), 错误数量 = m.Sum(n => n.Field<int>("错误数量")) } into temp
                               orderby temp.部门名称, temp.检测人员 descending
                               select temp;
                DataTable dtResult_Summary = dtResult.Clone();
                int result_index = 1;
                foreach (var t in tableGet)
                {
                    DataRow dr = dtResult_Summary.NewRow();
                    dr["序号"] = result_index;
                    dr["部门名称"] = t.部门名称;
                    dr["检测人员"] = t.检测人员;
                    dr["批准完成数量"] = t.批准完成数量;
                    dr["错误数量"] = t.错误数量;
                    dr["百分率"] = Math.Round(t.错误数量 / (double)t.批准完成数量 * 100, 1);
                    dtResult_Summary.Rows.Add(dr);
                    result_index += 1;
                }
                DataGridViewBinding(dgvData_Summary, dtResult_Summary, true);
            }

        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Exports the summary grid as currently bound, so it reflects the last toggle state.
            Helper.ExportGridViewToExcel(dgvData_Summary, false, null, false);
        }

        private void registPerson_Visible_Click(object sender, EventArgs e)
        {
            // The button text names the action, so 显示委托人员 means the column is currently hidden and
            // the click turns it on. The setter flips the text, then the table is rebuilt.
            _RegistPerson_Visible = registPerson_Visible.Text == "显示委托人员";
            bindingData();
        }

        private void AdjustregistPersonControls()
        {
            if (_registPerson_Visible)
                registPerson_Visible.Text = "隐藏委托人员";
            else
                registPerson_Visible.Text = "显示委托人员";
        }

        private void Adjustloadingdata()
        {
            // Old rows are cleared before the column set changes, so rows from the previous layout
            // never mix with the new one.
            dtResult.Clear();
            if (_registPerson_Visible)
            {
                dtResult.Columns.Add("委托人员");
                dgvData_Summary.Columns["委托人员"].Visible = true;
            }
            else
            {
                // The Contains check lets the hide path run on the first load, when the column was
                // never added.
                if (dtResult.Columns.Contains("委托人员"))
                    dtResult.Columns.Remove("委托人员");
                dgvData_Summary.Columns["委托人员"].Visible = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The 委托人员 column starts hidden to match the false default of the toggle. The 错误数量 and 百分率
        /// headers set here are replaced by ControlIntital in 不及时率统计 mode.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormWorkingSummary));
            toolStripOperate = new ToolStrip();
            btnExport = new ToolStripButton();
            registPerson_Visible = new ToolStripButton();
            dgvData_Summary = new RowMergeView();
            序号 = new DataGridViewTextBoxColumn();
            部门名称 = new DataGridViewTextBoxColumn();
            委托人员 = new DataGridViewTextBoxColumn();
            检测人员 = new DataGridViewTextBoxColumn();
            批准完成数量 = new DataGridViewTextBoxColumn();
            错误数量 = new DataGridViewTextBoxColumn();
            百分率 = new DataGridViewTextBoxColumn();
            toolStripOperate.SuspendLayout();
            ((ISupportInitialize)dgvData_Summary).BeginInit();
            SuspendLayout();
            toolStripOperate.AutoSize = false;
            toolStripOperate.Items.AddRange(new ToolStripItem[] { btnExport, registPerson_Visible });
            toolStripOperate.Location = new Point(0, 0);
            toolStripOperate.Name = "toolStripOperate";
            toolStripOperate.Size = new Size(724, 37);
            toolStripOperate.TabIndex = 142;
            toolStripOperate.Text = "toolStrip1";
            btnExport.ImageTransparentColor = Color.Magenta;
            btnExport.Name = "btnExport";
            btnExport.Size = new Size(36, 34);
            btnExport.Text = "导出";
            btnExport.Click += new EventHandler(btnExport_Click);
            registPerson_Visible.ImageTransparentColor = Color.Magenta;
            registPerson_Visible.Name = "registPerson_Visible";
            registPerson_Visible.Size = new Size(84, 34);
            registPerson_Visible.Text = "显示委托人员";
            registPerson_Visible.Click += new EventHandler(registPerson_Visible_Click);
            dgvData_Summary.AllowUserToAddRows = false;
            dgvData_Summary.AllowUserToDeleteRows = false;
            dgvData_Summary.AllowUserToResizeRows = false;
            dgvData_Summary.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvData_Summary.Columns.AddRange(new DataGridViewColumn[] { 序号, 部门名称, 委托人员, 检测人员, 批准完成数量, 错误数量, 百分率 });
            dgvData_Summary.Dock = DockStyle.Fill;
            dgvData_Summary.GridColor = Color.LightGray;
            dgvData_Summary.Location = new Point(0, 37);
            dgvData_Summary.Margin = new Padding(2);
            dgvData_Summary.MergeColumnHeaderBackColor = SystemColors.Control;
            dgvData_Summary.MergeColumnNames = (List<string>)resources.GetObject("dgvData_Summary.MergeColumnNames");
            dgvData_Summary.MultiSelect = false;
            dgvData_Summary.Name = "dgvData_Summary";
            dgvData_Summary.ReadOnly = true;
            dgvData_Summary.RowHeadersVisible = false;
            dgvData_Summary.RowTemplate.Height = 23;
            dgvData_Summary.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvData_Summary.Size = new Size(724, 445);
            dgvData_Summary.TabIndex = 146;
            序号.HeaderText = "序号";
            序号.Name = "序号";
            序号.ReadOnly = true;
            序号.Width = 60;
            部门名称.HeaderText = "部门名称";
            部门名称.Name = "部门名称";
            部门名称.ReadOnly = true;
            委托人员.HeaderText = "委托人员";
            委托人员.Name = "委托人员";
            委托人员.ReadOnly = true;
            委托人员.Visible = false;
            检测人员.HeaderText = "检测人员";
            检测人员.Name = "检测人员";
            检测人员.ReadOnly = true;
            批准完成数量.HeaderText = "批准完成数量";
            批准完成数量.Name = "批准完成数量";
            批准完成数量.ReadOnly = true;
            批准完成数量.Width = 110;
            错误数量.HeaderText = "批准后错误数量";
            错误数量.Name = "错误数量";
            错误数量.ReadOnly = true;
            错误数量.Width = 120;
            百分率.HeaderText = "错误率(%)";
            百分率.Name = "百分率";
            百分率.ReadOnly = true;
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(724, 482);
            Controls.Add(dgvData_Summary);
            Controls.Add(toolStripOperate);
            Location = new Point(0, 0);
            Name = "FormWorkingSummary";
            Text = "FormWorkingSummary";
            toolStripOperate.ResumeLayout(false);
            toolStripOperate.PerformLayout();
            ((ISupportInitialize)dgvData_Summary).EndInit();
            ResumeLayout(false);
        }
    }
}
