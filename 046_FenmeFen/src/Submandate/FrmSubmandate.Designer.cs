using System;
using System.Collections.Generic;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;

namespace FenmeFen.Submandate
{
    /// <summary>
    /// 转委
    /// </summary>
    public class FrmSubmandate : ZrUserFormBase.FormListBase, ZrUserFormBase.IQueryPaging
    {
        private System.Collections.Generic.Dictionary<string, string> importField;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripButton btnModify;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.DateTimePicker dtp报告From;
        public System.Windows.Forms.DateTimePicker dtp报告Tooo;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.CheckBox chb报告;
        public System.Windows.Forms.DateTimePicker dtp领取From;
        public System.Windows.Forms.DateTimePicker dtp领取Tooo;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.CheckBox chb流转日期;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txbReportID;
        public System.Windows.Forms.DateTimePicker dtp委托From;
        public System.Windows.Forms.DateTimePicker dtp委托Tooo;
        private System.Windows.Forms.Label label19;
        public System.Windows.Forms.CheckBox chb委托;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox txb使用部位;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox txb委托单位;
        public System.Windows.Forms.TextBox txb工程名称;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox txb检测项目;
        private System.Windows.Forms.Label label4;
        private ZrDbComponent.WinFormPager winFormPager1;
        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.ToolStripButton btnCopyAdd;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txt样品名称;
        private System.Windows.Forms.ToolStripButton btnExport;
        private System.Windows.Forms.ToolStripButton btnImport;

        private readonly BllQuerySubmandate bllQuerySubmandate = new BllQuerySubmandate();
        private readonly BllQuery bllQuery = new BllQuery();
        private System.Collections.Generic.List<string> listZrCode = new System.Collections.Generic.List<string>();
        private BRARITOR.Base.CommonFunctions.ExcelImportExport export = new BRARITOR.Base.CommonFunctions.ExcelImportExport();
        private System.ComponentModel.IContainer components = null;

        public FrmSubmandate()
        {
            this.InitializeComponent();
            this.InitFormStyle(true);
            this.Init();

            bindingData();
        }

        public override void Init()
        {
            base.Init();

            cmbStatus.SelectedIndex = 0;

            initFormPager();
            this.winFormPager1.PageIndexChanged += this.winFormPager1_PageIndexChanged;

            this.dgvData.ReadOnly = false;
            SetDataGridViewBinding(dgvData, null);
            ZrUserFormBase.Helper.DGV_BindingCellFormattingForDate(dgvData);

            this.DataGridViewOrderColumnInfo = new BRARITOR.Model.DataGridViewOrderColumn();
            ZrUserFormBase.Helper.DGV_BindingColumnHeaderMouseClick(this.dgvData, this.DataGridViewOrderColumnInfo);

            ZrUserFormBase.Helper.BindingExportEvent(
                this,
                this.btnExport,
                dgvData,
                this.Text);
        }

        /// <summary>
        /// 初始化操作.
        /// </summary>
        private void initFormPager()
        {
            this.winFormPager1.PageIndexChanged += delegate (object s, EventArgs e)
            {
                System.Data.DataTable dt = this.winFormPager1.GetPageData();
                this.dgvData.DataSource = dt;
            };
        }

        private void winFormPager1_PageIndexChanged(object sender, EventArgs e)
        {
            System.Data.DataTable dt = this.winFormPager1.GetPageData();
            this.dgvData.DataSource = dt;
        }

        public ZrDbComponent.PageInfo GetPageInfo()
        {
            return bllQuerySubmandate.GetPageInfo(getWhere(), ZrApplicationMap.ApplicationData.FC1);
        }

        private void bindingData()
        {
            var pageInfo = this.GetPageInfo();
            this.winFormPager1.Initial(pageInfo);
            System.Data.DataTable dt = this.winFormPager1.GetPageData();
            this.dgvData.DataSource = dt;

            ZrUserFormBase.Helper.DGV_HideColumns(this.dgvData, "FC", "RowID", "CreateDateTime");
            ZrUserFormBase.Helper.DGV_AddColumnSelect(this.dgvData);
        }

