/*
 * Builds a payment from three kinds of charges: check-item fees, other fees and per-project
 * lump-sum fees, each picked through its own selection dialog into its own grid. Each grid has a
 * running subtotal field and a list of keys already added, so picking the same item again adds
 * nothing; the clear buttons reset all three together. Only the project grid's 本次收取 column is
 * editable, and each edit is checked against the unpaid amount before the subtotal is summed
 * again. Saving validates, turns every grid row into a record, and hands the records and subtotals
 * to FormAddPay. MyShowDialog reports whether that dialog confirmed the save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrPayRecord.Bll;
using ZrPayRecord.Model;
using ZrUserFormBase;

namespace ZrPayRecord
{
    public class FormPayRecord : FormListBase
    {
        private BllPayRecord bllPayRecord = new BllPayRecord();

        /// <summary>
        /// Subtotal of the 实际收费 cells over every dgvCheckItem row. It is summed again after each
        /// selection, reset by its clear button, and read by calculateCharge, validate and
        /// btnAddCharge_Click.
        /// </summary>
        private double selectCheckPay = 0;

        /// <summary>
        /// Subtotal of the 收费金额 cells over every dgvOther row, kept the same way as selectCheckPay.
        /// </summary>
        private double selectOtherPay = 0;

        /// <summary>
        /// Subtotal of the 本次收取 cells over every dgvProject row; it is summed again after each
        /// selection and after each cell edit.
        /// </summary>
        private double selectProjectPay = 0;

        /// <summary>
        /// 用户是否点击保存按钮
        /// </summary>
        private bool isSuccess = false;

        /// <summary>
        /// Keys of the rows now in dgvCheckItem, each made of ZrCode followed by SampleID, used to
        /// skip duplicates when the dialog is opened again. It must be cleared together with the
        /// grid, or items picked again after a clear would be skipped.
        /// </summary>
        private List<string> listCheckGuid = new List<string>();

        /// <summary>
        /// OtherDetailGuid values of the rows now in dgvOther, used to skip duplicates and cleared
        /// together with the grid.
        /// </summary>
        private List<string> listOtherDetailGuid = new List<string>();

        /// <summary>
        /// 已选择的工程GUID
        /// </summary>
        private List<string> listProjectGuid = new List<string>();

        /// <summary>
        /// InitializeComponent has to run first because every later line uses the grids it creates.
        /// The closing showTab call removes all tabs while the grids are still empty.
        /// </summary>
        public FormPayRecord()
        {
            InitializeComponent();
            // The designer marks the whole grid and each of its columns read-only, so the grid is
            // opened here and then only P_本次收取 is opened; the other columns keep their own
            // read-only flag.
            dgvProject.ReadOnly = false;
            dgvProject.Columns["P_本次收取"].ReadOnly = false;
            dgvProject.CellEndEdit += DgvProject_CellEndEdit;
            // For any column whose name contains 日期, the shown text is replaced with the
            // ObjectToDateString result. CellFormatting changes only the displayed value, so the
            // stored cell value and the records built from it are unchanged.
            dgvCheckItem.CellFormatting += (s, e) =>
            {
                if (dgvCheckItem.Columns[e.ColumnIndex].Name.Contains("日期") &&
                    !string.IsNullOrEmpty(e.Value.ObjectToString()))
                {
                    e.Value = e.Value.ObjectToDateString();
                }
            };
            dgvOther.CellFormatting += (s, e) =>
            {
                if (dgvOther.Columns[e.ColumnIndex].Name.Contains("日期") &&
                    !string.IsNullOrEmpty(e.Value.ObjectToString()))
                {
                    e.Value = e.Value.ObjectToDateString();
                }
            };
            dgvProject.CellFormatting += (s, e) =>
            {
                if (dgvProject.Columns[e.ColumnIndex].Name.Contains("日期") &&
                    !string.IsNullOrEmpty(e.Value.ObjectToString()))
                {
                    e.Value = e.Value.ObjectToDateString();
                }
            };
            showTab();
        }

        #region 计算金额显示窗体

        /// <summary>
        /// Writes each subtotal and their sum onto the labels as number plus 元; for example 120.5,
        /// 30 and 0 show the total as 150.5元. The subtotal fields must already be up to date when
        /// this is called.
        /// </summary>
        private void calculateCharge()
        {
            lblCheck.Text = selectCheckPay + "元";
            lblOther.Text = selectOtherPay + "元";
            lblProject.Text = selectProjectPay + "元";
            lblAll.Text = (selectCheckPay + selectOtherPay + selectProjectPay) + "元";
        }

        /// <summary>
        /// An edited 本次收取 value is either replaced or kept, and then the project subtotal is summed
        /// again from every row. If the text fails RegexValidTool.IsMoney, the cell is set to 0. If
        /// it is above P_UnPaidAmount, it is lowered to that amount: with 500 unpaid and 800 typed,
        /// the cell becomes 500 and the sum counts 500.
        /// </summary>
        private void DgvProject_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex below 0 is a header cell; edits to other columns are ignored here.
            if (e.RowIndex >= 0 && dgvProject.Columns[e.ColumnIndex].Name == "P_本次收取")
            {
                if (!RegexValidTool.IsMoney(dgvProject.Rows[e.RowIndex].Cells["P_本次收取"].Value, false))
                {
                    MsgShow.MsgError("请输入正确的金额", "系统消息");
                    dgvProject.Rows[e.RowIndex].Cells["P_本次收取"].Value = 0;
                }
                else if (Convert.ToDouble(dgvProject.Rows[e.RowIndex].Cells["P_本次收取"].Value) >
                         Convert.ToDouble(dgvProject.Rows[e.RowIndex].Cells["P_UnPaidAmount"].Value))
                {
                    MsgShow.MsgError("收取的金额大于未支付的金额", "系统消息");
                    dgvProject.Rows[e.RowIndex].Cells["P_本次收取"].Value =
                        dgvProject.Rows[e.RowIndex].Cells["P_UnPaidAmount"].Value;
                }

                var pay = 0d;
                for (var i = 0; i < dgvProject.Rows.Count; i++)
                {
                    pay += Convert.ToDouble(dgvProject.Rows[i].Cells["P_本次收取"].Value.ObjectToDecimal());
                }

                selectProjectPay = pay;
                calculateCharge();
            }
        }

        #endregion

        #region 保存

        /// <summary>
        /// Saving runs in this order: validate, build the three record lists, then open FormAddPay
        /// with the total and the three subtotals. isSuccess is set and this form closes only when
        /// FormAddPay returns true; otherwise the form stays open with its selections unchanged.
        /// </summary>
        private void btnAddCharge_Click(object sender, EventArgs e)
        {
            if (!validate()) return;
            var lstCheckItem = getCheckItemRecord();
            var lstOther = getOtherRecord();
            var lstProject = getProjectRecord();
            var allCharge = selectCheckPay + selectProjectPay + selectOtherPay;
            var formAddPay = new FormAddPay(allCharge, selectCheckPay, selectOtherPay, selectProjectPay,
                lstCheckItem, lstOther, lstProject);
            if (formAddPay.MyShowDialog())
            {
                isSuccess = true;
                Close();
            }
        }

        /// <summary>
        /// Save is refused when all three grids are empty, or when the three subtotals add up to
        /// exactly zero. For example, project rows whose 本次收取 values are all 0, with nothing else
        /// selected, fail the second check.
        /// </summary>
        private bool validate()
        {
            if (dgvCheckItem.Rows.Count == 0 && dgvOther.Rows.Count == 0 && dgvProject.Rows.Count == 0)
            {
                MsgShow.MsgError("请选择收费数据", "系统消息");
                return false;
            }

            if (selectCheckPay + selectProjectPay + selectOtherPay == 0)
            {
                MsgShow.MsgError("收费金额为0", "系统消息");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds one record per dgvCheckItem row, including rows with a zero amount. Each is
        /// marked not deleted and paid, takes its amount from 实际收费 and copies the sample, trust,
        /// check class and ZrCode cells.
        /// </summary>
        private List<T_CHR_PayCheckItemRecord> getCheckItemRecord()
        {
            var listCheckRecord = new List<T_CHR_PayCheckItemRecord>();
            for (var i = 0; i < dgvCheckItem.Rows.Count; i++)
            {
                var record = new T_CHR_PayCheckItemRecord();
                record.IsDel = false;
                record.ActualAmount =
                    Convert.ToDouble(dgvCheckItem.Rows[i].Cells["C_实际收费"].Value.ObjectToDecimal());
                record.FC = ApplicationData.FC1;
                record.IsPaid = true;
                record.SampleID = dgvCheckItem.Rows[i].Cells["C_样品编号"].Value.ObjectToString();
                record.TrustID = dgvCheckItem.Rows[i].Cells["C_委托编号"].Value.ObjectToString();
                record.CheckClass = dgvCheckItem.Rows[i].Cells["C_检测项目"].Value.ObjectToString();
                record.ZrCode = dgvCheckItem.Rows[i].Cells["C_ZrCode"].Value.ObjectToString();
                listCheckRecord.Add(record);
            }

            return listCheckRecord;
        }

        /// <summary>
        /// Builds one paid, not-deleted record per dgvOther row, keyed by the hidden
        /// O_OtherDetailGuid cell, with its amount from 收费金额.
        /// </summary>
        private List<T_CHR_PayOhterRecord> getOtherRecord()
        {
            var listOtherRecord = new List<T_CHR_PayOhterRecord>();
            for (var i = 0; i < dgvOther.Rows.Count; i++)
            {
                var record = new T_CHR_PayOhterRecord();
                record.IsDel = false;
                record.ActualAmount =
                    Convert.ToDouble(dgvOther.Rows[i].Cells["O_收费金额"].Value.ObjectToDecimal());
                record.FC = ApplicationData.FC1;
                record.IsPaid = true;
                record.OtherDetailGuid = dgvOther.Rows[i].Cells["O_OtherDetailGuid"].Value.ObjectToString();
                listOtherRecord.Add(record);
            }

            return listOtherRecord;
        }

        /// <summary>
        /// Builds one paid, not-deleted record per dgvProject row, using the possibly edited 本次收取
        /// as the amount. The project key passes through StringTool.GetNullValueForEmpty rather
        /// than ObjectToString.
        /// </summary>
        private List<T_CHR_PayProjectRecord> getProjectRecord()
        {
            var listProjectRecord = new List<T_CHR_PayProjectRecord>();
            for (var i = 0; i < dgvProject.Rows.Count; i++)
            {
                var record = new T_CHR_PayProjectRecord();
                record.IsDel = false;
                record.ActualAmount = Convert.ToDouble(dgvProject.Rows[i].Cells["P_本次收取"].Value.ObjectToDecimal());
                record.FC = ApplicationData.FC1;
                record.IsPaid = true;
                record.ProjectGuid = StringTool.GetNullValueForEmpty(dgvProject.Rows[i].Cells["P_ProjectGUID"].Value);
                listProjectRecord.Add(record);
            }

            return listProjectRecord;
        }

        #endregion

        #region 清空行

        /// <summary>
        /// Resets the dedup list, the rows and the subtotal together, so the key list, the grid and
        /// the labels stay in step; showTab then removes the now-empty tab.
        /// </summary>
        private void btnClearCheck_Click(object sender, EventArgs e)
        {
            listCheckGuid.Clear();
            dgvCheckItem.Rows.Clear();
            selectCheckPay = 0;
            calculateCharge();
            showTab();
        }

        private void btnClearProject_Click(object sender, EventArgs e)
        {
            selectProjectPay = 0;
            listProjectGuid.Clear();
            dgvProject.Rows.Clear();
            calculateCharge();
            showTab();
        }

        private void btnClearOther_Click(object sender, EventArgs e)
        {
            selectOtherPay = 0;
            listOtherDetailGuid.Clear();
            dgvOther.Rows.Clear();
            calculateCharge();
            showTab();
        }

        #endregion

        #region 检测

        /// <summary>
        /// Nothing is added when the dialog returns null, but showTab still runs. Each row returned
        /// in Item2 is keyed by ZrCode followed by SampleID; rows whose key is already in
        /// listCheckGuid are skipped, and the rest are copied into a new grid row column by column.
        /// </summary>
        private void btnSelectCheck_Click(object sender, EventArgs e)
        {
            var formSelectCheck = new FormSelectCheck();
            var data = formSelectCheck.MyShowDialog();
            if (data != null)
            {
                for (var i = 0; i < data.Item2.Rows.Count; i++)
                {
                    var checkID = data.Item2.Rows[i]["ZrCode"].ToString() + data.Item2.Rows[i]["SampleID"];
                    if (listCheckGuid.Contains(checkID)) continue;
                    listCheckGuid.Add(checkID);
                    var index = dgvCheckItem.Rows.Add();
                    dgvCheckItem.Rows[index].Cells["C_委托编号"].Value = data.Item2.Rows[i]["TrustID"];
                    dgvCheckItem.Rows[index].Cells["C_报告编号"].Value = data.Item2.Rows[i]["ReportID"];
                    dgvCheckItem.Rows[index].Cells["C_样品编号"].Value = data.Item2.Rows[i]["SampleID"];
                    dgvCheckItem.Rows[index].Cells["C_ZrCode"].Value = data.Item2.Rows[i]["ZrCode"];
                    dgvCheckItem.Rows[index].Cells["C_委托日期"].Value = data.Item2.Rows[i]["TrustDate"];
                    dgvCheckItem.Rows[index].Cells["C_委托单位"].Value = data.Item2.Rows[i]["TrustDepartmentName"];
                    dgvCheckItem.Rows[index].Cells["C_工程名称"].Value = data.Item2.Rows[i]["ProjectName"];
                    dgvCheckItem.Rows[index].Cells["C_检测项目"].Value = data.Item2.Rows[i]["CheckClass"];
                    dgvCheckItem.Rows[index].Cells["C_检测费用"].Value = data.Item2.Rows[i]["CheckPay"];
                    dgvCheckItem.Rows[index].Cells["C_附加费用"].Value = data.Item2.Rows[i]["AdditionPay"];
                    dgvCheckItem.Rows[index].Cells["C_折扣"].Value = data.Item2.Rows[i]["Discount"];
                    dgvCheckItem.Rows[index].Cells["C_实际收费"].Value = data.Item2.Rows[i]["Amount"];
                }

                // The subtotal is summed from every row in the grid, so rows from earlier dialogs
                // count and rows skipped because their key is already in listCheckGuid are not
                // counted twice.
                selectCheckPay = 0;
                for (var i = 0; i < dgvCheckItem.Rows.Count; i++)
                {
                    selectCheckPay += Convert.ToDouble(dgvCheckItem.Rows[i].Cells["C_实际收费"].Value.ObjectToDecimal());
                }
                calculateCharge();
            }

            showTab();
        }

        #endregion

        #region 其它收费

        /// <summary>
        /// Works like btnSelectCheck_Click, but the dedup key is the row's OtherDetailGuid alone.
        /// </summary>
        private void btnSelectOther_Click(object sender, EventArgs e)
        {
            var formSelectOther = new FormSelectOther();
            var data = formSelectOther.MyShowDialog();
            if (data != null)
            {
                for (var i = 0; i < data.Item2.Rows.Count; i++)
                {
                    var detailGuid = data.Item2.Rows[i]["OtherDetailGuid"].ToString();
                    if (listOtherDetailGuid.Contains(detailGuid)) continue;
                    listOtherDetailGuid.Add(detailGuid);
                    var index = dgvOther.Rows.Add();
                    dgvOther.Rows[index].Cells["O_OtherDetailGuid"].Value = data.Item2.Rows[i]["OtherDetailGuid"];
                    dgvOther.Rows[index].Cells["O_委托单位"].Value = data.Item2.Rows[i]["EntrustOrg"];
                    dgvOther.Rows[index].Cells["O_工程代码"].Value = data.Item2.Rows[i]["ProjectCode"];
                    dgvOther.Rows[index].Cells["O_工程名称"].Value = data.Item2.Rows[i]["ProjectName"];
                    dgvOther.Rows[index].Cells["O_收费项目"].Value = data.Item2.Rows[i]["ChargeType"];
                    dgvOther.Rows[index].Cells["O_收费金额"].Value = data.Item2.Rows[i]["ChargeAmount"];
                    dgvOther.Rows[index].Cells["O_登记日期"].Value = data.Item2.Rows[i]["RegistDate"];
                }

                // The other-fee subtotal is summed from every row in the grid, the same way as for
                // check items.
                selectOtherPay = 0;
                for (var i = 0; i < dgvOther.Rows.Count; i++)
                {
                    selectOtherPay += Convert.ToDouble(dgvOther.Rows[i].Cells["O_收费金额"].Value.ObjectToDecimal());
                }
                calculateCharge();
            }

            showTab();
        }

        #endregion

        #region 包干工程

        /// <summary>
        /// Works like btnSelectCheck_Click with ProjectGUID as the dedup key. The editable 本次收取
        /// cell starts with the 本次收取 value returned by the dialog, and the user can change it
        /// afterwards.
        /// </summary>
        private void btnSelectProject_Click(object sender, EventArgs e)
        {
            var formSelectProject = new FormSelectProject();
            var data = formSelectProject.MyShowDialog();
            if (data != null)
            {
                for (var i = 0; i < data.Item2.Rows.Count; i++)
                {
                    var projectGuid = data.Item2.Rows[i]["ProjectGUID"].ToString();
                    if (listProjectGuid.Contains(projectGuid)) continue;
                    listProjectGuid.Add(projectGuid);
                    var index = dgvProject.Rows.Add();
                    dgvProject.Rows[index].Cells["P_ProjectGUID"].Value = data.Item2.Rows[i]["ProjectGuid"];
                    dgvProject.Rows[index].Cells["P_委托单位"].Value = data.Item2.Rows[i]["EntrustOrg"];
                    dgvProject.Rows[index].Cells["P_工程代码"].Value = data.Item2.Rows[i]["ProjectCode"];
                    dgvProject.Rows[index].Cells["P_工程名称"].Value = data.Item2.Rows[i]["ProjectName"];
                    dgvProject.Rows[index].Cells["P_PackageAmount"].Value = data.Item2.Rows[i]["PackageAmount"];
                    dgvProject.Rows[index].Cells["P_本次收取"].Value = data.Item2.Rows[i]["本次收取"];
                    dgvProject.Rows[index].Cells["P_PaidAmount"].Value = data.Item2.Rows[i]["PaidAmount"];
                    dgvProject.Rows[index].Cells["P_UnPaidAmount"].Value = data.Item2.Rows[i]["UnPaidAmount"];
                    dgvProject.Rows[index].Cells["P_签订日期"].Value = data.Item2.Rows[i]["SignDate"];
                }

                // Adds up 本次收取 over every row in the grid, so amounts edited before this and
                // projects from earlier dialogs are kept in the subtotal.
                selectProjectPay = 0;
                for (var i = 0; i < dgvProject.Rows.Count; i++)
                {
                    selectProjectPay += Convert.ToDouble(dgvProject.Rows[i].Cells["P_本次收取"].Value.ObjectToDecimal());
                }
                calculateCharge();
            }

            showTab();
        }

        #endregion

        #region 显示修改tab

        /// <summary>
        /// Rebuilds the tab pages in a fixed order (check, other, project), showing only those
        /// whose grid has rows. With no rows at all the tab control is hidden, which uncovers
        /// label1: it sits at the back of the z-order, inside the tab control's area.
        /// </summary>
        private void showTab()
        {
            tabControl1.TabPages.Clear();
            if (dgvCheckItem.Rows.Count > 0)
            {
                tabControl1.TabPages.Add(tpCheck);
            }

            if (dgvOther.Rows.Count > 0)
            {
                tabControl1.TabPages.Add(tpOther);
            }

            if (dgvProject.Rows.Count > 0)
            {
                tabControl1.TabPages.Add(tpProject);
            }

            tabControl1.Visible = tabControl1.TabPages.Count > 0;
        }

        #endregion

        /// <summary>
        /// ShowDialog blocks until the form closes. The result is true only if FormAddPay confirmed
        /// a save; closing the form any other way returns false.
        /// </summary>
        public bool MyShowDialog()
        {
            ShowDialog();
            return isSuccess;
        }

        #region Windows 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the three grids and their tab pages, the toolbar buttons wired to the handlers
        /// above, and the subtotal labels. The column names set here are the keys every Cells
        /// lookup in this form relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpCheck = new System.Windows.Forms.TabPage();
            this.dgvCheckItem = new ZrControl.DataGridViewDefault(this.components);
            this.C_委托编号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_ZrCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_报告编号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_样品编号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_委托日期 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_委托单位 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_工程名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_检测项目 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_检测费用 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_附加费用 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_折扣 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.C_实际收费 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tpOther = new System.Windows.Forms.TabPage();
            this.dgvOther = new ZrControl.DataGridViewDefault(this.components);
            this.O_OtherDetailGuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.O_ProjectGuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.O_委托单位 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.O_工程代码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.O_工程名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.O_收费项目 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.O_收费金额 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.O_登记日期 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tpProject = new System.Windows.Forms.TabPage();
            this.dgvProject = new ZrControl.DataGridViewDefault(this.components);
            this.P_ProjectGUID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_委托单位 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_工程代码 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_工程名称 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_PackageAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_PaidAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_UnPaidAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_本次收取 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_签订日期 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnAddCharge = new System.Windows.Forms.ToolStripButton();
            this.lblCharge = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCheck1 = new System.Windows.Forms.Label();
            this.lblOther1 = new System.Windows.Forms.Label();
            this.lblProject2 = new System.Windows.Forms.Label();
            this.lblAll1 = new System.Windows.Forms.Label();
            this.btnClearProject = new System.Windows.Forms.ToolStripButton();
            this.btnSelectProject = new System.Windows.Forms.ToolStripButton();
            this.btnClearOther = new System.Windows.Forms.ToolStripButton();
            this.btnSelectOther = new System.Windows.Forms.ToolStripButton();
            this.btnClearCheck = new System.Windows.Forms.ToolStripButton();
            this.btnSelectCheck = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.lblAll = new System.Windows.Forms.Label();
            this.lblProject = new System.Windows.Forms.Label();
            this.lblCheck = new System.Windows.Forms.Label();
            this.lblOther = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tpCheck.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckItem)).BeginInit();
            this.tpOther.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOther)).BeginInit();
            this.tpProject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProject)).BeginInit();
            this.toolStripOperate.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                                      | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabControl1.Controls.Add(this.tpCheck);
            this.tabControl1.Controls.Add(this.tpOther);
            this.tabControl1.Controls.Add(this.tpProject);
            this.tabControl1.Location = new System.Drawing.Point(0, 85);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(904, 376);
            this.tabControl1.TabIndex = 0;
            // 
            // tpCheck
            // 
            this.tpCheck.Controls.Add(this.dgvCheckItem);
            this.tpCheck.Location = new System.Drawing.Point(4, 22);
            this.tpCheck.Name = "tpCheck";
            this.tpCheck.Padding = new System.Windows.Forms.Padding(3);
            this.tpCheck.Size = new System.Drawing.Size(896, 350);
            this.tpCheck.TabIndex = 0;
            this.tpCheck.Text = "试验收费";
            this.tpCheck.UseVisualStyleBackColor = true;
            // 
            // dgvCheckItem
            // 
            this.dgvCheckItem.AllowUserToAddRows = false;
            this.dgvCheckItem.AllowUserToDeleteRows = false;
            this.dgvCheckItem.AllowUserToResizeRows = false;
            this.dgvCheckItem.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                                       | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgvCheckItem.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgvCheckItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCheckItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]
            {
                this.C_委托编号,
                this.C_ZrCode,
                this.C_报告编号,
                this.C_样品编号,
                this.C_委托日期,
                this.C_委托单位,
                this.C_工程名称,
                this.C_检测项目,
                this.C_检测费用,
                this.C_附加费用,
                this.C_折扣,
                this.C_实际收费
            });
            this.dgvCheckItem.GridColor = System.Drawing.Color.LightGray;
            this.dgvCheckItem.Location = new System.Drawing.Point(6, 6);
            this.dgvCheckItem.MultiSelect = false;
            this.dgvCheckItem.Name = "dgvCheckItem";
            this.dgvCheckItem.ReadOnly = true;
            this.dgvCheckItem.RowHeadersVisible = false;
            this.dgvCheckItem.RowTemplate.Height = 23;
            this.dgvCheckItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCheckItem.Size = new System.Drawing.Size(884, 338);
            this.dgvCheckItem.TabIndex = 58;
            // 
            // C_委托编号
            // 
            this.C_委托编号.DataPropertyName = "TrustID";
            this.C_委托编号.HeaderText = "委托编号";
            this.C_委托编号.Name = "C_委托编号";
            this.C_委托编号.ReadOnly = true;
            this.C_委托编号.Width = 78;
            // 
            // C_ZrCode
            // 
            this.C_ZrCode.HeaderText = "ZrCode";
            this.C_ZrCode.Name = "C_ZrCode";
            this.C_ZrCode.ReadOnly = true;
            this.C_ZrCode.Visible = false;
            this.C_ZrCode.Width = 66;
            // 
            // C_报告编号
            // 
            this.C_报告编号.DataPropertyName = "ReportID";
            this.C_报告编号.HeaderText = "报告编号";
            this.C_报告编号.Name = "C_报告编号";
            this.C_报告编号.ReadOnly = true;
            this.C_报告编号.Width = 78;
            // 
            // C_样品编号
            // 
            this.C_样品编号.DataPropertyName = "SampleID";
            this.C_样品编号.HeaderText = "样品编号";
            this.C_样品编号.Name = "C_样品编号";
            this.C_样品编号.ReadOnly = true;
            this.C_样品编号.Width = 78;
            // 
            // C_委托日期
            // 
            this.C_委托日期.DataPropertyName = "TrustDate";
            this.C_委托日期.HeaderText = "委托日期";
            this.C_委托日期.Name = "C_委托日期";
            this.C_委托日期.ReadOnly = true;
            this.C_委托日期.Width = 78;
            // 
            // C_委托单位
            // 
            this.C_委托单位.DataPropertyName = "TrustDepartmentName";
            this.C_委托单位.HeaderText = "委托单位";
            this.C_委托单位.Name = "C_委托单位";
            this.C_委托单位.ReadOnly = true;
            this.C_委托单位.Width = 78;
            // 
            // C_工程名称
            // 
            this.C_工程名称.DataPropertyName = "ProjectName";
            this.C_工程名称.HeaderText = "工程名称";
            this.C_工程名称.Name = "C_工程名称";
            this.C_工程名称.ReadOnly = true;
            this.C_工程名称.Width = 78;
            // 
            // C_检测项目
            // 
            this.C_检测项目.DataPropertyName = "CheckClass";
            this.C_检测项目.HeaderText = "检测项目";
            this.C_检测项目.Name = "C_检测项目";
            this.C_检测项目.ReadOnly = true;
            this.C_检测项目.Width = 78;
            // 
            // C_检测费用
            // 
            this.C_检测费用.DataPropertyName = "CheckPay";
            this.C_检测费用.HeaderText = "检测费用";
            this.C_检测费用.Name = "C_检测费用";
            this.C_检测费用.ReadOnly = true;
            this.C_检测费用.Width = 78;
            // 
            // C_附加费用
            // 
            this.C_附加费用.DataPropertyName = "AdditionPay";
            this.C_附加费用.HeaderText = "附加费用";
            this.C_附加费用.Name = "C_附加费用";
            this.C_附加费用.ReadOnly = true;
            this.C_附加费用.Width = 78;
            // 
            // C_折扣
            // 
            this.C_折扣.DataPropertyName = "Discount";
            this.C_折扣.HeaderText = "折扣";
            this.C_折扣.Name = "C_折扣";
            this.C_折扣.ReadOnly = true;
            this.C_折扣.Width = 54;
            // 
            // C_实际收费
            // 
            this.C_实际收费.DataPropertyName = "Amount";
            this.C_实际收费.HeaderText = "实际收费";
            this.C_实际收费.Name = "C_实际收费";
            this.C_实际收费.ReadOnly = true;
            this.C_实际收费.Width = 78;
            // 
            // tpOther
            // 
            this.tpOther.Controls.Add(this.dgvOther);
            this.tpOther.Location = new System.Drawing.Point(4, 22);
            this.tpOther.Name = "tpOther";
            this.tpOther.Padding = new System.Windows.Forms.Padding(3);
            this.tpOther.Size = new System.Drawing.Size(896, 350);
            this.tpOther.TabIndex = 1;
            this.tpOther.Text = "其它收费";
            this.tpOther.UseVisualStyleBackColor = true;
            // 
            // dgvOther
            // 
            this.dgvOther.AllowUserToAddRows = false;
            this.dgvOther.AllowUserToDeleteRows = false;
            this.dgvOther.AllowUserToResizeRows = false;
            this.dgvOther.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                                   | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgvOther.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvOther.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOther.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]
            {
                this.O_OtherDetailGuid,
                this.O_ProjectGuid,
                this.O_委托单位,
                this.O_工程代码,
                this.O_工程名称,
                this.O_收费项目,
                this.O_收费金额,
                this.O_登记日期
            });
            this.dgvOther.GridColor = System.Drawing.Color.LightGray;
            this.dgvOther.Location = new System.Drawing.Point(6, 6);
            this.dgvOther.MultiSelect = false;
            this.dgvOther.Name = "dgvOther";
            this.dgvOther.ReadOnly = true;
            this.dgvOther.RowHeadersVisible = false;
            this.dgvOther.RowTemplate.Height = 23;
            this.dgvOther.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOther.Size = new System.Drawing.Size(887, 338);
            this.dgvOther.TabIndex = 64;
            // 
            // O_OtherDetailGuid
            // 
            this.O_OtherDetailGuid.HeaderText = "OtherDetailGuid";
            this.O_OtherDetailGuid.Name = "O_OtherDetailGuid";
            this.O_OtherDetailGuid.ReadOnly = true;
            this.O_OtherDetailGuid.Visible = false;
            // 
            // O_ProjectGuid
            // 
            this.O_ProjectGuid.HeaderText = "ProjectGuid";
            this.O_ProjectGuid.Name = "O_ProjectGuid";
            this.O_ProjectGuid.ReadOnly = true;
            this.O_ProjectGuid.Visible = false;
            // 
            // O_委托单位
            // 
            this.O_委托单位.DataPropertyName = "EntrustOrg";
            this.O_委托单位.HeaderText = "委托单位";
            this.O_委托单位.Name = "O_委托单位";
            this.O_委托单位.ReadOnly = true;
            // 
            // O_工程代码
            // 
            this.O_工程代码.DataPropertyName = "ProjectCode";
            this.O_工程代码.HeaderText = "工程代码";
            this.O_工程代码.Name = "O_工程代码";
            this.O_工程代码.ReadOnly = true;
            // 
            // O_工程名称
            // 
            this.O_工程名称.DataPropertyName = "ProjectName";
            this.O_工程名称.HeaderText = "工程名称";
            this.O_工程名称.Name = "O_工程名称";
            this.O_工程名称.ReadOnly = true;
            // 
            // O_收费项目
            // 
            this.O_收费项目.DataPropertyName = "ChargeType";
            this.O_收费项目.HeaderText = "收费项目";
            this.O_收费项目.Name = "O_收费项目";
            this.O_收费项目.ReadOnly = true;
            // 
            // O_收费金额
            // 
            this.O_收费金额.DataPropertyName = "ChargeAmount";
            this.O_收费金额.HeaderText = "收费金额";
            this.O_收费金额.Name = "O_收费金额";
            this.O_收费金额.ReadOnly = true;
            // 
            // O_登记日期
            // 
            this.O_登记日期.DataPropertyName = "RegistDate";
            this.O_登记日期.HeaderText = "登记日期";
            this.O_登记日期.Name = "O_登记日期";
            this.O_登记日期.ReadOnly = true;
            // 
            // tpProject
            // 
            this.tpProject.Controls.Add(this.dgvProject);
            this.tpProject.Location = new System.Drawing.Point(4, 22);
            this.tpProject.Name = "tpProject";
            this.tpProject.Size = new System.Drawing.Size(896, 350);
            this.tpProject.TabIndex = 2;
            this.tpProject.Text = "项目包干收费";
            this.tpProject.UseVisualStyleBackColor = true;
            // 
            // dgvProject
            // 
            this.dgvProject.AllowUserToAddRows = false;
            this.dgvProject.AllowUserToDeleteRows = false;
            this.dgvProject.AllowUserToResizeRows = false;
            this.dgvProject.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                                     | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgvProject.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvProject.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProject.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]
            {
                this.P_ProjectGUID,
                this.P_委托单位,
                this.P_工程代码,
                this.P_工程名称,
                this.P_PackageAmount,
                this.P_PaidAmount,
                this.P_UnPaidAmount,
                this.P_本次收取,
                this.P_签订日期
            });
            this.dgvProject.GridColor = System.Drawing.Color.LightGray;
            this.dgvProject.Location = new System.Drawing.Point(6, 3);
            this.dgvProject.MultiSelect = false;
            this.dgvProject.Name = "dgvProject";
            this.dgvProject.ReadOnly = true;
            this.dgvProject.RowHeadersVisible = false;
            this.dgvProject.RowTemplate.Height = 23;
            this.dgvProject.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProject.Size = new System.Drawing.Size(882, 343);
            this.dgvProject.TabIndex = 66;
            // 
            // P_ProjectGUID
            // 
            this.P_ProjectGUID.HeaderText = "ProjectGUID";
            this.P_ProjectGUID.Name = "P_ProjectGUID";
            this.P_ProjectGUID.ReadOnly = true;
            this.P_ProjectGUID.Visible = false;
            // 
            // P_委托单位
            // 
            this.P_委托单位.HeaderText = "委托单位";
            this.P_委托单位.Name = "P_委托单位";
            this.P_委托单位.ReadOnly = true;
            // 
            // P_工程代码
            // 
            this.P_工程代码.HeaderText = "工程代码";
            this.P_工程代码.Name = "P_工程代码";
            this.P_工程代码.ReadOnly = true;
            // 
            // P_工程名称
            // 
            this.P_工程名称.HeaderText = "工程名称";
            this.P_工程名称.Name = "P_工程名称";
            this.P_工程名称.ReadOnly = true;
            // 
            // P_PackageAmount
            // 
            this.P_PackageAmount.HeaderText = "包干金额";
            this.P_PackageAmount.Name = "P_PackageAmount";
            this.P_PackageAmount.ReadOnly = true;
            // 
            // P_PaidAmount
            // 
            this.P_PaidAmount.HeaderText = "支付金额";
            this.P_PaidAmount.Name = "P_PaidAmount";
            this.P_PaidAmount.ReadOnly = true;
            // 
            // P_UnPaidAmount
            // 
            this.P_UnPaidAmount.HeaderText = "未支付金额";
            this.P_UnPaidAmount.Name = "P_UnPaidAmount";
            this.P_UnPaidAmount.ReadOnly = true;
            // 
            // P_本次收取
            // 
            this.P_本次收取.HeaderText = "本次收取";
            this.P_本次收取.Name = "P_本次收取";
            this.P_本次收取.ReadOnly = true;
            // 
            // P_签订日期
            // 
            this.P_签订日期.HeaderText = "签订日期";
            this.P_签订日期.Name = "P_签订日期";
            this.P_签订日期.ReadOnly = true;
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
            {
                this.btnSelectCheck,
                this.btnClearCheck,
                this.toolStripSeparator2,
                this.btnSelectOther,
                this.btnClearOther,
                this.toolStripSeparator1,
                this.btnSelectProject,
                this.btnClearProject,
                this.toolStripSeparator3,
                this.btnAddCharge
            });
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(904, 30);
            this.toolStripOperate.TabIndex = 57;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnAddCharge
            // 
            this.btnAddCharge.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddCharge.Name = "btnAddCharge";
            this.btnAddCharge.Size = new System.Drawing.Size(36, 27);
            this.btnAddCharge.Text = "保存";
            this.btnAddCharge.Click += new System.EventHandler(this.btnAddCharge_Click);
            // 
            // lblCharge
            // 
            this.lblCharge.AutoSize = true;
            this.lblCharge.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCharge.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblCharge.Location = new System.Drawing.Point(12, 42);
            this.lblCharge.Name = "lblCharge";
            this.lblCharge.Size = new System.Drawing.Size(104, 16);
            this.lblCharge.TabIndex = 58;
            this.lblCharge.Text = "当前选择内容";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(345, 253);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(260, 35);
            this.label1.TabIndex = 65;
            this.label1.Text = "请选择收费项目";
            // 
            // lblCheck1
            // 
            this.lblCheck1.AutoSize = true;
            this.lblCheck1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCheck1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblCheck1.Location = new System.Drawing.Point(136, 42);
            this.lblCheck1.Name = "lblCheck1";
            this.lblCheck1.Size = new System.Drawing.Size(88, 16);
            this.lblCheck1.TabIndex = 66;
            this.lblCheck1.Text = "检测收费：";
            // 
            // lblOther1
            // 
            this.lblOther1.AutoSize = true;
            this.lblOther1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOther1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblOther1.Location = new System.Drawing.Point(136, 66);
            this.lblOther1.Name = "lblOther1";
            this.lblOther1.Size = new System.Drawing.Size(88, 16);
            this.lblOther1.TabIndex = 67;
            this.lblOther1.Text = "其它收费：";
            // 
            // lblProject2
            // 
            this.lblProject2.AutoSize = true;
            this.lblProject2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProject2.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblProject2.Location = new System.Drawing.Point(317, 42);
            this.lblProject2.Name = "lblProject2";
            this.lblProject2.Size = new System.Drawing.Size(120, 16);
            this.lblProject2.TabIndex = 68;
            this.lblProject2.Text = "工程包干收费：";
            // 
            // lblAll1
            // 
            this.lblAll1.AutoSize = true;
            this.lblAll1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAll1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblAll1.Location = new System.Drawing.Point(532, 42);
            this.lblAll1.Name = "lblAll1";
            this.lblAll1.Size = new System.Drawing.Size(88, 16);
            this.lblAll1.TabIndex = 69;
            this.lblAll1.Text = "费用合计：";
            // 
            // btnClearProject
            // 
            this.btnClearProject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClearProject.Name = "btnClearProject";
            this.btnClearProject.Size = new System.Drawing.Size(36, 27);
            this.btnClearProject.Text = "清空";
            this.btnClearProject.Click += new System.EventHandler(this.btnClearProject_Click);
            // 
            // btnSelectProject
            // 
            this.btnSelectProject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSelectProject.Name = "btnSelectProject";
            this.btnSelectProject.Size = new System.Drawing.Size(84, 27);
            this.btnSelectProject.Text = "选择包干工程";
            this.btnSelectProject.Click += new System.EventHandler(this.btnSelectProject_Click);
            // 
            // btnClearOther
            // 
            this.btnClearOther.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClearOther.Name = "btnClearOther";
            this.btnClearOther.Size = new System.Drawing.Size(36, 27);
            this.btnClearOther.Text = "清空";
            this.btnClearOther.Click += new System.EventHandler(this.btnClearOther_Click);
            // 
            // btnSelectOther
            // 
            this.btnSelectOther.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSelectOther.Name = "btnSelectOther";
            this.btnSelectOther.Size = new System.Drawing.Size(84, 27);
            this.btnSelectOther.Text = "选择其它收费";
            this.btnSelectOther.Click += new System.EventHandler(this.btnSelectOther_Click);
            // 
            // btnClearCheck
            // 
            this.btnClearCheck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClearCheck.Name = "btnClearCheck";
            this.btnClearCheck.Size = new System.Drawing.Size(36, 27);
            this.btnClearCheck.Text = "清空";
            this.btnClearCheck.Click += new System.EventHandler(this.btnClearCheck_Click);
            // 
            // btnSelectCheck
            // 
            this.btnSelectCheck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSelectCheck.Name = "btnSelectCheck";
            this.btnSelectCheck.Size = new System.Drawing.Size(84, 27);
            this.btnSelectCheck.Text = "选择检测样品";
            this.btnSelectCheck.Click += new System.EventHandler(this.btnSelectCheck_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 30);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 30);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 30);
            // 
            // lblAll
            // 
            this.lblAll.AutoSize = true;
            this.lblAll.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAll.ForeColor = System.Drawing.Color.Red;
            this.lblAll.Location = new System.Drawing.Point(612, 38);
            this.lblAll.Name = "lblAll";
            this.lblAll.Size = new System.Drawing.Size(41, 20);
            this.lblAll.TabIndex = 73;
            this.lblAll.Text = "0元";
            // 
            // lblProject
            // 
            this.lblProject.AutoSize = true;
            this.lblProject.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProject.ForeColor = System.Drawing.Color.Red;
            this.lblProject.Location = new System.Drawing.Point(426, 39);
            this.lblProject.Name = "lblProject";
            this.lblProject.Size = new System.Drawing.Size(41, 20);
            this.lblProject.TabIndex = 74;
            this.lblProject.Text = "0元";
            // 
            // lblCheck
            // 
            this.lblCheck.AutoSize = true;
            this.lblCheck.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCheck.ForeColor = System.Drawing.Color.Red;
            this.lblCheck.Location = new System.Drawing.Point(213, 39);
            this.lblCheck.Name = "lblCheck";
            this.lblCheck.Size = new System.Drawing.Size(41, 20);
            this.lblCheck.TabIndex = 75;
            this.lblCheck.Text = "0元";
            // 
            // lblOther
            // 
            this.lblOther.AutoSize = true;
            this.lblOther.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOther.ForeColor = System.Drawing.Color.Red;
            this.lblOther.Location = new System.Drawing.Point(213, 63);
            this.lblOther.Name = "lblOther";
            this.lblOther.Size = new System.Drawing.Size(41, 20);
            this.lblOther.TabIndex = 76;
            this.lblOther.Text = "0元";
            // 
            // FormPayRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(904, 459);
            this.Controls.Add(this.lblOther);
            this.Controls.Add(this.lblCheck);
            this.Controls.Add(this.lblProject);
            this.Controls.Add(this.lblAll);
            this.Controls.Add(this.lblAll1);
            this.Controls.Add(this.lblProject2);
            this.Controls.Add(this.lblOther1);
            this.Controls.Add(this.lblCheck1);
            this.Controls.Add(this.lblCharge);
            this.Controls.Add(this.toolStripOperate);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label1);
            this.Name = "FormPayRecord";
            this.Text = "用户缴费";
            this.tabControl1.ResumeLayout(false);
            this.tpCheck.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckItem)).EndInit();
            this.tpOther.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOther)).EndInit();
            this.tpProject.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProject)).EndInit();
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpCheck;
        private System.Windows.Forms.TabPage tpOther;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnAddCharge;
        private System.Windows.Forms.TabPage tpProject;
        private System.Windows.Forms.Label lblCharge;
        private ZrControl.DataGridViewDefault dgvCheckItem;
        private ZrControl.DataGridViewDefault dgvOther;
        private ZrControl.DataGridViewDefault dgvProject;
        /// <summary>
        /// Prompt shown only when showTab hides the tab control, because it lies behind that
        /// control.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_委托编号;
        /// <summary>
        /// Hidden column. Its value is half of the dedup key and is copied into each check-item
        /// record.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn C_ZrCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_报告编号;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_样品编号;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_委托日期;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_委托单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_工程名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_检测项目;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_检测费用;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_附加费用;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_折扣;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_实际收费;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_ProjectGUID;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_委托单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_工程代码;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_工程名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_PackageAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_PaidAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_UnPaidAmount;
        /// <summary>
        /// The only editable column in the form; DgvProject_CellEndEdit validates it and limits it
        /// to P_UnPaidAmount.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn P_本次收取;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_签订日期;
        private System.Windows.Forms.Label lblCheck1;
        private System.Windows.Forms.Label lblOther1;
        private System.Windows.Forms.Label lblProject2;
        private System.Windows.Forms.Label lblAll1;
        /// <summary>
        /// Hidden column holding the key that links each other-fee row to its record and to
        /// listOtherDetailGuid.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn O_OtherDetailGuid;
        private System.Windows.Forms.DataGridViewTextBoxColumn O_ProjectGuid;
        private System.Windows.Forms.DataGridViewTextBoxColumn O_委托单位;
        private System.Windows.Forms.DataGridViewTextBoxColumn O_工程代码;
        private System.Windows.Forms.DataGridViewTextBoxColumn O_工程名称;
        private System.Windows.Forms.DataGridViewTextBoxColumn O_收费项目;
        private System.Windows.Forms.DataGridViewTextBoxColumn O_收费金额;
        private System.Windows.Forms.DataGridViewTextBoxColumn O_登记日期;
        private System.Windows.Forms.ToolStripButton btnSelectCheck;
        private System.Windows.Forms.ToolStripButton btnClearCheck;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnSelectOther;
        private System.Windows.Forms.ToolStripButton btnClearOther;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnSelectProject;
        private System.Windows.Forms.ToolStripButton btnClearProject;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.Label lblAll;
        private System.Windows.Forms.Label lblProject;
        private System.Windows.Forms.Label lblCheck;
        private System.Windows.Forms.Label lblOther;

        #endregion
    }
}
