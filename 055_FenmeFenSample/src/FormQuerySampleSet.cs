/*
 * Edits the query sample settings for one query guid in a grid and saves them as a list of
 * T_CM_QuerySampleSet rows. The constructor loads the stored rows through BllQuerySample into the
 * grid. Users then edit cells, drop dragged text onto a row's ControlName cell, or delete rows.
 * beforeSave colors invalid cells and gates both the validate and save buttons, and save turns
 * every row except the trailing new row into a model. The switch button toggles between the normal
 * view and a split layout beside a form created by reflection, using the size and MDI parent
 * captured at Load to restore the normal view.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;
using ZrCHKFormBase;
using ZrProcessInterface;
using ZrUserFormBase;

namespace FenmeFenSample
{
    public class FormQuerySampleSet : FormListBase
    {
        /// <summary>
        /// Form created by CreataInstance and shown to the right in split view; it is closed and
        /// cleared when the normal view is restored.
        /// </summary>
        private Form editForm;
        /// <summary>
        /// Captured at Load so the form can be reattached after split view detaches it from its MDI
        /// parent.
        /// </summary>
        private Form parentForm;
        /// <summary>
        /// Key used to load the rows and stamped onto every saved row.
        /// </summary>
        private string queryGuid;
        private ToolStrip toolStripOperate;
        private ToolStripButton btnSave;
        private ToolStripButton btnValid;
        private ToolStripButton btnChangeView;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem tsmDelete;
        private ToolStripLabel toolStripLabel1;
        private ZrControl.DataGridViewEdit dgvData;
        private DataGridViewTextBoxColumn ColumnName;
        private DataGridViewTextBoxColumn GetField;
        private DataGridViewTextBoxColumn ControlName;
        private DataGridViewComboBoxColumn SetType;
        private DataGridViewTextBoxColumn OrderNO;
        private DataGridViewCheckBoxColumn IsVisible;
        private BllQuerySample BllQuerySample = new BllQuerySample();
        /// <summary>
        /// Passed to Initial of the reflected form; when empty the switch button does nothing.
        /// </summary>
        private string currentZrCode = "";             //过程码
        /// <summary>
        /// True while split view is active. The button handler also assigns its value as the
        /// visibility of three columns and the validate button.
        /// </summary>
        private bool IsAll = false;
        /// <summary>
        /// Size recorded at Load and restored when leaving split view.
        /// </summary>
        int height = 0;
        int width = 0;
        bool isChangeView = false;
        private System.ComponentModel.IContainer components = null;
        public FormQuerySampleSet(string ZrCode,string queryGuid)
        {
            InitializeComponent();
            this.queryGuid = queryGuid;
            // Allowing added rows keeps a trailing new row in the grid, which is why the save and
            // validation loops stop at Rows.Count - 1.
            dgvData.AllowUserToDeleteRows = true;
            dgvData.AllowUserToAddRows = true;
            dgvData.RowHeadersVisible = true;
            dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.AllowDrop = true;
            this.dgvData.AllowDrop = true;
            this.dgvData.DragDrop += new DragEventHandler(this.dgv_DragDrop);
            this.dgvData.DragEnter += new DragEventHandler(this.dgv_DragEnter);
            // RowsAdded also fires for rows added by bindingData, whose defaults are then
            // overwritten with the loaded values.
            this.dgvData.RowsAdded += new DataGridViewRowsAddedEventHandler(dgvData_RowsAdded);
            this.currentZrCode = ZrCode;
            bindingData(BllQuerySample.GetQuerySampleSet(queryGuid,ApplicationData.FC1));
        }

        private void FormParamterSet_Load(object sender, EventArgs e)
        {
            height = this.Height;
            width = this.Width;
            parentForm = this.MdiParent;
        }

        private void dgv_DragEnter(object sender, DragEventArgs e)
        {
            // Any drag is accepted as a copy; its content is only read on drop.
            e.Effect = DragDropEffects.Copy;
        }
        private void dgv_DragDrop(object sender, DragEventArgs e)
        {
            // Reads the first format the data object offers and uses its string form as the
            // control name.
            string str = e.Data.GetData(e.Data.GetFormats()[0]).ToString();
            // DragEventArgs coordinates are screen coordinates, so GetRowFromPoint maps each row
            // rectangle to the screen before testing it; a drop outside every displayed row is
            // ignored.
            int rowIndex = this.GetRowFromPoint(e.X, e.Y);
            if (rowIndex >= 0)
            {
                this.dgvData.Rows[rowIndex].Cells["ControlName"].Value = str.ToString();
            }
        }
        private int GetRowFromPoint(int x, int y)
        {
            // Rows that are not displayed return an empty rectangle from GetRowDisplayRectangle,
            // so only visible rows can match.
            for (int i = 0; i < this.dgvData.RowCount; i++)
            {
                Rectangle rowDisplayRectangle = this.dgvData.GetRowDisplayRectangle(i, false);
                if (this.dgvData.RectangleToScreen(rowDisplayRectangle).Contains(x, y))
                    return i;
            }
            return -1;
        }
        private void dgvData_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Defaults for a newly added row: the third row (index 2) gets order number 3, and its
            // type is the label that getSetType gives for 1.
            dgvData.Rows[e.RowIndex].Cells["OrderNO"].Value = e.RowIndex + 1;
            dgvData.Rows[e.RowIndex].Cells["SetType"].Value = "结果";
        }
        /// <summary>
        /// 绑定
        /// </summary>
        /// <param name="ListCheckParameter"></param>
        private void bindingData(List<T_CM_QuerySampleSet> ListCheckParameter)
        {
            // Clears the grid first. A null or empty list then leaves only the new row.
            dgvData.Rows.Clear();
            if (ListCheckParameter != null && ListCheckParameter.Count > 0)
            {
                for (int i = 0; i < ListCheckParameter.Count; i++)
                {
                    int rowIndex = dgvData.Rows.Add();
                    dgvData.Rows[rowIndex].Cells["OrderNO"].Value = ListCheckParameter[i].OrderNO;
                    dgvData.Rows[rowIndex].Cells["ColumnName"].Value = ListCheckParameter[i].ColumnName;
                    dgvData.Rows[rowIndex].Cells["ControlName"].Value = ListCheckParameter[i].ControlName;
                    dgvData.Rows[rowIndex].Cells["GetField"].Value = ListCheckParameter[i].GetField;
                    // A stored 0 becomes the condition label; any other value becomes the result
                    // label.
                    dgvData.Rows[rowIndex].Cells["SetType"].Value = getSetType(Convert.ToInt32(ListCheckParameter[i].SetType));
                    dgvData.Rows[rowIndex].Cells["IsVisible"].Value = ListCheckParameter[i].IsVisible;
                }
            }
            // With at least one loaded row, gives the trailing new row the next order number. For
            // example, 3 loaded rows plus the new row make Rows.Count 4, so it gets the string
            // "4".
            if (dgvData.Rows.Count > 1 && dgvData.Rows[dgvData.Rows.Count - 1].Cells["ColumnName"].Value == null)
            {
                dgvData.Rows[dgvData.Rows.Count - 1].Cells["OrderNO"].Value = dgvData.Rows.Count.ToString();
            }
        }
        /// <summary>
        /// 获取写类型，0条件，1结果
        /// </summary>
        /// <param name="SetType"></param>
        /// <returns></returns>
        private string getSetType(int SetType)
        {
            if (SetType == 0)
            {
                return "条件";
            }
            else
            {
                return "结果";
            }
        }

       
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited so validation and the loop below see its value.
            this.dgvData.EndEdit();
            if (!beforeSave())
                return;
            List<T_CM_QuerySampleSet> ListQuerySampleSet = new List<T_CM_QuerySampleSet>();
            for (int i = 0; i < dgvData.Rows.Count - 1; i++)
            {
                T_CM_QuerySampleSet model = new T_CM_QuerySampleSet();
                model.ColumnName = StringTool.GetNullValueForEmpty(dgvData.Rows[i].Cells["ColumnName"].Value);
                model.ControlName = StringTool.GetNullValueForEmpty(dgvData.Rows[i].Cells["ControlName"].Value);
                model.GetField = StringTool.GetNullValueForEmpty(dgvData.Rows[i].Cells["GetField"].Value);
                model.QueryGuid = this.queryGuid;
                string setType = StringTool.GetNullValueForEmpty(dgvData.Rows[i].Cells["SetType"].Value);
                // Only the exact condition label saves as 0; everything else saves as 1.
                if (setType == "条件")
                {
                    model.SetType = 0;
                }
                else
                {
                    model.SetType = 1;
                }
                // Convert.ToBoolean returns false for a null value, so a checkbox never touched
                // saves as false.
                model.IsVisible = Convert.ToBoolean(dgvData.Rows[i].Cells["IsVisible"].Value);
                model.OrderNO = Convert.ToInt32(dgvData.Rows[i].Cells["OrderNO"].Value);
                // The same FC1 value that was used when loading the rows.
                model.FC = ApplicationData.FC1;
                ListQuerySampleSet.Add(model);
            }
            // On success the form closes; on failure the edits stay in the grid.
            if (BllQuerySample.SaveQuerySampleSet(ListQuerySampleSet))
            {
                MsgShow.ShowOperationSuccess();
                this.Close();
            }
            else
            {
                MsgShow.ShowOperationFail();
            }
        }

        private void btnChangeView_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.currentZrCode))
                return;
            // Leaving split view: IsAll is true here, so the assignments below show the hidden
            // columns and the validate button again.
            if (IsAll)
            {
                btnValid.Visible = IsAll;
                dgvData.Columns["SetType"].Visible = IsAll;
                dgvData.Columns["IsVisible"].Visible = IsAll;
                dgvData.Columns["OrderNO"].Visible = IsAll;
                this.Height = height;
                this.Width = width;
                this.isChangeView = false;
                this.MdiParent = parentForm;
                if (this.editForm != null)
                {
                    this.editForm.Close();
                    this.editForm = null;
                }
                IsAll = !IsAll;
            }
            else
            {
                // The created object must be both a Form and an IZrProcessRefelection for the
                // casts below.
                object instance = CreataInstance();
                Form myForm = (Form)instance;
                this.editForm = myForm;
                IZrProcessRefelection iproce = (IZrProcessRefelection)instance;

                // The layout changes only if Initial reports success in Edit mode for the current
                // code.
                bool initialized = iproce.Initial("", "", this.currentZrCode, OperationTypeEnum.Edit, "");
                if (initialized)
                {
                    // IsAll is false here, so these lines hide the columns and the validate
                    // button.
                    btnValid.Visible = IsAll;
                    dgvData.Columns["SetType"].Visible = IsAll;
                    dgvData.Columns["IsVisible"].Visible = IsAll;
                    dgvData.Columns["OrderNO"].Visible = IsAll;

                    this.WindowState = FormWindowState.Normal;
                    this.isChangeView = true;
                    // Detaching from the MDI parent lets the form be placed at the screen origin
                    // as a top-level window.
                    this.MdiParent = null;// 设置该窗体的父窗体 

                    // This form takes a 400-pixel strip at the left of the working area. The
                    // editor fills the rest, so a 1920-wide area puts the editor at Left 400 with
                    // Width 1520.
                    this.Width = 400;
                    this.Left = 0;       // 设置X轴坐标 
                    this.Top = 0;         // 设置Y轴坐标  
                    this.Height = Screen.GetWorkingArea(this).Height;// 设置窗体高度 

                    // The editor is shown before it is sized and positioned.
                    myForm.Show();
                    myForm.Owner = this; // 设置右侧窗体的拥有者为左侧窗体           
                    myForm.Top = 0;
                    myForm.Height = Screen.GetWorkingArea(this).Height;
                    myForm.Left = this.Left + this.Width;
                    myForm.Width = Screen.GetWorkingArea(this).Width - this.Width;
                    myForm.BringToFront();
                    myForm.TopLevel = true;
                    IsAll = !IsAll;
                }
                else
                {
                    MsgShow.MsgError("无法打开配置窗体", "系统消息");
                }

            }
        }
        /// <summary>
        /// Loads the assembly named ZrProcess and creates ZrProcess.FormProcess through its
        /// parameterless constructor.
        /// </summary>
        public object CreataInstance()
        {
            System.Reflection.Assembly assembly = Assembly.Load("ZrProcess");
            object objectRefelection = assembly.CreateInstance("ZrProcess.FormProcess");//Formname为动态加载的类名
            return objectRefelection;
        }

        private void btnValid_Click(object sender, EventArgs e)
        {
            // Runs the same checks as save without saving anything.
            if (!beforeSave())
                return;
            MsgShow.MsgInfo("验证成功", "系统消息");
            
        }

        /// <summary>
        /// Checks each row except the trailing new row. ColumnName, GetField and SetType must be
        /// non-empty, and OrderNO must pass RegexValidTool.IsNumber. Failing cells turn orange and
        /// passing ones turn white, which clears earlier marks. The loop does not stop at the first
        /// error, so every bad cell is marked. ControlName and IsVisible are not checked.
        /// </summary>
        private bool beforeSave()
        {
            string msg = "";
            for (int i = 0; i < dgvData.Rows.Count - 1; i++)
            {
                string ColumnName = StringTool.GetNullValueForEmpty(dgvData.Rows[i].Cells["ColumnName"].Value);
                if (string.IsNullOrEmpty(ColumnName))
                {
                    dgvData.Rows[i].Cells["ColumnName"].Style.BackColor = Color.DarkOrange;
                    msg = "错误信息";
                }
                else
                {
                    dgvData.Rows[i].Cells["ColumnName"].Style.BackColor = Color.White;
                }
                string GetField = StringTool.GetNullValueForEmpty(dgvData.Rows[i].Cells["GetField"].Value);
                if (string.IsNullOrEmpty(GetField))
                {
                    dgvData.Rows[i].Cells["GetField"].Style.BackColor = Color.DarkOrange;
                    msg = "错误信息";
                }
                else
                {
                    dgvData.Rows[i].Cells["GetField"].Style.BackColor = Color.White;
                }
                string SetType = StringTool.GetNullValueForEmpty(dgvData.Rows[i].Cells["SetType"].Value);
                if (string.IsNullOrEmpty(SetType))
                {
                    dgvData.Rows[i].Cells["SetType"].Style.BackColor = Color.DarkOrange;
                    msg = "错误信息";
                }
                else
                {
                    dgvData.Rows[i].Cells["SetType"].Style.BackColor = Color.White;
                }
                bool IsNumber = RegexValidTool.IsNumber(dgvData.Rows[i].Cells["OrderNO"].Value,false);
                if (!IsNumber)
                {
                    dgvData.Rows[i].Cells["OrderNO"].Style.BackColor = Color.DarkOrange;
                    msg = "错误信息";
                }
                else
                {
                    dgvData.Rows[i].Cells["OrderNO"].Style.BackColor = Color.White;
                }

            }
            if (string.IsNullOrEmpty(msg))
            {
                return true;
            }
            else
            {
                MsgShow.MsgError("验证未通过,请先修正。", "系统消息");
                return false;
            }
        }

        private void tsmDelete_Click(object sender, EventArgs e)
        {
            // Skips the delete when no cell is current or the current row is the trailing new row.
            if (this.dgvData.CurrentCell != null && this.dgvData.CurrentCell.RowIndex != -1 && this.dgvData.CurrentCell.RowIndex != this.dgvData.Rows.Count - 1)
            {
                this.dgvData.Rows.RemoveAt(this.dgvData.CurrentCell.RowIndex);
            }
        }

        /// <summary>
        /// Disposes the designer container together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar, the context menu holding the delete item, and the six grid columns.
        /// The SetType combo column only offers the two type labels, and the Load event is wired to
        /// FormParamterSet_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStripOperate = new ToolStrip();
            this.btnValid = new ToolStripButton();
            this.btnSave = new ToolStripButton();
            this.btnChangeView = new ToolStripButton();
            this.toolStripLabel1 = new ToolStripLabel();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.tsmDelete = new ToolStripMenuItem();
            this.dgvData = new ZrControl.DataGridViewEdit(this.components);
            this.ColumnName = new DataGridViewTextBoxColumn();
            this.GetField = new DataGridViewTextBoxColumn();
            this.ControlName = new DataGridViewTextBoxColumn();
            this.SetType = new DataGridViewComboBoxColumn();
            this.OrderNO = new DataGridViewTextBoxColumn();
            this.IsVisible = new DataGridViewCheckBoxColumn();
            this.toolStripOperate.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new ToolStripItem[] {
            this.btnValid,
            this.btnSave,
            this.btnChangeView,
            this.toolStripLabel1});
            this.toolStripOperate.Location = new Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new Size(1048, 37);
            this.toolStripOperate.TabIndex = 52;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnValid
            // 
            this.btnValid.ImageTransparentColor = Color.Magenta;
            this.btnValid.Name = "btnValid";
            this.btnValid.Size = new Size(44, 34);
            this.btnValid.Text = "验证";
            this.btnValid.Click += new EventHandler(this.btnValid_Click);
            // 
            // btnSave
            // 
            this.btnSave.ImageTransparentColor = Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(44, 34);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnChangeView
            // 
            this.btnChangeView.ImageTransparentColor = Color.Magenta;
            this.btnChangeView.Name = "btnChangeView";
            this.btnChangeView.Size = new Size(44, 34);
            this.btnChangeView.Text = "切换";
            this.btnChangeView.Click += new EventHandler(this.btnChangeView_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = ToolStripItemAlignment.Right;
            this.toolStripLabel1.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.toolStripLabel1.ForeColor = SystemColors.MenuHighlight;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new Size(18, 34);
            this.toolStripLabel1.Text = "?";
            this.toolStripLabel1.ToolTipText = "关键字不能以数字开头";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.tsmDelete});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(113, 26);
            // 
            // tsmDelete
            // 
            this.tsmDelete.Name = "tsmDelete";
            this.tsmDelete.Size = new Size(112, 22);
            this.tsmDelete.Text = "删除行";
            this.tsmDelete.Click += new EventHandler(this.tsmDelete_Click);
            // 
            // dgvData
            // 
            this.dgvData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Columns.AddRange(new DataGridViewColumn[] {
            this.ColumnName,
            this.GetField,
            this.ControlName,
            this.SetType,
            this.OrderNO,
            this.IsVisible});
            this.dgvData.ContextMenuStrip = this.contextMenuStrip1;
            this.dgvData.Dock = DockStyle.Fill;
            this.dgvData.Location = new Point(0, 37);
            this.dgvData.Margin = new Padding(4);
            this.dgvData.Name = "dgvData";
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.Size = new Size(1048, 409);
            this.dgvData.TabIndex = 53;
            // 
            // ColumnName
            // 
            this.ColumnName.HeaderText = "列名";
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.Width = 168;
            // 
            // GetField
            // 
            this.GetField.HeaderText = "取值字段";
            this.GetField.Name = "GetField";
            this.GetField.Width = 167;
            // 
            // ControlName
            // 
            this.ControlName.HeaderText = "赋值控件";
            this.ControlName.Name = "ControlName";
            this.ControlName.Resizable = DataGridViewTriState.True;
            this.ControlName.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ControlName.Width = 168;
            // 
            // SetType
            // 
            this.SetType.HeaderText = "参数表对应列";
            this.SetType.Items.AddRange(new object[] {
            "条件",
            "结果"});
            this.SetType.MinimumWidth = 100;
            this.SetType.Name = "SetType";
            this.SetType.Resizable = DataGridViewTriState.True;
            this.SetType.Width = 167;
            // 
            // OrderNO
            // 
            this.OrderNO.HeaderText = "排序号";
            this.OrderNO.Name = "OrderNO";
            this.OrderNO.Resizable = DataGridViewTriState.True;
            this.OrderNO.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.OrderNO.Width = 168;
            // 
            // IsVisible
            // 
            this.IsVisible.HeaderText = "是否显示";
            this.IsVisible.Name = "IsVisible";
            this.IsVisible.Width = 167;
            // 
            // FormQuerySampleSet
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1048, 446);
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.toolStripOperate);
            this.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "FormQuerySampleSet";
            this.Text = "参数表配置";
            this.Load += new EventHandler(this.FormParamterSet_Load);
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
