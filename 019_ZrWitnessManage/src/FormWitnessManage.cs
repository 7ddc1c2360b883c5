/*
 * Lists witness records one page at a time, filtered by the user type chosen in cmbUserType and
 * the keyword in txbKey, and lets the user add, edit or delete them or, in selection mode, pick
 * one. Loading waits for the Shown event, which fills the type list from the system setting and
 * calls bindingData. bindingData asks BllWitness for page info, hands it to winFormPager1 and
 * binds the current page into dgvData, while later page changes rebind through the pager alone.
 * The two-argument constructor sets up selection mode: it hides the editing buttons and returns
 * the picked row through SelectedEvent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;
using ZrDbComponent;
using ZrUserFormBase;

namespace ZrWitnessManage
{
    /// <summary>
    /// 证人管理
    /// </summary>
    public class FormWitnessManage : FormListBase
    {
        private BllWitness BllWitness = new BllWitness();
        private System.ComponentModel.IContainer components = null;
        private WinFormPager winFormPager1;
        private Button btnQuery;
        private Label label1;
        private ZrControl.ZrDynamicTextBox txbKey;
        private ToolStrip toolStripOperate;
        private ToolStripButton btnAdd;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDelete;
        private ToolTip toolTip1;
        private ZrControl.DataGridViewDefault dgvData;
        private Label label2;
        private ZrControl.ZrDynamicComboBox cmbUserType;
        private DataGridViewTextBoxColumn RowID;
        private DataGridViewTextBoxColumn UserType;
        private DataGridViewTextBoxColumn WitnessNO;
        private DataGridViewTextBoxColumn WitnessName;
        private DataGridViewTextBoxColumn WitnessUnit;
        private DataGridViewTextBoxColumn WitnessTel;
        private DataGridViewTextBoxColumn ZipCode;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btnSelected;
        public FormWitnessManage()
        {
            InitializeComponent();
            // Data loading waits for Shown, so it runs after either constructor has finished
            // setting up the form, including the selection-mode changes.
            this.Shown += FormWitnessManage_Shown;
        }



        void FormWitnessManage_Shown(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(txbKey, "包含见证编号、见证人、见证单位");

            winFormPager1.PageIndexChanged += winFormPager1_PageIndexChanged;
            this.SetDataGridViewBinding(dgvData, null);

            //初始化人员类型
            string strUserType = ZrSystemSet.GetValue.Get("辅助人员类型");
            // In normal mode an unset value leaves the list empty, so bindingData queries with
            // empty type text.
            if (!string.IsNullOrEmpty(strUserType))
            {
                var arrayUserType = strUserType.Split(',');
                foreach (var item in arrayUserType)
                {
                    cmbUserType.Items.Add(item);
                }
                // In selection mode the constructor's single type is already at index 0 and the
                // configured types are appended after it, so index 0 still selects the caller's
                // type.
                cmbUserType.SelectedIndex = 0;
            }
            bindingData();
        }

        /// <summary>
        /// 供外部调用
        /// </summary>
        /// <param name="isSelected">是否是选择状态</param>
        /// <param name="userType">人员类型</param>
        public FormWitnessManage(bool isSelected, string userType)
            : this()
        {
            btnSelected.Visible = isSelected;
            dgvData.MultiSelect = false;

            // Shown runs after this constructor and appends the configured types behind this
            // entry.
            cmbUserType.Items.Clear();
            cmbUserType.Items.Add(userType);
            cmbUserType.SelectedIndex = 0;

            btnAdd.Visible = !isSelected;
            btnDelete.Visible = !isSelected;
            btnEdit.Visible = !isSelected;

            //双击选择
            dgvData.DoubleClick += (s, e) => btnSelected.PerformClick();
        }

        public delegate void SelectedHandle(T_SYS_Witness model);

        /// <summary>
        /// 选定后事件
        /// </summary>
        public event SelectedHandle SelectedEvent;

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void bindingData()
        {
            // Rebuilds the pager from a fresh query, so this is the call to use after the filter
            // or the set of rows changes (query, add, delete).
            var p = BllWitness.GetPageInfo(cmbUserType.Text, txbKey.Text, ApplicationData.FC1);
            winFormPager1.Initial(p);
            var dt = winFormPager1.GetPageData();
            this.DataGridViewBinding(dgvData, dt, true);

        }

        /// <summary>
        /// Only fetches another page of the pager's existing query; a filter change needs
        /// bindingData instead.
        /// </summary>
        void winFormPager1_PageIndexChanged(object sender, EventArgs e)
        {
            var dt = winFormPager1.GetPageData();
            this.DataGridViewBinding(dgvData, dt, true);
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            bindingData();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            var f = new FormWitnessEdit(cmbUserType.Text);
            var model = f.MyShowDialog("", "");
            if (model != null)
            {
                bindingData();
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToUpdate();
                return;
            }

            // The model is built from the selected row's cells, and the edit dialog opens with its
            // number and name.
            var modelTemp = new DTOAutoMapper<T_SYS_Witness>().DataGridViewRow2Model(dgvData.SelectedRows[0], null);
            var f = new FormWitnessEdit(modelTemp);
            var model = f.MyShowDialog(modelTemp.WitnessNO, modelTemp.WitnessName);
            if (model != null)
            {
                // Writes the saved model back into the same row in place, so the grid keeps its
                // current page without querying again.
                new DTOAutoMapper<T_SYS_Witness>().Model2DataGridViewRow(dgvData.SelectedRows[0], model, null);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToDelete();
                return;
            }
            if (!MsgShow.ShowComfirmToDelete())
            {
                return;
            }
            var modelTemp = new DTOAutoMapper<T_SYS_Witness>().DataGridViewRow2Model(dgvData.SelectedRows[0], null);

            // The grid reloads only when the delete reports success; otherwise the row stays
            // shown.
            var result = BllWitness.DeleteWitness(modelTemp);
            if (result)
            {
                bindingData();
            }
        }

        private void btnSelected_Click(object sender, EventArgs e)
        {
            // Needs a subscriber as well as a selected row; without either the user gets a warning
            // and the form stays open.
            if (SelectedEvent == null || dgvData.SelectedRows == null || dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgWarm("事件未初始化或没有可操作的数据", "系统消息");
                return;
            }
            T_SYS_Witness model = new DTOAutoMapper<T_SYS_Witness>().DataGridViewRow2Model(dgvData.SelectedRows[0], null);

            SelectedEvent(model);
            // Setting DialogResult closes a form opened with ShowDialog, so control returns to the
            // caller after SelectedEvent has run.
            this.DialogResult = DialogResult.OK;

        }







        #region Windows 窗体设计器生成的代码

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
        /// Designer-built layout: btnSelected starts hidden, and dgvData is read-only with
        /// full-row, single-row selection. Each grid column's Name equals a T_SYS_Witness property
        /// name, and RowID is a hidden column.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWitnessManage));
            this.winFormPager1 = new ZrDbComponent.WinFormPager();
            this.btnQuery = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txbKey = new ZrControl.ZrDynamicTextBox(this.components);
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSelected = new System.Windows.Forms.ToolStripButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.dgvData = new ZrControl.DataGridViewDefault(this.components);
            this.RowID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WitnessNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WitnessName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WitnessUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WitnessTel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZipCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbUserType = new ZrControl.ZrDynamicComboBox(this.components);
            this.toolStripOperate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // 
            // winFormPager1
            // 
            this.winFormPager1.BackColor = System.Drawing.Color.AliceBlue;
            this.winFormPager1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("winFormPager1.BackgroundImage")));
            this.winFormPager1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.winFormPager1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.winFormPager1.Location = new System.Drawing.Point(0, 370);
            this.winFormPager1.Name = "winFormPager1";
            this.winFormPager1.PageIndex = 0;
            this.winFormPager1.RecordCount = 0;
            this.winFormPager1.Size = new System.Drawing.Size(816, 31);
            this.winFormPager1.TabIndex = 62;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(377, 37);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(66, 23);
            this.btnQuery.TabIndex = 61;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(202, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 60;
            this.label1.Text = "关键字";
            // 
            // txbKey
            // 
            this.txbKey.BorderColor = System.Drawing.Color.Red;
            this.txbKey.Location = new System.Drawing.Point(249, 37);
            this.txbKey.Name = "txbKey";
            this.txbKey.Size = new System.Drawing.Size(122, 21);
            this.txbKey.TabIndex = 59;
            this.txbKey.ZrDescription = null;
            this.txbKey.ZrEnumType = 0;
            this.txbKey.ZrExplain = null;
            this.txbKey.ZrField = null;
            this.txbKey.ZrFieldLength = 0;
            this.txbKey.ZrFormat = null;
            this.txbKey.ZrIsNotNull = false;
            this.txbKey.ZrIsReadOnly = false;
            this.txbKey.ZrShowLabelName = null;
            this.txbKey.ZrShowMode = 0;
            this.txbKey.ZrTable = null;
            this.txbKey.ZrVerify = null;
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnEdit,
            this.btnDelete,
            this.toolStripSeparator1,
            this.btnSelected});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(816, 30);
            this.toolStripOperate.TabIndex = 57;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnAdd
            // 
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(36, 27);
            this.btnAdd.Text = "添加";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(36, 27);
            this.btnEdit.Text = "修改";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(36, 27);
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 30);
            // 
            // btnSelected
            // 
            this.btnSelected.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSelected.Name = "btnSelected";
            this.btnSelected.Size = new System.Drawing.Size(36, 27);
            this.btnSelected.Text = "选定";
            this.btnSelected.Visible = false;
            this.btnSelected.Click += new System.EventHandler(this.btnSelected_Click);
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AllowUserToResizeRows = false;
            this.dgvData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RowID,
            this.UserType,
            this.WitnessNO,
            this.WitnessName,
            this.WitnessUnit,
            this.WitnessTel,
            this.ZipCode});
            this.dgvData.GridColor = System.Drawing.Color.LightGray;
            this.dgvData.Location = new System.Drawing.Point(6, 64);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(804, 300);
            this.dgvData.TabIndex = 58;
            // 
            // RowID
            // 
            this.RowID.HeaderText = "RowID";
            this.RowID.Name = "RowID";
            this.RowID.ReadOnly = true;
            this.RowID.Visible = false;
            // 
            // UserType
            // 
            this.UserType.HeaderText = "人员类型";
            this.UserType.Name = "UserType";
            this.UserType.ReadOnly = true;
            // 
            // WitnessNO
            // 
            this.WitnessNO.HeaderText = "人员编号";
            this.WitnessNO.Name = "WitnessNO";
            this.WitnessNO.ReadOnly = true;
            // 
            // WitnessName
            // 
            this.WitnessName.HeaderText = "人员姓名";
            this.WitnessName.Name = "WitnessName";
            this.WitnessName.ReadOnly = true;
            // 
            // WitnessUnit
            // 
            this.WitnessUnit.HeaderText = "人员单位";
            this.WitnessUnit.Name = "WitnessUnit";
            this.WitnessUnit.ReadOnly = true;
            // 
            // WitnessTel
            // 
            this.WitnessTel.HeaderText = "联系电话";
            this.WitnessTel.Name = "WitnessTel";
            this.WitnessTel.ReadOnly = true;
            // 
            // ZipCode
            // 
            this.ZipCode.HeaderText = "邮政编码";
            this.ZipCode.Name = "ZipCode";
            this.ZipCode.ReadOnly = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 39);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 63;
            this.label2.Text = "人员类型";
            // 
            // cmbUserType
            // 
            this.cmbUserType.BorderColor = System.Drawing.Color.Red;
            this.cmbUserType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUserType.FormattingEnabled = true;
            this.cmbUserType.Location = new System.Drawing.Point(67, 36);
            this.cmbUserType.Margin = new System.Windows.Forms.Padding(4);
            this.cmbUserType.Name = "cmbUserType";
            this.cmbUserType.Size = new System.Drawing.Size(120, 20);
            this.cmbUserType.TabIndex = 64;
            this.cmbUserType.ZrDescription = null;
            this.cmbUserType.ZrEnumType = 0;
            this.cmbUserType.ZrExplain = null;
            this.cmbUserType.ZrField = null;
            this.cmbUserType.ZrFieldLength = 0;
            this.cmbUserType.ZrFormat = null;
            this.cmbUserType.ZrIsNotNull = false;
            this.cmbUserType.ZrIsReadOnly = false;
            this.cmbUserType.ZrTable = null;
            this.cmbUserType.ZrVerify = null;
            // 
            // FormWitnessManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(816, 401);
            this.Controls.Add(this.cmbUserType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.winFormPager1);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txbKey);
            this.Controls.Add(this.toolStripOperate);
            this.Controls.Add(this.dgvData);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormWitnessManage";
            this.Text = "辅助人员管理";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