        private string getWhere()
        {
            string strWhere = null;

            if (cmbStatus.SelectedIndex != 0)
            {
                strWhere += string.Format(" AND ReportSend='{0}'", cmbStatus.Text.Replace("'", "''"));
            }

            if (!string.IsNullOrEmpty(txbReportID.Text))
            {
                strWhere += string.Format(" AND ReportCode like '%{0}%'", txbReportID.Text.Replace("'", "''"));
            }

            if (!string.IsNullOrEmpty(txb使用部位.Text))
            {
                strWhere += string.Format(" AND Position like '%{0}%'", txb使用部位.Text.Replace("'", "''"));
            }

            if (!string.IsNullOrEmpty(txt样品名称.Text))
            {
                strWhere += $" AND SampleName like '%{txt样品名称.Text.Replace("'", "''")}%'";
            }

            if (!string.IsNullOrEmpty(txb检测项目.Text))
            {
                strWhere += string.Format(" AND CheckItem like '%{0}%'", txb检测项目.Text.Replace("'", "''"));
            }

            if (!string.IsNullOrEmpty(txb工程名称.Text))
            {
                strWhere += string.Format(" AND ProjectName like '%{0}%'", txb工程名称.Text.Replace("'", "''"));
            }

            if (!string.IsNullOrEmpty(txb委托单位.Text))
            {
                strWhere += string.Format(" AND TrustDepartment like '%{0}%'", txb委托单位.Text.Replace("'", "''"));
            }

            if (chb委托.Checked)
            {
                strWhere += string.Format(" AND TrustDate>='{0}' AND TrustDate<'{1}'", dtp委托From.Value.ToZrDate(), dtp委托Tooo.Value.AddDays(1).ToZrDate());
            }

            if (chb流转日期.Checked)
            {
                strWhere += string.Format(" AND SubmandateDate>='{0}' AND SubmandateDate<'{1}' ", dtp领取From.Value.ToZrDate(), dtp领取Tooo.Value.AddDays(1).ToZrDate());
            }

            if (chb报告.Checked)
            {
                strWhere += string.Format(" AND ReportDate>='{0}' AND ReportDate<'{1}'", dtp报告From.Value.ToZrDate(), dtp报告Tooo.Value.AddDays(1).ToZrDate());
            }

            return strWhere;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (chb委托.Checked && isCheckDate(dtp委托From, dtp委托Tooo))
            {
                System.Windows.Forms.MessageBox.Show("委托起始日期不能大于结束日期.", "查询条件", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            else if (chb流转日期.Checked && isCheckDate(dtp领取From, dtp领取Tooo))
            {
                System.Windows.Forms.MessageBox.Show("流转起始日期不能大于结束日期.", "查询条件", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            else if (chb报告.Checked && isCheckDate(dtp报告From, dtp报告Tooo))
            {
                System.Windows.Forms.MessageBox.Show("报告起始日期不能大于结束日期.", "查询条件", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            else
            {
                this.bindingData();
            }

        }
        /// <summary>
        /// 日期检查
        /// </summary>
        /// <param name="date1"></param>
        /// <param name="date2"></param>
        /// <returns>
        /// 开始日期大于结束日期返回true, 否则返回false
        /// </returns>
        private bool isCheckDate(System.Windows.Forms.DateTimePicker date1, System.Windows.Forms.DateTimePicker date2)
        {
            DateTime dateFrom = Convert.ToDateTime(date1.Value.ToString("yyyy-MM-dd 00:00:00"));
            DateTime dateTo = Convert.ToDateTime(date2.Value.ToString("yyyy-MM-dd 23:59:59"));

            if (dateFrom < dateTo)
            {
                return false;
            }
            return true;
        }

        private void chb委托_CheckedChanged(object sender, EventArgs e)
        {
            dtp委托From.Enabled = chb委托.Checked;
            dtp委托Tooo.Enabled = chb委托.Checked;
        }

        private void chb领取_CheckedChanged(object sender, EventArgs e)
        {
            dtp领取From.Enabled = chb流转日期.Checked;
            dtp领取Tooo.Enabled = chb流转日期.Checked;
        }

        private void chb报告_CheckedChanged(object sender, EventArgs e)
        {
            dtp报告From.Enabled = chb报告.Checked;
            dtp报告Tooo.Enabled = chb报告.Checked;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            FrmSubmandateEdit frmNew = new FrmSubmandateEdit("1");
            if (frmNew.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                bindingData();
            }
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            getRowID();
            if (RowID == null) return;

            FrmSubmandateEdit frmUpdate = new FrmSubmandateEdit("3", RowID);
            if (frmUpdate.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                bindingData();
            }
        }

        private void btnCopyAdd_Click(object sender, EventArgs e)
        {
            getRowID();
            if (RowID == null) return;

            FrmSubmandateEdit frmCopy = new FrmSubmandateEdit("2", RowID);
            if (frmCopy.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                bindingData();
            }
        }

        private string RowID = null;
        private void getRowID()
        {
            RowID = null;

            //获取勾选的记录 ，如果没有则获取当前焦点行的记录
            for (int index = 0; index < dgvData.Rows.Count; index++)
            {
                if ((bool)dgvData.Rows[index].Cells["选择"].EditedFormattedValue)
                {
                    RowID = dgvData.Rows[index].Cells["RowID"].Value.ToString();
                    break;
                }
            }

            if (RowID == null)
            {
                if (this.dgvData.SelectedRows.Count > 0)
                {
                    RowID = this.dgvData.SelectedRows[0].Cells["RowID"].Value.ToString();
                }
                if (RowID == null)
                {
                    BRARITOR.Base.CommonFunctions.MsgShow.MsgInfo("请选择待操作记录!", "系统消息");
                    return;
                }
            }
        }
        private readonly BllSubmandate bll = new BllSubmandate();

        private void FrmSubmandate_Load(object sender, EventArgs e)
        {
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            List<string> selected = new List<string>();


            for (int index = 0; index < dgvData.Rows.Count; index++)
            {
                if ((bool)dgvData.Rows[index].Cells["选择"].EditedFormattedValue)
                {
                    string _RowID = dgvData.Rows[index].Cells["RowID"].Value.ToString();
                    selected.Add(_RowID);
                }
            }

            if (selected.Count <= 0)
            {
                BRARITOR.Base.CommonFunctions.MsgShow.MsgInfo("请选择待操作记录!", "系统消息");
                return;
            }


            if (BRARITOR.Base.CommonFunctions.MsgShow.MsgOK("确认删除所选项吗？", "系统消息") == false) return;

            bool result = bll.DeleteInfo(selected);
            ZrUserFormBase.Helper.ShowOperateResult(result);
            if (result)
            {
                this.bindingData();
            }
        }

        /// <summary>
        /// 初始化导入字段
        /// </summary>
        private void initimportField()
        {
            if (importField == null)
            {
                importField = new System.Collections.Generic.Dictionary<string, string>();
                importField.Add("委托单位", "TrustDepartment");
                importField.Add("工程名称", "ProjectName");
                importField.Add("样品名称", "SampleName");
                importField.Add("检测项目或参数", "CheckItem");
                importField.Add("使用部位", "Position");
                importField.Add("组数", "GroupNumber");

                importField.Add("委托日期", "TrustDate");
                importField.Add("流转日期", "SubmandateDate");
                importField.Add("处理日期", "ProcessDate");

                importField.Add("缴费单位", "PaymentUnit");

                importField.Add("修改信息", "ModifyInfo");
                importField.Add("报告接收日期", "AcceptDate");
                importField.Add("报告编号", "ReportCode");
                importField.Add("报告日期", "ReportDate");
                importField.Add("报告发放", "ReportSend");
                importField.Add("委托说明", "TrustDetails");
                importField.Add("备注", "Remark1");

                importField.Add("收费单号", "PaymentNo");
                importField.Add("单价", "UnitPrice");
                importField.Add("附加费用", "Surcharge");
                importField.Add("总价", "TotalPrice");
                importField.Add("折扣", "Discount");
                importField.Add("交款日期", "PaymentDate");
                importField.Add("实收金额", "AmountReceived");
                importField.Add("业务员", "BusinessManager");
            }
        }

        /// <summary>
        /// 导入
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {

            var filePath = ZrUserFormBase.Helper.SelectExcelFile();
            if (filePath.IsBlank()) return;


            initimportField();

            if (importField.NotHasItem())
            {
                BRARITOR.Base.CommonFunctions.MsgShow.MsgWarm("没有配置导入的字段信息。", "系统消息");
                return;
            }

            System.Data.DataTable dt  = export.ImportExcel( filePath);
            if (dt.NotHasRows())
            {
                MsgShow.MsgWarm("所选文件没有可导入的数据。", "系统消息");
                return;
            }

            Dictionary<string, string> importFields = new Dictionary<string, string>();
            List<string> listSql = new List<string>();

            System.Text.StringBuilder sbInsert = new System.Text.StringBuilder();
            System.Text.StringBuilder sbValue = new System.Text.StringBuilder();

            sbInsert.Append("INSERT INTO T_CK_Submandate(FC,RowID");
            for (int j = 0; j < dt.Columns.Count; j++)
            {
                if (importField.ContainsKey(dt.Columns[j].Caption))
                {
                    sbInsert.AppendFormat(",{0}", importField[dt.Columns[j].Caption]);

                    importFields.Add(dt.Columns[j].Caption, importField[dt.Columns[j].Caption]);
                }
            }
            sbInsert.AppendFormat(")VALUES('{0}'", ZrApplicationMap.ApplicationData.FC1);

            if (importFields.Count == 0)
            {
                BRARITOR.Base.CommonFunctions.MsgShow.MsgWarm("没有可是别的导入字段。", "系统消息");
                return;
            }

            var loading = new BRARITOR.Base.CommonFunctions.Loading(this.Handle);

            try
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sbValue.Clear().AppendFormat(",'{0}'", Guid.NewGuid().ToString());

                    foreach (var importField in importFields)
                    {
                        sbValue.AppendFormat(",'{0}'", (dt.Rows[i][importField.Key].ObjectToString() ?? string.Empty).Replace("'", "''"));
                    }

                    listSql.Add(sbInsert.ToString() + sbValue.ToString() + ")");
                }

                int intResult = BRARITOR.Runtime.SQLObbeVik.ExecuteSqlTran(listSql);

                loading.HideLoading();
                BRARITOR.Base.CommonFunctions.MsgTips.Show($"成功导入{intResult}条数据。", 2, System.Drawing.ContentAlignment.MiddleCenter, 300);
            }
            catch(Exception ex)
            {
                ZrLog4Net.File.WriteLines(listSql);

                ZrLog4Net.File.WriteLine(ex.ToString());
                loading.HideLoading();
                BRARITOR.Base.CommonFunctions.MsgShow.MsgError(ex.Message, "系统消息");
            }
            finally
            {
                loading.HideLoading();
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnCopyAdd = new System.Windows.Forms.ToolStripButton();
            this.btnModify = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnExport = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txt样品名称 = new System.Windows.Forms.TextBox();
            this.dtp报告From = new System.Windows.Forms.DateTimePicker();
            this.dtp报告Tooo = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.chb报告 = new System.Windows.Forms.CheckBox();
            this.dtp领取From = new System.Windows.Forms.DateTimePicker();
            this.dtp领取Tooo = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.chb流转日期 = new System.Windows.Forms.CheckBox();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txbReportID = new System.Windows.Forms.TextBox();
            this.dtp委托From = new System.Windows.Forms.DateTimePicker();
            this.dtp委托Tooo = new System.Windows.Forms.DateTimePicker();
            this.label19 = new System.Windows.Forms.Label();
            this.chb委托 = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txb使用部位 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txb委托单位 = new System.Windows.Forms.TextBox();
            this.txb工程名称 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txb检测项目 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.winFormPager1 = new ZrDbComponent.WinFormPager();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.btnImport = new System.Windows.Forms.ToolStripButton();
            this.toolStripOperate.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAdd,
            this.btnCopyAdd,
            this.btnModify,
            this.btnDelete,
            this.btnExport,
            this.btnImport});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(1184, 37);
            this.toolStripOperate.TabIndex = 55;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnAdd
            // 
            this.btnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(44, 34);
            this.btnAdd.Text = "新增";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnCopyAdd
            // 
            this.btnCopyAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnCopyAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopyAdd.Name = "btnCopyAdd";
            this.btnCopyAdd.Size = new System.Drawing.Size(76, 34);
            this.btnCopyAdd.Text = "复制新增";
            this.btnCopyAdd.Click += new System.EventHandler(this.btnCopyAdd_Click);
            // 
            // btnModify
            // 
            this.btnModify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(44, 34);
            this.btnModify.Text = "修改";
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(44, 34);
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnExport
            // 
            this.btnExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(44, 34);
            this.btnExport.Text = "导出";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txt样品名称);
            this.panel1.Controls.Add(this.dtp报告From);
            this.panel1.Controls.Add(this.dtp报告Tooo);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.chb报告);
            this.panel1.Controls.Add(this.dtp领取From);
            this.panel1.Controls.Add(this.dtp领取Tooo);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.chb流转日期);
            this.panel1.Controls.Add(this.cmbStatus);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txbReportID);
            this.panel1.Controls.Add(this.dtp委托From);
            this.panel1.Controls.Add(this.dtp委托Tooo);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Controls.Add(this.chb委托);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.txb使用部位);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.txb委托单位);
            this.panel1.Controls.Add(this.txb工程名称);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.txb检测项目);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.winFormPager1);
            this.panel1.Controls.Add(this.dgvData);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1184, 499);
            this.panel1.TabIndex = 56;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(567, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 125;
            this.label1.Text = "样品名称";
            // 
            // txt样品名称
            // 
            this.txt样品名称.BackColor = System.Drawing.SystemColors.Window;
            this.txt样品名称.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txt样品名称.Location = new System.Drawing.Point(621, 6);
            this.txt样品名称.Name = "txt样品名称";
            this.txt样品名称.Size = new System.Drawing.Size(177, 21);
            this.txt样品名称.TabIndex = 126;
            // 
            // dtp报告From
            // 
            this.dtp报告From.CustomFormat = "yyyy-MM-dd";
            this.dtp报告From.Enabled = false;
            this.dtp报告From.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp报告From.Location = new System.Drawing.Point(368, 57);
            this.dtp报告From.Name = "dtp报告From";
            this.dtp报告From.Size = new System.Drawing.Size(84, 21);
            this.dtp报告From.TabIndex = 123;
            // 
            // dtp报告Tooo
            // 
            this.dtp报告Tooo.CustomFormat = "yyyy-MM-dd";
            this.dtp报告Tooo.Enabled = false;
            this.dtp报告Tooo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp报告Tooo.Location = new System.Drawing.Point(459, 57);
            this.dtp报告Tooo.Name = "dtp报告Tooo";
            this.dtp报告Tooo.Size = new System.Drawing.Size(84, 21);
            this.dtp报告Tooo.TabIndex = 124;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.ForeColor = System.Drawing.Color.DarkGray;
            this.label10.Location = new System.Drawing.Point(450, 61);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(12, 12);
            this.label10.TabIndex = 121;
            this.label10.Text = "-";
            // 
            // chb报告
            // 
            this.chb报告.AutoSize = true;
            this.chb报告.BackColor = System.Drawing.Color.Transparent;
            this.chb报告.ForeColor = System.Drawing.Color.Black;
            this.chb报告.Location = new System.Drawing.Point(299, 60);
            this.chb报告.Name = "chb报告";
            this.chb报告.Size = new System.Drawing.Size(72, 16);
            this.chb报告.TabIndex = 122;
            this.chb报告.Text = "报告日期";
            this.chb报告.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.chb报告.UseVisualStyleBackColor = false;
            this.chb报告.CheckedChanged += new System.EventHandler(this.chb报告_CheckedChanged);
            // 
            // dtp领取From
            // 
            this.dtp领取From.CustomFormat = "yyyy-MM-dd";
            this.dtp领取From.Enabled = false;
            this.dtp领取From.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp领取From.Location = new System.Drawing.Point(623, 57);
            this.dtp领取From.Name = "dtp领取From";
            this.dtp领取From.Size = new System.Drawing.Size(84, 21);
            this.dtp领取From.TabIndex = 119;
            // 
            // dtp领取Tooo
            // 
            this.dtp领取Tooo.CustomFormat = "yyyy-MM-dd";
            this.dtp领取Tooo.Enabled = false;
            this.dtp领取Tooo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp领取Tooo.Location = new System.Drawing.Point(714, 57);
            this.dtp领取Tooo.Name = "dtp领取Tooo";
            this.dtp领取Tooo.Size = new System.Drawing.Size(84, 21);
            this.dtp领取Tooo.TabIndex = 120;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.DarkGray;
            this.label9.Location = new System.Drawing.Point(705, 60);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(12, 12);
            this.label9.TabIndex = 117;
            this.label9.Text = "-";
            // 
            // chb流转日期
            // 
            this.chb流转日期.AutoSize = true;
            this.chb流转日期.BackColor = System.Drawing.Color.Transparent;
            this.chb流转日期.ForeColor = System.Drawing.Color.Black;
            this.chb流转日期.Location = new System.Drawing.Point(554, 60);
            this.chb流转日期.Name = "chb流转日期";
            this.chb流转日期.Size = new System.Drawing.Size(72, 16);
            this.chb流转日期.TabIndex = 118;
            this.chb流转日期.Text = "流转日期";
            this.chb流转日期.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.chb流转日期.UseVisualStyleBackColor = false;
            this.chb流转日期.CheckedChanged += new System.EventHandler(this.chb领取_CheckedChanged);
            // 
            // cmbStatus
            // 
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Items.AddRange(new object[] {
            "全部",
            "待发放",
            "已发放"});
            this.cmbStatus.Location = new System.Drawing.Point(869, 6);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(177, 20);
            this.cmbStatus.TabIndex = 114;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(815, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 113;
            this.label2.Text = "报告发放";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(952, 28);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(94, 46);
            this.btnSearch.TabIndex = 112;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(563, 36);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 98;
            this.label3.Text = "报告编号";
            // 
            // txbReportID
            // 
            this.txbReportID.Location = new System.Drawing.Point(621, 30);
            this.txbReportID.Name = "txbReportID";
            this.txbReportID.Size = new System.Drawing.Size(177, 21);
            this.txbReportID.TabIndex = 99;
            // 
            // dtp委托From
            // 
            this.dtp委托From.CustomFormat = "yyyy-MM-dd";
            this.dtp委托From.Enabled = false;
            this.dtp委托From.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp委托From.Location = new System.Drawing.Point(91, 57);
            this.dtp委托From.Name = "dtp委托From";
            this.dtp委托From.Size = new System.Drawing.Size(84, 21);
            this.dtp委托From.TabIndex = 110;
            // 
            // dtp委托Tooo
            // 
            this.dtp委托Tooo.CustomFormat = "yyyy-MM-dd";
            this.dtp委托Tooo.Enabled = false;
            this.dtp委托Tooo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp委托Tooo.Location = new System.Drawing.Point(182, 57);
            this.dtp委托Tooo.Name = "dtp委托Tooo";
            this.dtp委托Tooo.Size = new System.Drawing.Size(84, 21);
            this.dtp委托Tooo.TabIndex = 111;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.ForeColor = System.Drawing.Color.DarkGray;
            this.label19.Location = new System.Drawing.Point(173, 57);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(12, 12);
            this.label19.TabIndex = 108;
            this.label19.Text = "-";
            // 
            // chb委托
            // 
            this.chb委托.AutoSize = true;
            this.chb委托.BackColor = System.Drawing.Color.Transparent;
            this.chb委托.ForeColor = System.Drawing.Color.Black;
            this.chb委托.Location = new System.Drawing.Point(22, 60);
            this.chb委托.Name = "chb委托";
            this.chb委托.Size = new System.Drawing.Size(72, 16);
            this.chb委托.TabIndex = 109;
            this.chb委托.Text = "委托日期";
            this.chb委托.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.chb委托.UseVisualStyleBackColor = false;
            this.chb委托.CheckedChanged += new System.EventHandler(this.chb委托_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(312, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 102;
            this.label6.Text = "委托单位";
            // 
            // txb使用部位
            // 
            this.txb使用部位.BackColor = System.Drawing.SystemColors.Window;
            this.txb使用部位.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txb使用部位.Location = new System.Drawing.Point(89, 30);
            this.txb使用部位.Name = "txb使用部位";
            this.txb使用部位.Size = new System.Drawing.Size(177, 21);
            this.txb使用部位.TabIndex = 106;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(33, 33);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 103;
            this.label7.Text = "使用部位";
            // 
            // txb委托单位
            // 
            this.txb委托单位.BackColor = System.Drawing.SystemColors.Window;
            this.txb委托单位.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txb委托单位.Location = new System.Drawing.Point(366, 6);
            this.txb委托单位.Name = "txb委托单位";
            this.txb委托单位.Size = new System.Drawing.Size(177, 21);
            this.txb委托单位.TabIndex = 107;
            // 
            // txb工程名称
            // 
            this.txb工程名称.BackColor = System.Drawing.SystemColors.Window;
            this.txb工程名称.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txb工程名称.Location = new System.Drawing.Point(89, 6);
            this.txb工程名称.Name = "txb工程名称";
            this.txb工程名称.Size = new System.Drawing.Size(177, 21);
            this.txb工程名称.TabIndex = 105;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(33, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 101;
            this.label5.Text = "工程名称";
            // 
            // txb检测项目
            // 
            this.txb检测项目.BackColor = System.Drawing.SystemColors.Window;
            this.txb检测项目.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.txb检测项目.Location = new System.Drawing.Point(365, 30);
            this.txb检测项目.Name = "txb检测项目";
            this.txb检测项目.Size = new System.Drawing.Size(177, 21);
            this.txb检测项目.TabIndex = 104;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(278, 33);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 12);
            this.label4.TabIndex = 100;
            this.label4.Text = "检测项目/参数";
            // 
            // winFormPager1
            // 
            this.winFormPager1.BackColor = System.Drawing.Color.AliceBlue;
            this.winFormPager1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.winFormPager1.Font = new System.Drawing.Font("宋体", 9F);
            this.winFormPager1.Location = new System.Drawing.Point(0, 472);
            this.winFormPager1.Margin = new System.Windows.Forms.Padding(2);
            this.winFormPager1.Name = "winFormPager1";
            this.winFormPager1.PageIndex = 0;
            this.winFormPager1.RecordCount = 0;
            this.winFormPager1.Size = new System.Drawing.Size(1184, 27);
            this.winFormPager1.TabIndex = 0;
            this.winFormPager1.PageIndexChanged += new System.EventHandler(this.winFormPager1_PageIndexChanged);
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AllowUserToResizeRows = false;
            this.dgvData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.GridColor = System.Drawing.Color.LightGray;
            this.dgvData.Location = new System.Drawing.Point(6, 83);
            this.dgvData.Margin = new System.Windows.Forms.Padding(2);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(1171, 385);
            this.dgvData.TabIndex = 0;
            // 
            // btnImport
            // 
            this.btnImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(44, 34);
            this.btnImport.Text = "导入";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // FrmSubmandate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 536);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStripOperate);
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmSubmandate";
            this.Text = "台账 - 转委列表";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmSubmandate_Load);
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
