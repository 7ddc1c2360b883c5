/*
 * Lists account numbers through BllAccountNumber, filtered by abstract text, state and
 * ApplicationData.FC1, and refreshes that list after each successful add, edit or delete. Every
 * row action reads RowID from the current grid row. In select mode the 选定 button is shown, and a
 * double-click selects instead of editing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;

namespace ZrCommon
{
    /// <summary>
    /// 帐套号管理：按摘要、状态查询，添加、修改、删除；以 "1" 打开时为选择模式，
    /// 选定的帐套号通过 SelectedAccountNumberEvent 交给调用者
    /// </summary>
    public class FormAccountNumberList : ZrUserFormBase.FormListBase
    {
        private readonly BllAccountNumber bllAN = new BllAccountNumber();
        private readonly bool isSelectMode;
        private ToolStrip toolStripOperate;
        private ToolStripButton btnAdd;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDelete;
        private ToolStripButton btnSelect;
        private Label label1;
        private TextBox txbAbstract;
        private Label label2;
        private ComboBox cmbState;
        private Button btnQuery;
        private DataGridView dgvData;

        /// <summary>
        /// 选定帐套号：RowID，帐套号
        /// </summary>
        public event Action<int, string> SelectedAccountNumberEvent;

        /// <summary>
        /// The default constructor opens management mode, since only "1" enables selection.
        /// </summary>
        public FormAccountNumberList() : this("0") { }

        /// <param name="mode">"1" 为选择模式</param>
        public FormAccountNumberList(string mode)
        {
            InitializeComponent();
            isSelectMode = mode == "1";
            btnSelect.Visible = isSelectMode;
            // The index must be set before the first BindingData, because the query passes
            // cmbState.Text; this starts the list at 全部.
            cmbState.SelectedIndex = 0;
            BindingData();
        }

        private void BindingData()
        {
            dgvData.DataSource = bllAN.GetANDataTable(txbAbstract.Text.Trim(), cmbState.Text, ApplicationData.FC1);
        }

        /// <summary>
        /// Returns null when the grid has no current row, for example on an empty result; each
        /// action checks this before reading RowID.
        /// </summary>
        private DataRowView currentRow()
        {
            return dgvData.CurrentRow == null ? null : dgvData.CurrentRow.DataBoundItem as DataRowView;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The list reloads only when the edit dialog returns OK, so cancelling leaves it
            // unchanged.
            if (new FormAccountNumberEdit().ShowDialog() == DialogResult.OK) BindingData();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            var row = currentRow();
            if (row == null)
            {
                MsgShow.ShowSelectRowToUpdate();
                return;
            }
            if (new FormAccountNumberEdit(Convert.ToInt32(row["RowID"])).ShowDialog() == DialogResult.OK) BindingData();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            var row = currentRow();
            if (row == null)
            {
                MsgShow.ShowSelectRowToDelete();
                return;
            }
            if (!MsgShow.ShowComfirmToDelete()) return;
            // The row's 摘要 is passed to DeleteAN along with RowID. A false result keeps the list
            // as it is and shows a failure message.
            if (bllAN.DeleteAN(Convert.ToInt32(row["RowID"]), row["摘要"].ToString(), ApplicationData.FC1))
                BindingData();
            else
                MsgShow.ShowOperationFail();
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            var row = currentRow();
            if (row == null)
            {
                MsgShow.ShowSelectRow();
                return;
            }
            // Handlers receive RowID and 帐套号, and the form closes even when no handler is
            // attached.
            SelectedAccountNumberEvent?.Invoke(Convert.ToInt32(row["RowID"]), row["帐套号"].ToString());
            this.Close();
        }

        private void dgvData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row, so double-clicking a column header does nothing. The
            // null arguments work because neither handler reads them.
            if (e.RowIndex < 0) return;
            if (isSelectMode) btnSelect_Click(null, null);
            else btnEdit_Click(null, null);
        }

        private void InitializeComponent()
        {
            this.toolStripOperate = new ToolStrip();
            this.btnAdd = new ToolStripButton();
            this.btnEdit = new ToolStripButton();
            this.btnDelete = new ToolStripButton();
            this.btnSelect = new ToolStripButton();
            this.label1 = new Label();
            this.txbAbstract = new TextBox();
            this.label2 = new Label();
            this.cmbState = new ComboBox();
            this.btnQuery = new Button();
            this.dgvData = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)this.dgvData).BeginInit();
            this.toolStripOperate.SuspendLayout();
            this.SuspendLayout();
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStripOperate.Items.AddRange(new ToolStripItem[] { this.btnAdd, this.btnEdit, this.btnDelete, this.btnSelect });
            this.toolStripOperate.Size = new Size(640, 38);
            this.btnAdd.Text = "添加";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.btnEdit.Text = "修改";
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnSelect.Text = "选定";
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 50);
            this.label1.Text = "摘要";
            this.txbAbstract.Location = new Point(60, 46);
            this.txbAbstract.Size = new Size(160, 24);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(236, 50);
            this.label2.Text = "状态";
            this.cmbState.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbState.Items.AddRange(new object[] { "全部", "启用", "禁用" });
            this.cmbState.Location = new Point(284, 46);
            this.cmbState.Size = new Size(100, 24);
            this.btnQuery.Location = new Point(400, 44);
            this.btnQuery.Size = new Size(80, 28);
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += (s, e) => BindingData();
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvData.BackgroundColor = Color.White;
            this.dgvData.Location = new Point(0, 80);
            this.dgvData.MultiSelect = false;
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new Size(640, 320);
            this.dgvData.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvData_CellDoubleClick);
            this.dgvData.DataBindingComplete += (s, e) => { if (dgvData.Columns.Contains("RowID")) dgvData.Columns["RowID"].Visible = false; };
            this.ClientSize = new Size(640, 400);
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.cmbState);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txbAbstract);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStripOperate);
            this.Font = new Font("宋体", 12F);
            this.Name = "FormAccountNumberList";
            this.Text = "帐套号管理";
            ((System.ComponentModel.ISupportInitialize)this.dgvData).EndInit();
            this.toolStripOperate.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
