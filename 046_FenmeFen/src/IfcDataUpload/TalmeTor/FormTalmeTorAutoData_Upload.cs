/*
 * Lists auto-collected upload records page by page, filters them, and lets the user reset the
 * upload status of selected rows or delete them. Init runs when the form is first shown. It builds
 * the status lookup and the status combo, creates the business object, and wires up paging and
 * cell formatting. A query rebuilds the shared where clause, passes it with currentZrCodes to
 * GetPageInfo_Auto, and binds the first page. Reset and delete send the RowIDs of selected rows
 * that did not upload successfully, then rerun the query.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using LorvoVel;
using ZrDbComponent;
using ZrUserFormBase;

namespace FenmeFen.IfcDataUpload.TalmeTor
{
    public class FormTalmeTorAutoData_Upload : FormListBase
    {
        #region 变量
        /// <summary>
        /// Created in Init, so it stays null until the form has been shown, and every query or
        /// update handler depends on Init having run.
        /// </summary>
        private BllTalmeTorUpload bllTalmeTorUpload;
        /// <summary>
        /// Maps each enum member's integer value to its name, so the grid can show a name where the
        /// data holds a status code.
        /// </summary>
        Dictionary<int, string> dictStatus;
        /// <summary>
        /// Shared by every query; getWhere clears and rebuilds it each time, so no condition from
        /// an earlier search is carried over.
        /// </summary>
        StringBuilder where = new StringBuilder();
        /// <summary>
        /// 检验类别树 用，这样设置，避免在树中保存
        /// </summary>
        private List<string> treeZrCodes;

        /// <summary>
        /// 当前选中的项目树编号
        /// </summary>
        private List<string> currentZrCodes = new List<string>();

        #endregion
        /// <summary>
        /// Init is attached to Shown rather than run here, so loading and grid wiring happen when
        /// the form first appears.
        /// </summary>
        public FormTalmeTorAutoData_Upload()
        {
            InitializeComponent();
            //调用基类的方法，设置窗体无滚动条显示，可以直接调用
            this.InitFormStyle(true);
            //窗体显示时，查询基础数据
            this.Shown += (s, e) => { this.Init(); };

        }

        #region 基类方法重写

        /// <summary>
        /// Sets the grid to read-only with single full-row selection, and cancels DataError so bad
        /// cell values are not reported to the user.
        /// </summary>
        private void AdjustControls()
        {
            dgvData.RowHeadersVisible = false;
            dgvData.ReadOnly = true;
            dgvData.GridColor = Color.LightGray;
            dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvData.AllowUserToAddRows = false;
            dgvData.AllowUserToDeleteRows = false;
            dgvData.AllowUserToResizeColumns = true;
            dgvData.AllowUserToResizeRows = false;
            dgvData.MultiSelect = false;
            dgvData.DataError += (sender, e) => { e.Cancel = true; };

            // Index 0 is the blank entry Init adds first, so Init must fill the items before
            // calling this method, and the form starts with no status filter.
            cmbStatus.SelectedIndex = 0;
            dtp试验日期From.Enabled = ckb试验日期.Checked;
            dtp试验日期Tooo.Enabled = ckb试验日期.Checked;
        }    
        #endregion

        #region 方法
        #region 基类方法重写

        /// <summary>
        /// 页面初始化加载方法
        /// </summary>
        public override void Init()
        {
            dictStatus = new Dictionary<int, string>();
            foreach (DataTalmeTorAutoStatusEnum item in Enum.GetValues(typeof(DataTalmeTorAutoStatusEnum)))
            {
                // Add throws if two enum members share the same numeric value, because GetValues
                // returns each member.
                dictStatus.Add((int)item, item.ToString());
            }
            // The blank first item stands for "any status"; getWhere adds no status condition
            // while the text is empty.
            cmbStatus.Items.Add("");
            cmbStatus.Items.AddRange(Enum.GetNames(typeof(DataTalmeTorAutoStatusEnum)));


            bllTalmeTorUpload = new BllTalmeTorUpload();
            //调整子控件
            this.AdjustControls();
            // Only the current page's table is fetched again from the pager, which holds the
            // PageInfo set by the last query.
            winFormPager1.PageIndexChanged += (s, e) =>
            {
                DataTable dt = winFormPager1.GetPageData();
                this.dgvData.DataSource = dt;
            };

            // Changes only the displayed value and skips null or empty cells. Columns whose names
            // contain 日期 show a date, those containing 时间 show date and seconds. 上传状态 codes are
            // looked up in dictStatus, so an unknown code 7 shows "[7]未定义的状态". A 报告龄期 of "0" shows
            // blank.
            dgvData.CellFormatting += (s, e) =>
            {
                if (e.Value != null && !string.IsNullOrEmpty(e.Value.ToString()))
                {
                    if (dgvData.Columns[e.ColumnIndex].Name.Contains("日期"))
                    {
                        e.Value = e.Value.ObjectToDateString();
                    }
                    else if (dgvData.Columns[e.ColumnIndex].Name.Contains("时间"))
                    {
                        e.Value = e.Value.ObjectToDate().ToZrDateTimeAndSecond();
                    }
                    else if (dgvData.Columns[e.ColumnIndex].Name == "上传状态")
                    {
                        int status = e.Value.CastTo<int>();
                        if (dictStatus.ContainsKey(status))
                        {
                            e.Value = dictStatus[status];
                        }
                        else
                        {
                            e.Value = "[" + status + "]未定义的状态";
                        }

                    }
                    else if (dgvData.Columns[e.ColumnIndex].Name == "报告龄期")
                    {
                        string ageText = e.Value.ToString();
                        switch (ageText)
                        {
                            case "0": e.Value = ""; break;
                            default: e.Value = ageText; break;
                        }
                    }
                }

            };
            // Adds a selection column 30 wide through the shared grid helper, after the event
            // handlers are in place.
            ZrUserFormBase.Helper.DGV_AddColumnSelect(dgvData, 30);
        }

        /// <summary>
        /// Checks the date range before querying, then initialises the pager with the new PageInfo
        /// and binds its first page.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            if (ckb试验日期.Checked)
            {
                // Both ends are rebuilt from year, month and day only, so two times on the same
                // day count as equal and pass the check.
                DateTime from = new DateTime(dtp试验日期From.Value.Year, dtp试验日期From.Value.Month, dtp试验日期From.Value.Day);
                DateTime too = new DateTime(dtp试验日期Tooo.Value.Year, dtp试验日期Tooo.Value.Month, dtp试验日期Tooo.Value.Day);
                if (from > too)
                {
                    MessageBox.Show("日期的起始时间不能超过终止时间.", "委托日期", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dtp试验日期Tooo.Focus();
                    return;
                }
            }
            getWhere();
            PageInfo pageInfo = bllTalmeTorUpload.GetPageInfo_Auto(where, currentZrCodes);
            winFormPager1.Initial(pageInfo);
            DataTable dt = winFormPager1.GetPageData();
            this.dgvData.DataSource = dt;
            // RowID is hidden rather than removed, because resetStatusOrDelete reads it from each
            // selected row.
            ZrUserFormBase.Helper.DGV_HideColumn(dgvData, "RowID");
        }

        /// <summary>
        /// Always filters on the current FC value and IsDel=0. Each filled text box adds a LIKE
        /// condition on alias T1, except trial days on T3. The test-date range on T3.CheckDate is
        /// tied to the date checkbox.
        /// </summary>
        private void getWhere()
        {
            where.Clear().AppendFormat(" WHERE T1.FC='{0}' AND T1.IsDel=0"
                , ApplicationData.FC1)
                .AppendSqlWhereLike(txbReportID, "T1")
                .AppendSqlWhereLike(txbTrustID, "T1")
                .AppendSqlWhereLike(txbSampleID, "T1")
                .AppendSqlWhereLike(txbProjectName, "T1")
               .AppendSqlWhereLike(txbTrustDepartmentName, "T1")
               .AppendSqlWhereLike(txbtrialDays, "T3")
               ;
            if (!string.IsNullOrEmpty(cmbStatus.Text.Trim()))
            {
                // The combo holds enum names, so the text is turned back into its member and
                // written as the integer code, the same codes dictStatus translates for display.
                DataTalmeTorAutoStatusEnum status = cmbStatus.Text.Trim().CastTo<DataTalmeTorAutoStatusEnum>();
                where.AppendFormat(" AND T3.TalmeTorStatus='{0}'", (int)status);
            }
            where.AppendSqlWhereDateCheckBox(ckb试验日期, dtp试验日期From, dtp试验日期Tooo, "T3", "CheckDate")
                ;

        }


        /// <summary>
        /// 判断委托日期日期CheckBox选中事件
        /// </summary>
        private void checkBox日期_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps both pickers enabled only while the date filter is checked, matching their
            // disabled state at start.
            dtp试验日期From.Enabled = ckb试验日期.Checked;
            dtp试验日期Tooo.Enabled = ckb试验日期.Checked;
        }

        #endregion
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // false selects deletion in the shared handler.
            resetStatusOrDelete(false);

        }
        private void btnReset_Click(object sender, EventArgs e)
        {
            // true selects resetting the upload status.
            resetStatusOrDelete(true);
        }
        private void txbCheckClass_Click(object sender, EventArgs e)
        {
            // The read-only text box opens the same tree dialog as the button beside it.
            btnShowTree.PerformClick();
        }



        /// <summary>
        /// The dialog reports its choice through GetSelectEvent into dict. The codes and text are
        /// updated only when the dialog returns OK with a non-empty result, so an empty or
        /// cancelled selection leaves the previous codes in place.
        /// </summary>
        private void btnShowTree_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> dict = null;
            FormTreeForUser form = new FormTreeForUser(true, treeZrCodes, null);
            form.GetSelectEvent += (Dictionary<string, string> result) =>
            {
                dict = result;
            };
            if (form.ShowDialog() == DialogResult.OK && dict != null)
            {
                if (dict.Count == 0) return;
                LorvoVel.Helper.SelectedZRCodesShowSomeText(dict, currentZrCodes, this.txbCheckClass);

            }

        }

        private void btnClearWhere_Click(object sender, EventArgs e)
        {
            // InitControlsText resets only the panel's controls; currentZrCodes lives apart from
            // them and would otherwise keep filtering the next query.
            currentZrCodes.Clear();
            AboutFormControls.InitControlsText(this.splitContainer1.Panel1);
        }
        #endregion

        /// <summary>
        /// 重置状态或删除数据
        /// </summary>
        /// <param name="isReset"></param>
        private void resetStatusOrDelete(bool isReset)
        {
            // Rows already in 报告上传成功 are skipped: if three rows are selected and one succeeded,
            // two RowIDs are sent; if all succeeded, the user is warned and nothing is sent.
            List<DataGridViewRow> selRows = ZrUserFormBase.Helper.DGV_GetSelectedRows(dgvData);
            if (selRows.NotHasItem())
            {
                MsgShow.MsgWarm("请选择要处理的行");
                return;
            }

            List<long> RowIDs = new List<long>();
            foreach (DataGridViewRow row in selRows)
            {
                // Reads the cell's stored code, not the name shown, because CellFormatting changes
                // only the displayed value.
                DataTalmeTorAutoStatusEnum status = row.Cells["上传状态"].Value.CastTo<DataTalmeTorAutoStatusEnum>();
                if (status == DataTalmeTorAutoStatusEnum.报告上传成功)
                {
                    continue;
                }
                RowIDs.Add(row.Cells["RowID"].Value.CastTo<long>());
            }
            if (RowIDs.NotHasItem()) { MsgShow.MsgWarm("请勾择【未上传成功】到的数据处理."); return; }
            if (!MsgShow.MsgOK("是否确定操作？")) return;
            // isReset tells UpdateData_Auto whether to reset the status or delete the rows; its
            // result only chooses which message is shown.
            bool success = bllTalmeTorUpload.UpdateData_Auto(RowIDs, isReset);
            if (success)
            {
                MsgTips.Show("操作成功.");
            }
            else { MsgShow.MsgError("操作失败！"); }

            // Reruns the query so the grid shows the new state. sender and e are unused there, and
            // the date-range check may stop it early.
            btnQuery_Click(null, null);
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
        /// The left panel holds the filters with the query and clear buttons; the right panel holds
        /// the toolbar, grid and pager. The status combo is a drop-down list, so its text is always
        /// one of its items.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTalmeTorAutoData_Upload));
            ts = new ToolStrip();
            btnReset = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            btnDelete = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            btnClearWhere = new Button();
            label3 = new Label();
            txbReportID = new TextBox();
            label6 = new Label();
            label5 = new Label();
            label9 = new Label();
            txbProjectName = new TextBox();
            txbTrustDepartmentName = new TextBox();
            label2 = new Label();
            cmbStatus = new ComboBox();
            label4 = new Label();
            labeltextBox委托编号 = new Label();
            txbTrustID = new TextBox();
            btnQuery = new Button();
            dtp试验日期Tooo = new DateTimePicker();
            dtp试验日期From = new DateTimePicker();
            label8 = new Label();
            ckb试验日期 = new CheckBox();
            dgvData = new DataGridView();
            winFormPager1 = new WinFormPager();
            splitContainer1 = new SplitContainer();
            label1 = new Label();
            txbSampleID = new TextBox();
            txbtrialDays = new TextBox();
            btnShowTree = new Button();
            txbCheckClass = new TextBox();
            ts.SuspendLayout();
            ((ISupportInitialize)dgvData).BeginInit();
            ((ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            SuspendLayout();
            // 
            // ts
            // 
            ts.AutoSize = false;
            ts.BackColor = SystemColors.Control;
            ts.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            ts.GripStyle = ToolStripGripStyle.Hidden;
            ts.Items.AddRange(new ToolStripItem[] { btnReset, toolStripSeparator1, btnDelete, toolStripSeparator2 });
            ts.Location = new Point(0, 0);
            ts.Name = "ts";
            ts.Size = new Size(689, 30);
            ts.TabIndex = 1;
            ts.Text = "ts";
            // 
            // btnReset
            // 
            btnReset.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnReset.Image = (Image)resources.GetObject("btnReset.Image");
            btnReset.ImageTransparentColor = Color.Magenta;
            btnReset.Name = "btnReset";
            btnReset.Size = new Size(124, 27);
            btnReset.Text = "重置上传状态";
            btnReset.Click += btnReset_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 30);
            // 
            // btnDelete
            // 
            btnDelete.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnDelete.ForeColor = Color.FromArgb(64, 64, 64);
            btnDelete.Image = (Image)resources.GetObject("btnDelete.Image");
            btnDelete.ImageTransparentColor = Color.Magenta;
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(60, 27);
            btnDelete.Text = "删除";
            btnDelete.Click += btnDelete_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(6, 30);
            // 
            // btnClearWhere
            // 
            btnClearWhere.Location = new Point(184, 347);
            btnClearWhere.Name = "btnClearWhere";
            btnClearWhere.Size = new Size(75, 25);
            btnClearWhere.TabIndex = 53;
            btnClearWhere.Text = "清空条件";
            btnClearWhere.UseVisualStyleBackColor = true;
            btnClearWhere.Click += btnClearWhere_Click;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(32, 203);
            label3.Name = "label3";
            label3.Size = new Size(53, 12);
            label3.TabIndex = 44;
            label3.Text = "报告龄期";
            // 
            // txbReportID
            // 
            txbReportID.Location = new Point(85, 97);
            txbReportID.Name = "txbReportID";
            txbReportID.Size = new Size(174, 21);
            txbReportID.TabIndex = 39;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(32, 101);
            label6.Name = "label6";
            label6.Size = new Size(53, 12);
            label6.TabIndex = 38;
            label6.Text = "报告编号";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(32, 49);
            label5.Name = "label5";
            label5.Size = new Size(53, 12);
            label5.TabIndex = 36;
            label5.Text = "检测项目";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(32, 151);
            label9.Name = "label9";
            label9.Size = new Size(53, 12);
            label9.TabIndex = 32;
            label9.Text = "工程名称";
            // 
            // txbProjectName
            // 
            txbProjectName.Location = new Point(85, 148);
            txbProjectName.Name = "txbProjectName";
            txbProjectName.Size = new Size(174, 21);
            txbProjectName.TabIndex = 33;
            // 
            // txbTrustDepartmentName
            // 
            txbTrustDepartmentName.Location = new Point(85, 173);
            txbTrustDepartmentName.Name = "txbTrustDepartmentName";
            txbTrustDepartmentName.Size = new Size(174, 21);
            txbTrustDepartmentName.TabIndex = 35;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(32, 177);
            label2.Name = "label2";
            label2.Size = new Size(53, 12);
            label2.TabIndex = 34;
            label2.Text = "委托单位";
            // 
            // cmbStatus
            // 
            cmbStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbStatus.FormattingEnabled = true;
            cmbStatus.Location = new Point(85, 225);
            cmbStatus.Name = "cmbStatus";
            cmbStatus.Size = new Size(174, 20);
            cmbStatus.TabIndex = 30;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(32, 229);
            label4.Name = "label4";
            label4.Size = new Size(53, 12);
            label4.TabIndex = 28;
            label4.Text = "上传状态";
            // 
            // labeltextBox委托编号
            // 
            labeltextBox委托编号.AutoSize = true;
            labeltextBox委托编号.Location = new Point(32, 76);
            labeltextBox委托编号.Name = "labeltextBox委托编号";
            labeltextBox委托编号.Size = new Size(53, 12);
            labeltextBox委托编号.TabIndex = 25;
            labeltextBox委托编号.Text = "委托编号";
            // 
            // txbTrustID
            // 
            txbTrustID.Location = new Point(85, 71);
            txbTrustID.Name = "txbTrustID";
            txbTrustID.Size = new Size(174, 21);
            txbTrustID.TabIndex = 23;
            // 
            // btnQuery
            // 
            btnQuery.Image = (Image)resources.GetObject("btnQuery.Image");
            btnQuery.ImageAlign = ContentAlignment.MiddleLeft;
            btnQuery.Location = new Point(85, 347);
            btnQuery.Name = "btnQuery";
            btnQuery.Size = new Size(75, 25);
            btnQuery.TabIndex = 20;
            btnQuery.Text = "  查询";
            btnQuery.TextAlign = ContentAlignment.MiddleRight;
            btnQuery.UseVisualStyleBackColor = true;
            btnQuery.Click += btnQuery_Click;
            // 
            // dtp试验日期Tooo
            // 
            dtp试验日期Tooo.CustomFormat = "yyyy-MM-dd";
            dtp试验日期Tooo.Enabled = false;
            dtp试验日期Tooo.Format = DateTimePickerFormat.Custom;
            dtp试验日期Tooo.Location = new Point(177, 261);
            dtp试验日期Tooo.Name = "dtp试验日期Tooo";
            dtp试验日期Tooo.Size = new Size(82, 21);
            dtp试验日期Tooo.TabIndex = 4;
            // 
            // dtp试验日期From
            // 
            dtp试验日期From.CustomFormat = "yyyy-MM-dd";
            dtp试验日期From.Enabled = false;
            dtp试验日期From.Format = DateTimePickerFormat.Custom;
            dtp试验日期From.Location = new Point(85, 261);
            dtp试验日期From.Name = "dtp试验日期From";
            dtp试验日期From.Size = new Size(82, 21);
            dtp试验日期From.TabIndex = 3;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(165, 266);
            label8.Name = "label8";
            label8.Size = new Size(17, 12);
            label8.TabIndex = 14;
            label8.Text = "－";
            // 
            // ckb试验日期
            // 
            ckb试验日期.AutoSize = true;
            ckb试验日期.Location = new Point(13, 264);
            ckb试验日期.Name = "ckb试验日期";
            ckb试验日期.Size = new Size(72, 16);
            ckb试验日期.TabIndex = 19;
            ckb试验日期.Text = "试验日期";
            ckb试验日期.UseVisualStyleBackColor = true;
            ckb试验日期.CheckedChanged += checkBox日期_CheckedChanged;
            // 
            // dgvData
            // 
            dgvData.BackgroundColor = SystemColors.Window;
            dgvData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvData.Dock = DockStyle.Fill;
            dgvData.Location = new Point(0, 30);
            dgvData.Name = "dgvData";
            dgvData.ReadOnly = true;
            dgvData.RowTemplate.Height = 23;
            dgvData.Size = new Size(689, 668);
            dgvData.TabIndex = 8;
            // 
            // winFormPager1
            // 
            winFormPager1.BackColor = Color.AliceBlue;
            winFormPager1.BackgroundImage = (Image)resources.GetObject("winFormPager1.BackgroundImage");
            winFormPager1.Dock = DockStyle.Bottom;
            winFormPager1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            winFormPager1.Location = new Point(0, 698);
            winFormPager1.Name = "winFormPager1";
            winFormPager1.PageIndex = 0;
            winFormPager1.RecordCount = 0;
            winFormPager1.Size = new Size(689, 31);
            winFormPager1.TabIndex = 58;
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.FixedPanel = FixedPanel.Panel1;
            splitContainer1.IsSplitterFixed = true;
            splitContainer1.Location = new Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(txbtrialDays);
            splitContainer1.Panel1.Controls.Add(label1);
            splitContainer1.Panel1.Controls.Add(txbSampleID);
            splitContainer1.Panel1.Controls.Add(btnClearWhere);
            splitContainer1.Panel1.Controls.Add(cmbStatus);
            splitContainer1.Panel1.Controls.Add(btnShowTree);
            splitContainer1.Panel1.Controls.Add(label4);
            splitContainer1.Panel1.Controls.Add(btnQuery);
            splitContainer1.Panel1.Controls.Add(txbTrustID);
            splitContainer1.Panel1.Controls.Add(labeltextBox委托编号);
            splitContainer1.Panel1.Controls.Add(label5);
            splitContainer1.Panel1.Controls.Add(txbCheckClass);
            splitContainer1.Panel1.Controls.Add(label6);
            splitContainer1.Panel1.Controls.Add(label3);
            splitContainer1.Panel1.Controls.Add(txbReportID);
            splitContainer1.Panel1.Controls.Add(label2);
            splitContainer1.Panel1.Controls.Add(txbTrustDepartmentName);
            splitContainer1.Panel1.Controls.Add(txbProjectName);
            splitContainer1.Panel1.Controls.Add(dtp试验日期Tooo);
            splitContainer1.Panel1.Controls.Add(label9);
            splitContainer1.Panel1.Controls.Add(dtp试验日期From);
            splitContainer1.Panel1.Controls.Add(ckb试验日期);
            splitContainer1.Panel1.Controls.Add(label8);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(dgvData);
            splitContainer1.Panel2.Controls.Add(winFormPager1);
            splitContainer1.Panel2.Controls.Add(ts);
            splitContainer1.Size = new Size(999, 729);
            splitContainer1.SplitterDistance = 306;
            splitContainer1.TabIndex = 59;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(32, 126);
            label1.Name = "label1";
            label1.Size = new Size(53, 12);
            label1.TabIndex = 54;
            label1.Text = "样品编号";
            // 
            // txbSampleID
            // 
            txbSampleID.Location = new Point(85, 122);
            txbSampleID.Name = "txbSampleID";
            txbSampleID.Size = new Size(174, 21);
            txbSampleID.TabIndex = 55;
            // 
            // txbtrialDays
            // 
            txbtrialDays.Location = new Point(85, 199);
            txbtrialDays.Name = "txbtrialDays";
            txbtrialDays.Size = new Size(174, 21);
            txbtrialDays.TabIndex = 56;
            // 
            // btnShowTree
            // 
            btnShowTree.Image = (Image)resources.GetObject("btnShowTree.Image");
            btnShowTree.Location = new Point(261, 44);
            btnShowTree.Name = "btnShowTree";
            btnShowTree.Size = new Size(36, 25);
            btnShowTree.TabIndex = 52;
            btnShowTree.TextAlign = ContentAlignment.MiddleRight;
            btnShowTree.UseVisualStyleBackColor = true;
            btnShowTree.Click += btnShowTree_Click;
            // 
            // txbCheckClass
            // 
            txbCheckClass.BackColor = SystemColors.Info;
            txbCheckClass.Location = new Point(85, 46);
            txbCheckClass.Name = "txbCheckClass";
            txbCheckClass.ReadOnly = true;
            txbCheckClass.Size = new Size(174, 21);
            txbCheckClass.TabIndex = 37;
            txbCheckClass.Click += txbCheckClass_Click;
            // 
            // FormTalmeTor_Upload_Auto
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(999, 729);
            Controls.Add(splitContainer1);
            Location = new Point(0, 0);
            Name = "FormTalmeTor_Upload_Auto";
            Text = "海迈数据上传_自动采集项目";
            ts.ResumeLayout(false);
            ts.PerformLayout();
            ((ISupportInitialize)dgvData).EndInit();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private ToolStrip ts;
        private Label labeltextBox委托编号;
        private TextBox txbTrustID;
        private Button btnQuery;
        private DateTimePicker dtp试验日期Tooo;
        private DateTimePicker dtp试验日期From;
        private Label label8;
        private CheckBox ckb试验日期;
        private DataGridView dgvData;
        private ToolStripButton btnReset;
        private Label label4;
        private ComboBox cmbStatus;
        private Label label9;
        private TextBox txbProjectName;
        private TextBox txbTrustDepartmentName;
        private Label label2;
        private Label label5;
        private TextBox txbReportID;
        private Label label6;
        private Label label3;
        public ToolStripButton btnDelete;
        private WinFormPager winFormPager1;
        private Button btnClearWhere;
        private SplitContainer splitContainer1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private Label label1;
        private TextBox txbSampleID;
        private TextBox txbtrialDays;
        private Button btnShowTree;
        private TextBox txbCheckClass;
    }
}
