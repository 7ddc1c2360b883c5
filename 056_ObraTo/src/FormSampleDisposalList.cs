/*
 * Lists sample-disposal records in a paged grid, filtered by a class tree on the left and a search
 * panel above, and lets the user open one record or mark records as disposed. Tree clicks and the
 * search button both end in bindingData. It picks the class codes, builds a SQL WHERE text from
 * the panel through getWhere, and asks BLLSampleDisposal for a page set. It hands that set to the
 * pager, and the pager's current page becomes the grid source. The click handlers write 1 or 0
 * into cell 0 of a row as its tick, and the complete action reads the 选择 column to decide which
 * rows to update. currentZrCode and listZrCode carry the class choice from tree clicks into later
 * searches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using LorvoVel;
using ZrCommon;
using ZrControl;
using ZrDbComponent;
using ObraTo.BLL;
using FenmeFenUserConfig;
using ZrUserFormBase;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Sample;
using Extend = BRARITOR.SystemExtendFunction.Extend;

namespace ObraTo
{
    public partial class FormSampleDisposalList : FormListBase
    {
        SplitContainer splitContainer1;
        ToolStrip toolStripOperate;
        ToolStripButton btnChangeShow;
        ToolStripButton btnOpen;
        DataGridViewDefault dgvData;
        CheckClassTreeForUser lorvoVel1;
        WinFormPager winFormPager1;
        TextBox txbSampleID;
        Label label2;
        /// <summary>
        /// One instance serves loading the tree codes, paging queries and the disposal updates.
        /// </summary>
        BLLSampleDisposal bllSampleDisposal = new BLLSampleDisposal();
        string currentZrCode = "";
        string currentName = "";
        /// <summary>
        /// Rebuilt on every bindingData call, either from currentZrCode alone or from the tree's
        /// checked codes.
        /// </summary>
        List<string> listZrCode = new List<string>();
        IContainer components = null;
        Button btnSearch;
        ToolStripButton btnComplete;
        TextBox textDeptName;
        Label label3;
        TextBox txbReportID;
        Label label1;
        public DateTimePicker dtp处置From;
        public DateTimePicker dtp处置Tooo;
        Label label5;
        public CheckBox chb处置;
        public DateTimePicker dtp试验From;
        public DateTimePicker dtp试验Tooo;
        Label label4;
        public CheckBox chb试验;
        public DateTimePicker dtp委托From;
        public DateTimePicker dtp委托Tooo;
        Label label19;
        public CheckBox chb委托;
        TextBox textCheckPer;
        Label label8;
        TextBox txbTrustID;
        Label label7;
        TextBox textProjectName;
        Label label6;
        Label label9;
        ComboBox comStatus;
        Button Resetbtn;
        Panel Searchpanel;
        CheckBox checkBox全选;

        ToolStripButton btn导出;
        SplitContainer splitContainer2;
        public FormSampleDisposalList()
        {
            // InitializeComponent must run before Init, because Init subscribes to events of the
            // tree, pager and grid that InitializeComponent creates.
            InitializeComponent(); //组件初始化
            Init();                //基类初始(权限、菜单、默认页码、查询ZrModel绑定)
            // Set after Init so it replaces the Fill mode given in InitializeComponent; columns
            // keep their own widths instead of stretching to the grid.
            dgvData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
        }
        /// <summary>
        /// 自定义实现层绑定（分类树及点击事件、表格绑定、表格格式化）
        /// </summary>
        public override void Init()
        {
            base.Init();  //调用基类Init()初始化方法
            //绑定分类树：带复选框 + 全部显示 + 设置Font
            lorvoVel1.Init(bllSampleDisposal.GetNeedShowZrCodes(ApplicationData.FC1), 0);
            lorvoVel1.CKTreeClickEvent += lorvoVel1_CKTreeClickEvent;  //分类树点击事件
            //初始化查询页码控件
            winFormPager1.PageIndexChanged += winFormPager1_PageIndexChanged;  //页码改变时事件（有查询条件时使用）
            SetDataGridViewBinding(dgvData);   //表格格式化处理（基类方法）
                                               //表格日期格式化  
            dgvData.CellFormatting += (s, e) =>
            {
                // Only display values change: columns whose name contains 日期 go through
                // Extend.ObjectToDateString. DBNull cells give an empty string from ToString and
                // are left untouched.
                if (dgvData.Columns[e.ColumnIndex].Name.Contains("日期") && !string.IsNullOrEmpty(e.Value.ToString()))
                {
                    e.Value = Extend.ObjectToDateString(e.Value);
                }
            };
        }
        /// <summary>
        /// 页码改变（如果有查询条件时执行）
        /// </summary>
        void winFormPager1_PageIndexChanged(object sender, EventArgs e)
        {
            // Only the current page is fetched; the page set given to the pager by the last
            // bindingData call decides what it holds.
            DataTable dt = winFormPager1.GetPageData();  //页面显示物理页
            dgvData.DataSource = dt;
        }
        /// <summary>
        /// 根据分类树变化取数据（第一次加载执行）
        /// </summary>
        private void lorvoVel1_CKTreeClickEvent(ClassTreeOut checkClassOut)
        {
            // Only class nodes change the selection and trigger a query; other clicks leave
            // currentZrCode as it was.
            if (checkClassOut.IsCheckClass)
            {
                // Nothing in this form clears currentZrCode again, so every later search stays on
                // this one class.
                this.currentZrCode = checkClassOut.ZrCode;
                this.currentName = checkClassOut.Name;
                bindingData();            //绑定数据
            }
        }
        //初始页码控件
        private void initFormPager()
        {
            //初始页码控件
            winFormPager1.PageIndexChanged += (s, e) =>
            {
                dgvData.DataSource = winFormPager1.GetPageData();//页面显示物理页 
            };
            //日期格式化
            dgvData.CellFormatting += (s, e) =>
            {
                if (dgvData.Columns[e.ColumnIndex].Name.Contains("日期") && !string.IsNullOrEmpty(e.Value.ToString()))
                {
                    e.Value = ((DateTime)e.Value).ToZrDate();
                }
            };
        }

        /// <summary>
        /// 绑定数据（调用GetQueryPage方法绑定Form层表格(默认取总页码为1)）
        /// </summary>
        void bindingData()
        {
            // With no class clicked yet, the query covers every code the tree reports in
            // ListZrCode, or an empty list if it reports null; otherwise it covers just the
            // clicked code.
            if (String.IsNullOrEmpty(currentZrCode))
            {
                listZrCode = new List<string>();
                if (lorvoVel1.ListZrCode != null)
                {
                    listZrCode = lorvoVel1.ListZrCode;
                }
            }
            else
            {
                listZrCode = new List<string>();
                listZrCode.Add(currentZrCode);
            }

            // GetPage receives the codes, the WHERE text and FC1; Initial loads the result into
            // the pager and GetPageData then returns its current page as a DataTable.
            var pageInfo = bllSampleDisposal.GetPage(listZrCode, getWhere(), ApplicationData.FC1);
            winFormPager1.Initial(pageInfo);

            System.Data.DataTable dt = winFormPager1.GetPageData();
            dgvData.DataSource = dt;
            // ZrCode and RowID stay in the table because btnOpen and btnComplete read them from
            // the row; they are only hidden from view.
            ZrUserFormBase.Helper.HideDataGridViewColumns(dgvData, new string[] { "ZrCode", "RowID" });
            ZrUserFormBase.Helper.AddColumnSelect(dgvData, 30, false);
        }
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string sqlText(string text)
        {
            // Doubles each single quote so typed text stays inside the quoted literal it is placed
            // in, for example O'Neil becomes O''Neil.
            return text.Replace("'", "''");
        }
        /// <summary>
        /// 获取试验日期的条件
        /// </summary>
        /// <returns></returns>
        private string getCheckDateEndForWhere()
        {
            StringBuilder stb = new StringBuilder();
            // With ApplicationData.SystemUsingAgeDay holding 3 and 7 this yields Case
            // t1.CurrentFlow when '3' then t3.CheckDateEnd3 when '7' then t3.CheckDateEnd7 else
            // t3.CheckDateEnd end, so the end-date column is chosen by each row's current flow.
            stb.Append(" Case t1.CurrentFlow ");

            foreach (var item in ApplicationData.SystemUsingAgeDay)
            {
                stb.Append($" when '{item}' then t3.CheckDateEnd{item}");
            }
            stb.Append(" else  t3.CheckDateEnd end ");
            return stb.ToString();
        }
        /// <summary>
        /// 获取试验员的条件
        /// </summary>
        /// <returns></returns>
        private string getCheckPersonNameForWhere()
        {
            StringBuilder stb = new StringBuilder();
            stb.Append(" Case ");

            // The first loop matches the flow exactly, with NULL read as empty. The second loop
            // only applies when the flow is empty and takes the first per-flow name column, in
            // list order, that is non-empty. Rows matching neither fall back to
            // t3.CheckPersonName.
            foreach (var item in ApplicationData.SystemUsingAgeDay)
            {
                stb.Append($" when isnull(t1.CurrentFlow,'')='{item}' then t3.CheckPersonName{item}");
            }
            //当流程为空时
            foreach (var item in ApplicationData.SystemUsingAgeDay)
            {
                stb.Append($" when isnull(t1.CurrentFlow,'')='' and len(isnull(t3.CheckPersonName{item},''))>0  then t3.CheckPersonName{item}");
            }

            // The whole CASE result is compared with LIKE against the escaped text, so the name
            // matches when the text appears anywhere in the chosen column.
            stb.Append(" else  t3.CheckPersonName end like '%" + sqlText(textCheckPer.Text) + "%'");

            return stb.ToString();
        }

        /// <summary>
        /// 得到where条件
        /// </summary>
        /// <returns></returns>
        string getWhere()
        {
            // Each filled field appends its clause followed by and; the last and is trimmed off at
            // the end, and an empty panel gives an empty string.
            string strWhere = "";
            if (!string.IsNullOrEmpty(textProjectName.Text)) //工程名称
            {
                strWhere += $" t2.ProjectName like '%{sqlText(textProjectName.Text)}%' and";
            }
            if (!string.IsNullOrEmpty(textDeptName.Text))   //委托单位
            {
                strWhere += $" t2.TrustDepartmentName like '%{sqlText(textDeptName.Text)}%' and";
            }
            if (!string.IsNullOrEmpty(textCheckPer.Text))   //试验人员
            {
                strWhere += getCheckPersonNameForWhere() + " and";
            }
            if (!string.IsNullOrEmpty(txbTrustID.Text))   //委托编号
            {
                strWhere += $" t2.TrustID like '%{sqlText(txbTrustID.Text)}%' and";
            }
            if (!string.IsNullOrEmpty(txbSampleID.Text))   //样品编号
            {
                strWhere += $" t1.Sampleid like '%{sqlText(txbSampleID.Text)}%' and";
            }
            if (!string.IsNullOrEmpty(txbReportID.Text))   //报告编号
            {
                strWhere += $" t2.ReportID like '%{sqlText(txbReportID.Text)}%' and";
            }
            // The first combo item is a single space, which trims to empty and adds no status
            // filter. Only 已处置 selects OperateStatus 1; any other text, 未处置 included, selects rows
            // with 0 or NULL.
            if (!string.IsNullOrEmpty(comStatus.Text.Trim()))   //处置状态
            {
                if (comStatus.Text.Trim() == "已处置")
                {
                    strWhere += $" t1.OperateStatus = 1 and";
                }
                else
                    strWhere += $" (t1.OperateStatus = 0  or  t1.OperateStatus  IS NULL) and";
            }
            // Date ranges apply only while their checkbox is ticked. The upper bound is To plus
            // one day with a strict less-than, so a To of the 5th becomes < the 6th and rows at
            // any time on the 5th still match.
            if (chb委托.Checked)  //委托日期
            {
                if (dtp委托From != null && dtp委托Tooo != null)
                {
                    strWhere += $" '{dtp委托From.Value.ToString("yyyy-MM-dd")}'<=t2.TrustDate and t2.TrustDate<'{ dtp委托Tooo.Value.AddDays(1).ToString("yyyy-MM-dd")}' and";
                }
            }
            if (chb试验.Checked)  //试验日期
            {
                if (dtp试验From != null && dtp试验Tooo != null)
                {
                    // The CASE expression from getCheckDateEndForWhere is compared against both
                    // bounds. The end is pushed one day forward with a strict less-than like the other ranges.
                    strWhere += $" '{dtp试验From.Value.ToString("yyyy-MM-dd")}'<=" + getCheckDateEndForWhere() + " and" + getCheckDateEndForWhere() + $"<'{dtp试验Tooo.Value.AddDays(1).ToString("yyyy-MM-dd")}' and";
                }
            }
            if (chb处置.Checked)  //处置日期
            {
                if (dtp处置From != null && dtp处置Tooo != null)
                {
                    strWhere += $" '{dtp处置From.Value.ToString("yyyy-MM-dd")}'<=t1.DisposalTime and t1.DisposalTime<'{dtp处置Tooo.Value.AddDays(1).ToString("yyyy-MM-dd")}' and";
                }
            }
            // TrimEnd removes the trailing run of the letters a, n and d, which strips the final
            // and and stops at the space before it, so the result ends with one space.
            strWhere = strWhere.TrimEnd("and".ToCharArray());
            return strWhere;
        }

        /// <summary>
        /// Returns true when the range is invalid. Start is taken at 00:00:00 and end at 23:59:59,
        /// so equal days give false and only a From day later than the To day gives true.
        /// </summary>
        private bool isCheckDate(DateTimePicker date1, DateTimePicker date2)
        {
            DateTime start = Convert.ToDateTime(date1.Value.ToString("yyyy-MM-dd 00:00:00"));
            DateTime end = Convert.ToDateTime(date2.Value.ToString("yyyy-MM-dd 23:59:59"));

            if (start < end) return false;
            else return true;

        }
        /// <summary>
        /// 样品处置
        /// </summary>
        /// <param name="sampleID">样品编号</param>
        /// <param name="ageDay">养护龄期</param>
        private void processSample(string sampleID, string ageDay)
        {
        }
        private void dgvData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on any cell, header included, acts like the 查看 button on the
            // currently selected row.
            btnOpen_Click(null, null);
        }
        /// <summary>
        /// 隐藏左侧树
        /// </summary>
        private void btnChangeShow_Click(object sender, EventArgs e)
        {
            splitContainer1.Panel1Collapsed = !splitContainer1.Panel1Collapsed;
            // The text flips together with the panel; it starts as 隐藏, so it reads 显示 while the
            // tree is hidden.
            btnChangeShow.Text = btnChangeShow.Text == "显示" ? "隐藏" : "显示";
        }
        /// <summary>
        /// 查询
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Ranges are checked in the order 处置, 委托, 试验; only the first invalid one is reported,
            // and no query runs until every ticked range passes.
            if (chb处置.Checked && isCheckDate(dtp处置From, dtp处置Tooo))
            {
                MessageBox.Show("查询的制作起始时间不能大于结束时间.", "查询条件", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (chb委托.Checked && isCheckDate(dtp委托From, dtp委托Tooo))
            {
                MessageBox.Show("查询的委托起始时间不能大于结束时间.", "查询条件", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (chb试验.Checked && isCheckDate(dtp试验From, dtp试验Tooo))
            {
                MessageBox.Show("查询的试验起始时间不能大于结束时间.", "查询条件", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                bindingData();
        }

        private void chb委托_CheckedChanged(object sender, EventArgs e)
        {
            // All three date checkboxes are wired to this handler, so whichever changed, every
            // picker pair is resynced with its own checkbox; the pickers start disabled.
            dtp委托From.Enabled = chb委托.Checked;
            dtp委托Tooo.Enabled = chb委托.Checked;
            dtp试验From.Enabled = chb试验.Checked;
            dtp试验Tooo.Enabled = chb试验.Checked;
            dtp处置From.Enabled = chb处置.Checked;
            dtp处置Tooo.Enabled = chb处置.Checked;
        }
        /// <summary>
        /// 重置
        /// </summary>
        private void Resetbtn_Click(object sender, EventArgs e)
        {
            // Only direct children of Searchpanel are reset. Unticking the date checkboxes raises
            // CheckedChanged, which disables their pickers, and the 全选 box is unticked as well
            // because it sits in the same panel. No query is run.
            foreach (Control item in Searchpanel.Controls)
            {
                if (item is TextBox)
                {
                    item.Text = "";
                }
                else if (item is CheckBox)
                {
                    CheckBox ck = (CheckBox)item;
                    ck.Checked = false;
                }
                else if (item is ComboBox)
                {
                    item.Text = "";
                }
                else if (item is DateTimePicker)
                {
                    item.Text = DateTime.Now.ToString();
                }
            }

        }

        private void dgvData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The grid is read-only, so a click on column 0 flips the tick by hand: null or
            // anything other than 1 becomes 1, and 1 becomes 0. Header clicks with RowIndex -1 are
            // ignored.
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
            {
                if (dgvData.Rows[e.RowIndex].Cells[0].Value == null)
                {
                    dgvData.Rows[e.RowIndex].Cells[0].Value = 1;
                }
                else
                {
                    if (dgvData.Rows[e.RowIndex].Cells[0].Value.ToString() == "1")
                    {
                        dgvData.Rows[e.RowIndex].Cells[0].Value = 0;
                    }
                    else
                    {
                        dgvData.Rows[e.RowIndex].Cells[0].Value = 1;
                    }
                }

            }
        }

        private void checkBox全选_Click(object sender, EventArgs e)

        {
            // With no rows the box is forced back to unticked and the user is told to query first.
            if (dgvData.Rows.Count == 0)
            {
                this.checkBox全选.Checked = false;
                BRARITOR.Base.CommonFunctions.MsgShow.MsgInfo("请查询出要查看的行", "系统消息");
                return;
            }
            // Ticked sets cell 0 of every row to 1 and unticked sets it to 0; only grid cells
            // change and nothing is written to the database.
            if (checkBox全选.Checked)
            {
                for (int i = 0; i < dgvData.Rows.Count; i++)
                {
                    if (dgvData.Rows[i].Cells[0].Value == null) dgvData.Rows[i].Cells[0].Value = 1;
                    else if (dgvData.Rows[i].Cells[0].Value.ToString() == "0")
                        dgvData.Rows[i].Cells[0].Value = 1;
                }
            }
            else
            {
                for (int i = 0; i < dgvData.Rows.Count; i++)
                {
                    if (dgvData.Rows[i].Cells[0].Value == null) dgvData.Rows[i].Cells[0].Value = 0;
                    else if (dgvData.Rows[i].Cells[0].Value.ToString() == "1")
                        dgvData.Rows[i].Cells[0].Value = 0;
                }
            }

        }
        /// <summary>
        /// 处置完毕
        /// </summary>
        private void btnComplete_Click(object sender, EventArgs e)
        {
            // first counts rows ticked in 选择, using the edited value so an uncommitted tick
            // counts; second counts rows whose 处置状态 reads true.
            int first = 0;
            int second = 0;

            for (int i = 0; i < dgvData.Rows.Count; i++)
            {
                if ((bool)dgvData.Rows[i].Cells["选择"].EditedFormattedValue)
                {
                    first++;
                }
                if ((bool)dgvData.Rows[i].Cells["处置状态"].EditedFormattedValue)
                {
                    second++;
                }
            }
            Tuple<bool, string> tp = new Tuple<bool, string>(false, "");
            // useSelected is fixed before first can be reassigned below, so the update loop uses
            // the highlighted row only when nothing was ticked.
            bool useSelected = first == 0;
            if (first > 0)
            {

                if (second > 0)
                {
                    // If any counted row is already disposed the user must confirm; declining ends
                    // the action with nothing changed.
                    if (!BRARITOR.Base.CommonFunctions.MsgShow.MsgOK("所勾选的信息，已被处置过，是否继续处置操作？", "系统消息"))
                        return;
                }

                for (int i = 0; i < dgvData.Rows.Count; i++)
                {

                    if ((bool)dgvData.Rows[i].Cells["选择"].EditedFormattedValue)
                    {

                        // The prompt is shown once, seeded with the first ticked row's 样品处置 text;
                        // its returned flag and string apply to every ticked row.
                        tp = new FormSampleDisPromptInfo().ShowMessage(dgvData.Rows[i].Cells["样品处置"].Value.ToString());
                        break;
                    }
                }

            }
            else if (first == 0)
            {
                // With nothing ticked, the prompt uses the highlighted row. The update loop below
                // then acts on the highlighted row.
                if (dgvData.SelectedRows.Count > 0)
                {
                    tp = new FormSampleDisPromptInfo().ShowMessage(dgvData.SelectedRows[0].Cells["样品处置"].Value.ToString());
                    // first becomes the selected count, at most one because MultiSelect is off, so
                    // the success check below compares against it. With no tick and no selection
                    // tp stays false and nothing is updated.
                    first = dgvData.SelectedRows.Count;
                }
            }
            if (tp.Item1)
            {
                int checkCont = 0;
                for (int i = 0; i < dgvData.Rows.Count; i++)
                {
                    if (useSelected ? dgvData.Rows[i].Selected : (bool)dgvData.Rows[i].Cells["选择"].EditedFormattedValue)
                    {
                        // Each row is updated through its hidden ZrCode, 样品编号 and 检测参数 together
                        // with the prompt's string; a false return counts as a failure.
                        bool ret = bllSampleDisposal.UpdateSampleState(tp.Item2,
                            dgvData.Rows[i].Cells["ZrCode"].Value.ToString(),
                            dgvData.Rows[i].Cells["样品编号"].Value.ToString(),
                            dgvData.Rows[i].Cells["检测参数"].Value.ToString(),
                            ApplicationData.FC1);

                        if (ret)
                            checkCont++;
                    }
                }
                // If every row succeeded the standard result is shown; otherwise both counts are
                // shown, e.g. 3 ticked with 2 updated reports 成功：2条，失败1条.
                if (checkCont == first)
                {
                    ZrUserFormBase.Helper.ShowOperateResult(true);
                }
                else
                {
                    BRARITOR.Base.CommonFunctions.MsgShow.MsgError($"成功：{checkCont}条，失败{first - checkCont}条。", "系统消息");
                }
                // Called after every confirmed prompt, whether or not all updates succeeded.
                winFormPager1.RefreshData();
            }
        }
        /// <summary>
        /// 导出数据
        /// </summary>
        private void btn导出_Click(object sender, EventArgs e)
        {
            ZrUserFormBase.Helper.ExportGridViewToExcel(dgvData, false);
        }
        private void btnOpen_Click(object sender, EventArgs e)
        {

            // Works on the first selected row only; with none selected the standard choose-a-row
            // message appears.
            if (dgvData.SelectedRows.Count == 0)
            {
                BRARITOR.Base.CommonFunctions.MsgShow.ShowSelectRowToUpdate();
                return;
            }
            else
            {
                var tucSamp = new T_CK_SampleDisposal();
                tucSamp.SampleID = dgvData.SelectedRows[0].Cells["样品编号"].Value.ToString();

                // The row's class code is taken from the hidden ZrCode cell.
                tucSamp.ZrCode = dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString();
                // The entity is built from visible cells plus the hidden RowID and ZrCode; 天数
                // becomes CurrentFlow, and RowID must parse as an integer.
                tucSamp.DisposalTime = Extend.ObjectToDate(dgvData.SelectedRows[0].Cells["处置日期"].Value);
                tucSamp.RowID = Convert.ToInt32(dgvData.SelectedRows[0].Cells["RowID"].Value.ToString());
                tucSamp.CheckItemName = dgvData.SelectedRows[0].Cells["检测参数"].Value.ToString();
                tucSamp.CurrentFlow = dgvData.SelectedRows[0].Cells["天数"].Value.ToString();

                tucSamp.FC = ApplicationData.FC1;
                // A DBNull status reads as false; any other value goes through Convert.ToBoolean.
                if (dgvData.SelectedRows[0].Cells["处置状态"].Value == DBNull.Value)
                {
                    tucSamp.OperateStatus = false;
                }
                else if (Convert.ToBoolean(dgvData.SelectedRows[0].Cells["处置状态"].Value))
                {
                    tucSamp.OperateStatus = true;
                }
                else
                {
                    tucSamp.OperateStatus = false;
                }
               
                var edit = new FormSampleDisposalListEdit();
                // The dialog receives false, the row's ZrCode, the entity and the name of the last
                // clicked tree class, which is empty if none was clicked.
                Tuple<bool, T_CK_SampleDisposal> ret = edit.MyShowDialog(false, tucSamp.ZrCode,tucSamp,currentName);
                // On confirm only the two edited cells are updated in place; the grid is not
                // queried again, so the active filters are not re-applied to this row.
                if (ret.Item1)
                {
                    dgvData.SelectedRows[0].Cells["处置状态"].Value = ret.Item2.OperateStatus;
                    dgvData.SelectedRows[0].Cells["处置日期"].Value = ret.Item2.DisposalTime;
                }
            }


        }
        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components owns the tree and grid created with it in InitializeComponent and is
            // disposed only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// 组件设计器生成的代码
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lorvoVel1 = new LorvoVel.CheckClassTreeForUser(this.components);
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.Searchpanel = new System.Windows.Forms.Panel();
            this.checkBox全选 = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.Resetbtn = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.comStatus = new System.Windows.Forms.ComboBox();
            this.txbSampleID = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.textCheckPer = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txbReportID = new System.Windows.Forms.TextBox();
            this.txbTrustID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textDeptName = new System.Windows.Forms.TextBox();
            this.textProjectName = new System.Windows.Forms.TextBox();
            this.chb委托 = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.dtp处置From = new System.Windows.Forms.DateTimePicker();
            this.dtp委托Tooo = new System.Windows.Forms.DateTimePicker();
            this.dtp处置Tooo = new System.Windows.Forms.DateTimePicker();
            this.dtp委托From = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.chb试验 = new System.Windows.Forms.CheckBox();
            this.chb处置 = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dtp试验From = new System.Windows.Forms.DateTimePicker();
            this.dtp试验Tooo = new System.Windows.Forms.DateTimePicker();
            this.dgvData = new ZrControl.DataGridViewDefault(this.components);
            this.winFormPager1 = new ZrDbComponent.WinFormPager();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnChangeShow = new System.Windows.Forms.ToolStripButton();
            this.btnOpen = new System.Windows.Forms.ToolStripButton();
            this.btn导出 = new System.Windows.Forms.ToolStripButton();            
            this.btnComplete = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.Searchpanel.SuspendLayout();            
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.toolStripOperate.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lorvoVel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.winFormPager1);
            this.splitContainer1.Panel2.Controls.Add(this.toolStripOperate);
            this.splitContainer1.Size = new System.Drawing.Size(1034, 517);
            this.splitContainer1.SplitterDistance = 261;
            this.splitContainer1.TabIndex = 0;
            // 
            // lorvoVel1
            // 
            this.lorvoVel1.BackColor = System.Drawing.Color.White;
            this.lorvoVel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lorvoVel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lorvoVel1.IsNotShowConditionPanel = false;
            this.lorvoVel1.IsShowConditionPanel = false;
            this.lorvoVel1.IsUserDefinitionClickEvent = false;
            this.lorvoVel1.Location = new System.Drawing.Point(0, 0);
            this.lorvoVel1.Name = "lorvoVel1";
            this.lorvoVel1.Size = new System.Drawing.Size(261, 517);
            this.lorvoVel1.TabIndex = 2;
            this.lorvoVel1.TupleZRCodePermission = null;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 34);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.Searchpanel);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.dgvData);
            this.splitContainer2.Size = new System.Drawing.Size(769, 452);
            this.splitContainer2.SplitterDistance = 73;
            this.splitContainer2.TabIndex = 144;
            // 
            // Searchpanel
            // 
            this.Searchpanel.Controls.Add(this.checkBox全选);
            this.Searchpanel.Controls.Add(this.label6);
            this.Searchpanel.Controls.Add(this.Resetbtn);
            this.Searchpanel.Controls.Add(this.label2);
            this.Searchpanel.Controls.Add(this.comStatus);
            this.Searchpanel.Controls.Add(this.txbSampleID);
            this.Searchpanel.Controls.Add(this.label9);
            this.Searchpanel.Controls.Add(this.btnSearch);
            this.Searchpanel.Controls.Add(this.textCheckPer);
            this.Searchpanel.Controls.Add(this.label1);
            this.Searchpanel.Controls.Add(this.label8);
            this.Searchpanel.Controls.Add(this.txbReportID);
            this.Searchpanel.Controls.Add(this.txbTrustID);
            this.Searchpanel.Controls.Add(this.label3);
            this.Searchpanel.Controls.Add(this.label7);
            this.Searchpanel.Controls.Add(this.textDeptName);
            this.Searchpanel.Controls.Add(this.textProjectName);
            this.Searchpanel.Controls.Add(this.chb委托);
            this.Searchpanel.Controls.Add(this.label19);
            this.Searchpanel.Controls.Add(this.dtp处置From);
            this.Searchpanel.Controls.Add(this.dtp委托Tooo);
            this.Searchpanel.Controls.Add(this.dtp处置Tooo);
            this.Searchpanel.Controls.Add(this.dtp委托From);
            this.Searchpanel.Controls.Add(this.label5);
            this.Searchpanel.Controls.Add(this.chb试验);
            this.Searchpanel.Controls.Add(this.chb处置);
            this.Searchpanel.Controls.Add(this.label4);
            this.Searchpanel.Controls.Add(this.dtp试验From);
            this.Searchpanel.Controls.Add(this.dtp试验Tooo);
            this.Searchpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Searchpanel.Location = new System.Drawing.Point(0, 0);
            this.Searchpanel.Name = "Searchpanel";
            this.Searchpanel.Size = new System.Drawing.Size(769, 73);
            this.Searchpanel.TabIndex = 143;
            // 
            // checkBox全选
            // 
            this.checkBox全选.AutoSize = true;
            this.checkBox全选.Location = new System.Drawing.Point(612, 51);
            this.checkBox全选.Name = "checkBox全选";
            this.checkBox全选.Size = new System.Drawing.Size(48, 16);
            this.checkBox全选.TabIndex = 143;
            this.checkBox全选.Text = "全选";
            this.checkBox全选.UseVisualStyleBackColor = true;
            this.checkBox全选.Click += new System.EventHandler(this.checkBox全选_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 5);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 134;
            this.label6.Text = "工程名称";
            // 
            // Resetbtn
            // 
            this.Resetbtn.Location = new System.Drawing.Point(665, 48);
            this.Resetbtn.Name = "Resetbtn";
            this.Resetbtn.Size = new System.Drawing.Size(68, 21);
            this.Resetbtn.TabIndex = 142;
            this.Resetbtn.Text = "重置";
            this.Resetbtn.UseVisualStyleBackColor = true;
            this.Resetbtn.Click += new System.EventHandler(this.Resetbtn_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(173, 28);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 57;
            this.label2.Text = "样品编号";
            // 
            // comStatus
            // 
            this.comStatus.FormattingEnabled = true;
            this.comStatus.Items.AddRange(new object[] {
            " ",
            "已处置",
            "未处置"});
            this.comStatus.Location = new System.Drawing.Point(665, 2);
            this.comStatus.Name = "comStatus";
            this.comStatus.Size = new System.Drawing.Size(68, 20);
            this.comStatus.TabIndex = 141;
            // 
            // txbSampleID
            // 
            this.txbSampleID.Location = new System.Drawing.Point(231, 25);
            this.txbSampleID.Name = "txbSampleID";
            this.txbSampleID.Size = new System.Drawing.Size(97, 21);
            this.txbSampleID.TabIndex = 58;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(607, 5);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 140;
            this.label9.Text = "处置状态";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(609, 25);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(124, 21);
            this.btnSearch.TabIndex = 117;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // textCheckPer
            // 
            this.textCheckPer.Location = new System.Drawing.Point(69, 48);
            this.textCheckPer.Name = "textCheckPer";
            this.textCheckPer.Size = new System.Drawing.Size(97, 21);
            this.textCheckPer.TabIndex = 139;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(173, 51);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 118;
            this.label1.Text = "报告编号";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(11, 51);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 138;
            this.label8.Text = "试验人员";
            // 
            // txbReportID
            // 
            this.txbReportID.Location = new System.Drawing.Point(231, 48);
            this.txbReportID.Name = "txbReportID";
            this.txbReportID.Size = new System.Drawing.Size(97, 21);
            this.txbReportID.TabIndex = 119;
            // 
            // txbTrustID
            // 
            this.txbTrustID.Location = new System.Drawing.Point(231, 2);
            this.txbTrustID.Name = "txbTrustID";
            this.txbTrustID.Size = new System.Drawing.Size(97, 21);
            this.txbTrustID.TabIndex = 137;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 28);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 120;
            this.label3.Text = "委托单位";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(173, 5);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 136;
            this.label7.Text = "委托编号";
            // 
            // textDeptName
            // 
            this.textDeptName.Location = new System.Drawing.Point(69, 25);
            this.textDeptName.Name = "textDeptName";
            this.textDeptName.Size = new System.Drawing.Size(97, 21);
            this.textDeptName.TabIndex = 121;
            // 
            // textProjectName
            // 
            this.textProjectName.Location = new System.Drawing.Point(69, 2);
            this.textProjectName.Name = "textProjectName";
            this.textProjectName.Size = new System.Drawing.Size(97, 21);
            this.textProjectName.TabIndex = 135;

            // 
            // chb委托
            // 
            this.chb委托.AutoSize = true;
            this.chb委托.BackColor = System.Drawing.Color.Transparent;
            this.chb委托.ForeColor = System.Drawing.Color.Black;
            this.chb委托.Location = new System.Drawing.Point(340, 5);
            this.chb委托.Name = "chb委托";
            this.chb委托.Size = new System.Drawing.Size(72, 16);
            this.chb委托.TabIndex = 123;
            this.chb委托.Text = "委托日期";
            this.chb委托.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.chb委托.UseVisualStyleBackColor = false;
            this.chb委托.CheckedChanged += new System.EventHandler(this.chb委托_CheckedChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.ForeColor = System.Drawing.Color.DarkGray;
            this.label19.Location = new System.Drawing.Point(501, 6);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(12, 12);
            this.label19.TabIndex = 122;
            this.label19.Text = "-";
            // 
            // dtp处置From
            // 
            this.dtp处置From.CustomFormat = "yyyy-MM-dd";
            this.dtp处置From.Enabled = false;
            this.dtp处置From.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp处置From.Location = new System.Drawing.Point(416, 48);
            this.dtp处置From.Name = "dtp处置From";
            this.dtp处置From.Size = new System.Drawing.Size(85, 21);
            this.dtp处置From.TabIndex = 132;
            // 
            // dtp委托Tooo
            // 
            this.dtp委托Tooo.CustomFormat = "yyyy-MM-dd";
            this.dtp委托Tooo.Enabled = false;
            this.dtp委托Tooo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp委托Tooo.Location = new System.Drawing.Point(513, 2);
            this.dtp委托Tooo.Name = "dtp委托Tooo";
            this.dtp委托Tooo.Size = new System.Drawing.Size(85, 21);
            this.dtp委托Tooo.TabIndex = 125;
            // 
            // dtp处置Tooo
            // 
            this.dtp处置Tooo.CustomFormat = "yyyy-MM-dd";
            this.dtp处置Tooo.Enabled = false;
            this.dtp处置Tooo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp处置Tooo.Location = new System.Drawing.Point(513, 48);
            this.dtp处置Tooo.Name = "dtp处置Tooo";
            this.dtp处置Tooo.Size = new System.Drawing.Size(85, 21);
            this.dtp处置Tooo.TabIndex = 133;
            // 
            // dtp委托From
            // 
            this.dtp委托From.CustomFormat = "yyyy-MM-dd";
            this.dtp委托From.Enabled = false;
            this.dtp委托From.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp委托From.Location = new System.Drawing.Point(416, 2);
            this.dtp委托From.Name = "dtp委托From";
            this.dtp委托From.Size = new System.Drawing.Size(85, 21);
            this.dtp委托From.TabIndex = 124;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.DarkGray;
            this.label5.Location = new System.Drawing.Point(501, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(12, 12);
            this.label5.TabIndex = 130;
            this.label5.Text = "-";
            // 
            // chb试验
            // 
            this.chb试验.AutoSize = true;
            this.chb试验.BackColor = System.Drawing.Color.Transparent;
            this.chb试验.ForeColor = System.Drawing.Color.Black;
            this.chb试验.Location = new System.Drawing.Point(340, 28);
            this.chb试验.Name = "chb试验";
            this.chb试验.Size = new System.Drawing.Size(72, 16);
            this.chb试验.TabIndex = 127;
            this.chb试验.Text = "试验日期";
            this.chb试验.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.chb试验.UseVisualStyleBackColor = false;
            this.chb试验.CheckedChanged += new System.EventHandler(this.chb委托_CheckedChanged);
            // 
            // chb处置
            // 
            this.chb处置.AutoSize = true;
            this.chb处置.BackColor = System.Drawing.Color.Transparent;
            this.chb处置.ForeColor = System.Drawing.Color.Black;
            this.chb处置.Location = new System.Drawing.Point(340, 51);
            this.chb处置.Name = "chb处置";
            this.chb处置.Size = new System.Drawing.Size(72, 16);
            this.chb处置.TabIndex = 131;
            this.chb处置.Text = "处置日期";
            this.chb处置.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.chb处置.UseVisualStyleBackColor = false;
            this.chb处置.CheckedChanged += new System.EventHandler(this.chb委托_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.DarkGray;
            this.label4.Location = new System.Drawing.Point(501, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(12, 12);
            this.label4.TabIndex = 126;
            this.label4.Text = "-";
            // 
            // dtp试验From
            // 
            this.dtp试验From.CustomFormat = "yyyy-MM-dd";
            this.dtp试验From.Enabled = false;
            this.dtp试验From.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp试验From.Location = new System.Drawing.Point(416, 25);
            this.dtp试验From.Name = "dtp试验From";
            this.dtp试验From.Size = new System.Drawing.Size(85, 21);
            this.dtp试验From.TabIndex = 128;
            // 
            // dtp试验Tooo
            // 
            this.dtp试验Tooo.CustomFormat = "yyyy-MM-dd";
            this.dtp试验Tooo.Enabled = false;
            this.dtp试验Tooo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp试验Tooo.Location = new System.Drawing.Point(513, 25);
            this.dtp试验Tooo.Name = "dtp试验Tooo";
            this.dtp试验Tooo.Size = new System.Drawing.Size(85, 21);
            this.dtp试验Tooo.TabIndex = 129;
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AllowUserToResizeRows = false;
            this.dgvData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvData.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.GridColor = System.Drawing.Color.LightGray;
            this.dgvData.Location = new System.Drawing.Point(0, 0);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(769, 375);
            this.dgvData.TabIndex = 55;
            this.dgvData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellContentClick);
            this.dgvData.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellDoubleClick);
            // 
            // winFormPager1
            // 
            this.winFormPager1.BackColor = System.Drawing.Color.AliceBlue;
            this.winFormPager1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.winFormPager1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.winFormPager1.Location = new System.Drawing.Point(0, 486);
            this.winFormPager1.Name = "winFormPager1";
            this.winFormPager1.PageIndex = 0;
            this.winFormPager1.RecordCount = 0;
            this.winFormPager1.Size = new System.Drawing.Size(769, 31);
            this.winFormPager1.TabIndex = 56;
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnChangeShow,
            this.btnOpen,
            this.btn导出,
            this.btnComplete});           
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(769, 34);
            this.toolStripOperate.TabIndex = 54;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnChangeShow
            // 
            this.btnChangeShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnChangeShow.Name = "btnChangeShow";
            this.btnChangeShow.Size = new System.Drawing.Size(44, 31);
            this.btnChangeShow.Text = "隐藏";
            this.btnChangeShow.Click += new System.EventHandler(this.btnChangeShow_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(44, 31);
            this.btnOpen.Text = "查看";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btn导出
            // 
            this.btn导出.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn导出.Name = "btn导出";
            this.btn导出.Size = new System.Drawing.Size(44, 31);
            this.btn导出.Text = "导出";
            this.btn导出.Click += new System.EventHandler(this.btn导出_Click);
            // 
            // btnComplete
            // 
            this.btnComplete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnComplete.Name = "btnComplete";
            this.btnComplete.Size = new System.Drawing.Size(76, 31);
            this.btnComplete.Text = "处置完毕";
            this.btnComplete.Click += new System.EventHandler(this.btnComplete_Click);
            // 
            // FormSampleDisposalList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1034, 517);
            this.Controls.Add(this.splitContainer1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormSampleDisposalList";
            this.Text = "样品留样处置台账";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.Searchpanel.ResumeLayout(false);
            this.Searchpanel.PerformLayout();            
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
