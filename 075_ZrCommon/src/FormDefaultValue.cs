/*
 * Shows the default-value rows for one ZrCode and FieldName under ApplicationData.FC1 in a
 * read-only grid, and lets the user add, batch-add, edit, delete or pick a row. Add and edit open
 * FormDefaultValueEdit as a modal dialog. After each successful change or delete, the grid is
 * reloaded from BllDictionary and isSaveSuccess is set. Picking a row with the Select button or a
 * double click stores its DefaultValue and closes the form. Closing ends the ShowDialog call in
 * MyShowDialog, which returns both values to the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;

namespace ZrCommon
{
    /// <summary>
    /// 区域字段默认值管理窗口
    /// </summary>
    public class FormDefaultValue : ZrUserFormBase.FormListBase
    {
        private BllDictionary BllDictionary = new BllDictionary();
        private string zrCode = "";
        private string fieldName = "";
        /// <summary>
        /// Becomes true after any successful add, edit or delete, and stays true for the life of
        /// the form.
        /// </summary>
        private bool isSaveSuccess = false;
        /// <summary>
        /// Stays "" unless a row is picked before the form closes.
        /// </summary>
        private string selectValue = "";
        private ZrControl.DataGridViewDefault dgvData;
        private ToolStrip toolStripOperate;
        private ToolStripButton btnAdd;
        private ToolStripButton btnAddMulline;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDelete;
        private DataGridViewTextBoxColumn RowID;
        private DataGridViewTextBoxColumn DefaultValue;
        private DataGridViewTextBoxColumn ValueOrder;
        private ToolStripButton btnSelect;
        private Panel panel1;
        private Button btnQuery;
        private ZrControl.ZrDynamicTextBox txt字典值;
        private Label label1;

        /// <summary>
        /// zrCode and fieldName must be set before BindingData runs, because it reads them to load
        /// the first rows.
        /// </summary>
        public FormDefaultValue(string ZrCode, string FieldName)
        {
            InitializeComponent();
            this.zrCode = ZrCode;
            this.fieldName = FieldName;

            SetDataGridViewBinding(this.dgvData, null);
            BindingData();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The editor's order number starts one past the row count, e.g. 4 when three rows are
            // shown.
            FormDefaultValueEdit frm = new FormDefaultValueEdit(this.zrCode, this.fieldName, false, this.dgvData.Rows.Count + 1);
            if (frm.MyShowDialog())
            {
                this.BindingData();
                isSaveSuccess = true;
            }
        }

        private void btnAddMulline_Click(object sender, EventArgs e)
        {
            // Same as Add, but in batch mode, where each line of input becomes its own row.
            FormDefaultValueEdit frm = new FormDefaultValueEdit(this.zrCode, this.fieldName, true, this.dgvData.Rows.Count + 1);
            if (frm.MyShowDialog())
            {
                this.BindingData();
                isSaveSuccess = true;
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToUpdate();
            }
            else
            {
                // Cells are read by column name; these names are set in InitializeComponent and
                // map to the RowID, DefaultValue and ValueOrder query columns.
                int RowID = Convert.ToInt32(dgvData.SelectedRows[0].Cells["RowID"].Value);
                string oldValue = dgvData.SelectedRows[0].Cells["DefaultValue"].Value.ToString();
                int orderValue = Convert.ToInt32(dgvData.SelectedRows[0].Cells["ValueOrder"].Value);
                FormDefaultValueEdit frm = new FormDefaultValueEdit(RowID, this.zrCode, this.fieldName, oldValue, orderValue);
                if (frm.MyShowDialog())
                {
                    this.BindingData();
                    isSaveSuccess = true;
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToDelete();
            }
            else
            {
                // Deletes only after the user confirms; a failed delete leaves the grid and the
                // flag unchanged.
                if (MsgShow.ShowComfirmToDelete())
                {
                    int RowID = Convert.ToInt32(dgvData.SelectedRows[0].Cells["RowID"].Value);
                    if (BllDictionary.DeleteDefaultValue(RowID))
                    {
                        this.BindingData();
                        isSaveSuccess = true;
                    }
                }
            }
        }

        private void BindingData()
        {
            // Always reloads with ApplicationData.FC1, which replaces any filter applied by
            // btnQuery_Click.
            DataTable dataSource = BllDictionary.GetDataTable(this.zrCode, this.fieldName, ZrApplicationMap.ApplicationData.FC1);
            DataGridViewBinding(this.dgvData, dataSource, true);
        }

        /// <summary>
        /// 打开窗口
        /// </summary>
        /// <returns>返回Item1为是否执行了增删改操作，Item2为你双击选择的数据，如果执行了选择操作需要关闭窗口</returns>
        public Tuple<bool, string> MyShowDialog()
        {
            // Blocks until the form closes, either by the user or through btnSelect_Click.
            this.ShowDialog();
            return new Tuple<bool, string>(isSaveSuccess, selectValue);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgError("请选择一行数据", "系统消息");
            }
            else
            {
                selectValue = StringTool.GetNullValueForEmpty( dgvData.SelectedRows[0].Cells["DefaultValue"].Value);
                this.Close();
            }
        }

        private void dgvData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header report row index -1 and are ignored.
            if (e.RowIndex < 0) { return; }
            btnSelect_Click(null, null);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // The trimmed text is passed as GetDataTable's third argument, so only rows whose FC
            // equals it exactly are listed.
            DataTable dataSource = this.BllDictionary.GetDataTable(this.zrCode, this.fieldName, this.txt字典值.Text.Trim());
            DataGridViewBinding(this.dgvData, dataSource, true);
        }

        private void txt字典值_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter runs the same query as the button.
            if (e.KeyCode == Keys.Return)
            {
                btnQuery_Click(null, null);
            }
        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// In this layout the grid is read-only, single-select and full-row, so SelectedRows[0] is
        /// the one highlighted row. The RowID column is hidden, but the handlers can still read it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnAddMulline = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnSelect = new System.Windows.Forms.ToolStripButton();
            this.dgvData = new ZrControl.DataGridViewDefault(this.components);
            this.RowID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DefaultValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValueOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnQuery = new System.Windows.Forms.Button();
            this.txt字典值 = new ZrControl.ZrDynamicTextBox(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.toolStripOperate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnAddMulline,
            this.btnEdit,
            this.btnDelete,
            this.btnSelect});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(484, 28);
            this.toolStripOperate.TabIndex = 49;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnAdd
            // 
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(36, 25);
            this.btnAdd.Text = "添加";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnAddMulline
            // 
            this.btnAddMulline.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddMulline.Name = "btnAddMulline";
            this.btnAddMulline.Size = new System.Drawing.Size(60, 25);
            this.btnAddMulline.Text = "批量增加";
            this.btnAddMulline.Click += new System.EventHandler(this.btnAddMulline_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(36, 25);
            this.btnEdit.Text = "修改";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(36, 25);
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(36, 25);
            this.btnSelect.Text = "选择";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AllowUserToResizeRows = false;
            this.dgvData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RowID,
            this.DefaultValue,
            this.ValueOrder});
            this.dgvData.GridColor = System.Drawing.Color.LightGray;
            this.dgvData.Location = new System.Drawing.Point(4, 64);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(479, 228);
            this.dgvData.TabIndex = 8;
            this.dgvData.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellDoubleClick);
            // 
            // RowID
            // 
            this.RowID.DataPropertyName = "RowID";
            this.RowID.HeaderText = "RowID";
            this.RowID.Name = "RowID";
            this.RowID.ReadOnly = true;
            this.RowID.Visible = false;
            // 
            // DefaultValue
            // 
            this.DefaultValue.DataPropertyName = "DefaultValue";
            this.DefaultValue.HeaderText = "字典值";
            this.DefaultValue.Name = "DefaultValue";
            this.DefaultValue.ReadOnly = true;
            // 
            // ValueOrder
            // 
            this.ValueOrder.DataPropertyName = "ValueOrder";
            this.ValueOrder.HeaderText = "排序号";
            this.ValueOrder.Name = "ValueOrder";
            this.ValueOrder.ReadOnly = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnQuery);
            this.panel1.Controls.Add(this.txt字典值);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(484, 30);
            this.panel1.TabIndex = 50;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(191, 4);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(39, 23);
            this.btnQuery.TabIndex = 2;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // txt字典值
            // 
            this.txt字典值.BorderColor = System.Drawing.Color.Red;
            this.txt字典值.Location = new System.Drawing.Point(58, 5);
            this.txt字典值.Name = "txt字典值";
            this.txt字典值.Size = new System.Drawing.Size(127, 21);
            this.txt字典值.TabIndex = 1;
            this.txt字典值.ZrDescription = null;
            this.txt字典值.ZrEnumType = 0;
            this.txt字典值.ZrField = null;
            this.txt字典值.ZrFieldLength = 0;
            this.txt字典值.ZrFormat = null;
            this.txt字典值.ZrIsNotNull = false;
            this.txt字典值.ZrIsReadOnly = false;
            this.txt字典值.ZrTable = null;
            this.txt字典值.ZrVerify = null;
            this.txt字典值.KeyDown += new KeyEventHandler( txt字典值_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "字典值：";
            // 
            // FormDefaultValue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 298);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStripOperate);
            this.Controls.Add(this.dgvData);
            this.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.MaximizeBox = false;
            this.Name = "FormDefaultValue";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "域默认值管理";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
