/*
 * A WinForms list screen for equipment records. It queries BllMachine by the keyword box and
 * ApplicationData.FC1, hands the result to winFormPager1, and binds each page into dgvData through
 * dataGridFormat. Add and edit go through FormMachineEdit: add reloads the list, while edit writes
 * the returned model back into the selected row in place. Delete sends the selected row's RowID
 * and MachineID, and export writes every matching record to Excel. Import reads an Excel sheet,
 * checks its headers and per-row values, then updates or adds each machine by MachineID.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZrDbComponent;
using ZrApplicationMap;
using BRARITOR.Base.CommonFunctions;
using ZrLog;
using BRARITOR.SystemExtendFunction;
using ZrUserFormBase;

namespace ZrMachineManage
{
    /// <summary>
    /// 设备管理
    /// </summary>
    public class FormMachineManage : FormListBase
    {
        private ToolStrip toolStripOperate;
        private ToolStripButton btnAdd;
        private ToolStripButton btnEdit;
        private ToolStripButton btnDelete;
        private ZrControl.DataGridViewDefault dgvData;
        private ToolStripButton btnExport;
        private ToolStripButton btnImport;
        private ZrControl.ZrDynamicTextBox txbKey;
        private Label label1;
        private Button btnQuery;
        private WinFormPager winFormPager1;
        private ToolTip toolTip1;
        /// <summary>
        /// Hidden from view, but btnDelete_Click reads its cell value, so this column has to stay
        /// in the grid.
        /// </summary>
        private DataGridViewTextBoxColumn RowID;
        /// <summary>
        /// Read by btnDelete_Click together with RowID to identify the record to delete.
        /// </summary>
        private DataGridViewTextBoxColumn MachineID;
        private DataGridViewTextBoxColumn MachineName;
        private DataGridViewTextBoxColumn MachineType;
        private DataGridViewTextBoxColumn MachineNumber;
        private DataGridViewTextBoxColumn AvailabilityDate;
        private DataGridViewTextBoxColumn CertificationNum;
        private DataGridViewTextBoxColumn MachinePrecision;
        private DataGridViewTextBoxColumn VerificationDate;
        private DataGridViewTextBoxColumn Department;
        private DataGridViewTextBoxColumn Manufacturer;
        private DataGridViewTextBoxColumn Remark;

        /// <summary>
        /// 业务类
        /// </summary>
        BllMachine BllMachine = new BllMachine();

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FormMachineManage()
        {
            InitializeComponent();
            // The tooltip only describes the fields the keyword is meant to match; the matching
            // itself happens inside GetMachine.
            toolTip1.SetToolTip(txbKey, "包含仪器ID、仪器名称、规格型号");
            // Page navigation re-reads the pager's page data without a new query, so keyword edits
            // take effect only after Query is pressed.
            winFormPager1.PageIndexChanged += winFormPager1_PageIndexChanged;
            // Registers dataGridFormat as the cell-value converter for dgvData, so date columns
            // show as short date strings or blanks.
            base.SetDataGridViewBinding(dgvData, this.dataGridFormat);
            this.bindingData();
        }

        private void winFormPager1_PageIndexChanged(object sender, EventArgs e)
        {
            // Takes the rows for the page the pager now reports and rebinds them into the grid.
            DataTable dt = winFormPager1.GetPageData();
            this.DataGridViewBinding(dgvData, dt);
        }

        #region 加载数据
        /// <summary>
        /// 加载数据
        /// </summary>
        private void bindingData()
        {
            // The third argument is passed as null. The pager receives the whole result as a
            // PageInfo rather than a DataTable.
            PageInfo pageInfo = this.BllMachine.GetMachine
                (this.txbKey.Text, ApplicationData.FC1, null);
            // The pager must get the new PageInfo before GetPageData, or the grid would show the
            // previous query's page.
            this.winFormPager1.Initial(pageInfo);
            DataTable dt = winFormPager1.GetPageData();
            this.DataGridViewBinding(dgvData, dt);
        }
        #endregion
        #region 工具按钮
        /// <summary>
        /// 查询按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            this.bindingData();
            // Only this path marks the columns non-sortable. Loads from the constructor, add,
            // delete and import do not call it.
            ZrUserFormBase.Helper.DGV_NotSortable(dgvData);
        }

        /// <summary>
        /// 【添加】按钮处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            FormMachineEdit form = new FormMachineEdit();
            T_MachineParams result = form.MyShowDialog();
            // A null result means the dialog saved nothing, so the grid is left as it is.
            // Otherwise the whole list is reloaded so the new record appears.
            if (result != null)
            {
                this.bindingData();
                MsgShow.ShowOperationSuccess();
            }
        }

        /// <summary>
        /// 【修改】按钮处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // With MultiSelect off and full-row selection, SelectedRows holds at most one row, and
            // index 0 is used below.
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToUpdate();
                return;
            }

            DTOAutoMapper<T_MachineParams> map = new DTOAutoMapper<T_MachineParams>();
            // Builds the model from the selected row, and dataGridViewToModelConvert turns the
            // displayed date strings back into DateTime values.
            var temp = map.DataGridViewRow2Model(dgvData.SelectedRows[0], this.dataGridViewToModelConvert);

            FormMachineEdit form = new FormMachineEdit(temp);
            T_MachineParams result = form.MyShowDialog();
            if (result != null)
            {
                // Writes the saved model into the same row using the display formatter instead of
                // reloading, so the current page and selection are kept.
                map.Model2DataGridViewRow(dgvData.SelectedRows[0], result, dataGridFormat);
                MsgShow.ShowOperationSuccess();
            }

        }

        /// <summary>
        /// 【删除】按钮处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToDelete();
                return;
            }

            if (MsgShow.ShowComfirmToDelete())
            {
                // The row is identified by both RowID and MachineID. The list is reloaded only
                // when DeleteMachine returns true; a false result shows no message.
                if (this.BllMachine.DeleteMachine(
                    Extend.ObjectToInt(dgvData.SelectedRows[0].Cells["RowID"].Value),
                    Extend.ObjectToInt(dgvData.SelectedRows[0].Cells["MachineID"].Value)))
                {
                    this.bindingData();
                }
            }
        }

        /// <summary>
        /// 日期格式转换
        /// </summary>
        /// <param name="ColumnName"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        private object dataGridFormat(string ColumnName, object Value)
        {
            // DBNull becomes an empty string and any other value is converted to DateTime and
            // shown as a short date in the current culture. Every other column passes through
            // unchanged.
            if (ColumnName == "AvailabilityDate")
            {
                return Value == DBNull.Value ? "" : Convert.ToDateTime(Value).ToShortDateString();
            }
            else if (ColumnName == "VerificationDate")
            {
                return Value == DBNull.Value ? "" : Convert.ToDateTime(Value).ToShortDateString();
            }
            else
                return Value;
        }

        /// <summary>
        /// 数据编辑窗口空值转换
        /// </summary>
        /// <param name="ColumnName"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        private object dataGridViewToModelConvert(string ColumnName, object Value)
        {
            // Reverses dataGridFormat for the edit dialog: a non-DBNull cell in either date column
            // is converted to DateTime. DBNull and all other columns are returned as they are.
            if (ColumnName == "AvailabilityDate")
            {
                if (Value != DBNull.Value)
                    return Convert.ToDateTime(Value);
            }
            if (ColumnName == "VerificationDate")
            {
                if (Value != DBNull.Value)
                    return Convert.ToDateTime(Value);
            }
            return Value;
        }

        /// <summary>
        /// 导出按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Fetches every matching record without paging, using the same keyword and FC1 as the
            // list.
            DataTable tb = this.BllMachine.GetAllMachine(this.txbKey.Text, ApplicationData.FC1);
            if (tb == null || tb.Rows.Count == 0)
            {
                MsgShow.MsgInfo("无设备数据", "系统消息");
                return;
            }

            // The file name carries the current time down to milliseconds, which keeps the names
            // of separate exports apart.
            ZrUserFormBase.Helper.ExportDataTableToExcel(tb, String.Format("设备台帐 {0}.xlsx",
                DateTime.Now.ToZryyyyMMdd_HHmmssfff()));
        }

        /// <summary>
        /// 导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = "请选择文件";
            dialog.Multiselect = false;
            dialog.Filter = "Excel报告|*.xls;*.xlsx";

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Import runs only when the file is not occupied; otherwise the warning in the
                // else branch is shown.
                if (!FileHelper.IsFileOccupied(dialog.FileName))
                {
                    ExcelImportExport IE = new ExcelImportExport();
                    DataTable tb = IE.ImportExcel(dialog.FileName);
                    if (tb == null || tb.Rows.Count == 0)
                    {
                        MsgShow.MsgInfo("无设备数据", "系统消息");
                        return;
                    }

                    // All eight headers are required. 厂家 and 备注 are optional and are read further
                    // down only when present.
                    if (!tb.Columns.Contains("仪器号") ||
                        !tb.Columns.Contains("仪器名称") ||
                        !tb.Columns.Contains("规格型号") ||
                        !tb.Columns.Contains("管理编号") ||
                        !tb.Columns.Contains("有效期") ||
                        !tb.Columns.Contains("检定证书编号") ||
                        !tb.Columns.Contains("设备精度") ||
                        !tb.Columns.Contains("检定日期"))
                    {
                        MsgShow.MsgInfo("导入的数据不正确", "系统消息");
                        return;
                    }
                    // Validation covers every row before any write, so a single bad row stops the
                    // whole import. The table then carries an added error column that can be
                    // exported for the user.
                    if (!this.validImportTable(tb))
                    {
                        if (MsgShow.MsgOK("导入的数据有错误，请查看错误报告", "系统消息"))
                        {
                            ZrUserFormBase.Helper.ExportDataTableToExcel(tb,
                                String.Format("设备台帐 {0} 错误信息.xlsx", DateTime.Now.ToZryyyyMMdd_HHmmssfff()));
                        }
                        return;
                    }
                    // count1 counts updates of existing IDs and count2 counts additions; the
                    // messages below report additions first.
                    int count1 = 0, count2 = 0;

                    for (int i = 0; i < tb.Rows.Count; i++)
                    {
                        // Conversion is expected to succeed here because validImportTable already
                        // checked 仪器号 with IsNumber.
                        int MachineID = Convert.ToInt32(tb.Rows[i]["仪器号"]);
                        T_MachineParams T_Machine = new T_MachineParams();
                        T_Machine.FC = ApplicationData.FC1;
                        T_Machine.MachineID = MachineID;
                        T_Machine.MachineName = tb.Rows[i]["仪器名称"].ObjectToString();
                        T_Machine.MachineNumber = tb.Rows[i]["管理编号"].ObjectToString();
                        T_Machine.MachinePrecision = tb.Rows[i]["设备精度"].ObjectToString();
                        T_Machine.MachineType = tb.Rows[i]["规格型号"].ObjectToString();
                        T_Machine.CertificationNum = tb.Rows[i]["检定证书编号"].ObjectToString();
                        if (tb.Columns.Contains("厂家"))
                            T_Machine.Manufacturer = tb.Rows[i]["厂家"].ObjectToString();
                        if (tb.Columns.Contains("备注"))
                            T_Machine.Remark = tb.Rows[i]["备注"].ObjectToString();
                        // An empty date cell leaves the property at its default instead of being
                        // converted.
                        if (!String.IsNullOrEmpty(tb.Rows[i]["有效期"].ObjectToString()))
                            T_Machine.AvailabilityDate = Convert.ToDateTime(tb.Rows[i]["有效期"]);
                        if (!String.IsNullOrEmpty(tb.Rows[i]["检定日期"].ObjectToString()))
                            T_Machine.VerificationDate = Convert.ToDateTime(tb.Rows[i]["检定日期"]);

                        // Upsert keyed on MachineID within FC1: an existing ID is updated,
                        // otherwise a new record is added.
                        if (this.BllMachine.ExistMachineID(MachineID, ApplicationData.FC1))//已经存在
                        {
                            this.BllMachine.UpdateMachine(T_Machine);
                            count1++;
                        }
                        else
                        {
                            this.BllMachine.AddMachine(T_Machine);
                            count2++;
                        }
                    }
                    // The log records both counts after all rows are written. The list is then
                    // reloaded so the imported data shows.
                    ZrLogFactory.SaveOperationLog(LogTypeEnum.Import, String.Format("导入仪器文档，成功增加{0}条数据、更新{1}条数据", count2, count1),
                          ApplicationData.FC1);
                    this.bindingData();
                    MsgShow.MsgInfo(String.Format("成功增加{0}条数据、更新{1}条数据", count2, count1), "系统消息");
                }
                else
                {
                    MsgShow.MsgWarm("文件被占用", "系统消息");
                }
            }
        }

        /// <summary>
        /// 检查导入数据的格式是否正确
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        private bool validImportTable(DataTable dt)
        {
            // Set to true once any row has an error; the method returns its negation, so true
            // means every row passed.
            bool ret = false;
            // Adds the error column to the caller's table itself, which is why btnImport_Click's
            // error report includes the messages.
            dt.Columns.Add("错误信息");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string ErrMsg = "";
                if (!RegexValidTool.IsNumber(dt.Rows[i]["仪器号"], false))
                {
                    ErrMsg += "【仪器号】信息错误,";
                }
                // Date cells are checked only when non-empty; a value that Convert.ToDateTime
                // rejects appends an error instead of throwing.
                if (!String.IsNullOrEmpty(StringTool.GetNullValueForEmpty(dt.Rows[i]["有效期"])))
                {
                    try
                    {
                        Convert.ToDateTime(dt.Rows[i]["有效期"]);
                    }
                    catch
                    {
                        ErrMsg += "【有效期】信息错误,";
                    }
                }
                if (!String.IsNullOrEmpty(StringTool.GetNullValueForEmpty(dt.Rows[i]["检定日期"])))
                {
                    try
                    {
                        Convert.ToDateTime(dt.Rows[i]["检定日期"]);
                    }
                    catch
                    {
                        ErrMsg += "【检定日期】信息错误,";
                    }
                }

                // Drops the trailing comma. For example, two bad dates give
                // "【有效期】信息错误,【检定日期】信息错误", and a clean row gets an empty string.
                ErrMsg = ErrMsg.TrimEnd(',');
                dt.Rows[i]["错误信息"] = ErrMsg;

                if (!string.IsNullOrEmpty(ErrMsg))
                {
                    ret = true;
                }
            }

            return !ret;
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container that owns the grid, keyword box and tooltip, then
            // lets the base form release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMachineManage));
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnExport = new System.Windows.Forms.ToolStripButton();
            this.btnImport = new System.Windows.Forms.ToolStripButton();
            this.dgvData = new ZrControl.DataGridViewDefault(this.components);
            this.txbKey = new ZrControl.ZrDynamicTextBox(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.btnQuery = new System.Windows.Forms.Button();
            this.winFormPager1 = new ZrDbComponent.WinFormPager();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.RowID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MachineID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MachineName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MachineType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MachineNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AvailabilityDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CertificationNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MachinePrecision = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VerificationDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Department = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Manufacturer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStripOperate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnEdit,
            this.btnDelete,
            this.btnExport,
            this.btnImport});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(1198, 30);
            this.toolStripOperate.TabIndex = 50;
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
            // btnExport
            // 
            this.btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(36, 27);
            this.btnExport.Text = "导出";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnImport
            // 
            this.btnImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(36, 27);
            this.btnImport.Text = "导入";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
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
            this.MachineID,
            this.MachineName,
            this.MachineType,
            this.MachineNumber,
            this.AvailabilityDate,
            this.CertificationNum,
            this.MachinePrecision,
            this.VerificationDate,
            this.Department,
            this.Manufacturer,
            this.Remark});
            this.dgvData.GridColor = System.Drawing.Color.LightGray;
            this.dgvData.Location = new System.Drawing.Point(4, 71);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(1186, 351);
            this.dgvData.TabIndex = 51;
            // 
            // txbKey
            // 
            this.txbKey.BorderColor = System.Drawing.Color.Red;
            this.txbKey.Location = new System.Drawing.Point(96, 42);
            this.txbKey.Name = "txbKey";
            this.txbKey.Size = new System.Drawing.Size(122, 21);
            this.txbKey.TabIndex = 53;
            this.txbKey.ZrDescription = null;
            this.txbKey.ZrEnumType = 0;
            this.txbKey.ZrExplain = null;
            this.txbKey.ZrField = null;
            this.txbKey.ZrFieldLength = 0;
            this.txbKey.ZrFormat = null;
            this.txbKey.ZrIsNotNull = false;
            this.txbKey.ZrIsReadOnly = false;
            this.txbKey.ZrShowLabelName = null;
            this.txbKey.ZrShowMode = (int)ZrControl.DynamicTextboxShowModeEnum.Default;
            this.txbKey.ZrTable = null;
            this.txbKey.ZrVerify = null;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(49, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 54;
            this.label1.Text = "关键字";
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(224, 42);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(66, 23);
            this.btnQuery.TabIndex = 55;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // winFormPager1
            // 
            this.winFormPager1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.winFormPager1.BackColor = System.Drawing.Color.AliceBlue;
            this.winFormPager1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("winFormPager1.BackgroundImage")));
            this.winFormPager1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.winFormPager1.Location = new System.Drawing.Point(4, 428);
            this.winFormPager1.Name = "winFormPager1";
            this.winFormPager1.PageIndex = 0;
            this.winFormPager1.RecordCount = 0;
            this.winFormPager1.Size = new System.Drawing.Size(1186, 31);
            this.winFormPager1.TabIndex = 56;
            // 
            // RowID
            // 
            this.RowID.HeaderText = "RowID";
            this.RowID.Name = "RowID";
            this.RowID.ReadOnly = true;
            this.RowID.Visible = false;
            // 
            // MachineID
            // 
            this.MachineID.HeaderText = "设备号";
            this.MachineID.Name = "MachineID";
            this.MachineID.ReadOnly = true;
            // 
            // MachineName
            // 
            this.MachineName.HeaderText = "仪器名称";
            this.MachineName.Name = "MachineName";
            this.MachineName.ReadOnly = true;
            // 
            // MachineType
            // 
            this.MachineType.HeaderText = "规格型号";
            this.MachineType.Name = "MachineType";
            this.MachineType.ReadOnly = true;
            // 
            // MachineNumber
            // 
            this.MachineNumber.HeaderText = "管理编号";
            this.MachineNumber.Name = "MachineNumber";
            this.MachineNumber.ReadOnly = true;
            // 
            // AvailabilityDate
            // 
            this.AvailabilityDate.HeaderText = "有效期";
            this.AvailabilityDate.Name = "AvailabilityDate";
            this.AvailabilityDate.ReadOnly = true;
            // 
            // CertificationNum
            // 
            this.CertificationNum.HeaderText = "检定证书编号";
            this.CertificationNum.Name = "CertificationNum";
            this.CertificationNum.ReadOnly = true;
            // 
            // MachinePrecision
            // 
            this.MachinePrecision.HeaderText = "设备精度";
            this.MachinePrecision.Name = "MachinePrecision";
            this.MachinePrecision.ReadOnly = true;
            // 
            // VerificationDate
            // 
            this.VerificationDate.HeaderText = "检定日期";
            this.VerificationDate.Name = "VerificationDate";
            this.VerificationDate.ReadOnly = true;
            // 
            // Department
            // 
            this.Department.HeaderText = "使用部门";
            this.Department.Name = "Department";
            this.Department.ReadOnly = true;
            // 
            // Manufacturer
            // 
            this.Manufacturer.HeaderText = "厂家";
            this.Manufacturer.Name = "Manufacturer";
            this.Manufacturer.ReadOnly = true;
            // 
            // Remark
            // 
            this.Remark.HeaderText = "备注";
            this.Remark.Name = "Remark";
            this.Remark.ReadOnly = true;
            // 
            // FormMachineManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1198, 462);
            this.Controls.Add(this.winFormPager1);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txbKey);
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.toolStripOperate);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormMachineManage";
            this.Text = "设备管理";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        
    }
}
