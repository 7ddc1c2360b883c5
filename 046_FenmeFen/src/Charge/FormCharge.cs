/*
 * Shows a paged list of sample charge records, filtered by a side panel. It lets the user edit
 * prices and discounts, mark records paid or counted, run batch price audits, preview report PDFs
 * and export to Excel. Init runs once the form is shown: it fills the filter controls, wires the
 * export menu and loads the first page through bindingData. bindingData calls getWhere to rebuild
 * the shared where buffer, passes it with currentZrCodes and userQueryWhere to BllQueryCharge,
 * binds the page and sums the amounts. Most toolbar actions read the tick column or the selected
 * row of dgvData, call a BLL method or a dialog, then reload the pager. On export,
 * ExportExcelProcessColumn reshapes the table using the isGroupByTrust flag that the clicked menu
 * item set.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using LorvoVel;
using FenmeFenUserConfig;
using BRARITOR.Model;
using BRARITOR.Model.Enums;
using ZrControl;
using ZrDbComponent;
using System.Collections.Generic;
using ZrSampleFlowCommon;
using ZrTrust;
using ZrCHKFormBase;
using System.Linq;
using ZrApplicationMap;
using BRARITOR.Base.SystemInfo;
using BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.SystemExtendFunction;
using BRARITOR.Sample.Extend;
using ZrUserFormBase;
using ZrSystemSet;
using ZrProjectManage;
using System.Drawing;
using static ZrApplicationMap.ApplicationData;
using Helper = ZrUserFormBase.Helper;

namespace FenmeFen.Charge
{
    public class FormCharge : FormListBase, IQueryPaging, IExportExcelProcessColumn
    {
        /// <summary>
        /// timer fires once about 30 ms after a click in the tick column, because its tick handler
        /// switches it off. timer2 keeps recounting every second once it is enabled, until
        /// FormClosed turns it off.
        /// </summary>
        Timer timer;    //计算勾选的总额
        Timer timer2;

        /// <summary>
        /// Both BLL objects are created once in the constructor. bllQueryCharge serves paging,
        /// totals, check items and the paid/statistic updates.
        /// </summary>
        readonly BllQueryCharge bllQueryCharge;
        readonly BllChargeAudit bllChargeAudit;
        /// <summary>
        /// Created in Init and used to build userQueryWhere, the custom conditions shown in
        /// groupCustomWhere. loadWhere must run again whenever currentZrCodes changes so the
        /// conditions match the chosen codes.
        /// </summary>
        UserQueryWhereHelper userQueryWhereHelper;
        UserQueryWhere userQueryWhere;
        /// <summary>
        /// Filled by the check-class tree dialog and cleared by btnClear. It is passed to every
        /// query and to loadWhere.
        /// </summary>
        List<string> currentZrCodes = new List<string>();  //当前选择的规则列表
        /// <summary>
        /// Set by the two export menu items just before exporting and reset by
        /// processCheckItemsShow. When true, the export merges rows per trust and keys check items
        /// by trust number instead of sample number.
        /// </summary>
        bool isGroupByTrust;    //是否以委托为维度导出
        /// <summary>
        /// Codes offered by the check-class tree dialog, loaded once in Init for the current user.
        /// </summary>
        List<string> treeZrCodes;
        /// <summary>
        /// True while the project name is typed, so getWhere passes match mode 0. A project picked
        /// from the picker sets it false and mode 3 is passed instead.
        /// </summary>
        bool whereIsLikeProject = true;
        /// <summary>
        /// Reused buffer for the SQL condition. getWhere clears and refills it before every query,
        /// so its text reflects only the most recent getWhere call.
        /// </summary>
        System.Text.StringBuilder @where = new System.Text.StringBuilder();

        static string processCheckItemsShowConfig;  //状态设为静态变量，避免连续修改又恢复。
        /// <summary>
        /// Reads the config on first use and caches the raw string in the static field. Later reads
        /// return the cached value, even from a new form instance.
        /// </summary>
        static bool isProcessCheckItemsShowConfig
        {
            get
            {
                if (processCheckItemsShowConfig.IsBlank())
                {
                    processCheckItemsShowConfig = GetValue.Get(ConfigKey.ProcessCheckItemsShowConfig);
                }
                return processCheckItemsShowConfig.ToBool();
            }
        }

        /// <summary>
        ///构造函数
        /// </summary>
        public FormCharge()
        {
            InitializeComponent();
            lblSelectedSum.Text = "";

            InitFormStyle(true);

            bllChargeAudit = new BllChargeAudit();
            // The query type is passed by its enum name. The same enum value goes to
            // UserQueryWhereHelper in Init.
            bllQueryCharge = new BllQueryCharge(QueryTypeEnum.收费台账.ToString());

            //Shown 放此处有利于子类重写方法, Init 方法放Shown事件中执行，让Form先显示出来.
            Shown += (s, e) => Init();
        }

        /// <summary>
        /// 分页控件的委托,数据绑定 
        /// </summary>
        private void winFormPager1_PageIndexChanged(object sender, EventArgs e)
        {
            // Only the page data is swapped here. The status-bar totals from calcSum cover the
            // whole query and are not recomputed on page change. Check items are merged into the
            // page table before it is bound.
            DataTable dt = winFormPager1.GetPageData();
            processCheckItemsShow(dt);
            dgvData.DataSource = dt;
        }

        /// <summary>
        /// 取得分页参数
        /// </summary>
        /// <returns></returns>
        public PageInfo GetPageInfo()
        {
            // The where buffer is rebuilt from the current controls on every call, so paging uses
            // what the panel shows now, together with the tick state of chkCustomWhere.
            getWhere();
            return bllQueryCharge.GetPageInfo(currentZrCodes, @where.ToString(), userQueryWhere, chkCustomWhere.Checked, FC1);
        }

        /// <summary>
        /// 分页委托，数据绑定
        /// </summary>
        private void bindingData()
        {
            // Order matters here. The pager is initialised from fresh page info before its first
            // page is read. Check items are merged into the table before binding, so the grid
            // shows the final text. calcSum runs last because, when the whole result fits on one
            // page, it sums the bound DataSource.
            PageInfo pageinfo = GetPageInfo();
            winFormPager1.Initial(pageinfo);
            DataTable dt = winFormPager1.GetPageData();
            processCheckItemsShow(dt);
            dgvData.DataSource = dt;
            // RowID is hidden from view. btnReCalc still reads it from the row cells and refuses
            // to run when the column is missing.
            Helper.DGV_HideColumn(dgvData, "RowID");
            // Adds a 30-pixel tick column. The handlers below read ticks from the 选择 cells.
            Helper.DGV_AddColumnSelect(dgvData, 30, false);
            calcSum();
        }

        /// <summary>
        /// 窗体初始化，事件绑定
        /// </summary>
        public override void Init()
        {
            base.Init();

            // The helper must exist before loadWhere below asks it for the custom conditions.
            // FormClosed later hands groupCustomWhere back to its RemoveControl.
            userQueryWhereHelper = new UserQueryWhereHelper(GetType().FullName, QueryTypeEnum.收费台账, MSLView);
            Helper.BingDataGridViewColumnsSort(btnColumnsSort, dgvData);
            Helper.DGV_AddContextMenuStrip(dgvData);
            Helper.DGV_LoadSaveColumnWidth(dgvData);
            // Tree codes are fetched once per form instance, for the current user and FC1.
            treeZrCodes = LorvoVel.Extend.GetZrCodeList(bllQueryCharge.GetNeedShowZrCodes(FC1), CurrentUserCode, "台帐", FC1);
            winFormPager1.PageIndexChanged += winFormPager1_PageIndexChanged;
            FormClosed += (s, e) =>
            {
                userQueryWhereHelper.RemoveControl(groupCustomWhere);
                timer2.Enabled = false;//关闭后不再合计：否则每秒读已关闭的表格
            };

            SetDataGridViewBinding(dgvData, null);
            dgvData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

            // Loads the custom conditions for the still empty code list and lays out the query
            // buttons under them.
            loadWhere();
            // The picker is preset to the first day of the current month but left unticked, so no
            // trust-date filter applies until the user ticks it. For example, on any day in March
            // it shows March 1.
            dtp委托From.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtp委托From.Checked = false;   //重置信息时选择时间为空
            cmbCurrentStep.Items.AddRange(SystemUsingStep);
            // A blank first entry lets the user clear the step selection.
            cmbCurrentStep.Items.Insert(0, string.Empty);
            // Items are added in the order 否, 是, blank, so index 2 preselects blank and getWhere
            // adds no paid filter. cmbIsStatistic below works the same way.
            cmbIsPaid.Items.AddRange(new string[] { "否", "是", "" });
            cmbIsPaid.SelectedIndex = 2;
            cmbIsStatistic.Items.AddRange(new string[] { "否", "是", "" });
            cmbIsStatistic.SelectedIndex = 2;
            // 全部 is the first department entry. getWhere treats it like an empty selection and
            // adds no department condition.
            cmbCheckDepartment.Items.Add("全部");
            List<string> s检测部门 = bllQueryCharge.GetCheckDeparment(FC1);
            if (s检测部门 != null && s检测部门.Count > 0)
            {
                cmbCheckDepartment.Items.AddRange(s检测部门.ToArray());
            }

            // These lambdas are subscribed before BindingExportEvent attaches its own handlers.
            // Click handlers run in subscription order, so isGroupByTrust is already set when the
            // export starts, and ExportExcelProcessColumn reads it.
            按样品导出ToolStripMenuItem.Click += (s, e) => isGroupByTrust = false;
            按委托导出ToolStripMenuItem.Click += (s, e) => isGroupByTrust = true;
            Helper.BindingExportEvent(this, 按样品导出ToolStripMenuItem, dgvData, Text);
            // The trust export gets the form title prefixed with 委托 as its name.
            Helper.BindingExportEvent(this, 按委托导出ToolStripMenuItem, dgvData, "委托" + Text);

            DataGridViewOrderColumnInfo = new BRARITOR.Model.DataGridViewOrderColumn();
            Helper.DGV_BindingColumnHeaderMouseClick(dgvData, DataGridViewOrderColumnInfo);
            // Init itself runs from Shown, so the first data load is done here directly.
            bindingData();

            // The audit drop-down is hidden when the running product version is below the literal
            // here. System.Version compares component by component.
            if (new Version(Application.ProductVersion) < new Version("3.19.23.702"))
                toolStripDropDownButton1.Visible = false;

            // The report-received pickers are disabled in the designer. They are enabled only when
            // the user config adds that column to the charge query, and both ends follow the same
            // setting.
            dtpReportReceivedDateStart.Enabled = UserConfig.IsAppendColumn_FirstReportReceivedDate_AtChargeQuery;
            dtpReportReceivedDateEnd.Enabled = dtpReportReceivedDateStart.Enabled;

            // Any edit of the project name switches back to match mode 0, including the edit
            // btnSelectProject makes.
            txbProjectName.TextChanged += (s, e) => whereIsLikeProject = true;

            // Timers are created last. dgvData_CellClick and FormClosed both expect them to exist.
            createTimer();
        }

        private void createTimer()
        {
            // timer acts as a one-shot delay: timer_Tick disables it on its first tick, so a click
            // yields one recount about 30 ms later. timer2 shares the handler but is never
            // disabled there, so it repeats every 1000 ms.
            timer = new Timer();
            timer.Interval = 30;
            timer.Tick += new EventHandler(timer_Tick);
            timer.Enabled = false;
            timer2 = new Timer();
            timer2.Interval = 1000;
            timer2.Tick += new EventHandler(timer_Tick);
            timer2.Enabled = false;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Only the short timer is stopped here; timer2 keeps ticking.
            timer.Enabled = false;
            int count = 0;
            decimal c = 0, d = 0;
            // Both amount columns are optional. A missing column just leaves its sum at zero
            // instead of throwing.
            bool hasColumn1 = dgvData.Columns.Contains("总价"), hasColumn2 = dgvData.Columns.Contains("折后价格");
            for (int i = 0; i < dgvData.Rows.Count; i++)
            {
                // EditedFormattedValue includes a tick whose edit is not committed yet, so the
                // count matches what the user sees.
                if ((bool)dgvData.Rows[i].Cells["选择"].EditedFormattedValue)
                {
                    count = count + 1;
                    if (hasColumn2)
                        d = d + dgvData.Rows[i].Cells["折后价格"].Value.ObjectToDecimal();
                    if (hasColumn1)
                        c = c + dgvData.Rows[i].Cells["总价"].Value.ObjectToDecimal();
                }
            }
            if (count == 0)
            {
                lblSelectedSum.Text = "";
            }
            else
            {
                // Example: two ticked rows with 总价 100 and 50.5 and 折后价格 90 and 45 show count 2,
                // 150.50 and 135.00.
                lblSelectedSum.Text = string.Format("选择数量：{0}，总价：{1}，折后价格：{2}", count, c.ToString("f2"), d.ToString("f2"));
            }
        }

        /// <summary>
        /// 得到组合查询条件
        /// </summary>
        private void getWhere()
        {
            // Every query starts with the fixed TrustTag condition. Each AppendSqlWhere call adds
            // a condition taken from its control and returns the builder, so the calls chain. The
            // project name uses mode 0 when typed and mode 3 when picked, following
            // whereIsLikeProject.
            @where.Clear().Append(" AND T_CK_CheckCommonInfo.TrustTag=2")
                .AppendSqlWhereLike(txbSampleID, "T_CK_CheckCommonInfo")
                 .AppendSqlWhereLike(txbTrustID, "T_CK_CheckCommonInfo")
                 .AppendSqlWhereLike(txbReportID, "T_CK_CheckCommonInfo")
                 .AppendSqlWhereLike(txbProjectName, "T_CK_CheckCommonInfo", whereIsLikeProject == true ? 0 : 3)
                 .AppendSqlWhereLike(cmbCurrentStep, "T_CK_CheckFlowInfo")
                  .AppendSqlWhereLike(cmbChargeType, "T_CK_CheckCommonInfo")
                  .AppendSqlWhereDate(dtp委托From, dtp委托To, "T_CK_CheckCommonInfo", "TrustDate")
                .AppendSqlWhereDate(dtpReportReceivedDateStart, dtpReportReceivedDateEnd, "T_CK_ReportReceived", "领取时间")
                .AppendSqlWhereDate(dtpPriceReviewDateTimeStart, dtpPriceReviewDateTimeEnd, "T_CK_CheckCommonInfo", "PriceReviewDateTime");
            // Tag holds the RowID set by FormButtCompanyList. The text box is read-only, so only
            // the picker or btnClear changes it.
            if (txbButtCompany.Tag != null)
                @where.AppendFormat(" AND T_SYS_Project.ButtCompanyId='{0}'","" + txbButtCompany.Tag);
            // The list index doubles as the stored status: 未审价, 已审价 and 审价退回 map to 0, 1 and 2. 全部
            // at index 3 and no selection at -1 add nothing. For example, choosing 已审价 adds a
            // status condition of '1'.
            if (cmbPriceReviewStatus.SelectedIndex > -1 && cmbPriceReviewStatus.SelectedIndex < 3)
            {
                @where.AppendFormat(" AND T_CK_CheckCommonInfo.PriceReviewStatus='{0}'", cmbPriceReviewStatus.SelectedIndex);
            }
            if (!string.IsNullOrEmpty(cmbIsPaid.Text))
            {
                // 是 becomes 1 and 否 becomes 0; the blank entry adds nothing.
                @where.AppendFormat(" AND T_CK_CheckCommonInfo.IsPaid={0}", cmbIsPaid.Text == "是" ? 1 : 0);
            }
            if (!string.IsNullOrEmpty(cmbIsStatistic.Text))
            {
                if (cmbIsStatistic.Text.Trim() == "是")
                {
                    @where.Append("  AND  T_CK_CheckCommonInfo.IsStatistic = 1 ");
                }
                else
                {
                    // 否 also matches rows whose IsStatistic is NULL, so records never marked count
                    // as not counted.
                    @where.Append("  AND (T_CK_CheckCommonInfo.IsStatistic = 0 OR T_CK_CheckCommonInfo.IsStatistic IS NULL ) ");
                }
            }
            if (cmbCheckDepartment.Text != "" &&
                cmbCheckDepartment.Text != "全部")
            {
                // Single quotes in the department name are doubled so the text stays inside the
                // SQL string literal.
                @where.AppendFormat(" and T_CK_CheckCommonInfo.CheckDepartment = '{0}' ", cmbCheckDepartment.Text.Replace("'", "''"));
            }
        }

        /// <summary>
        /// 统计总金额
        /// </summary>
        private void calcSum()
        {
            DataTable dt = null;
            // With more records than fit on one page, the sums come from a separate total query
            // over every matching record. Otherwise the bound page already holds them all.
            // Example: 45 records at page size 20 are summed by the database, while 15 records are
            // summed from the grid table.
            if (winFormPager1.RecordCount > winFormPager1.PageSize)
            {
                dt = getAllData(true);
            }
            else
            {
                dt = dgvData.DataSource as DataTable;
            }
            // Both amount columns must be present; otherwise both totals show 0, even when one of
            // them exists.
            if (dt == null || dt.Rows.Count == 0 || !dt.Columns.Contains("总价") || !dt.Columns.Contains("折后价格"))
            {
                tslAmount.Text = "0";
                tslAmountDiscount.Text = "0";
            }
            else
            {
                decimal d = 0, d2 = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    d2 += dr["折后价格"].ToString().ToDecimal();
                    d += dr["总价"].ToString().ToDecimal();
                }
                tslAmount.Text = d.ToString("F2");
                tslAmountDiscount.Text = d2.ToString("F2");
            }
        }
        /// <summary>
        /// 修改
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Works on the current row, not the ticked rows. 项目包干 records cannot be edited here,
            // and a sample that is already price-audited is refused before the dialog opens.
            if (dgvData.CurrentRow == null) return;
            DataGridViewRow dr = dgvData.CurrentRow;
            string chargeType = dr.Cells["收费类型"].Value.ToString();
            if (chargeType == "项目包干")
            {
                MsgShow.MsgInfo("该委托属于项目包干，不能进行编辑", "系统消息");
            }
            else
            {
                int rowIndex = dgvData.CurrentRow.Index;
                try
                {
                    string sampleId = dr.Cells["样品编号"].Value.ToString();
                    string zrCode = dr.Cells["ZRCode"].Value.ToString();
                    if (sampleId.IsAlreadyPriceReview(zrCode, FC1))
                    {
                        MsgShow.MsgInfo("当前样品已经审价，禁止修改。", "系统消息");
                        return;
                    }
                    ChargeInfo ci = sampleId.GetChargeInfo(zrCode, FC1);
                    FormChargeEdit dlg = new FormChargeEdit(ci);
                    bool result = false;
                    // The dialog reports its outcome through SetSaveResultEvent. result stays
                    // false if it closes without raising the event, and the list is then left as
                    // is.
                    dlg.SetSaveResultEvent += (bool saveresult) =>
                    {
                        result = saveresult;
                    };
                    dlg.ShowDialog();
                    if (result)
                    {
                        // After a save the pager reloads and the cursor returns to the same row
                        // index. That index may point at another record if the reload changes the
                        // row order.
                        winFormPager1.RefreshData();
                        dgvData.CurrentCell = dgvData[0, rowIndex];
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while loading or opening the charge is logged in full and shown
                    // as a message.
                    ZrLog4Net.File.WriteLine(ex.ToString());
                    MsgShow.MsgError(ex.Message, "系统消息");
                }
            }
        }

        /// <summary>
        /// 隐藏菜单栏
        /// </summary>
        private void btnChangeShow_Click(object sender, EventArgs e)
        {
            Helper.HideShowCKTree(sender, splitContainer1);
        }
        /// <summary>
        /// 定制查询条件
        /// </summary>
        private void btnDefineCloumn_Click(object sender, EventArgs e)
        {
            FormConfig defineQuery = new FormConfig("0", "收费台帐", "T_CK_CheckCommonInfo");
            defineQuery.ShowDialog();
        }

        /// <summary>
        /// 取得当前序列对应的索引
        /// </summary>
        /// <returns>索引</returns>
        private int getIndexOfMoney()
        {
            // Matches on the header text, not the column name, and returns the first match; -1
            // means there is no such column.
            for (int i = 0; i < dgvData.Columns.Count; i++)
            {
                if (dgvData.Columns[i].HeaderText == "折后价格")
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// 选择检测类别
        /// </summary>
        private void btnSelectCheckClass_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> dict = null;
            // The dialog returns its pick through GetSelectEvent; dict stays null if the event
            // never fires.
            FormTreeForUser writingQueryCkeckClass = new FormTreeForUser(true, treeZrCodes, null);
            writingQueryCkeckClass.GetSelectEvent += result => dict = result;
            if (writingQueryCkeckClass.ShowDialog() == DialogResult.OK && dict != null)
            {
                // An empty pick keeps the previous codes and conditions.
                if (dict.Count == 0) return;

                // Updates currentZrCodes and the display text together, then loadWhere rebuilds
                // the custom conditions for the new codes. The grid is not requeried until 查询 is
                // clicked.
                LorvoVel.Helper.SelectedZRCodesShowSomeText(dict, currentZrCodes, txbCheckClass);

                loadWhere();
            }
        }

        /// <summary>
        /// 自定义条件
        /// </summary>
        private void loadWhere()
        {

            // Rebuilds userQueryWhere and its controls in groupCustomWhere for the current codes.
            // It then calls the checkbox handler directly with null arguments, only to redo the
            // layout.
            userQueryWhere = userQueryWhereHelper.GetUserQueryWhere(currentZrCodes, groupCustomWhere, FC1);
            groupCustomWhere.AutoSize = true;
            chkCustomWhere_CheckedChanged(null, null);
        }

        /// <summary>
        ///显示隐藏自定义查询条件
        /// </summary>
        private void chkCustomWhere_CheckedChanged(object sender, EventArgs e)
        {
            groupCustomWhere.Visible = chkCustomWhere.Checked;
            // The buttons sit 10 pixels below the group when it is shown, or 30 pixels below its
            // top when it is hidden. With the designer size (Top 345, Height 79), shown gives 434
            // and hidden gives 375.
            int top = groupCustomWhere.Visible ? groupCustomWhere.Top + groupCustomWhere.Height : groupCustomWhere.Top + 20;
            btnQuery.Top = top + 10;
            btnClear.Top = btnQuery.Top;
        }

        /// <summary>
        /// 单击按钮查询数据
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Each range is checked only when both ends are ticked, and only dates are compared,
            // not times. The first failing range shows its warning and no query runs.
            if (dtp委托To.Checked && dtp委托From.Checked && dtp委托From.Value.Date > dtp委托To.Value.Date)
            {
                MsgShow.MsgWarm("委托日期开始日期不能大于结束日期。", "系统消息");
                return;
            }
            else if (dtpPriceReviewDateTimeEnd.Checked && dtpPriceReviewDateTimeStart.Checked && dtpPriceReviewDateTimeStart.Value.Date > dtpPriceReviewDateTimeEnd.Value.Date)
            {
                MsgShow.MsgWarm("审价日期开始日期不能大于结束日期。", "系统消息");
            }
            else if (dtpReportReceivedDateEnd.Checked && dtpReportReceivedDateStart.Checked && dtpReportReceivedDateStart.Value.Date > dtpReportReceivedDateEnd.Value.Date)
            {
                MsgShow.MsgWarm("报告领取日期开始日期不能大于结束日期。", "系统消息");
            }
            else
                bindingData();
        }

        /// <summary>
        /// 清空条件
        /// </summary>

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Resets every filter control and the chosen codes, then rebuilds the custom
            // conditions. The grid keeps its rows until the next query.
            txbProjectName.Text = "";
            txbProjectName.Tag = null;
            cmbCheckDepartment.SelectedIndex = -1;
            // Index -1 leaves the text empty, which getWhere treats as no statistic filter.
            cmbIsStatistic.SelectedIndex = -1;
            txbCheckClass.Text = "";
            currentZrCodes.Clear();
            txbSampleID.Text = "";
            txbReportID.Text = "";
            txbTrustID.Text = "";
            dtp委托From.Checked = false;
            dtp委托To.Checked = false;
            cmbCurrentStep.Text = "";
            cmbIsPaid.Text = "";
            cmbChargeType.Text = "";
            txbButtCompany.Text = "";
            txbButtCompany.Tag = null;
            cmbPriceReviewStatus.SelectedIndex = -1;
            dtpPriceReviewDateTimeStart.Checked = false;
            dtpPriceReviewDateTimeEnd.Checked = false;
            dtpReportReceivedDateStart.Checked = false;
            dtpReportReceivedDateEnd.Checked = false;
            loadWhere();
        }

        /// <summary>
        /// 取得所有数据
        /// </summary>
        /// <param name="isForCalc">是否用于计算统计信息</param>
        /// <returns></returns>
        private DataTable getAllData(bool isForCalc)
        {
            // Refreshes the where buffer first, so the result follows the current controls rather
            // than the last query.
            getWhere();
            if (isForCalc)
            {
                // For totals only the sum query runs; no pager is built.
                DataTable dt = bllQueryCharge.GetPageInfoForChargeTotal(currentZrCodes, @where.ToString(), userQueryWhere, chkCustomWhere.Checked, FC1);
                return dt;
            }

            PageInfo pageInfo = bllQueryCharge.GetPageInfo(currentZrCodes, @where.ToString(), userQueryWhere, chkCustomWhere.Checked, FC1);
            // A private pager is initialised from fresh page info. Its page size is then raised to
            // 65536, so a single GetPageData call returns up to that many rows.
            ZrDbComponent.WinFormPager wfp = new ZrDbComponent.WinFormPager();
            wfp.Initial(pageInfo);
            pageInfo.OnePageCount = 65536;
            wfp.PageSize = pageInfo.OnePageCount;
            return wfp.GetPageData();
        }

        private void dgvData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvData.Rows == null || dgvData.SelectedRows.Count == 0) return;
            // Clicks in the first column commit the checkbox edit at once and start both timers.
            // The short timer recounts the ticked total right away and the long one keeps it
            // current. Nothing happens while no row is selected.
            if (e.ColumnIndex == 0)
            {
                dgvData.CommitEdit(DataGridViewDataErrorContexts.Commit);
                timer.Enabled = true;
                timer2.Enabled = true;
            }
        }

        private void dgvData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == 0)
                {
                    // Flips the first cell between 1 and 0. A null cell, or any value other than
                    // "1", counts as unticked and becomes 1.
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
        }

        /// <summary>
        /// 标记为已支付
        /// </summary>
        private void btnComplete_Paid_Click(object sender, EventArgs e)
        {
            // Ticked rows are counted first, so an empty selection is refused before the
            // confirmation appears.
            int count = 0, count2 = 0;
            for (int i = 0; i < dgvData.Rows.Count; i++)
            {
                if ((bool)dgvData.Rows[i].Cells["选择"].EditedFormattedValue)
                {
                    count++;
                }
                if ((bool)dgvData.Rows[i].Cells["支付"].EditedFormattedValue)
                {
                    count2++;
                }
            }
            if (count == 0)
            {
                MsgShow.MsgInfo("请勾选需要处理的信息。", "系统消息");
            }
            else
            {
                if (!MsgShow.MsgOK("是否将所选信息的支付状态更新为【已支付】？", "系统消息")) return;
                int successCount = 0;
                for (int i = 0; i < dgvData.Rows.Count; i++)
                {
                    // Each ticked row is updated on its own by ZrCode and sample number. A false
                    // result counts as a failure and the loop carries on.
                    if ((bool)dgvData.Rows[i].Cells["选择"].EditedFormattedValue)
                    {
                        bool updatePayResult = bllQueryCharge.UpdatePaidState(true, dgvData.Rows[i].Cells["ZrCode"].Value.ToString(), dgvData.Rows[i].Cells["样品编号"].Value.ToString(), FC1);
                        if (updatePayResult)
                            successCount++;
                    }
                }
                // Example: 5 ticked rows with 4 updated show 成功：4条，失败1条。 The pager reloads in both
                // cases.
                if (successCount == count)
                {
                    Helper.ShowOperateResult(true);
                }
                else
                {
                    MsgShow.MsgError(string.Format("成功：{0}条，失败{1}条。", successCount, (count - successCount)), "系统消息");
                }
                winFormPager1.RefreshData();
            }
        }

        /// <summary>
        /// 标记为已统计
        /// </summary>
        private void btnComplete_Statistic_Click(object sender, EventArgs e)
        {
            // Same flow as the paid handler, but sets the statistic state through
            // UpdateStatisticState.
            int count = 0, count2 = 0;
            for (int i = 0; i < dgvData.Rows.Count; i++)
            {
                if ((bool)dgvData.Rows[i].Cells["选择"].EditedFormattedValue)
                {
                    count++;
                }
                if ((bool)dgvData.Rows[i].Cells["统计"].EditedFormattedValue)
                {
                    count2++;
                }
            }
            if (count == 0)
            {
                MsgShow.MsgInfo("请勾选需要处理的信息。", "系统消息");
            }
            else
            {
                if (!MsgShow.MsgOK("是否将所选信息的统计状态更新为【已统计】？", "系统消息")) return;
                int successCount = 0;
                for (int i = 0; i < dgvData.Rows.Count; i++)
                {
                    if ((bool)dgvData.Rows[i].Cells["选择"].EditedFormattedValue)
                    {
                        bool updatePayResult = bllQueryCharge.UpdateStatisticState(true, dgvData.Rows[i].Cells["ZrCode"].Value.ToString(), dgvData.Rows[i].Cells["样品编号"].Value.ToString(), FC1);
                        if (updatePayResult)
                            successCount++;
                    }
                }
                if (successCount == count)
                {
                    Helper.ShowOperateResult(true);
                }
                else
                {
                    MsgShow.MsgError(string.Format("成功：{0}条，失败{1}条。", successCount, (count - successCount)), "系统消息");
                }
                winFormPager1.RefreshData();
            }
        }

        /// <summary>
        /// 审价处理
        /// </summary>
        private void priceAudit(bool isPass)
        {
            // Ticked rows may mix ZrCodes here because isCanDiff is true. When nothing is ticked,
            // the selected row is used.
            List<SampleKeyInfo> list = getSelectData(true);
            if (list == null || list.Count == 0) return;

            string mayBlock = $"确认审价{(isPass ? "通过" : "退回")}吗？";

            if (!MsgShow.MsgOK(mayBlock, "系统消息")) return;

            // A non-blank message from IsAlreadyAudit stops the whole batch before PriceAudit
            // runs.
            string msg = bllChargeAudit.IsAlreadyAudit(list, FC1);
            if (msg.IsNotBlank())
            {
                MsgShow.MsgError(msg, "系统消息");
                return;
            }

            // PriceAudit receives the user, the machine and a note built from the pass or return
            // choice. A blank return means success, otherwise the text is shown as the error. The
            // pager reloads either way.
            msg = bllChargeAudit.PriceAudit(list, FC1, CurrentUserName, MachineInfo, $"批量审价{(isPass ? "通过" : "退回")}", isPass);
            if (msg.IsBlank())
            {
                MsgTips.Show("操作成功。", 2, ContentAlignment.MiddleCenter, 300);
            }
            else
            {
                MsgShow.MsgError(msg, "系统消息");
            }
            winFormPager1.RefreshData();
        }

        private void 审价通过ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            priceAudit(true);
        }

        private void 查看详情ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike the audit actions, the details view requires every ticked row to share one
            // ZrCode.
            List<SampleKeyInfo> list = getSelectData(false);
            if (list == null || list.Count == 0) return;
            FormChargeAudit fca = new FormChargeAudit(list);
            fca.ShowDialog();
        }

        /// <summary>
        /// 取得选择的数据
        /// </summary>
        /// <param name="isCanDiff">能否是差异的检测项目</param>
        /// <returns></returns>
        private List<SampleKeyInfo> getSelectData(bool isCanDiff)
        {
            // Returns null after showing a message in three cases: the grid is empty, ticked rows
            // mix ZrCodes while isCanDiff is false, or nothing is ticked or selected. Ticked rows
            // take priority; otherwise only the first selected row is returned.
            if (dgvData.Rows.Count == 0)
            {
                MsgShow.MsgWarm("没有可操作的数据。", "系统消息");
                return null;
            }
            List<SampleKeyInfo> list = new List<SampleKeyInfo>();
            string check = null;
            for (int i = 0; i < dgvData.Rows.Count; i++)
            {
                if ((bool)dgvData.Rows[i].Cells["选择"].EditedFormattedValue)
                {
                    if (!isCanDiff)
                    {
                        if (check == null)
                        {
                            // The first ticked row's code becomes the reference that every later
                            // ticked row must match.
                            check = dgvData.Rows[i].Cells["ZrCode"].Value.ToString();
                        }
                        else
                        {
                            if (check != dgvData.Rows[i].Cells["ZrCode"].Value.ToString())
                            {
                                MsgShow.MsgWarm("请勾选同样的检测项目进行审价。", "系统消息");
                                return null;
                            }
                        }
                    }

                    list.Add(new SampleKeyInfo
                    {
                        ZRCode = dgvData.Rows[i].Cells["ZrCode"].Value.ToString(),
                        SampleID = dgvData.Rows[i].Cells["样品编号"].Value.ToString(),
                        TrustID = dgvData.Rows[i].Cells["委托编号"].Value.ToString()
                    });
                }
            }
            if (list.Count == 0)
            {
                if (dgvData.SelectedRows == null || dgvData.SelectedRows.Count == 0)
                {
                    MsgShow.MsgInfo("请勾选需要处理的信息。", "系统消息");
                    return null;
                }
                else
                {
                    // The fallback keys come from the selected row, using the same columns as for
                    // ticked rows.
                    list.Add(new SampleKeyInfo
                    {
                        ZRCode = dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString(),
                        SampleID = dgvData.SelectedRows[0].Cells["样品编号"].Value.ToString(),
                        TrustID = dgvData.SelectedRows[0].Cells["委托编号"].Value.ToString()
                    });

                    return list;
                }

            }
            else
                return list;
        }

        private void btnModifyTrust_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgInfo("请选择要查看的行", "系统消息");
            }
            else
            {
                // Keys come from the first selected row. The trust and sample GUIDs are resolved
                // by sample number and ZrCode before the trust dialog opens.
                string sampleId = dgvData.SelectedRows[0].Cells["样品编号"].Value.ToString();
                string reportId = dgvData.SelectedRows[0].Cells["报告编号"].Value.ToString();
                string currentCount = dgvData.SelectedRows[0].Cells["当前天数"].Value.ToString();
                string currentStep = dgvData.SelectedRows[0].Cells["当前阶段"].Value.ToString();
                string zrCode = dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString();
                string trustGuid = sampleId.GetTrustGuidBySampleID(zrCode, FC1);
                FormReason fr = new FormReason();
                // An empty or cancelled reason stops here. The reason given is passed to the trust
                // dialog opened in Modify mode.
                string modifyReason = fr.MyShowDialog();
                if (!string.IsNullOrEmpty(modifyReason))
                {
                    string sampleGuid = sampleId.GetSampleGuid(zrCode, FC1);
                    FormTrsut dlg = new FormTrsut(sampleId, reportId, zrCode, OperationTypeEnum.Modify, currentCount, currentStep, sampleGuid, trustGuid);
                    dlg.ModifyReason = modifyReason;
                    dlg.ShowDialog();
                }
            }
        }

        private void dgvData_DoubleClick(object sender, EventArgs e)
        {
            // A double-click opens the same audit details as the menu item.
            查看详情ToolStripMenuItem_Click(null, null);
        }

        /// <summary>
        /// 选择工程
        /// </summary>
        private void btnSelectProject_Click(object sender, EventArgs e)
        {
            ZrProjectManage.Helper helper = new ZrProjectManage.Helper();
            // RowID 0 means nothing was picked, and the filter stays unchanged.
            T_SYS_Project project = helper.SelectProjectModel();
            if (project.RowID == 0)
                return;
            txbProjectName.Text = project.ProjectName;
            // This must follow the Text assignment: setting Text raises TextChanged, which sets
            // whereIsLikeProject back to true.
            whereIsLikeProject = false;
        }

        private void 批量审价退回ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            priceAudit(false);
        }

        /// <summary>
        /// 列值格式化
        /// </summary>
        private void dgvData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only the displayed text changes; the value in the table stays raw. 审价状态 is tested
            // first, then columns whose names end in 日期 get a date string and those ending in 时间 a
            // date-time string.
            if (e.Value != null)
            {
                if (dgvData.Columns[e.ColumnIndex].Name == "审价状态")
                {
                    // The stored byte is cast to PriceReviewStatusEnum, so the grid shows the enum
                    // name.
                    e.Value = (PriceReviewStatusEnum)e.Value.ObjectToByte();
                }
                else if (dgvData.Columns[e.ColumnIndex].Name.EndsWith("日期"))
                {
                    e.Value = e.Value.ObjectToDateString();
                }
                else if (dgvData.Columns[e.ColumnIndex].Name.EndsWith("时间"))  //放此判断是兼容值None的情况
                {
                    e.Value = e.Value.ObjectToDateTimeString();
                }
            }
        }

        private void btnModifyBatch_Click(object sender, EventArgs e)
        {
            List<DataGridViewRow> dgvrs;
            FormDiscountBacthModify fdbm;
            Dictionary<string, string> keys;
            DataTable dtSample;
            bool hasTipShow;
            DataTable dtNew;

            if (dgvData.Rows.Count == 0 || dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgInfo("没有可操作的数据。", "系统消息");
                return;
            }

            // The rows to edit come from DGV_GetSelectedRows, after the empty-grid check above.
            dgvrs = Helper.DGV_GetSelectedRows(dgvData);
            if (dgvrs.NotHasItem())
            {
                MsgShow.MsgWarm("没有可操作的数据。", "系统消息");
                return;
            }

            hasTipShow = false;
            keys = new Dictionary<string, string>();
            foreach (var item in dgvrs)
            {
                string sample = item.Cells["样品编号"].Value.ToString();
                string zr = item.Cells["ZrCode"].Value.ToString();
                // Price-audited samples are skipped, with a single warning however many there are.
                if (sample.IsAlreadyPriceReview(zr, FC1))
                {
                    if (!hasTipShow)
                    {
                        MsgShow.MsgWarm("当前样品已经审价，不允许修改，已为你跳过。", "系统消息");
                        hasTipShow = true;
                    }
                    continue;
                }
                // Keys are sample numbers, so Dictionary.Add throws if the same sample number
                // appears twice in the selection.
                keys.Add(sample, zr);
            }
            // Current values are reread from the database rather than the grid, so the dialog
            // edits the stored amounts.
            dtSample = bllQueryCharge.GetChargeDataFromDB(keys, FC1);

            if (dtSample.NotHasRows())
            {
                MsgShow.MsgError("无法从数据库中获取数据，请刷新列表后重试。", "系统消息");
                return;
            }

            // The dialog table uses the grid's Chinese headers. CheckPay maps to 检测费用, AdditionPay
            // to 附加费用, AmountOriginal to 总价, Discount to 折扣 and Amount to 折后价格.
            dtNew = new DataTable();
            dtNew.Columns.Add("ZRCode", typeof(string));
            dtNew.Columns.Add("样品编号", typeof(string));
            dtNew.Columns.Add("委托编号", typeof(string));
            dtNew.Columns.Add("计费规则", typeof(string));
            dtNew.Columns.Add("检测费用", typeof(decimal));
            dtNew.Columns.Add("附加费用", typeof(decimal));
            dtNew.Columns.Add("总价", typeof(decimal));
            dtNew.Columns.Add("折扣", typeof(decimal));
            dtNew.Columns.Add("折后价格", typeof(decimal));

            // Column 7 is 折扣. Its default of 100 applies only to rows added without a discount
            // value.
            dtNew.Columns[7].DefaultValue = 100;
            for (int i = 0; i < dtSample.Rows.Count; i++)
            {
                dtNew.Rows.Add(
                    dtSample.Rows[i]["ZRCode"].ToString(),
                    dtSample.Rows[i]["SampleID"].ToString(),
                    dtSample.Rows[i]["TrustID"].ToString(),
                    dtSample.Rows[i]["AmountCalcClassify"].ToString(),
                    dtSample.Rows[i]["CheckPay"].ToString().ToDecimal(),
                    dtSample.Rows[i]["AdditionPay"].ToString().ToDecimal(),
                    dtSample.Rows[i]["AmountOriginal"].ToString().ToDecimal(),
                    dtSample.Rows[i]["Discount"].ToString().ToDecimal(),
                    dtSample.Rows[i]["Amount"].ToString().ToDecimal());
            }

            if (dtNew.NotHasRows())
            {
                MsgShow.MsgWarm("没有获取到操作的数据。", "系统消息");
                return;
            }

            fdbm = new FormDiscountBacthModify(dtNew);
            // Only an OK result requeries, through the 查询 button, so its date checks run too.
            if (fdbm.ShowDialog() == DialogResult.OK)
            {
                btnQuery.PerformClick();
            }
        }

        private void btnViewReport_Click(object sender, EventArgs e)
        {
            string sampleid, currentDay, saveFilePath, passedDays, zrCode;
            Exception ex = null;

            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgInfo("请选择要查看的行", "系统消息");
                return;
            }

            Loading loading = new Loading(Handle);

            System.Threading.Thread.Sleep(5000);
            Application.DoEvents();

            saveFilePath = null;
            ex = null;
            sampleid = dgvData.SelectedRows[0].Cells["样品编号"].Value.ToString();
            currentDay = dgvData.SelectedRows[0].Cells["当前天数"].Value.ObjectToString();
            passedDays = dgvData.SelectedRows[0].Cells["经历天数"].Value.ObjectToString();
            zrCode = dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString();
            try
            {
                // Asks for the report PDF up to 10 times and stops as soon as the returned path
                // exists. It pauses 2 seconds after each miss, with DoEvents keeping the window
                // painted, so ten misses add about 20 seconds.
                for (int i = 0; i < 10; i++)
                {
                    saveFilePath = BRARITOR.Report.Get.BySampleIDPdf(zrCode, currentDay, sampleid, SampleFileEnum.Report.ToString(), FC1);
                    if (System.IO.File.Exists(saveFilePath))
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(2000);
                    Application.DoEvents();
                }
            }
            catch (Exception exc)
            {
                // The exception is kept so the finally block can report it after the loading
                // indicator is hidden.
                ex = exc;
                ZrLog4Net.File.WriteLine(exc.ToString());
            }
            finally
            {
                // Runs whether or not the fetch failed. It hides the indicator, then previews the
                // file if it exists, or shows the matching error message.
                loading.HideLoading();
                if (ex == null)
                {
                    if (System.IO.File.Exists(saveFilePath))
                    {
                        new PdfPreview(saveFilePath, Icon, null);
                    }
                    else
                    {
                        MsgShow.MsgError("未能取得报告，详情请查看日志或者联系管理员。", "系统消息");
                    }
                }
                else
                {
                    MsgShow.MsgError("异常：" + ex.Message, "系统消息");
                }
            }
        }

        private void btnViewPriceLog_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the current row; any error while opening the log is logged and shown.
                if (dgvData.CurrentRow == null)
                {
                    MsgShow.MsgWarm("请选择要查看的样品。", "系统消息");
                    return;
                }

                DataGridViewRow dgvr = dgvData.CurrentRow;
                string sampleId = dgvr.Cells["样品编号"].Value.ToString();
                string zrcode = dgvr.Cells["ZRCode"].Value.ToString();
                FormPriceAuditLog dlg = new FormPriceAuditLog(sampleId, zrcode);
                dlg.ShowDialog();

            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteLine(ex.ToString());
                MsgShow.MsgError(ex.Message, "系统消息");
            }
        }

        private void btnSelectButtCompany_Click(object sender, EventArgs e)
        {
            // The picker reports the chosen company through SelectedButtCompanyEvent. Tag gets its
            // RowID for getWhere, and the box shows its name.
            FormButtCompanyList fbcl = new FormButtCompanyList("0");
            fbcl.SelectedButtCompanyEvent += (T_CHR_ButtCompany model) =>
            {
                txbButtCompany.Tag = model.RowID;
                txbButtCompany.Text = model.CompanyName;
            };
            fbcl.ShowDialog();
        }

        /// <summary>
        /// 导出Excel前的处理
        /// </summary>
        /// <param name="dt"></param>
        public void ExportExcelProcessColumn(DataTable dt)
        {
            // Order matters here. Amounts become decimal first so merging and totals can add them.
            // Merging by trust comes before check items, because those are then keyed by trust
            // number. The total row is appended last so it sums the final rows.
            if (dt.NotHasRows()) return;

            dt.ConvertDataTypeToDecimal("折后价格", "附加费用", "总价", "检测费用", "检测数量", "计费数量");

            if (isGroupByTrust)
                processGroupByTrust(dt);

            // Booleans become 是/否, and the audit status byte becomes its enum name.
            dt.FormattingTypeBool("是", "否");
            dt.FormattingTypeKeyValuePair(new KeyValuePair<string, Dictionary<byte, string>>("审价状态", BRARITOR.SystemExtendFunction.Extend.ByteEnumToDictionary(typeof(PriceReviewStatusEnum))));

            if (UserConfig.IsExportCheckItemsDetails_AtChargeQuery)
                processCheckItemsExport(dt);
            if (UserConfig.IsAutoCalcTotalAmount_AtChargeQuery)
            {
                processTotalAmount(dt);
            }
        }

        /// <summary>
        /// 导出Excel时是否以委托为单位进行处理(导出完成合并相关单元格)
        /// </summary>
        /// <param name="dt">导出的数据</param>
        internal void processGroupByTrust(DataTable dt)
        {
            // Flags trust numbers that occur more than once: the first sighting stores false and
            // the second flips it to true. Example: T1, T2, T1, T1 leaves only T1 to merge;
            // single-row trusts stay as they are.
            string[] arrTrustId = dt.AsEnumerable().Select(x => x.Field<string>("委托编号").ToString()).ToArray();
            Dictionary<string, bool> dict = new Dictionary<string, bool>();
            foreach (var tid in arrTrustId)
            {
                if (dict.ContainsKey(tid))
                {
                    if (!dict[tid])
                        dict[tid] = true;
                    else
                        continue;
                }
                else
                    dict.Add(tid, false);
            }

            string[] arrNewData = dict.Where(i => i.Value).Select(x => x.Key).ToArray();
            if (arrNewData.NotHasItem()) return;
            processGroupByTrust(dt, arrNewData);
        }

        internal void processGroupByTrust(DataTable dt, string[] trustids)
        {
            // Sample numbers are always joined and the five amount columns always summed.
            // User-configured columns whose export role is Group or Sum are added without
            // duplicates, then any column absent from the table is dropped.
            List<string> listGroupPrivateColumns = new List<string> { "样品编号" };
            List<string> listSumPrivateColumns = new List<string> { "检测数量", "折后价格", "总价", "检测费用", "附加费用" };
            if (userQueryWhere.PrivateColumns != null && userQueryWhere.PrivateColumns.CHs.HasItem())
            {
                foreach (var ch in userQueryWhere.PrivateColumns.CHs)
                {
                    if (ch.ER == ExportRoleWhenTrustEnum.Group.ToString() && !listGroupPrivateColumns.Contains(ch.HT)) listGroupPrivateColumns.Add(ch.HT);
                    if (ch.ER == ExportRoleWhenTrustEnum.Sum.ToString() && !listSumPrivateColumns.Contains(ch.HT)) listSumPrivateColumns.Add(ch.HT);
                }
            }

            if (userQueryWhere.PublicColumns.HasItem())
            {
                foreach (var ch in userQueryWhere.PublicColumns)
                {
                    if (ch.ER == ExportRoleWhenTrustEnum.Group.ToString() && !listGroupPrivateColumns.Contains(ch.HT)) listGroupPrivateColumns.Add(ch.HT);
                    if (ch.ER == ExportRoleWhenTrustEnum.Sum.ToString() && !listSumPrivateColumns.Contains(ch.HT)) listSumPrivateColumns.Add(ch.HT);
                }
            }
            // Walking backwards lets items be removed without skipping the one after.
            for (int i = listGroupPrivateColumns.Count - 1; i >= 0; i--)
            {
                if (!dt.Columns.Contains(listGroupPrivateColumns[i]))
                    listGroupPrivateColumns.Remove(listGroupPrivateColumns[i]);
            }
            for (int i = listSumPrivateColumns.Count - 1; i >= 0; i--)
            {
                if (!dt.Columns.Contains(listSumPrivateColumns[i]))
                    listSumPrivateColumns.Remove(listSumPrivateColumns[i]);
            }
            foreach (var trustid in trustids)
            {
                DataRow[] drs = dt.Select($"委托编号='{trustid}'");
                // Rows are folded into the first row starting from the last one, and each is
                // removed after its values are merged. Example for T1 with 总价 10, 20, 30 and
                // samples S1, S2, S3: the first pass gives 40 and "S1,S3", the second 60 and
                // "S1,S3,S2".
                for (int count = drs.Length - 1; count > 0; count--)
                {
                    foreach (var p in listSumPrivateColumns)
                    {
                        drs[0][p] = drs[0][p].ObjectToDecimal() + drs[count][p].ObjectToDecimal();
                    }
                    foreach (var p in listGroupPrivateColumns)
                    {
                        // A group value is appended unless rows 0 through count are all blank in
                        // that column.
                        bool isEmpty = true;
                        for (int i = count; i >= 0; i--)
                        {
                            if (drs[i][p].ObjectToString().IsNotBlank())
                            {
                                isEmpty = false;
                                break;
                            }
                        }
                        if (isEmpty)
                        {
                            ;
                        }
                        else
                            drs[0][p] = drs[0][p].ToString() + "," + drs[count][p].ToString();
                    }
                    dt.Rows.Remove(drs[count]);
                }
            }
        }

        /// <summary>
        /// 检测项目显示处理
        /// </summary>
        /// <param name="dt"></param>
        private void processCheckItemsShow(DataTable dt)
        {
            // Skipped for empty pages, pages of more than 1000 rows, a missing 检测参数 column, or
            // when the config switch is off. The grid text is then left as the query returned it.
            if (dt.NotHasRows() || dt.Rows.Count > 1000 || !dt.Columns.Contains("检测参数") || !isProcessCheckItemsShowConfig) return;
            // The grid is always keyed by sample, so the trust mode left by an earlier export is
            // reset here; each export menu click sets it again before exporting.
            isGroupByTrust = false;
            string[] arrSampleId = dt.AsEnumerable().Select(x => x.Field<string>("样品编号").ToString()).ToArray();
            // Check items for every sample on the page are fetched in one call. The second call
            // supplies the multiplier map that processCheckItemsOneLine applies per key.
            DataTable dtCheckItems = bllQueryCharge.GetDataTableCheckItems(arrSampleId, false, FC1);
            if (dtCheckItems.NotHasRows()) return;
            Dictionary<string, decimal> keyCountGreater1 = bllQueryCharge.GetSampleAmountQtyGreaterThan1(arrSampleId, false, FC1);
            processCheckItemsOneLine(dt, dtCheckItems, keyCountGreater1);
        }

        /// <summary>
        /// 检测项目导出Excel操作
        /// </summary>
        /// <param name="dtExportData"></param>
        internal void processCheckItemsExport(DataTable dtExportData)
        {
            if (dtExportData.NotHasRows()) return;
            if (!dtExportData.Columns.Contains("检测参数")) return;
            // Keys follow the export mode, so after a trust merge the items are fetched per trust
            // number.
            string keyColumnNameCN = isGroupByTrust ? "委托编号" : "样品编号";
            string[] arrSampleId = dtExportData.AsEnumerable().Select(x => x.Field<string>(keyColumnNameCN).ToString()).ToArray();
            DataTable dtCheckItems = bllQueryCharge.GetDataTableCheckItems(arrSampleId, isGroupByTrust, FC1);
            if (dtCheckItems.NotHasRows()) return;
            Dictionary<string, decimal> keyCountGreater1 = bllQueryCharge.GetSampleAmountQtyGreaterThan1(arrSampleId, isGroupByTrust, FC1);

            // The configured role produces either one text per row or extra rows per item. Any
            // other value leaves 检测参数 as exported.
            if (UserConfig.ExportCheckItemsDetailsRole_AtChargeQuery == ExportCheckItemsDetailsRole_AtChargeQueryEnum.OneLine.ToString())
                processCheckItemsOneLine(dtExportData, dtCheckItems, keyCountGreater1);
            else if (UserConfig.ExportCheckItemsDetailsRole_AtChargeQuery == ExportCheckItemsDetailsRole_AtChargeQueryEnum.MoreLines.ToString())
                processCheckItemsMoreLines(dtExportData, dtCheckItems, keyCountGreater1);
        }

        /// <summary>
        /// 检测项目以一行显示
        /// </summary>
        /// <param name="dtExportData"></param>
        internal void processCheckItemsOneLine(DataTable dtExportData, DataTable dtCheckItems, Dictionary<string, decimal> keyQty)
        {
            // Rewrites 检测参数 as name(unit price) joined by 、, adding *qty when the item quantity
            // times the key multiplier exceeds 1. Keys with no items keep their text. Example: A
            // at 50 qty 2 and B at 30 qty 1, with multiplier 1, give "A(50*2)、B(30)".
            string keyColumnNameCN = isGroupByTrust ? "委托编号" : "样品编号";

            for (int i = 0; i < dtExportData.Rows.Count; i++)
            {
                DataRow[] drs = dtCheckItems.Select($"keyid='{dtExportData.Rows[i][keyColumnNameCN].ToString()}'");
                if (drs.NotHasItem())
                    continue;

                // The multiplier defaults to 1 when the map is empty or lacks the key.
                int keyCount = keyQty.HasItem() && keyQty.ContainsKey(dtExportData.Rows[i][keyColumnNameCN].ToString()) ? keyQty[dtExportData.Rows[i][keyColumnNameCN].ToString()].ToInt() : 1;

                dtExportData.Rows[i]["检测参数"] = $"{drs[0]["CheckItemName"].ObjectToString()}({drs[0]["UnitPrice"].ObjectToString()}";
                int tmpQty = drs[0]["Qty"].ObjectToInt() * keyCount;
                if (tmpQty > 1)
                    dtExportData.Rows[i]["检测参数"] += $"*{tmpQty})";
                else
                    dtExportData.Rows[i]["检测参数"] += ")";
                for (int j = 1; j < drs.Length; j++)
                {
                    dtExportData.Rows[i]["检测参数"] += $"、{drs[j]["CheckItemName"].ObjectToString()}({drs[j]["UnitPrice"].ObjectToString()}";
                    tmpQty = drs[j]["Qty"].ObjectToInt() * keyCount;
                    if (tmpQty > 1)
                        dtExportData.Rows[i]["检测参数"] += $"*{tmpQty})";
                    else
                        dtExportData.Rows[i]["检测参数"] += ")";
                }

            }
        }

        /// <summary>
        /// 检测项目显示为多行(变成了对单行修改，导出后合并)
        /// </summary>
        /// <param name="dtExportData"></param>
        internal void processCheckItemsMoreLines(DataTable dtExportData, DataTable dtCheckItems, Dictionary<string, decimal> keyQty)
        {
            dtExportData.Columns.Add("GroupID", typeof(string));
            // Descending GroupID keeps the original row order in the view. The loop runs from the
            // last row up, so row 0 gets the largest id, and each extra item row shares its
            // parent's id so it sorts beside it.
            dtExportData.DefaultView.Sort = "GroupID DESC";
            dtExportData.Columns.Add("检测参数数量", typeof(int));
            dtExportData.Columns.Add("检测参数单价", typeof(decimal));
            string byColumnNameCN = isGroupByTrust ? "委托编号" : "样品编号";
            int tableRows = dtExportData.Rows.Count - 1;
            // Group ids count upward from near int.MaxValue so that every id has the same number
            // of digits. Sorting GroupID as a string then matches numeric order. Example: with 3
            // rows, groupId starts at MaxValue-102 and the rows get MaxValue-101, -100 and -99. The
            // 100 spare values keep groupId++ from overflowing.
            int groupId = int.MaxValue - tableRows - 100;

            // tableRows is fixed before the loop, so rows appended inside it are never revisited.
            for (int i = tableRows; i >= 0; i--)
            {
                groupId++;
                dtExportData.Rows[i]["GroupID"] = groupId;
                DataRow[] drs = dtCheckItems.Select($"keyid='{dtExportData.Rows[i][byColumnNameCN].ToString()}'");
                if (drs.NotHasItem())
                    continue;
                int keyCount = keyQty.HasItem() && keyQty.ContainsKey(dtExportData.Rows[i][byColumnNameCN].ToString()) ? keyQty[dtExportData.Rows[i][byColumnNameCN].ToString()].ToInt() : 1;
                dtExportData.Rows[i]["检测参数"] = drs[0]["CheckItemName"].ObjectToString();
                dtExportData.Rows[i]["检测参数单价"] = drs[0]["UnitPrice"].ObjectToDecimal();
                dtExportData.Rows[i]["检测参数数量"] = drs[0]["Qty"].ObjectToInt() * keyCount;
                for (int j = 1; j < drs.Length; j++)
                {
                    // Extra item rows carry only GroupID and the three item columns; every other
                    // field stays null.
                    DataRow newRow = dtExportData.NewRow();
                    dtExportData.Rows.Add(newRow);

                    newRow["GroupID"] = groupId;
                    newRow["检测参数"] = drs[j]["CheckItemName"].ObjectToString();
                    newRow["检测参数单价"] = drs[j]["UnitPrice"].ObjectToDecimal();
                    newRow["检测参数数量"] = drs[j]["Qty"].ObjectToInt() * keyCount;
                }
            }
        }

        /// <summary>
        /// 导出列追加合计信息
        /// </summary>
        /// <param name="dtExportData"></param>
        internal void processTotalAmount(DataTable dtExportData)
        {
            // Returns when neither amount column exists; otherwise appends one row holding the
            // column sums.
            if (!dtExportData.Columns.Contains("折后价格") && !dtExportData.Columns.Contains("总价"))
                return;
            DataRow dr = dtExportData.NewRow();
            if (dtExportData.Columns.Contains("折后价格"))
            {
                // Field<decimal?> needs decimal columns, which the earlier
                // ConvertDataTypeToDecimal call provides. Null cells, such as those on extra item
                // rows, are skipped by Sum.
                decimal? col = dtExportData.AsEnumerable().Sum(x => x.Field<decimal?>("折后价格"));
                dr["折后价格"] = col;
            }
            if (dtExportData.Columns.Contains("总价"))
            {
                decimal? col = dtExportData.AsEnumerable().Sum(x => x.Field<decimal?>("总价"));
                dr["总价"] = col;
            }
            dtExportData.Rows.Add(dr);
        }

        private void btnReCalc_Click(object sender, EventArgs e)
        {
            List<DataGridViewRow> dgvrs;
            FormPriceRecalCulate fdbm;
            bool hasTipShow;
            List<PriceRecalCulateInfo> list;

            if (dgvData.Rows.Count == 0 || dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgInfo("没有可操作的数据。", "系统消息");
                return;
            }

            // RowID must be among the configured query columns, because each recalculation entry
            // carries it.
            if (!dgvData.Columns.Contains("RowID"))
            {
                MsgShow.MsgInfo("请先配置表 CommonInfo 查询列 RowID。", "系统消息");
                return;
            }

            dgvrs = Helper.DGV_GetSelectedRows(dgvData);
            // Also refuses a list that holds a single null entry.
            if (dgvrs.NotHasItem() || (dgvrs.Count == 1 && dgvrs[0] == null))
            {
                MsgShow.MsgWarm("没有可操作的数据。", "系统消息");
                return;
            }

            hasTipShow = false;
            list = new List<PriceRecalCulateInfo>();
            foreach (var item in dgvrs)
            {
                string sample = item.Cells["样品编号"].Value.ToString();
                string zr = item.Cells["ZrCode"].Value.ToString();
                if (sample.IsAlreadyPriceReview(zr, FC1))
                {
                    if (!hasTipShow)
                    {
                        MsgShow.MsgWarm("当前样品已经审价，不允许修改，已为你跳过。", "系统消息");
                        hasTipShow = true;
                    }
                    continue;
                }

                // Looks up the project's current charge settings by ProjectGuid. Item2 true means
                // 项目包干, otherwise 检测收费. A null result leaves the four new fields empty or false.
                Tuple<string, bool, bool, string> tuple = bllQueryCharge.GetProjectChargeSystem(item.Cells["ProjectGuid"].Value.ToString(), FC1, item.Cells["ZRCode"].Value.ToString());
                list.Add(new PriceRecalCulateInfo
                {
                    RowID = item.Cells["RowID"].Value.ObjectToInt(),
                    ZrCode = item.Cells["ZrCode"].Value.ToString(),
                    TrustID = item.Cells["委托编号"].Value.ToString(),
                    ReportID = item.Cells["报告编号"].Value.ToString(),
                    SampleId = item.Cells["样品编号"].Value.ToString(),
                    AmountCalcClassify = item.Cells["计费规则"].Value.ToString(),
                    CheckName = item.Cells[ApplicationData.JCTreeItemHeaderText].Value.ToString(),
                    CheckItems = item.Cells["检测参数"].Value.ToString(),
                    ChargeType = item.Cells["收费类型"].Value.ToString(),
                    ChargeSystem = item.Cells["价格体系"].Value.ToString(),
                    CheckPay = item.Cells["检测费用"].Value.ObjectToDecimal(),
                    AdditionPay = item.Cells["附加费用"].Value.ObjectToDecimal(),
                    Qty = item.Cells["数量"].Value.ObjectToDecimal(),
                    UnitPrice = item.Cells["检测单价"].Value.ObjectToDecimal(),
                    AmountOriginal = item.Cells["总价"].Value.ObjectToDecimal(),
                    DisCount = item.Cells["折扣"].Value.ObjectToDecimal(),
                    Amount = item.Cells["折后价格"].Value.ObjectToDecimal(),
                    RePrice_ChargeSystem = tuple == null ? "" : tuple.Item1,
                    RePrice_ChargeType = tuple == null ? "" : (tuple.Item2 ? "项目包干" : "检测收费"),
                    ProjectIsDiscount = tuple == null ? false : tuple.Item3,
                    ProjectDiscount = tuple == null ? "" : tuple.Item4,
                });
            }

            if (list.Count == 0)
            {
                MsgShow.MsgWarm("没有获取到操作的数据。", "系统消息");
                return;
            }

            fdbm = new FormPriceRecalCulate(list);
            // OK requeries through the 查询 button, so its date checks run first.
            if (fdbm.ShowDialog() == DialogResult.OK)
            {
                btnQuery.PerformClick();
            }

        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container along with the form.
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
        /// Designer layout. getWhere uses the item order of cmbPriceReviewStatus as status values.
        /// The report-received pickers start disabled until Init enables them from config.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCharge));
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            dtpReportReceivedDateEnd = new System.Windows.Forms.DateTimePicker();
            dtpReportReceivedDateStart = new System.Windows.Forms.DateTimePicker();
            btnSelectButtCompany = new System.Windows.Forms.Button();
            txbButtCompany = new System.Windows.Forms.TextBox();
            btnSelectProject = new System.Windows.Forms.Button();
            dtpPriceReviewDateTimeEnd = new System.Windows.Forms.DateTimePicker();
            dtpPriceReviewDateTimeStart = new System.Windows.Forms.DateTimePicker();
            cmbPriceReviewStatus = new System.Windows.Forms.ComboBox();
            txbProjectName = new System.Windows.Forms.TextBox();
            cmbIsStatistic = new System.Windows.Forms.ComboBox();
            cmbCheckDepartment = new System.Windows.Forms.ComboBox();
            cmbChargeType = new System.Windows.Forms.ComboBox();
            btnClear = new System.Windows.Forms.Button();
            btnQuery = new System.Windows.Forms.Button();
            chkCustomWhere = new System.Windows.Forms.CheckBox();
            groupCustomWhere = new System.Windows.Forms.GroupBox();
            cmbCurrentStep = new System.Windows.Forms.ComboBox();
            btnSelectCheckClass = new System.Windows.Forms.Button();
            txbCheckClass = new System.Windows.Forms.TextBox();
            txbTrustID = new System.Windows.Forms.TextBox();
            txbSampleID = new System.Windows.Forms.TextBox();
            dtp委托To = new System.Windows.Forms.DateTimePicker();
            txbReportID = new System.Windows.Forms.TextBox();
            dtp委托From = new System.Windows.Forms.DateTimePicker();
            label1 = new System.Windows.Forms.Label();
            cmbIsPaid = new System.Windows.Forms.ComboBox();
            label17 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            paneRight = new System.Windows.Forms.Panel();
            panDgv = new System.Windows.Forms.Panel();
            dgvData = new ZrControl.DataGridViewDefault(components);
            statusStrip1 = new System.Windows.Forms.StatusStrip();
            toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            tslAmount = new System.Windows.Forms.ToolStripStatusLabel();
            toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            tslAmountDiscount = new System.Windows.Forms.ToolStripStatusLabel();
            lblSelectedSum = new System.Windows.Forms.ToolStripStatusLabel();
            panPage = new System.Windows.Forms.Panel();
            winFormPager1 = new ZrDbComponent.WinFormPager();
            panTools = new System.Windows.Forms.Panel();
            toolStripOperate = new System.Windows.Forms.ToolStrip();
            btnChangeShow = new System.Windows.Forms.ToolStripButton();
            btnEdit = new System.Windows.Forms.ToolStripButton();
            btnModifyBatch = new System.Windows.Forms.ToolStripButton();
            btnModifyTrust = new System.Windows.Forms.ToolStripButton();
            btnExport = new System.Windows.Forms.ToolStripDropDownButton();
            按样品导出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            按委托导出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            btnViewReport = new System.Windows.Forms.ToolStripButton();
            btnComplete_Paid = new System.Windows.Forms.ToolStripButton();
            btnComplete_Statistic = new System.Windows.Forms.ToolStripButton();
            btnViewPriceLog = new System.Windows.Forms.ToolStripButton();
            toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            查看详情ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            审价通过ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            批量审价退回ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            btnColumnsSort = new System.Windows.Forms.ToolStripButton();
            btnReCalc = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            paneRight.SuspendLayout();
            panDgv.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvData).BeginInit();
            statusStrip1.SuspendLayout();
            panPage.SuspendLayout();
            panTools.SuspendLayout();
            toolStripOperate.SuspendLayout();
            SuspendLayout();
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer1.Location = new System.Drawing.Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Panel1.AutoScroll = true;
            splitContainer1.Panel1.Controls.Add(dtpReportReceivedDateEnd);
            splitContainer1.Panel1.Controls.Add(dtpReportReceivedDateStart);
            splitContainer1.Panel1.Controls.Add(btnSelectButtCompany);
            splitContainer1.Panel1.Controls.Add(txbButtCompany);
            splitContainer1.Panel1.Controls.Add(btnSelectProject);
            splitContainer1.Panel1.Controls.Add(dtpPriceReviewDateTimeEnd);
            splitContainer1.Panel1.Controls.Add(dtpPriceReviewDateTimeStart);
            splitContainer1.Panel1.Controls.Add(cmbPriceReviewStatus);
            splitContainer1.Panel1.Controls.Add(txbProjectName);
            splitContainer1.Panel1.Controls.Add(cmbIsStatistic);
            splitContainer1.Panel1.Controls.Add(cmbCheckDepartment);
            splitContainer1.Panel1.Controls.Add(cmbChargeType);
            splitContainer1.Panel1.Controls.Add(btnClear);
            splitContainer1.Panel1.Controls.Add(btnQuery);
            splitContainer1.Panel1.Controls.Add(chkCustomWhere);
            splitContainer1.Panel1.Controls.Add(groupCustomWhere);
            splitContainer1.Panel1.Controls.Add(cmbCurrentStep);
            splitContainer1.Panel1.Controls.Add(btnSelectCheckClass);
            splitContainer1.Panel1.Controls.Add(txbCheckClass);
            splitContainer1.Panel1.Controls.Add(txbTrustID);
            splitContainer1.Panel1.Controls.Add(txbSampleID);
            splitContainer1.Panel1.Controls.Add(dtp委托To);
            splitContainer1.Panel1.Controls.Add(txbReportID);
            splitContainer1.Panel1.Controls.Add(dtp委托From);
            splitContainer1.Panel1.Controls.Add(label1);
            splitContainer1.Panel1.Controls.Add(cmbIsPaid);
            splitContainer1.Panel1.Controls.Add(label17);
            splitContainer1.Panel1.Controls.Add(label16);
            splitContainer1.Panel1.Controls.Add(label14);
            splitContainer1.Panel1.Controls.Add(label13);
            splitContainer1.Panel1.Controls.Add(label12);
            splitContainer1.Panel1.Controls.Add(label10);
            splitContainer1.Panel1.Controls.Add(label9);
            splitContainer1.Panel1.Controls.Add(label5);
            splitContainer1.Panel1.Controls.Add(label11);
            splitContainer1.Panel1.Controls.Add(label6);
            splitContainer1.Panel1.Controls.Add(label2);
            splitContainer1.Panel1.Controls.Add(label3);
            splitContainer1.Panel1.Controls.Add(label7);
            splitContainer1.Panel1.Controls.Add(label4);
            splitContainer1.Panel2.Controls.Add(paneRight);
            splitContainer1.Panel2.Controls.Add(panPage);
            splitContainer1.Panel2.Controls.Add(panTools);
            splitContainer1.Size = new System.Drawing.Size(1245, 548);
            splitContainer1.SplitterDistance = 299;
            splitContainer1.TabIndex = 1;
            // 
            // dtpReportReceivedDateEnd
            // 
            dtpReportReceivedDateEnd.Checked = false;
            dtpReportReceivedDateEnd.Enabled = false;
            dtpReportReceivedDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpReportReceivedDateEnd.Location = new System.Drawing.Point(189, 318);
            dtpReportReceivedDateEnd.Name = "dtpReportReceivedDateEnd";
            dtpReportReceivedDateEnd.ShowCheckBox = true;
            dtpReportReceivedDateEnd.Size = new System.Drawing.Size(98, 21);
            dtpReportReceivedDateEnd.TabIndex = 148;
            // 
            // dtpReportReceivedDateStart
            // 
            dtpReportReceivedDateStart.Checked = false;
            dtpReportReceivedDateStart.Enabled = false;
            dtpReportReceivedDateStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpReportReceivedDateStart.Location = new System.Drawing.Point(82, 318);
            dtpReportReceivedDateStart.Name = "dtpReportReceivedDateStart";
            dtpReportReceivedDateStart.ShowCheckBox = true;
            dtpReportReceivedDateStart.Size = new System.Drawing.Size(100, 21);
            dtpReportReceivedDateStart.TabIndex = 149;
            // 
            // btnSelectButtCompany
            // 
            btnSelectButtCompany.Location = new System.Drawing.Point(243, 125);
            btnSelectButtCompany.Name = "btnSelectButtCompany";
            btnSelectButtCompany.Size = new System.Drawing.Size(41, 23);
            btnSelectButtCompany.TabIndex = 147;
            btnSelectButtCompany.Text = "选择";
            btnSelectButtCompany.UseVisualStyleBackColor = true;
            btnSelectButtCompany.Click += new System.EventHandler(btnSelectButtCompany_Click);
            // 
            // txbButtCompany
            // 
            txbButtCompany.Location = new System.Drawing.Point(82, 126);
            txbButtCompany.Name = "txbButtCompany";
            txbButtCompany.ReadOnly = true;
            txbButtCompany.Size = new System.Drawing.Size(157, 21);
            txbButtCompany.TabIndex = 146;
            // 
            // btnSelectProject
            // 
            btnSelectProject.Location = new System.Drawing.Point(244, 100);
            btnSelectProject.Name = "btnSelectProject";
            btnSelectProject.Size = new System.Drawing.Size(41, 23);
            btnSelectProject.TabIndex = 144;
            btnSelectProject.Text = "选择";
            btnSelectProject.UseVisualStyleBackColor = true;
            btnSelectProject.Click += new System.EventHandler(btnSelectProject_Click);
            // 
            // dtpPriceReviewDateTimeEnd
            // 
            dtpPriceReviewDateTimeEnd.Checked = false;
            dtpPriceReviewDateTimeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpPriceReviewDateTimeEnd.Location = new System.Drawing.Point(189, 198);
            dtpPriceReviewDateTimeEnd.Name = "dtpPriceReviewDateTimeEnd";
            dtpPriceReviewDateTimeEnd.ShowCheckBox = true;
            dtpPriceReviewDateTimeEnd.Size = new System.Drawing.Size(98, 21);
            dtpPriceReviewDateTimeEnd.TabIndex = 140;
            // 
            // dtpPriceReviewDateTimeStart
            // 
            dtpPriceReviewDateTimeStart.Checked = false;
            dtpPriceReviewDateTimeStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpPriceReviewDateTimeStart.Location = new System.Drawing.Point(82, 198);
            dtpPriceReviewDateTimeStart.Name = "dtpPriceReviewDateTimeStart";
            dtpPriceReviewDateTimeStart.ShowCheckBox = true;
            dtpPriceReviewDateTimeStart.Size = new System.Drawing.Size(100, 21);
            dtpPriceReviewDateTimeStart.TabIndex = 141;
            // 
            // cmbPriceReviewStatus
            // 
            cmbPriceReviewStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbPriceReviewStatus.FormattingEnabled = true;
            cmbPriceReviewStatus.Items.AddRange(new object[] { "未审价", "已审价", "审价退回", "全部" });
            cmbPriceReviewStatus.Location = new System.Drawing.Point(82, 174);
            cmbPriceReviewStatus.Name = "cmbPriceReviewStatus";
            cmbPriceReviewStatus.Size = new System.Drawing.Size(157, 20);
            cmbPriceReviewStatus.TabIndex = 138;
            // 
            // txbProjectName
            // 
            txbProjectName.Location = new System.Drawing.Point(82, 102);
            txbProjectName.Name = "txbProjectName";
            txbProjectName.Size = new System.Drawing.Size(157, 21);
            txbProjectName.TabIndex = 136;
            // 
            // cmbIsStatistic
            // 
            cmbIsStatistic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbIsStatistic.FormattingEnabled = true;
            cmbIsStatistic.Location = new System.Drawing.Point(82, 270);
            cmbIsStatistic.Name = "cmbIsStatistic";
            cmbIsStatistic.Size = new System.Drawing.Size(75, 20);
            cmbIsStatistic.TabIndex = 135;
            // 
            // cmbCheckDepartment
            // 
            cmbCheckDepartment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbCheckDepartment.FormattingEnabled = true;
            cmbCheckDepartment.Location = new System.Drawing.Point(82, 246);
            cmbCheckDepartment.Name = "cmbCheckDepartment";
            cmbCheckDepartment.Size = new System.Drawing.Size(157, 20);
            cmbCheckDepartment.TabIndex = 133;
            // 
            // cmbChargeType
            // 
            cmbChargeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbChargeType.FormattingEnabled = true;
            cmbChargeType.Items.AddRange(new object[] { "", "检测收费", "项目包干" });
            cmbChargeType.Location = new System.Drawing.Point(82, 222);
            cmbChargeType.Name = "cmbChargeType";
            cmbChargeType.Size = new System.Drawing.Size(157, 20);
            cmbChargeType.TabIndex = 124;
            // 
            // btnClear
            // 
            btnClear.Location = new System.Drawing.Point(156, 430);
            btnClear.Name = "btnClear";
            btnClear.Size = new System.Drawing.Size(75, 23);
            btnClear.TabIndex = 122;
            btnClear.Text = "清空条件";
            btnClear.UseVisualStyleBackColor = true;
            btnClear.Click += new System.EventHandler(btnClear_Click);
            // 
            // btnQuery
            // 
            btnQuery.Location = new System.Drawing.Point(75, 430);
            btnQuery.Name = "btnQuery";
            btnQuery.Size = new System.Drawing.Size(75, 23);
            btnQuery.TabIndex = 121;
            btnQuery.Text = "查询";
            btnQuery.UseVisualStyleBackColor = true;
            btnQuery.Click += new System.EventHandler(btnQuery_Click);
            // 
            // chkCustomWhere
            // 
            chkCustomWhere.AutoSize = true;
            chkCustomWhere.Checked = true;
            chkCustomWhere.CheckState = System.Windows.Forms.CheckState.Checked;
            chkCustomWhere.Location = new System.Drawing.Point(37, 344);
            chkCustomWhere.Name = "chkCustomWhere";
            chkCustomWhere.Size = new System.Drawing.Size(84, 16);
            chkCustomWhere.TabIndex = 114;
            chkCustomWhere.Text = "自定义条件";
            chkCustomWhere.UseVisualStyleBackColor = true;
            chkCustomWhere.CheckedChanged += new System.EventHandler(chkCustomWhere_CheckedChanged);
            // 
            // groupCustomWhere
            // 
            groupCustomWhere.Location = new System.Drawing.Point(4, 345);
            groupCustomWhere.Name = "groupCustomWhere";
            groupCustomWhere.Size = new System.Drawing.Size(294, 79);
            groupCustomWhere.TabIndex = 120;
            groupCustomWhere.TabStop = false;
            // 
            // cmbCurrentStep
            // 
            cmbCurrentStep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbCurrentStep.FormattingEnabled = true;
            cmbCurrentStep.Location = new System.Drawing.Point(82, 150);
            cmbCurrentStep.Name = "cmbCurrentStep";
            cmbCurrentStep.Size = new System.Drawing.Size(157, 20);
            cmbCurrentStep.TabIndex = 118;
            // 
            // btnSelectCheckClass
            // 
            btnSelectCheckClass.Location = new System.Drawing.Point(243, 5);
            btnSelectCheckClass.Name = "btnSelectCheckClass";
            btnSelectCheckClass.Size = new System.Drawing.Size(41, 23);
            btnSelectCheckClass.TabIndex = 117;
            btnSelectCheckClass.Text = "选择";
            btnSelectCheckClass.UseVisualStyleBackColor = true;
            btnSelectCheckClass.Click += new System.EventHandler(btnSelectCheckClass_Click);
            // 
            // txbCheckClass
            // 
            txbCheckClass.Location = new System.Drawing.Point(82, 6);
            txbCheckClass.Name = "txbCheckClass";
            txbCheckClass.ReadOnly = true;
            txbCheckClass.Size = new System.Drawing.Size(157, 21);
            txbCheckClass.TabIndex = 115;
            // 
            // txbTrustID
            // 
            txbTrustID.Location = new System.Drawing.Point(82, 54);
            txbTrustID.Name = "txbTrustID";
            txbTrustID.Size = new System.Drawing.Size(157, 21);
            txbTrustID.TabIndex = 113;
            // 
            // txbSampleID
            // 
            txbSampleID.Location = new System.Drawing.Point(82, 30);
            txbSampleID.Name = "txbSampleID";
            txbSampleID.Size = new System.Drawing.Size(157, 21);
            txbSampleID.TabIndex = 111;
            // 
            // dtp委托To
            // 
            dtp委托To.Checked = false;
            dtp委托To.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtp委托To.Location = new System.Drawing.Point(189, 294);
            dtp委托To.Name = "dtp委托To";
            dtp委托To.ShowCheckBox = true;
            dtp委托To.Size = new System.Drawing.Size(98, 21);
            dtp委托To.TabIndex = 107;
            // 
            // txbReportID
            // 
            txbReportID.Location = new System.Drawing.Point(82, 78);
            txbReportID.Name = "txbReportID";
            txbReportID.Size = new System.Drawing.Size(157, 21);
            txbReportID.TabIndex = 104;
            // 
            // dtp委托From
            // 
            dtp委托From.Checked = false;
            dtp委托From.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtp委托From.Location = new System.Drawing.Point(82, 294);
            dtp委托From.Name = "dtp委托From";
            dtp委托From.ShowCheckBox = true;
            dtp委托From.Size = new System.Drawing.Size(100, 21);
            dtp委托From.TabIndex = 108;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            label1.Location = new System.Drawing.Point(169, 277);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(53, 12);
            label1.TabIndex = 96;
            label1.Text = "支付情况";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbIsPaid
            // 
            cmbIsPaid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbIsPaid.FormattingEnabled = true;
            cmbIsPaid.Location = new System.Drawing.Point(224, 270);
            cmbIsPaid.Name = "cmbIsPaid";
            cmbIsPaid.Size = new System.Drawing.Size(69, 20);
            cmbIsPaid.TabIndex = 97;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(6, 322);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(77, 12);
            label17.TabIndex = 150;
            label17.Text = "报告领取日期";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.ForeColor = System.Drawing.Color.Blue;
            label16.Location = new System.Drawing.Point(30, 130);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(53, 12);
            label16.TabIndex = 145;
            label16.Text = "对接单位";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(30, 203);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(53, 12);
            label14.TabIndex = 142;
            label14.Text = "审价日期";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(30, 178);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(53, 12);
            label13.TabIndex = 139;
            label13.Text = "审价状态";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(30, 106);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(53, 12);
            label12.TabIndex = 137;
            label12.Text = "工程名称";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.BackColor = System.Drawing.Color.Transparent;
            label10.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            label10.Location = new System.Drawing.Point(30, 273);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(53, 12);
            label10.TabIndex = 134;
            label10.Text = "统计情况";
            label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.BackColor = System.Drawing.Color.Transparent;
            label9.ForeColor = System.Drawing.Color.Black;
            label9.Location = new System.Drawing.Point(30, 250);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(53, 12);
            label9.TabIndex = 132;
            label9.Text = "检测部门";
            label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.BackColor = System.Drawing.Color.Transparent;
            label5.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            label5.Location = new System.Drawing.Point(30, 226);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(53, 12);
            label5.TabIndex = 123;
            label5.Text = "收费类型";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(30, 154);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(53, 12);
            label11.TabIndex = 119;
            label11.Text = "当前阶段";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(30, 10);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(53, 12);
            label6.TabIndex = 116;
            label6.Text = "检测项目";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(30, 33);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(53, 12);
            label2.TabIndex = 112;
            label2.Text = "样品编号";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(30, 58);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(53, 12);
            label3.TabIndex = 105;
            label3.Text = "委托编号";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(30, 298);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(53, 12);
            label7.TabIndex = 109;
            label7.Text = "委托日期";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(30, 82);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(53, 12);
            label4.TabIndex = 106;
            label4.Text = "报告编号";
            // 
            // paneRight
            // 
            paneRight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            paneRight.Controls.Add(panDgv);
            paneRight.Controls.Add(statusStrip1);
            paneRight.Dock = System.Windows.Forms.DockStyle.Fill;
            paneRight.Location = new System.Drawing.Point(0, 31);
            paneRight.Margin = new System.Windows.Forms.Padding(2);
            paneRight.Name = "paneRight";
            paneRight.Size = new System.Drawing.Size(942, 490);
            paneRight.TabIndex = 1;
            // 
            // panDgv
            // 
            panDgv.Controls.Add(dgvData);
            panDgv.Dock = System.Windows.Forms.DockStyle.Fill;
            panDgv.Location = new System.Drawing.Point(0, 0);
            panDgv.Name = "panDgv";
            panDgv.Size = new System.Drawing.Size(940, 466);
            panDgv.TabIndex = 102;
            // 
            // dgvData
            // 
            dgvData.AllowUserToAddRows = false;
            dgvData.AllowUserToDeleteRows = false;
            dgvData.AllowUserToResizeRows = false;
            dgvData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            dgvData.GridColor = System.Drawing.Color.LightGray;
            dgvData.Location = new System.Drawing.Point(0, 0);
            dgvData.MultiSelect = false;
            dgvData.Name = "dgvData";
            dgvData.ReadOnly = true;
            dgvData.RowHeadersVisible = false;
            dgvData.RowTemplate.Height = 23;
            dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgvData.Size = new System.Drawing.Size(940, 466);
            dgvData.TabIndex = 62;
            dgvData.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgvData_CellClick);
            dgvData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgvData_CellContentClick);
            dgvData.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(dgvData_CellFormatting);
            dgvData.DoubleClick += new System.EventHandler(dgvData_DoubleClick);
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripStatusLabel1, tslAmount, toolStripStatusLabel3, tslAmountDiscount, lblSelectedSum });
            statusStrip1.Location = new System.Drawing.Point(0, 466);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 10, 0);
            statusStrip1.Size = new System.Drawing.Size(940, 22);
            statusStrip1.TabIndex = 56;
            statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            toolStripStatusLabel1.Size = new System.Drawing.Size(56, 17);
            toolStripStatusLabel1.Text = "价格总额";
            // 
            // tslAmount
            // 
            tslAmount.Name = "tslAmount";
            tslAmount.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripStatusLabel3
            // 
            toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            toolStripStatusLabel3.Size = new System.Drawing.Size(56, 17);
            toolStripStatusLabel3.Text = "折后总额";
            // 
            // tslAmountDiscount
            // 
            tslAmountDiscount.Name = "tslAmountDiscount";
            tslAmountDiscount.Size = new System.Drawing.Size(0, 17);
            // 
            // lblSelectedSum
            // 
            lblSelectedSum.Name = "lblSelectedSum";
            lblSelectedSum.Size = new System.Drawing.Size(131, 17);
            lblSelectedSum.Text = "toolStripStatusLabel2";
            // 
            // panPage
            // 
            panPage.Controls.Add(winFormPager1);
            panPage.Dock = System.Windows.Forms.DockStyle.Bottom;
            panPage.Location = new System.Drawing.Point(0, 521);
            panPage.Margin = new System.Windows.Forms.Padding(2);
            panPage.Name = "panPage";
            panPage.Size = new System.Drawing.Size(942, 27);
            panPage.TabIndex = 3;
            // 
            // winFormPager1
            // 
            winFormPager1.BackColor = System.Drawing.Color.AliceBlue;
            winFormPager1.BackgroundImage = (System.Drawing.Image)resources.GetObject("winFormPager1.BackgroundImage");
            winFormPager1.Dock = System.Windows.Forms.DockStyle.Fill;
            winFormPager1.Font = new System.Drawing.Font("宋体", 9F);
            winFormPager1.Location = new System.Drawing.Point(0, 0);
            winFormPager1.Margin = new System.Windows.Forms.Padding(2);
            winFormPager1.Name = "winFormPager1";
            winFormPager1.PageIndex = 0;
            winFormPager1.RecordCount = 0;
            winFormPager1.Size = new System.Drawing.Size(942, 27);
            winFormPager1.TabIndex = 0;
            // 
            // panTools
            // 
            panTools.Controls.Add(toolStripOperate);
            panTools.Dock = System.Windows.Forms.DockStyle.Top;
            panTools.Location = new System.Drawing.Point(0, 0);
            panTools.Margin = new System.Windows.Forms.Padding(2);
            panTools.Name = "panTools";
            panTools.Size = new System.Drawing.Size(942, 31);
            panTools.TabIndex = 0;
            // 
            // toolStripOperate
            // 
            toolStripOperate.AutoSize = false;
            toolStripOperate.Dock = System.Windows.Forms.DockStyle.Fill;
            toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { btnChangeShow, btnEdit, btnModifyBatch, btnModifyTrust, btnExport, btnViewReport, btnComplete_Paid, btnComplete_Statistic, btnViewPriceLog, toolStripDropDownButton1, btnColumnsSort, btnReCalc });
            toolStripOperate.Location = new System.Drawing.Point(0, 0);
            toolStripOperate.Name = "toolStripOperate";
            toolStripOperate.Size = new System.Drawing.Size(942, 31);
            toolStripOperate.TabIndex = 54;
            toolStripOperate.Text = "toolStrip1";
            // 
            // btnChangeShow
            // 
            btnChangeShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnChangeShow.Name = "btnChangeShow";
            btnChangeShow.Size = new System.Drawing.Size(36, 28);
            btnChangeShow.Text = "隐藏";
            btnChangeShow.Click += new System.EventHandler(btnChangeShow_Click);
            // 
            // btnEdit
            // 
            btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnEdit.Name = "btnEdit";
            btnEdit.Size = new System.Drawing.Size(36, 28);
            btnEdit.Text = "修改";
            btnEdit.ToolTipText = "修改价格";
            btnEdit.Click += new System.EventHandler(btnEdit_Click);
            // 
            // btnModifyBatch
            // 
            btnModifyBatch.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnModifyBatch.Name = "btnModifyBatch";
            btnModifyBatch.Size = new System.Drawing.Size(60, 28);
            btnModifyBatch.Text = "修改折扣";
            btnModifyBatch.ToolTipText = "批量修改折扣";
            btnModifyBatch.Click += new System.EventHandler(btnModifyBatch_Click);
            // 
            // btnModifyTrust
            // 
            btnModifyTrust.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnModifyTrust.Name = "btnModifyTrust";
            btnModifyTrust.Size = new System.Drawing.Size(60, 28);
            btnModifyTrust.Text = "修改委托";
            btnModifyTrust.Click += new System.EventHandler(btnModifyTrust_Click);
            // 
            // btnExport
            // 
            btnExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { 按样品导出ToolStripMenuItem, toolStripMenuItem3, 按委托导出ToolStripMenuItem });
            btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnExport.Name = "btnExport";
            btnExport.Size = new System.Drawing.Size(45, 28);
            btnExport.Text = "导出";
            // 
            // 按样品导出ToolStripMenuItem
            // 
            按样品导出ToolStripMenuItem.Name = "按样品导出ToolStripMenuItem";
            按样品导出ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            按样品导出ToolStripMenuItem.Text = "按样品导出";
            // 
            // toolStripMenuItem3
            // 
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Size = new System.Drawing.Size(133, 6);
            // 
            // 按委托导出ToolStripMenuItem
            // 
            按委托导出ToolStripMenuItem.Name = "按委托导出ToolStripMenuItem";
            按委托导出ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            按委托导出ToolStripMenuItem.Text = "按委托导出";
            // 
            // btnViewReport
            // 
            btnViewReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            btnViewReport.Image = (System.Drawing.Image)resources.GetObject("btnViewReport.Image");
            btnViewReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnViewReport.Name = "btnViewReport";
            btnViewReport.Size = new System.Drawing.Size(60, 28);
            btnViewReport.Text = "报告预览";
            btnViewReport.Click += new System.EventHandler(btnViewReport_Click);
            // 
            // btnComplete_Paid
            // 
            btnComplete_Paid.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnComplete_Paid.Name = "btnComplete_Paid";
            btnComplete_Paid.Size = new System.Drawing.Size(84, 28);
            btnComplete_Paid.Text = "标记为已支付";
            btnComplete_Paid.Click += new System.EventHandler(btnComplete_Paid_Click);
            // 
            // btnComplete_Statistic
            // 
            btnComplete_Statistic.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnComplete_Statistic.Name = "btnComplete_Statistic";
            btnComplete_Statistic.Size = new System.Drawing.Size(84, 28);
            btnComplete_Statistic.Text = "标记为已统计";
            btnComplete_Statistic.Click += new System.EventHandler(btnComplete_Statistic_Click);
            // 
            // btnViewPriceLog
            // 
            btnViewPriceLog.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnViewPriceLog.Name = "btnViewPriceLog";
            btnViewPriceLog.Size = new System.Drawing.Size(84, 28);
            btnViewPriceLog.Text = "查看价格日志";
            btnViewPriceLog.Click += new System.EventHandler(btnViewPriceLog_Click);
            // 
            // toolStripDropDownButton1
            // 
            toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { 查看详情ToolStripMenuItem, toolStripMenuItem1, 审价通过ToolStripMenuItem, toolStripMenuItem2, 批量审价退回ToolStripMenuItem });
            toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            toolStripDropDownButton1.Size = new System.Drawing.Size(45, 28);
            toolStripDropDownButton1.Text = "审价";
            // 
            // 查看详情ToolStripMenuItem
            // 
            查看详情ToolStripMenuItem.Name = "查看详情ToolStripMenuItem";
            查看详情ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            查看详情ToolStripMenuItem.Text = "查看详情";
            查看详情ToolStripMenuItem.Click += new System.EventHandler(查看详情ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(145, 6);
            // 
            // 审价通过ToolStripMenuItem
            // 
            审价通过ToolStripMenuItem.Name = "审价通过ToolStripMenuItem";
            审价通过ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            审价通过ToolStripMenuItem.Text = "批量审价通过";
            审价通过ToolStripMenuItem.Click += new System.EventHandler(审价通过ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new System.Drawing.Size(145, 6);
            // 
            // 批量审价退回ToolStripMenuItem
            // 
            批量审价退回ToolStripMenuItem.ForeColor = System.Drawing.Color.Red;
            批量审价退回ToolStripMenuItem.Name = "批量审价退回ToolStripMenuItem";
            批量审价退回ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            批量审价退回ToolStripMenuItem.Text = "批量审价退回";
            批量审价退回ToolStripMenuItem.Click += new System.EventHandler(批量审价退回ToolStripMenuItem_Click);
            // 
            // btnColumnsSort
            // 
            btnColumnsSort.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            btnColumnsSort.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnColumnsSort.Name = "btnColumnsSort";
            btnColumnsSort.Size = new System.Drawing.Size(48, 28);
            btnColumnsSort.Text = "列排序";
            // 
            // btnReCalc
            // 
            btnReCalc.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnReCalc.Name = "btnReCalc";
            btnReCalc.Size = new System.Drawing.Size(60, 28);
            btnReCalc.Text = "重算价格";
            btnReCalc.Click += new System.EventHandler(btnReCalc_Click);
            // 
            // FormCharge
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1245, 548);
            Controls.Add(splitContainer1);
            Location = new System.Drawing.Point(0, 0);
            Margin = new System.Windows.Forms.Padding(4);
            Name = "FormCharge";
            Text = "台账 - 收费信息";
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            paneRight.ResumeLayout(false);
            paneRight.PerformLayout();
            panDgv.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvData).EndInit();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            panPage.ResumeLayout(false);
            panTools.ResumeLayout(false);
            toolStripOperate.ResumeLayout(false);
            toolStripOperate.PerformLayout();
            ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel paneRight;
        private System.Windows.Forms.Panel panPage;
        private System.Windows.Forms.Panel panTools;
        private ZrDbComponent.WinFormPager winFormPager1;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnChangeShow;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel tslAmount;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel tslAmountDiscount;
        private System.Windows.Forms.Panel panDgv;
        /// <summary>
        /// MultiSelect is off and selection is by full row, so SelectedRows holds at most one row,
        /// which is why handlers read SelectedRows[0].
        /// </summary>
        private ZrControl.DataGridViewDefault dgvData;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbIsPaid;
        private System.Windows.Forms.CheckBox chkCustomWhere;
        private System.Windows.Forms.GroupBox groupCustomWhere;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cmbCurrentStep;
        private System.Windows.Forms.Button btnSelectCheckClass;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txbCheckClass;
        private System.Windows.Forms.TextBox txbTrustID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txbSampleID;
        private System.Windows.Forms.DateTimePicker dtp委托To;
        private System.Windows.Forms.TextBox txbReportID;
        private System.Windows.Forms.DateTimePicker dtp委托From;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.ToolStripButton btnColumnsSort;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbChargeType;
        private System.Windows.Forms.ComboBox cmbCheckDepartment;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cmbIsStatistic;
        private System.Windows.Forms.ToolStripButton btnComplete_Paid;
        private System.Windows.Forms.ToolStripButton btnComplete_Statistic;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem 审价通过ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 查看详情ToolStripMenuItem;
        private System.Windows.Forms.TextBox txbProjectName;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cmbPriceReviewStatus;
        private System.Windows.Forms.DateTimePicker dtpPriceReviewDateTimeEnd;
        private System.Windows.Forms.DateTimePicker dtpPriceReviewDateTimeStart;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ToolStripButton btnModifyTrust;
        private System.Windows.Forms.Button btnSelectProject;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 批量审价退回ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton btnModifyBatch;
        private System.Windows.Forms.ToolStripDropDownButton btnExport;
        private System.Windows.Forms.ToolStripMenuItem 按样品导出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem 按委托导出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton btnViewReport;
        private System.Windows.Forms.ToolStripButton btnViewPriceLog;
        private System.Windows.Forms.TextBox txbButtCompany;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button btnSelectButtCompany;
        private System.Windows.Forms.DateTimePicker dtpReportReceivedDateEnd;
        private System.Windows.Forms.DateTimePicker dtpReportReceivedDateStart;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ToolStripStatusLabel lblSelectedSum;
        private System.Windows.Forms.ToolStripButton btnReCalc;

    }
}
