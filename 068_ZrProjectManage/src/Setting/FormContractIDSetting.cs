/*
 * Edits the contract-number rule for the current ApplicationData.FC1 in a single grid.
 * Construction fills the combo-box choices, records which designer columns are visible, then binds
 * whatever ContractIDSettingBLL returns. Save commits the edit, checks serial length and serial
 * mode, builds a T_CK_ContractIDSetting from row 0, stores it and rebinds a fresh load. Clear asks
 * for confirmation, deletes the setting through the BLL, then reruns grid setup and loading. The
 * grid's Tag carries the visible-column list from setup to every DataBindingComplete.
 */
using System.Data;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrProjectManage.Bll;
using ZrUserFormBase;

namespace ZrProjectManage.Setting
{
    /// <summary>
    /// 合同编号设置
    /// </summary>
    public class FormContractIDSetting : FormListBase
    {
        private ToolStrip toolStripOperate;
        private ToolStripButton btnSave;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private DataGridView dgvContractID;
        private DataGridViewTextBoxColumn ContractID_Prefix;
        private DataGridViewTextBoxColumn ZrCode;
        private DataGridViewTextBoxColumn RowID;
        private DataGridViewTextBoxColumn isdel;
        private DataGridViewCheckBoxColumn ContractID_HaveYear;
        private DataGridViewComboBoxColumn ContractID_YearLength;
        private DataGridViewTextBoxColumn ContractID_Division1;
        private DataGridViewCheckBoxColumn ContractID_HaveMonth;
        private DataGridViewTextBoxColumn ContractID_Division2;
        private DataGridViewCheckBoxColumn ContractID_HaveDay;
        private DataGridViewTextBoxColumn ContractID_Division3;
        private DataGridViewComboBoxColumn cmbContractID_SerialMode;
        private DataGridViewComboBoxColumn ContractID_SerialLength;
        private DataGridViewTextBoxColumn ContractID_Start;
        private DataGridViewTextBoxColumn ContractID_Suffix;
        private DataGridViewCheckBoxColumn ckbRestartSerialContractID;
        private ToolStripButton btnClear;
        /// <summary>
        /// Every load, save and delete goes through this one instance, and each call is keyed by
        /// ApplicationData.FC1.
        /// </summary>
        private ContractIDSettingBLL _bll = new ContractIDSettingBLL();
        private System.ComponentModel.IContainer components = null;
        public FormContractIDSetting()
        {
            InitializeComponent();
            initControlsAndData();
            // Must run after InitializeComponent so the designer's visibility settings can be
            // captured, and before the first DataSource assignment so the binding handler is
            // already attached.
            initDataGridView();
            initShowSettingContractID();

        }
        private void initShowSettingContractID()
        {
            // With no setting table the grid stays unbound and has no rows, so Save returns at its
            // RowCount check.
            if (!_bll.IsExistContractIDSetTable(ApplicationData.FC1))
                return;
            var dd = _bll.GetContractIDSetting(ApplicationData.FC1);
            dgvContractID.DataSource = dd;
        }
        private void initControlsAndData()
        {
            //初始化流水方式
            cmbContractID_SerialMode.Items.AddRange(System.Enum.GetNames(typeof(BRARITOR.Base.SystemInfo.bratalinEnum.SerialModal)));
            //流水号位数
            DataTable dt1 = new DataTable();
            dt1.Columns.Add("index");
            dt1.Columns.Add("value");
            // Serial-length choices are 1 to 9, with the same text as both stored value and
            // display.
            for (int i = 1; i <= 9; i++)
            {
                DataRow dr3 = dt1.NewRow();
                dr3[0] = i.ToString();
                dr3[1] = i.ToString();
                dt1.Rows.Add(dr3);
            }
            ContractID_SerialLength.DataSource = dt1;
            ContractID_SerialLength.ValueMember = "index";
            ContractID_SerialLength.DisplayMember = "value";

            //年份长度
            DataTable dt2 = new DataTable();
            dt2.Columns.Add("index");
            dt2.Columns.Add("value");
            // Year length offers only "2" and "4".
            DataRow dr1 = dt2.NewRow();
            dr1[0] = "2";
            dr1[1] = "2";
            dt2.Rows.Add(dr1);
            DataRow dr2 = dt2.NewRow();
            dr2[0] = "4";
            dr2[1] = "4";
            dt2.Rows.Add(dr2);
            ContractID_YearLength.DataSource = dt2;
            ContractID_YearLength.ValueMember = "index";
            ContractID_YearLength.DisplayMember = "value";
        }
        private void initDataGridView()
        {
            setDataGridViewBinding(dgvContractID);
            dgvContractID.ReadOnly = false;
            dgvContractID.SelectionMode = DataGridViewSelectionMode.CellSelect;
            // Without this, binding would add extra columns for data fields that have no designer
            // column.
            dgvContractID.AutoGenerateColumns = false;
        }
        private void setDataGridViewBinding(DataGridView dgv)
        {
            // Snapshot of the column names visible at setup time; in the designer ZrCode, RowID
            // and isdel are hidden, so 13 of the 16 names are kept.
            var colName = new System.Collections.Generic.List<string>();
            for (int k = 0; k < dgv.Columns.Count; k++)
            {
                if (dgv.Columns[k].Visible)
                {
                    colName.Add(dgv.Columns[k].Name);
                }

            }
            dgv.Tag = colName;
            // The handler runs once per subscription, and because it only sets visibility,
            // repeated runs give the same result.
            dgv.DataBindingComplete += dgv_DataBindingComplete;
        }
        /// <summary>
        /// 绑定完成时的列名		
        /// </summary>
        private void dgv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            System.Collections.Generic.List<string> columnHeaders = dgv.Tag as System.Collections.Generic.List<string>;
            if (columnHeaders == null) return;
            // After each bind, visibility is reset to the snapshot, so hidden key columns stay
            // hidden.
            foreach (DataGridViewColumn dc in (sender as DataGridView).Columns)
            {
                if (columnHeaders.Contains(dc.Name))
                {
                    dc.Visible = true;
                }
                else
                {
                    dc.Visible = false;
                }
            }
        }

