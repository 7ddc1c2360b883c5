/*
 * Base dialog for picking unpaid records. Derived forms supply the filter label, the query and the
 * amount column. On Load and on each query, GetPage fills the pager, and each page is prepared,
 * bound and given a check column. On 选定, the checked rows of the shown page, or the current row if
 * none is checked, are copied into a new table and their amounts are summed into result, which
 * MyShowDialog returns after the modal dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZrDbComponent;
using ZrUserFormBase;

namespace ZrPayRecord
{
    /// <summary>
    /// 选择未收费数据的公共窗体：分页列出未收费的数据，勾选（没有勾选时取当前行）后选定，
    /// MyShowDialog 返回选定行的金额合计和选定的行；取消时返回 null
    /// </summary>
    public abstract class FormSelectUnPaid : FormBase
    {
        protected Bll.BllPayRecord bllPayRecord = new Bll.BllPayRecord();
        /// <summary>
        /// Stays null unless btnSelected_Click finishes, so closing the dialog any other way makes
        /// MyShowDialog return null.
        /// </summary>
        private Tuple<double, DataTable> result = null;
        private ToolStrip toolStripOperate;
        private ToolStripButton btnQuery;
        private ToolStripButton btnSelected;
        private Label labelFilter;
        private TextBox txbFilter;
        private ZrControl.DataGridViewDefault dgvData;
        private WinFormPager winFormPager1;

        /// <summary>
        /// 查询条件的名称
        /// </summary>
        protected abstract string FilterName { get; }

        /// <summary>
        /// 金额列：选定行按它合计
        /// </summary>
        protected abstract string AmountColumn { get; }

        /// <summary>
        /// 按查询条件取分页信息
        /// </summary>
        protected abstract PageInfo GetPage(string filter);

        /// <summary>
        /// 每页数据显示前的处理
        /// </summary>
        protected virtual void PreparePage(DataTable dt)
        {
        }

        /// <summary>
        /// The abstract members are read here and at Load, so overrides must not depend on fields
        /// set in a derived constructor.
        /// </summary>
        protected FormSelectUnPaid()
        {
            InitializeComponent();
            labelFilter.Text = FilterName;
            winFormPager1.PageIndexChanged += (s, e) => bindingPage();
            this.Load += (s, e) => bindingData();
        }

        /// <summary>
        /// Blocks until the dialog closes and then returns whatever btnSelected_Click stored.
        /// </summary>
        public Tuple<double, DataTable> MyShowDialog()
        {
            ShowDialog();
            return result;
        }

        /// <summary>
        /// Re-queries with the trimmed filter text, so an empty box lists everything GetPage
        /// returns for an empty filter.
        /// </summary>
        private void bindingData()
        {
            // Initial resets the pager to the new result before the first page is bound.
            winFormPager1.Initial(GetPage(txbFilter.Text.Trim()));
            bindingPage();
        }

        private void bindingPage()
        {
            DataTable dt = winFormPager1.GetPageData();
            // A null page is bound as-is without calling PreparePage.
            if (dt != null) PreparePage(dt);
            dgvData.DataSource = dt;
            // The check column is added again after each rebind; btnSelected_Click reads it by the
            // name "选择".
            Helper.DGV_AddColumnSelect(dgvData, 30);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            bindingData();
        }

        /// <summary>
        /// Only rows on the page shown count, because each page change replaces the grid's data
        /// source and clears earlier checks.
        /// </summary>
        private void btnSelected_Click(object sender, EventArgs e)
        {
            // Commits an edit in progress so the last clicked checkbox counts.
            dgvData.EndEdit();
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in dgvData.Rows)
            {
                if ((bool)row.Cells["选择"].EditedFormattedValue) rows.Add(row);
            }
            // With nothing checked, the current row is used, so one highlighted row is enough to
            // choose.
            if (rows.Count == 0 && dgvData.CurrentRow != null) rows.Add(dgvData.CurrentRow);
            if (rows.Count == 0)
            {
                MsgShow.MsgInfo("请选择一条数据", "系统消息");
                return;
            }
            // Clone copies only the schema; ImportRow then copies each chosen row, so the returned
            // table does not share rows with the grid's page table.
            DataTable data = ((DataTable)dgvData.DataSource).Clone();
            double amount = 0;
            foreach (DataGridViewRow row in rows)
            {
                DataRow dataRow = ((DataRowView)row.DataBoundItem).Row;
                data.ImportRow(dataRow);
                // For two chosen rows worth 100 and 50.5 in AmountColumn, amount is 150.5.
                amount += dataRow[AmountColumn].ObjectToDouble();
            }
            result = new Tuple<double, DataTable>(amount, data);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Only the two toolbar buttons get handlers here; the grid's columns come from the bound
        /// page plus the check column.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStripOperate = new ToolStrip();
            this.btnQuery = new ToolStripButton();
            this.btnSelected = new ToolStripButton();
            this.labelFilter = new Label();
            this.txbFilter = new TextBox();
            this.dgvData = new ZrControl.DataGridViewDefault();
            this.winFormPager1 = new WinFormPager();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.Items.AddRange(new ToolStripItem[] { this.btnQuery, this.btnSelected });
            this.toolStripOperate.Name = "toolStripOperate";
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            this.btnSelected.Name = "btnSelected";
            this.btnSelected.Text = "选定";
            this.btnSelected.Click += new EventHandler(this.btnSelected_Click);
            // 
            // labelFilter / txbFilter
            // 
            this.labelFilter.AutoSize = true;
            this.labelFilter.Location = new Point(12, 36);
            this.labelFilter.Name = "labelFilter";
            this.txbFilter.Location = new Point(90, 32);
            this.txbFilter.Name = "txbFilter";
            this.txbFilter.Size = new Size(200, 21);
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvData.BackgroundColor = Color.White;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Location = new Point(0, 60);
            this.dgvData.Name = "dgvData";
            this.dgvData.Size = new Size(784, 346);
            // 
            // winFormPager1
            // 
            this.winFormPager1.Dock = DockStyle.Bottom;
            this.winFormPager1.Name = "winFormPager1";
            // 
            // FormSelectUnPaid
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(784, 441);
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.txbFilter);
            this.Controls.Add(this.labelFilter);
            this.Controls.Add(this.winFormPager1);
            this.Controls.Add(this.toolStripOperate);
            this.StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
