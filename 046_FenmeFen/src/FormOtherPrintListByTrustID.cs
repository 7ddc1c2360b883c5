/*
 * Lists commissioned trust records for one print type so the user can filter them, page through
 * them, tick rows and send them to a print dialog. The constructor loads the tree's codes for the
 * print type and looks up its file config. A class-node click on the tree, or the search button,
 * runs bindingData, which picks the code list, maps the print-status choice, builds a WHERE
 * fragment in getWhere, loads the pager and binds the first page. The print button collects the
 * ticked rows, or else the selected row, and hands them to FormOtherPrint. currentZrCode and
 * listZrCode carry the tree choice between these steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.Model;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrControl;
using ZrDbComponent;
using FenmeFen.Report;
using ZrUserFormBase;

namespace FenmeFen
{
    /// <summary>
    /// 自写取样、报告批量打印
    /// </summary>
    public class FormOtherPrintListByTrustID : FormListBase
    {
        /// <summary>
        /// Fixed to 委托编制 in the constructor; its name is what bllQueryReport is built with.
        /// </summary>
        private readonly QueryTypeEnum queryType;
        private readonly BllQueryReport bllQueryReport;
        /// <summary>
        /// Passed to the tree code lookup, the page query and the print dialog, and used in the
        /// window title.
        /// </summary>
        private readonly string printType;
        /// <summary>
        /// True when the print type's template is not private; stays false if the print type has no
        /// config entry.
        /// </summary>
        private bool isCommon;
        /// <summary>
        /// Stays null when DictSampleFileConfig has no entry for the print type.
        /// </summary>
        private readonly SampleFileConfig sampleFileConfig;
        private TextBox txbTrustID;
        private Panel panel1;
        private Label label3;
        private Label label1;
        private TextBox txbReportID;
        public DateTimePicker dtp委托From;
        public DateTimePicker dtp委托Tooo;
        private Label label19;
        public CheckBox chb委托;
        private Label label6;
        public TextBox txb施工单位;
        private Label label7;
        public TextBox txb委托单位;
        public TextBox txb工程名称;
        private Label label5;
        public TextBox txb工程代码;
        private Label label4;
        private WinFormPager winFormPager1;
        private DataGridViewDefault dgvData;
        private ToolStripButton btnChangeShow;
        private ToolStrip toolStripOperate;
        private ToolStripButton btnViewReport;
        private SplitContainer splitContainer1;
        private LorvoVel.CheckClassTreeForUser lorvoVel1;
        private Label label2;
        private ComboBox cmbIsReportPrinted;
        private ToolStripButton btnSearch;
        private Label lblDataSource;
        private ComboBox cmbDataSource;
        private BllQuery BllQuery = new BllQuery();
        /// <summary>
        /// Empty means no class node is chosen, so bindingData queries every code the tree holds.
        /// </summary>
        private string currentZrCode = "";
        private List<string> listZrCode = new List<string>();
        private IContainer components = null;

        public FormOtherPrintListByTrustID(string PrintType)
        {
            InitializeComponent();

            queryType = QueryTypeEnum.委托编制;
            bllQueryReport = new BllQueryReport(queryType.ToString());
            // Uses the parameter, since printType is only assigned further down.
            lorvoVel1.Init(bllQueryReport.GetNeedShowZrCodes(ApplicationData.FC1, PrintType), 0);
            lorvoVel1.CKTreeClickEvent += lorvoVel1_CKTreeClickEvent;
            // Together with the next line this subscribes two PageIndexChanged handlers, which run
            // in this order: the first sets DataSource directly, then
            // winFormPager1_PageIndexChanged binds the same page through DataGridViewBinding.
            initFormPager();
            winFormPager1.PageIndexChanged += winFormPager1_PageIndexChanged;
            // The grid must be editable so the check column added by addColumn can be ticked;
            // addColumn makes every other column read-only.
            dgvData.ReadOnly = false;
            // Index 0 is "全部", which bindingData maps to PrintStatusEnum.All.
            cmbIsReportPrinted.SelectedIndex = 0;
            this.printType= PrintType;
            this.Text = printType+ "打印列表";
            if (ApplicationData.DictSampleFileConfig.ContainsKey(PrintType))
            { 
                sampleFileConfig = ApplicationData.DictSampleFileConfig[PrintType];
                isCommon = !sampleFileConfig.IsPrivateTemplate;
            }
            else
            {
                // Only a message is shown; the form still opens, with sampleFileConfig null and
                // isCommon false.
                MsgShow.MsgError("未知的打印类型:" + PrintType + " 。");
            }

            Shown += FormOtherPrintListByTrustID_Shown;

        }
        /// <summary>
        /// The data-source filter stays hidden unless the user config asks for it; its items are
        /// the enum names, and getWhere sends the chosen index as the DataSource value.
        /// </summary>
        private void FormOtherPrintListByTrustID_Shown(object sender, EventArgs e)
        {
            if (UserConfig.IsShowDataSource_AtTrustFile)
            {
                cmbDataSource.Visible = true;
                lblDataSource.Visible = true;
                cmbDataSource.Items.AddRange(Enum.GetNames(typeof(CheckCommonInfoDataSourceEnum)));
                // Turns the integer stored in the 数据来源 column into its enum name for display;
                // blank or null cells are left as they are.
                dgvData.CellFormatting += (s1, e1) =>
                {
                    if (e1.Value == null || e1.Value.ToString().IsBlank()) return;
                    if (dgvData.Columns[e1.ColumnIndex].Name == "数据来源")
                    {
                        e1.Value = e1.Value = ((CheckCommonInfoDataSourceEnum)e1.Value.ObjectToInt()).ToString();
                    }
                };
            }
        }
        /// <summary>
        /// Only a class node sets the code and reloads; any other node clears the code without
        /// reloading, so the next search uses the tree's whole list.
        /// </summary>
        private void lorvoVel1_CKTreeClickEvent(LorvoVel.ClassTreeOut checkClassOut)
        {
            if (checkClassOut.IsCheckClass)
            {
                currentZrCode = checkClassOut.ZrCode;
                bindingData();
            }
            else
            {
                currentZrCode = "";
            }
        }
        private void initFormPager()
        {
            winFormPager1.PageIndexChanged += delegate (object s, EventArgs e)
            {
                var pageData = winFormPager1.GetPageData();
                dgvData.DataSource = pageData;
            };
        }
        private void winFormPager1_PageIndexChanged(object sender, EventArgs e)
        {
            var pageData = winFormPager1.GetPageData();
            DataGridViewBinding(dgvData, pageData);
        }
        private void bindingData()
        {
            // 计算页码		
            if (string.IsNullOrEmpty(currentZrCode))
            {
                // This assigns the tree's own list instead of a copy, so the branch below starts
                // a new list before it clears and fills it.
                listZrCode = lorvoVel1.ListZrCode;
            }
            else
            {
                listZrCode = new List<string>();
                listZrCode.Clear();
                listZrCode.Add(currentZrCode);
            }
            // Any text other than the two matched strings, including "全部", leaves the filter at
            // All.
            BllQueryReport.PrintStatusEnum printStatus = BllQueryReport.PrintStatusEnum.All;
            if (cmbIsReportPrinted.Text == "已打印")
            {
                printStatus = BllQueryReport.PrintStatusEnum.IsPrinted;
            }
            else if (cmbIsReportPrinted.Text == "未打印")
            {
                printStatus = BllQueryReport.PrintStatusEnum.IsNotPrinted;
            }

            // The query groups rows by trust ID; the pager keeps the result and serves pages from
            // it.
            var pageInfo = bllQueryReport.GetPageInfoGroupByTrustID(listZrCode, getWhere(), printStatus, printType, ApplicationData.FC1);
            this.winFormPager1.Initial(pageInfo);
            var pageData = this.winFormPager1.GetPageData();
            this.dgvData.DataSource = pageData;
            // ZRCode is hidden but not removed, because the print button reads it from each chosen
            // row.
            Helper.HideColumns(dgvData, "ZRCode");

            // Runs after the new DataSource is bound, and only adds the check column when the grid
            // does not already have one.
            addColumn();
        }
        /// <summary>
        /// Doubles single quotes so typed text stays inside the quoted SQL literal, e.g. a'b
        /// becomes a''b; null passes through unchanged.
        /// </summary>
        private static string escapeSql(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
        /// <summary>
        /// Always starts with the TrustTag=2 filter; each non-empty text box adds a substring LIKE
        /// joined by AND, so typing 12 matches A123.
        /// </summary>
        private string getWhere()
        {
            var result = " AND b.TrustTag=2";

            if (!string.IsNullOrEmpty(txbTrustID.Text))
            {
                result += string.Format(" AND b.TrustID like '%{0}%'", escapeSql(txbTrustID.Text));
            }
            if (!string.IsNullOrEmpty(txbReportID.Text))
            {
                result += string.Format(" AND b.OriginalReportID like '%{0}%'", escapeSql(txbReportID.Text));
            }
            if (!string.IsNullOrEmpty(txb工程代码.Text))
            {
                result += string.Format(" AND b.ProjectCode like '%{0}%'", escapeSql(txb工程代码.Text));
            }
            if (!string.IsNullOrEmpty(txb工程名称.Text))
            {
                result += string.Format(" AND b.ProjectName like '%{0}%'", escapeSql(txb工程名称.Text));
            }
            if (!string.IsNullOrEmpty(txb施工单位.Text))
            {
                result += string.Format(" AND b.ConstructDepartmentName like '%{0}%'", escapeSql(txb施工单位.Text));
            }
            if (!string.IsNullOrEmpty(txb委托单位.Text))
            {
                result += string.Format(" AND b.TrustDepartmentName like '%{0}%'", escapeSql(txb委托单位.Text));
            }
            if (chb委托.Checked)
            {
                // ToShortDateString formats with the current culture's short date pattern.
                result += string.Format(" AND b.TrustDate >='{0}'", dtp委托From.Value.ToShortDateString());
                // The end bound is one day past the picked To date, so records from any time on
                // that day still fall inside the range, e.g. To = 2024-03-05 gives TrustDate <
                // 2024-03-06.
                result += string.Format(" AND b.TrustDate <'{0}'", dtp委托Tooo.Value.AddDays(1).ToShortDateString());
            }
            // SelectedIndex is -1 when nothing is chosen, including while the combo is hidden, so
            // no data-source filter is added then.
            if(cmbDataSource.SelectedIndex>-1) result += $" AND b.DataSource='{cmbDataSource.SelectedIndex}'";
            return result;
        }
        /// <summary>
        /// Inserts a 选择 check column at index 0 and sets every other column read-only, so the tick
        /// is the only cell the user can edit.
        /// </summary>
        private void addColumn()
        {
            if (!this.dgvData.Columns.Contains("选择"))
            {
                DataGridViewCheckBoxColumn dck = new DataGridViewCheckBoxColumn(false);
                dck.Name = "选择";
                dck.HeaderText = "选择";

                dgvData.Columns.Insert(0, dck);
                this.dgvData.Columns["选择"].Width = 50;
                this.dgvData.Columns["选择"].ReadOnly = false;

                for (int i = 1; i < this.dgvData.Columns.Count; i++)
                {
                    this.dgvData.Columns[i].ReadOnly = true;
                }
            }
        }
        private void btnChangeShow_Click(object sender, EventArgs e)
        {
            // Hides or shows the tree panel of the split container.
            Helper.HideShowCKTree(sender, this.splitContainer1);
        }
        /// <summary>
        /// 委托日期间使用状态改变使用状态改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chb委托_CheckedChanged(object sender, EventArgs e)
        {
            // getWhere reads the pickers only while the box is checked.
            dtp委托From.Enabled = chb委托.Checked;
            dtp委托Tooo.Enabled = chb委托.Checked;
        }
        /// <summary>
        /// EditedFormattedValue is read so a tick whose cell is still in edit mode counts; each
        /// ticked row gives its 委托编号 and the hidden ZRCode.
        /// </summary>
        private void btnViewReport_Click(object sender, EventArgs e)
        {
            List<ReportItem> listReport = new List<ReportItem>();
            for (int i = 0; i < this.dgvData.Rows.Count; i++)
            {
                if ((bool)dgvData.Rows[i].Cells["选择"].EditedFormattedValue)
                {
                    var sampleID = dgvData.Rows[i].Cells["委托编号"].Value.ToString();
                    var zrCode= dgvData.Rows[i].Cells["ZRCode"].Value.ToString();
                    var model = new ReportItem();
                    model.TrustID = sampleID;
                    model.ZrCode = zrCode;
                    listReport.Add(model);
                }
            }

            // With nothing ticked and no selected row there is nothing to print, so the user is
            // told and the method returns.
            if (listReport.Count == 0 && dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgInfo("请选择要打印的行");
                return;
            }
            else
            {
                // With no ticks the first selected row is printed; MultiSelect is off, so at most
                // one row is selected.
                if (listReport.Count==0)
                {
                    var sampleID = dgvData.SelectedRows[0].Cells["委托编号"].Value.ToString();
                    var zrCode = dgvData.SelectedRows[0].Cells["ZRCode"].Value.ToString();
                    var model = new ReportItem();
                    model.TrustID = sampleID;
                    model.ZrCode = zrCode;
                    listReport.Add(model);
                }
                // Opens modally, and by trust ID, with the print type and the isCommon flag from
                // the constructor.
                FormOtherPrint f = new FormOtherPrint(listReport, printType, isCommon, PrintDataTypeEnum.ByTrustID);
                f.ShowDialog();
            }

        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            bindingData();
        }

        private void dgvData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Any column whose name ends in 日期 is shown as a date string instead of its raw value.
            if (e.Value != null && dgvData.Columns[e.ColumnIndex].Name.EndsWith("日期"))
            {
                e.Value = e.Value.ObjectToDateString();
            }
        }

        /// <summary>
        /// Disposes the designer component container before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Puts the class tree in the split container's left panel and the filters, grid and pager
        /// in the right; the date pickers start disabled and the data-source controls start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormOtherPrintListByTrustID));
            this.txbTrustID = new TextBox();
            this.panel1 = new Panel();
            this.lblDataSource = new Label();
            this.cmbDataSource = new ComboBox();
            this.label2 = new Label();
            this.cmbIsReportPrinted = new ComboBox();
            this.label3 = new Label();
            this.label1 = new Label();
            this.txbReportID = new TextBox();
            this.dtp委托From = new DateTimePicker();
            this.dtp委托Tooo = new DateTimePicker();
            this.label19 = new Label();
            this.chb委托 = new CheckBox();
            this.label6 = new Label();
            this.txb施工单位 = new TextBox();
            this.label7 = new Label();
            this.txb委托单位 = new TextBox();
            this.txb工程名称 = new TextBox();
            this.label5 = new Label();
            this.txb工程代码 = new TextBox();
            this.label4 = new Label();
            this.winFormPager1 = new WinFormPager();
            this.dgvData = new DataGridViewDefault(this.components);
            this.btnChangeShow = new ToolStripButton();
            this.toolStripOperate = new ToolStrip();
            this.btnSearch = new ToolStripButton();
            this.btnViewReport = new ToolStripButton();
            this.splitContainer1 = new SplitContainer();
            this.lorvoVel1 = new LorvoVel.CheckClassTreeForUser(this.components);
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.dgvData)).BeginInit();
            this.toolStripOperate.SuspendLayout();
            ((ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txbTrustID
            // 
            this.txbTrustID.Location = new Point(92, 14);
            this.txbTrustID.Name = "txbTrustID";
            this.txbTrustID.Size = new Size(87, 21);
            this.txbTrustID.TabIndex = 95;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblDataSource);
            this.panel1.Controls.Add(this.cmbDataSource);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cmbIsReportPrinted);
            this.panel1.Controls.Add(this.txbTrustID);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txbReportID);
            this.panel1.Controls.Add(this.dtp委托From);
            this.panel1.Controls.Add(this.dtp委托Tooo);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Controls.Add(this.chb委托);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.txb施工单位);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.txb委托单位);
            this.panel1.Controls.Add(this.txb工程名称);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.txb工程代码);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.winFormPager1);
            this.panel1.Controls.Add(this.dgvData);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(940, 445);
            this.panel1.TabIndex = 55;
            // 
            // lblDataSource
            // 
            this.lblDataSource.AutoSize = true;
            this.lblDataSource.BackColor = Color.Transparent;
            this.lblDataSource.ForeColor = Color.FromArgb(64, 64, 64);
            this.lblDataSource.Location = new Point(501, 44);
            this.lblDataSource.Name = "lblDataSource";
            this.lblDataSource.Size = new Size(53, 12);
            this.lblDataSource.TabIndex = 118;
            this.lblDataSource.Text = "数据来源";
            this.lblDataSource.Visible = false;
            // 
            // cmbDataSource
            // 
            this.cmbDataSource.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDataSource.FormattingEnabled = true;
            this.cmbDataSource.Location = new Point(555, 41);
            this.cmbDataSource.Name = "cmbDataSource";
            this.cmbDataSource.Size = new Size(177, 20);
            this.cmbDataSource.TabIndex = 117;
            this.cmbDataSource.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.ForeColor = Color.FromArgb(64, 64, 64);
            this.label2.Location = new Point(743, 17);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 116;
            this.label2.Text = "打印状态";
            // 
            // cmbIsReportPrinted
            // 
            this.cmbIsReportPrinted.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbIsReportPrinted.FormattingEnabled = true;
            this.cmbIsReportPrinted.Items.AddRange(new object[] {
            "全部",
            "已打印",
            "未打印"});
            this.cmbIsReportPrinted.Location = new Point(797, 14);
            this.cmbIsReportPrinted.Name = "cmbIsReportPrinted";
            this.cmbIsReportPrinted.Size = new Size(87, 20);
            this.cmbIsReportPrinted.TabIndex = 115;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(14, 44);
            this.label3.Margin = new Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(77, 12);
            this.label3.TabIndex = 98;
            this.label3.Text = "原始报告编号";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(38, 17);
            this.label1.Margin = new Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 94;
            this.label1.Text = "委托编号";
            // 
            // txbReportID
            // 
            this.txbReportID.Location = new Point(92, 41);
            this.txbReportID.Name = "txbReportID";
            this.txbReportID.Size = new Size(87, 21);
            this.txbReportID.TabIndex = 99;
            // 
            // dtp委托From
            // 
            this.dtp委托From.CustomFormat = "yyyy-MM-dd";
            this.dtp委托From.Enabled = false;
            this.dtp委托From.Format = DateTimePickerFormat.Custom;
            this.dtp委托From.Location = new Point(555, 14);
            this.dtp委托From.Name = "dtp委托From";
            this.dtp委托From.Size = new Size(87, 21);
            this.dtp委托From.TabIndex = 110;
            // 
            // dtp委托Tooo
            // 
            this.dtp委托Tooo.CustomFormat = "yyyy-MM-dd";
            this.dtp委托Tooo.Enabled = false;
            this.dtp委托Tooo.Format = DateTimePickerFormat.Custom;
            this.dtp委托Tooo.Location = new Point(648, 14);
            this.dtp委托Tooo.Name = "dtp委托Tooo";
            this.dtp委托Tooo.Size = new Size(84, 21);
            this.dtp委托Tooo.TabIndex = 111;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label19.ForeColor = Color.DarkGray;
            this.label19.Location = new Point(639, 19);
            this.label19.Name = "label19";
            this.label19.Size = new Size(12, 12);
            this.label19.TabIndex = 108;
            this.label19.Text = "-";
            // 
            // chb委托
            // 
            this.chb委托.AutoSize = true;
            this.chb委托.BackColor = Color.Transparent;
            this.chb委托.ForeColor = Color.Black;
            this.chb委托.Location = new Point(486, 17);
            this.chb委托.Name = "chb委托";
            this.chb委托.Size = new Size(72, 16);
            this.chb委托.TabIndex = 109;
            this.chb委托.Text = "委托日期";
            this.chb委托.TextAlign = ContentAlignment.BottomLeft;
            this.chb委托.UseVisualStyleBackColor = false;
            this.chb委托.CheckedChanged += new EventHandler(this.chb委托_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = Color.Transparent;
            this.label6.ForeColor = Color.FromArgb(64, 64, 64);
            this.label6.Location = new Point(331, 44);
            this.label6.Name = "label6";
            this.label6.Size = new Size(53, 12);
            this.label6.TabIndex = 102;
            this.label6.Text = "委托单位";
            // 
            // txb施工单位
            // 
            this.txb施工单位.BackColor = SystemColors.Window;
            this.txb施工单位.ForeColor = Color.FromArgb(64, 64, 64);
            this.txb施工单位.Location = new Point(385, 14);
            this.txb施工单位.Name = "txb施工单位";
            this.txb施工单位.Size = new Size(87, 21);
            this.txb施工单位.TabIndex = 106;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = Color.Transparent;
            this.label7.ForeColor = Color.FromArgb(64, 64, 64);
            this.label7.Location = new Point(331, 17);
            this.label7.Name = "label7";
            this.label7.Size = new Size(53, 12);
            this.label7.TabIndex = 103;
            this.label7.Text = "施工单位";
            // 
            // txb委托单位
            // 
            this.txb委托单位.BackColor = SystemColors.Window;
            this.txb委托单位.ForeColor = Color.FromArgb(64, 64, 64);
            this.txb委托单位.Location = new Point(385, 41);
            this.txb委托单位.Name = "txb委托单位";
            this.txb委托单位.Size = new Size(87, 21);
            this.txb委托单位.TabIndex = 107;
            // 
            // txb工程名称
            // 
            this.txb工程名称.BackColor = SystemColors.Window;
            this.txb工程名称.ForeColor = Color.FromArgb(64, 64, 64);
            this.txb工程名称.Location = new Point(239, 41);
            this.txb工程名称.Name = "txb工程名称";
            this.txb工程名称.Size = new Size(87, 21);
            this.txb工程名称.TabIndex = 105;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.ForeColor = Color.FromArgb(64, 64, 64);
            this.label5.Location = new Point(185, 44);
            this.label5.Name = "label5";
            this.label5.Size = new Size(53, 12);
            this.label5.TabIndex = 101;
            this.label5.Text = "工程名称";
            // 
            // txb工程代码
            // 
            this.txb工程代码.BackColor = SystemColors.Window;
            this.txb工程代码.ForeColor = Color.FromArgb(64, 64, 64);
            this.txb工程代码.Location = new Point(239, 14);
            this.txb工程代码.Name = "txb工程代码";
            this.txb工程代码.Size = new Size(87, 21);
            this.txb工程代码.TabIndex = 104;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.ForeColor = Color.FromArgb(64, 64, 64);
            this.label4.Location = new Point(185, 17);
            this.label4.Name = "label4";
            this.label4.Size = new Size(53, 12);
            this.label4.TabIndex = 100;
            this.label4.Text = "工程代码";
            // 
            // winFormPager1
            // 
            this.winFormPager1.BackColor = Color.AliceBlue;
            this.winFormPager1.BackgroundImage = ((Image)(resources.GetObject("winFormPager1.BackgroundImage")));
            this.winFormPager1.Dock = DockStyle.Bottom;
            this.winFormPager1.Font = new Font("宋体", 9F);
            this.winFormPager1.Location = new Point(0, 418);
            this.winFormPager1.Margin = new Padding(2);
            this.winFormPager1.Name = "winFormPager1";
            this.winFormPager1.PageIndex = 0;
            this.winFormPager1.RecordCount = 0;
            this.winFormPager1.Size = new Size(940, 27);
            this.winFormPager1.TabIndex = 0;
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AllowUserToResizeRows = false;
            this.dgvData.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.dgvData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.GridColor = Color.LightGray;
            this.dgvData.Location = new Point(6, 70);
            this.dgvData.Margin = new Padding(2);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new Size(927, 344);
            this.dgvData.TabIndex = 0;
            this.dgvData.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dgvData_CellFormatting);
            // 
            // btnChangeShow
            // 
            this.btnChangeShow.ImageTransparentColor = Color.Magenta;
            this.btnChangeShow.Name = "btnChangeShow";
            this.btnChangeShow.Size = new Size(44, 34);
            this.btnChangeShow.Text = "隐藏";
            this.btnChangeShow.Click += new EventHandler(this.btnChangeShow_Click);
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new ToolStripItem[] {
            this.btnChangeShow,
            this.btnSearch,
            this.btnViewReport});
            this.toolStripOperate.Location = new Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new Size(940, 37);
            this.toolStripOperate.TabIndex = 54;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnSearch
            // 
            this.btnSearch.ImageTransparentColor = Color.Magenta;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(44, 34);
            this.btnSearch.Text = "查询";
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // btnViewReport
            // 
            this.btnViewReport.ImageTransparentColor = Color.Magenta;
            this.btnViewReport.Name = "btnViewReport";
            this.btnViewReport.Size = new Size(44, 34);
            this.btnViewReport.Text = "打印";
            this.btnViewReport.Click += new EventHandler(this.btnViewReport_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lorvoVel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Panel2.Controls.Add(this.toolStripOperate);
            this.splitContainer1.Size = new Size(1189, 482);
            this.splitContainer1.SplitterDistance = 245;
            this.splitContainer1.TabIndex = 2;
            // 
            // lorvoVel1
            // 
            this.lorvoVel1.BackColor = Color.White;
            this.lorvoVel1.Dock = DockStyle.Fill;
            this.lorvoVel1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lorvoVel1.IsNotShowConditionPanel = false;
            this.lorvoVel1.IsShowConditionPanel = false;
            this.lorvoVel1.IsUserDefinitionClickEvent = false;
            this.lorvoVel1.Location = new Point(0, 0);
            this.lorvoVel1.Name = "lorvoVel1";
            this.lorvoVel1.Size = new Size(245, 482);
            this.lorvoVel1.TabIndex = 1;
            this.lorvoVel1.TupleZRCodePermission = null;
            // 
            // FormOtherPrintListByTrustID
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1189, 482);
            this.Controls.Add(this.splitContainer1);
            this.Location = new Point(0, 0);
            this.Name = "FormOtherPrintListByTrustID";
            this.Text = "报告打印列表";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.dgvData)).EndInit();
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