        /// <summary>
        /// Attaching any handler, even an empty one, stops the grid from showing its default error
        /// dialog when a bound value does not fit a cell, for example a value missing from a combo
        /// list.
        /// </summary>
        private void dgvContractID_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        /// <summary>
        /// 保存
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // Commits the cell being edited so the values read below include the user's last
            // change.
            dgvContractID.EndEdit();
            if (dgvContractID.RowCount == 0)
                return;
            // beforeSave checks CurrentRow, while setContractID reads Rows[0].
            if (beforeSave())
            {
                setContractID();
                // Reloads after every save attempt so the grid shows what is actually stored.
                dgvContractID.DataSource = _bll.GetContractIDSetting(ApplicationData.FC1);
            }
        }
        //设置合同编号规则处理
        private void setContractID()
        {
            T_CK_ContractIDSetting cs = getModelForContractIDSetting(dgvContractID.Rows[0]);
            // Example: "包含年份" is checked but the year-length cell is empty, so getModel sets 0 and
            // the length saved here becomes 4.
            if (cs.ContractID_HaveYear && cs.ContractID_YearLength == 0)
            {
                cs.ContractID_YearLength = 4;
            }
            if (_bll.SaveContractIDSetting(cs))
            {
                MsgShow.ShowOperationSuccess();
            }
            else
            {
                MsgShow.ShowOperationFail();
            }
        }
        /// <summary>
        /// 录入数据
        /// </summary>
        /// <param name="dgvr"></param>
        /// <returns></returns>
        private T_CK_ContractIDSetting getModelForContractIDSetting(DataGridViewRow dgvr)
        {
            T_CK_ContractIDSetting model = new T_CK_ContractIDSetting();
            // FC always comes from the application, not from the grid row.
            model.FC = ApplicationData.FC1;
            model.ContractID_HaveDay = Extend.ObjectToBool(dgvr.Cells["ContractID_HaveDay"].Value);
            model.ContractID_HaveMonth = Extend.ObjectToBool(dgvr.Cells["ContractID_HaveMonth"].Value);
            model.ContractID_HaveYear = Extend.ObjectToBool(dgvr.Cells["ContractID_HaveYear"].Value);
            // Read from the column named ckbRestartSerialContractID, which is bound to the
            // RestartSerialContractID field.
            model.RestartSerialContractID = Extend.ObjectToBool(dgvr.Cells["ckbRestartSerialContractID"].Value);
            model.ContractID_Division1 = Extend.ObjectToString(dgvr.Cells["ContractID_Division1"].Value);
            model.ContractID_Division2 = Extend.ObjectToString(dgvr.Cells["ContractID_Division2"].Value);
            model.ContractID_Division3 = Extend.ObjectToString(dgvr.Cells["ContractID_Division3"].Value);
            model.ContractID_Prefix = dgvr.Cells["ContractID_Prefix"].Value.ToString();
            model.ContractID_Start = Extend.ObjectToString(dgvr.Cells["ContractID_Start"].Value);
            model.ZrCode = Extend.ObjectToString(dgvr.Cells["ZrCode"].Value);
            model.ContractID_SerialMode = Extend.ObjectToString(dgvr.Cells["cmbContractID_SerialMode"].Value);
            // Empty text means no choice and maps to 0; otherwise the text is converted, so "6"
            // becomes 6.
            if (string.IsNullOrEmpty(dgvr.Cells["ContractID_SerialLength"].Value.ToString()))
            {
                model.ContractID_SerialLength = 0;
            }
            else
            {
                model.ContractID_SerialLength = Extend.ToInt(dgvr.Cells["ContractID_SerialLength"].Value.ToString());
            }
            model.ContractID_Suffix = dgvr.Cells["ContractID_Suffix"].Value.ToString();
            if (string.IsNullOrEmpty(dgvr.Cells["ContractID_YearLength"].Value.ToString()))
            {
                model.ContractID_YearLength = 0;
            }
            else
            {
                model.ContractID_YearLength = Extend.ToInt(dgvr.Cells["ContractID_YearLength"].Value.ToString());
            }
            return model;
        }
        /// <summary>
        /// 保存前合法性验证
        /// </summary>
        /// <returns></returns>
        private bool beforeSave()
        {
            // Both values are read as text, and an empty string means nothing was chosen. Serial
            // length is checked first, so at most one message appears.
            string serialLength = dgvContractID.CurrentRow.Cells["ContractID_SerialLength"].Value.ToString();
            string serialMode = dgvContractID.CurrentRow.Cells["cmbContractID_SerialMode"].Value.ToString();
            if (string.IsNullOrEmpty(serialLength))
            {
                MsgShow.MsgError("请选择流水号数位", "系统消息");
                return false;
            }
            else if (string.IsNullOrEmpty(serialMode))
            {
                MsgShow.MsgError("请选择流水方式", "系统消息");
                return false;
            }
            else
                return true;
        }
        /// <summary>
        /// 清除合同编号设置
        /// </summary>
        private void btnClear_Click(object sender, System.EventArgs e)
        {
            // If the user declines, nothing is deleted.
            if (!MsgShow.MsgOK("确认删除合同编号配置么？", "系统消息"))
                return;
            dgvContractID.EndEdit();
            bool isSave = _bll.DelContractIDSetting(ApplicationData.FC1);
            // Setup is rerun before reloading, so the visible-column snapshot is taken again
            // before the grid rebinds.
            initDataGridView();
            initShowSettingContractID();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Each column's DataPropertyName ties it to a field of the bound data
        /// (isdel binds to "IsDel"), and each column's Name is the key getModelForContractIDSetting
        /// and beforeSave use to read cells.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dgvContractID = new System.Windows.Forms.DataGridView();
            this.ContractID_Prefix = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZrCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RowID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isdel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ContractID_HaveYear = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ContractID_YearLength = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ContractID_Division1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ContractID_HaveMonth = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ContractID_Division2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ContractID_HaveDay = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ContractID_Division3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmbContractID_SerialMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ContractID_SerialLength = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ContractID_Start = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ContractID_Suffix = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ckbRestartSerialContractID = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.btnClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripOperate.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvContractID)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSave,
            this.btnClear});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(1080, 35);
            this.toolStripOperate.TabIndex = 60;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(44, 32);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.ItemSize = new System.Drawing.Size(108, 28);
            this.tabControl1.Location = new System.Drawing.Point(0, 35);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(49);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1080, 473);
            this.tabControl1.TabIndex = 66;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dgvContractID);
            this.tabPage1.Location = new System.Drawing.Point(4, 32);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(1072, 437);
            this.tabPage1.TabIndex = 4;
            this.tabPage1.Text = "合同编号生成方式";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dgvContractID
            // 
            this.dgvContractID.AllowUserToAddRows = false;
            this.dgvContractID.AllowUserToDeleteRows = false;
            this.dgvContractID.AllowUserToOrderColumns = true;
            this.dgvContractID.AllowUserToResizeColumns = false;
            this.dgvContractID.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dgvContractID.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvContractID.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvContractID.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dgvContractID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvContractID.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvContractID.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvContractID.ColumnHeadersHeight = 30;
            this.dgvContractID.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ContractID_Prefix,
            this.ZrCode,
            this.RowID,
            this.isdel,
            this.ContractID_HaveYear,
            this.ContractID_YearLength,
            this.ContractID_Division1,
            this.ContractID_HaveMonth,
            this.ContractID_Division2,
            this.ContractID_HaveDay,
            this.ContractID_Division3,
            this.cmbContractID_SerialMode,
            this.ContractID_SerialLength,
            this.ContractID_Start,
            this.ContractID_Suffix,
            this.ckbRestartSerialContractID});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvContractID.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvContractID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvContractID.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvContractID.EnableHeadersVisualStyles = false;
            this.dgvContractID.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dgvContractID.GridColor = System.Drawing.Color.LightGray;
            this.dgvContractID.Location = new System.Drawing.Point(0, 0);
            this.dgvContractID.Margin = new System.Windows.Forms.Padding(0);
            this.dgvContractID.MultiSelect = false;
            this.dgvContractID.Name = "dgvContractID";
            this.dgvContractID.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvContractID.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvContractID.RowHeadersVisible = false;
            this.dgvContractID.RowHeadersWidth = 25;
            this.dgvContractID.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvContractID.RowTemplate.Height = 21;
            this.dgvContractID.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvContractID.Size = new System.Drawing.Size(1072, 437);
            this.dgvContractID.TabIndex = 65;
            this.dgvContractID.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvContractID_DataError);
            // 
            // ContractID_Prefix
            // 
            this.ContractID_Prefix.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ContractID_Prefix.DataPropertyName = "ContractID_Prefix";
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            this.ContractID_Prefix.DefaultCellStyle = dataGridViewCellStyle5;
            this.ContractID_Prefix.HeaderText = "前缀";
            this.ContractID_Prefix.MinimumWidth = 60;
            this.ContractID_Prefix.Name = "ContractID_Prefix";
            this.ContractID_Prefix.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ContractID_Prefix.Width = 60;
            // 
            // ZrCode
            // 
            this.ZrCode.DataPropertyName = "ZrCode";
            this.ZrCode.HeaderText = "ZrCode";
            this.ZrCode.Name = "ZrCode";
            this.ZrCode.Visible = false;
            // 
            // RowID
            // 
            this.RowID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.RowID.DataPropertyName = "RowID";
            this.RowID.HeaderText = "RowID";
            this.RowID.Name = "RowID";
            this.RowID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.RowID.Visible = false;
            // 
            // isdel
            // 
            this.isdel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.isdel.DataPropertyName = "IsDel";
            this.isdel.HeaderText = "isdel";
            this.isdel.Name = "isdel";
            this.isdel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.isdel.Visible = false;
            // 
            // ContractID_HaveYear
            // 
            this.ContractID_HaveYear.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ContractID_HaveYear.DataPropertyName = "ContractID_HaveYear";
            this.ContractID_HaveYear.HeaderText = "包含年份";
            this.ContractID_HaveYear.MinimumWidth = 80;
            this.ContractID_HaveYear.Name = "ContractID_HaveYear";
            this.ContractID_HaveYear.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ContractID_HaveYear.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ContractID_HaveYear.Width = 80;
            // 
            // ContractID_YearLength
            // 
            this.ContractID_YearLength.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ContractID_YearLength.DataPropertyName = "ContractID_YearLength";
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            this.ContractID_YearLength.DefaultCellStyle = dataGridViewCellStyle6;
            this.ContractID_YearLength.HeaderText = "年份位数";
            this.ContractID_YearLength.MinimumWidth = 80;
            this.ContractID_YearLength.Name = "ContractID_YearLength";
            this.ContractID_YearLength.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ContractID_YearLength.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ContractID_YearLength.Width = 80;
            // 
            // ContractID_Division1
            // 
            this.ContractID_Division1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ContractID_Division1.DataPropertyName = "ContractID_Division1";
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            this.ContractID_Division1.DefaultCellStyle = dataGridViewCellStyle7;
            this.ContractID_Division1.HeaderText = "分隔符";
            this.ContractID_Division1.MinimumWidth = 80;
            this.ContractID_Division1.Name = "ContractID_Division1";
            this.ContractID_Division1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ContractID_Division1.Width = 80;
            // 
            // ContractID_HaveMonth
            // 
            this.ContractID_HaveMonth.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ContractID_HaveMonth.DataPropertyName = "ContractID_HaveMonth";
            this.ContractID_HaveMonth.HeaderText = "包含月份";
            this.ContractID_HaveMonth.MinimumWidth = 80;
            this.ContractID_HaveMonth.Name = "ContractID_HaveMonth";
            this.ContractID_HaveMonth.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ContractID_HaveMonth.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ContractID_HaveMonth.Width = 80;
            // 
            // ContractID_Division2
            // 
            this.ContractID_Division2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ContractID_Division2.DataPropertyName = "ContractID_Division2";
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
            this.ContractID_Division2.DefaultCellStyle = dataGridViewCellStyle8;
            this.ContractID_Division2.HeaderText = "分隔符";
            this.ContractID_Division2.MinimumWidth = 80;
            this.ContractID_Division2.Name = "ContractID_Division2";
            this.ContractID_Division2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ContractID_Division2.Width = 80;
            // 
            // ContractID_HaveDay
            // 
            this.ContractID_HaveDay.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ContractID_HaveDay.DataPropertyName = "ContractID_HaveDay";
            this.ContractID_HaveDay.HeaderText = "包含日期";
            this.ContractID_HaveDay.MinimumWidth = 80;
            this.ContractID_HaveDay.Name = "ContractID_HaveDay";
            this.ContractID_HaveDay.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ContractID_HaveDay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ContractID_HaveDay.Width = 80;
            // 
            // ContractID_Division3
            // 
            this.ContractID_Division3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ContractID_Division3.DataPropertyName = "ContractID_Division3";
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Black;
            this.ContractID_Division3.DefaultCellStyle = dataGridViewCellStyle9;
            this.ContractID_Division3.HeaderText = "分隔符";
            this.ContractID_Division3.MinimumWidth = 80;
            this.ContractID_Division3.Name = "ContractID_Division3";
            this.ContractID_Division3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ContractID_Division3.Width = 80;
            // 
            // cmbContractID_SerialMode
            // 
            this.cmbContractID_SerialMode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.cmbContractID_SerialMode.DataPropertyName = "ContractID_SerialMode";
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Black;
            this.cmbContractID_SerialMode.DefaultCellStyle = dataGridViewCellStyle10;
            this.cmbContractID_SerialMode.HeaderText = "流水方式";
            this.cmbContractID_SerialMode.Name = "cmbContractID_SerialMode";
            this.cmbContractID_SerialMode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cmbContractID_SerialMode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ContractID_SerialLength
            // 
            this.ContractID_SerialLength.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ContractID_SerialLength.DataPropertyName = "ContractID_SerialLength";
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.Black;
            this.ContractID_SerialLength.DefaultCellStyle = dataGridViewCellStyle11;
            this.ContractID_SerialLength.HeaderText = "流水号位数";
            this.ContractID_SerialLength.MinimumWidth = 100;
            this.ContractID_SerialLength.Name = "ContractID_SerialLength";
            this.ContractID_SerialLength.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ContractID_SerialLength.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ContractID_Start
            // 
            this.ContractID_Start.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ContractID_Start.DataPropertyName = "ContractID_Start";
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.Black;
            this.ContractID_Start.DefaultCellStyle = dataGridViewCellStyle12;
            this.ContractID_Start.HeaderText = "流水号初始值";
            this.ContractID_Start.Name = "ContractID_Start";
            this.ContractID_Start.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ContractID_Suffix
            // 
            this.ContractID_Suffix.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ContractID_Suffix.DataPropertyName = "ContractID_Suffix";
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.Black;
            this.ContractID_Suffix.DefaultCellStyle = dataGridViewCellStyle13;
            this.ContractID_Suffix.HeaderText = "后缀";
            this.ContractID_Suffix.MinimumWidth = 60;
            this.ContractID_Suffix.Name = "ContractID_Suffix";
            this.ContractID_Suffix.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ContractID_Suffix.Width = 60;
            // 
            // ckbRestartSerialContractID
            // 
            this.ckbRestartSerialContractID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ckbRestartSerialContractID.DataPropertyName = "RestartSerialContractID";
            this.ckbRestartSerialContractID.HeaderText = "重新计数";
            this.ckbRestartSerialContractID.MinimumWidth = 80;
            this.ckbRestartSerialContractID.Name = "ckbRestartSerialContractID";
            this.ckbRestartSerialContractID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ckbRestartSerialContractID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ckbRestartSerialContractID.Width = 80;
            // 
            // btnClear
            // 
            this.btnClear.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(44, 32);
            this.btnClear.Text = "清除";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // FormContractIDSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1080, 508);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStripOperate);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormContractIDSetting";
            this.Text = "合同编号设置";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvContractID)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
