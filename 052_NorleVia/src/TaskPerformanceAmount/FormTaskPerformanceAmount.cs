/*
 * Builds SQL filter conditions from the controls in the left panel and uses them to fill two
 * views: a paged detail grid and a totals grid with one row per person. Each query first checks
 * every ticked date range, then loads the detail page through the pager, then builds the
 * per-person totals with department subtotals, and finally sums the totals into the status bar.
 * The shared `where` builder is rebuilt by `getWhere` each time `GetPageInfo` runs.
 * `currentZrCodes` is filled from the category dialog and emptied by the clear button. The totals
 * table gets its columns and the user list in `Load`, and `Init` runs later, on `Shown`.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Linq;
using System.Text;

using BRARITOR;
using BRARITOR.Model;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.SystemInfo;
using BRARITOR.SystemExtendFunction;

using ZrUserFormBase;
using ZrLog4Net;
using ZrApplicationMap;
using ZrDbHelper;
using ZrDbComponent;
using ZrSystemManage.Helpers;
using ZrSampleFlowCommon;
using LorvoVel;
using ZrCommon;
using FenmeFen;
using ZrControl;
using Newtonsoft.Json;

namespace NorleVia.TaskPerformanceAmount
{
    public partial class FormTaskPerformanceAmount : FormListBase
    {
        #region ===========属性事件===========
         
        /// <summary>
        /// Category codes offered in the category tree dialog, loaded once in `Init`.
        /// </summary>
        List<string> treeZrCodes;
        readonly BllQueryWorkingHours bllQueryWorkingHours = new BllQueryWorkingHours();
        readonly DbPage dbPage = new DbPage();
        /// <summary>
        /// Category codes the user picked in the dialog. They are passed into every `GetPageInfo`
        /// call and emptied by `btnClear_Click`.
        /// </summary>
        List<string> currentZrCodes = new List<string>();//查询的类别
         

        BllQueryTaskPerformanceAmount bllQueryTaskPerformanceAmount = new BllQueryTaskPerformanceAmount();

        /// <summary>
        /// Users without the admin role, loaded in `Load`. `setTotalData` uses them so every such
        /// user gets a totals row, even one with no amounts.
        /// </summary>
        private DataTable dtAllUser;
        /// <summary>
        /// Totals table bound to `dgvDataTotal`. Its five columns are created in `Load`, which must
        /// run before the first query fills it.
        /// </summary>
        DataTable dtTotalResult = new DataTable();
        /// <summary>
        /// Per-person amounts from the last totals query, converted from the raw query result.
        /// </summary>
        private List<TotalPerformanceAmountDTO> totalPerformanceAmountDTOList;
        #endregion

        #region ===========主窗体事件===========
        public FormTaskPerformanceAmount()
        {
            InitializeComponent();
            Load += FormWorkingStatis_Load;
            // `Init` is deferred to `Shown`, so it runs after the `Load` handler has built the
            // totals columns. Adding the department column to `MergeColumnNames` here pairs with
            // the sort by department in `setTotalData`.
            this.Shown += (s, e) =>
            {
                this.dgvDataTotal.MergeColumnNames.Add("部门名称");
                Init();
            };
        }



        public override void Init()
        {
            base.Init();

            // Codes come from the business layer for the current `FC1` and later feed
            // `FormTreeForUser`.
            treeZrCodes = bllQueryTaskPerformanceAmount.GetNeedShowZrCodes(ApplicationData.FC1);

            // The pager event is wired here rather than in the constructor. It fires only after
            // `bindingData` has initialised the pager.
            winFormPager1.PageIndexChanged += winFormPager1_PageIndexChanged;

            // The grid stays editable only while its binding is set up. Read-only is restored at
            // the end of `Init`.
            dgvData.ReadOnly = false;
            SetDataGridViewBinding(dgvData,null);
            SetDataGridViewBinding(dgvDataTotal, null);

            // The empty item inserted at index 0 lets the user choose no step. `getWhere` skips
            // the step filter when the text is empty.
            cmbCurrentStep.Items.AddRange(ApplicationData.SystemUsingStep);
            cmbCurrentStep.Items.Insert(0, String.Empty);
            combTag.Items.AddRange(ApplicationData.SystemUsingStep);
            combTag.Items.Insert(0, String.Empty);

            //检测部门
            cmbCheckDepartment.Items.Add("全部");
            // "全部" is added first, so it stays at the top above the departments returned for
            // `FC1`. A null or empty list leaves only that item.
            List<string> departments = bllQueryTaskPerformanceAmount.GetCheckDeparment(ApplicationData.FC1);
            if (departments != null && departments.Count > 0)
            {
                cmbCheckDepartment.Items.AddRange(departments.ToArray());
            }

            // Any detail column whose name contains 日期 or Date has its value rewritten through
            // `ObjectToDateString` before display. Non-empty values are the only ones changed.
            dgvData.CellFormatting += (s, e) =>
            {
                if ((dgvData.Columns[e.ColumnIndex].Name.Contains("日期") || dgvData.Columns[e.ColumnIndex].Name.Contains("Date"))
                    && !string.IsNullOrEmpty(e.Value.ToString()))
                {
                    e.Value = e.Value.ObjectToDateString();
                }
            };
            this.dgvData.ReadOnly = true;

        }
        #endregion

        private void FormWorkingStatis_Load(object sender, EventArgs e)
        {
            // Index 1 is the detail tab, so the form opens on the paged list.
            tabControl1.SelectedIndex = 1;

            // The three text columns come first. The two amount columns are typed `decimal`
            // because `calcSum` reads them with `Field<decimal>` and the subtotals add them as
            // decimals.
            this.dtTotalResult.Columns.Add("部门名称");
            this.dtTotalResult.Columns.Add("人员ID");
            this.dtTotalResult.Columns.Add("人员");
            dtTotalResult.Columns.Add("占比金额合计(折前)",typeof(decimal));
            dtTotalResult.Columns.Add("占比金额合计(折后)", typeof(decimal));

            this.dtAllUser = bllQueryWorkingHours.GetUserListRemoveAdminRole(ApplicationData.FC1);


        }

        #region 查询事件
        private void btnQuery_Click(object sender, EventArgs e)
        {

            // Each ticked date range is checked in turn. The first one whose start day is after
            // its end day shows an error and stops the query before anything loads.
            if (chb委托.Checked && isCheckDate(dtpFrom, dtpTo))
            {
                MessageBox.Show("查询的委托起始时间不能大于结束时间.", "查询条件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (chb试验.Checked && isCheckDate(dtpFrom试验, dtpTo试验))
            {
                MessageBox.Show("查询的试验起始时间不能大于结束时间.", "查询条件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (chb审核.Checked && isCheckDate(dtpFrom审核, dtpTo审核))
            {
                MessageBox.Show("查询的审核起始时间不能大于结束时间.", "查询条件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (chb批准.Checked && isCheckDate(dtpFrom批准, dtpTo批准))
            {
                MessageBox.Show("查询的批准起始时间不能大于结束时间.", "查询条件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (chb报告.Checked && isCheckDate(dtpFrom报告, dtpTo报告))
            {
                MessageBox.Show("查询的报告起始时间不能大于结束时间.", "查询条件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (chb打印.Checked && isCheckDate(dtpFrom打印, dtpTo打印))
            {
                MessageBox.Show("查询的打印起始时间不能大于结束时间.", "查询条件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (ckbArchivedDate.Checked && isCheckDate(dtpArchivedDateStart, dtpArchivedDateEnd))
            {
                MessageBox.Show("查询的归档起始时间不能大于结束时间.", "查询条件", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The loading overlay covers all three steps. `finally` hides it on success and on
            // failure.
            var loading = new Loading(this.Handle);
            try
            {
                // Order matters: `calcSum` reads the totals grid's `DataSource`, which
                // `setTotalData` assigns. Each of the first two steps calls `GetPageInfo`, so both
                // use the current filter.
                bindingData();
                //加载统计数据
                setTotalData();
                calcSum();
            }
            catch (Exception ex)
            {
                File.WriteException(ex);
                loading.HideLoading();
                MsgShow.MsgError(ex.ToString(), "系统消息");
            }
            finally
            {
                loading.HideLoading();
            }

        }

        /// <summary>
        /// Returns true when the range is invalid. The start is taken at 00:00:00 of its day and
        /// the end at 23:59:59 of its day. If both pickers show the same day, start &lt; end and
        /// the result is false. If the start day is one day after the end day, start is later than
        /// end and the result is true.
        /// </summary>
        private bool isCheckDate(DateTimePicker date1, DateTimePicker date2)
        {
            DateTime start = Convert.ToDateTime(date1.Value.ToString("yyyy-MM-dd 00:00:00"));
            DateTime end = Convert.ToDateTime(date2.Value.ToString("yyyy-MM-dd 23:59:59"));
            if (start < end)
                return false;

            return true;
        }

        private void bindingData()
        {
            // The pager receives the filter and then returns only the current page, so the detail
            // grid never holds the full result.
            var pageInfo = this.GetPageInfo();
            this.winFormPager1.Initial(pageInfo);
            var dt = this.winFormPager1.GetPageData();
            dgvData.DataSource = dt;
            // Key and ID columns stay in the bound table but are hidden from the user.
            ZrUserFormBase.Helper.DGV_HideColumns(dgvData, new string[] { "人员ID", "ZRCode", "ZrCode", "RowID" });
        }

        private void setTotalData()
        {
            var pageInfo = this.GetPageInfo();
            // Uses the same filter as the detail grid but with a page size of 65536. `dbPage`
            // returns the rows for the totals in one fetch instead of through the pager.
            pageInfo.OnePageCount = 65536;
            DataTable dt = this.dbPage.GetDataTable(pageInfo);
            // The raw rows become a per-person list, and `ToDateTable` writes that list into
            // `dtTotalResult`.
            totalPerformanceAmountDTOList = bllQueryTaskPerformanceAmount.AppendAmountColumns(dt);
            bllQueryTaskPerformanceAmount.ToDateTable(this.dtTotalResult, totalPerformanceAmountDTOList);

            // For each non-admin user with no row whose 人员ID equals their UserCode, a row is added
            // with their department, code, name and two zero amounts. Every user is therefore
            // listed.
            if (dtAllUser.HasRows())
            {
                for (int i = 0; i < dtAllUser.Rows.Count; i++)
                {
                    DataRow[] rows = this.dtTotalResult.Select(string.Format("人员ID='{0}'", dtAllUser.Rows[i]["UserCode"].ToString()));
                    if (rows.NotHasRows())
                    {
                        this.dtTotalResult.Rows.Add(new object[] { dtAllUser.Rows[i]["Department"].ToString(),
                                                                dtAllUser.Rows[i]["UserCode"].ToString(),
                                                                dtAllUser.Rows[i]["UserName"].ToString(),0.00m,0.00m});
                    }
                }

            }


            //处理数据添加合计
            Dictionary<string, decimal> dictionary = new Dictionary<string, decimal>();
            // Two running sums keyed by raw department name: the first holds pre-discount amounts,
            // the second post-discount amounts. A key enters both dictionaries at once, so every
            // later lookup finds it.
            Dictionary<string, decimal> dictionary_ = new Dictionary<string, decimal>();
            for (int i = 0; i < dtTotalResult.Rows.Count; i++)
            {
                if (!dictionary.ContainsKey(dtTotalResult.Rows[i]["部门名称"].ToString()))
                {
                    dictionary.Add(dtTotalResult.Rows[i]["部门名称"].ToString(), 0.00m);
                    dictionary_.Add(dtTotalResult.Rows[i]["部门名称"].ToString(), 0.00m);
                }
                dictionary[dtTotalResult.Rows[i]["部门名称"].ToString()] += dtTotalResult.Rows[i]["占比金额合计(折前)"].ObjectToDecimal();
                dictionary_[dtTotalResult.Rows[i]["部门名称"].ToString()] += dtTotalResult.Rows[i]["占比金额合计(折后)"].ObjectToDecimal();
            }

            if (dictionary.Count > 0)
            {
                for (int i = 0; i < dtTotalResult.Rows.Count; i++)
                {
                    // Each department cell is replaced with three lines: the name and the two
                    // subtotals formatted with "f2". Example: two rows in department D with
                    // 10.00/8.00 and 5.50/5.00 both become "D", "(折前合计：15.50)", "(折后合计：13.00)".
                    // Rows of one department get identical text, so they still group together.
                    dtTotalResult.Rows[i]["部门名称"] = dtTotalResult.Rows[i]["部门名称"].ToString() + Environment.NewLine + "(折前合计：" + dictionary[dtTotalResult.Rows[i]["部门名称"].ToString()].ToString("f2") + ")" + Environment.NewLine + "(折后合计：" + dictionary_[dtTotalResult.Rows[i]["部门名称"].ToString()].ToString("f2") + ")";
                }
            }
            // The view is sorted on the rewritten department text, which keeps each department's
            // rows adjacent.
            dtTotalResult.DefaultView.Sort = "部门名称";

            // Wrapping and all-cells row sizing let the three-line department text show in full.
            this.dgvDataTotal.AllowUserToResizeRows = true;
            this.dgvDataTotal.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgvDataTotal.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvDataTotal.DataSource = this.dtTotalResult;
            ZrUserFormBase.Helper.DGV_HideColumns(dgvDataTotal, new string[] { "人员ID", "ZRCode", "ZrCode", "RowID" });

           

            // Widths are set only once the table has produced columns. Column 0 is the department
            // column.
            if(dgvDataTotal.ColumnCount > 0)
            {
                dgvDataTotal.Columns[0].Width = 200;
                dgvDataTotal.Columns["占比金额合计(折前)"].Width = 140;
                dgvDataTotal.Columns["占比金额合计(折后)"].Width = 140;
            }
               
        }

        /// <summary>
        /// Writes the grand totals of both amount columns to the status bar with two decimals. It
        /// falls back to "0" when there is no bound table, no rows or a missing amount column.
        /// </summary>
        private void calcSum()
        {
            DataTable dt = this.dgvDataTotal.DataSource as DataTable;
            if (dt == null || dt.Rows.Count == 0 || !dt.Columns.Contains("占比金额合计(折前)") || !dt.Columns.Contains("占比金额合计(折后)"))
            {
                tslAmount.Text = "0";
                tslAmountDiscount.Text = "0";
                return;
            }

            // The sum runs over the table's rows, not the sorted view, so it includes the
            // zero-amount rows added for users.
            tslAmount.Text = dt.AsEnumerable().Sum(x => x.Field<decimal>("占比金额合计(折前)")).ToString("F2");
            tslAmountDiscount.Text = dt.AsEnumerable().Sum(x => x.Field<decimal>("占比金额合计(折后)")).ToString("F2");
        }

        #endregion

        #region 导出
        private void btnExport_Click(object sender, EventArgs e)
        {

            // Exports whichever tab is selected: index 0 is the totals grid, anything else the
            // detail grid. The file name carries a timestamp.
            if (tabControl1.SelectedIndex == 0)
                ZrUserFormBase.Helper.ExportGridViewToExcel(dgvDataTotal, true, $"分配任务绩效统计-{DateTime.Now.ToZryyyyMMdd_HHmmss()}", false);
            else 
                ZrUserFormBase.Helper.ExportGridViewToExcel(dgvData, true, $"分配任务绩效明细-{DateTime.Now.ToZryyyyMMdd_HHmmss()}", false);
        }
        #endregion

        #region 辅助事件

        //查询时间
        private void chb委托_CheckedChanged(object sender, EventArgs e)
        {
            // One handler serves all seven date checkboxes. It re-syncs every picker pair with its
            // checkbox, whichever box raised the event.
            dtpFrom.Enabled = chb委托.Checked;
            dtpTo.Enabled = chb委托.Checked;
            dtpFrom试验.Enabled = chb试验.Checked;
            dtpTo试验.Enabled = chb试验.Checked;
            dtpFrom审核.Enabled = chb审核.Checked;
            dtpTo审核.Enabled = chb审核.Checked;
            dtpFrom批准.Enabled = chb批准.Checked;
            dtpTo批准.Enabled = chb批准.Checked;
            dtpFrom报告.Enabled = chb报告.Checked;
            dtpTo报告.Enabled = chb报告.Checked;
            dtpFrom打印.Enabled = chb打印.Checked;
            dtpTo打印.Enabled = chb打印.Checked;
            dtpArchivedDateStart.Enabled = ckbArchivedDate.Checked;
            dtpArchivedDateEnd.Enabled = ckbArchivedDate.Checked;
            
            // Ticking the print-date box sets the step filter to 报告. Unticking it clears the step,
            // including a step the user chose by hand.
            if (chb打印.Checked)
            {
                cmbCurrentStep.Text = "报告";
            }
            else
            {
                cmbCurrentStep.Text = "";
            }
        }

        /// <summary>
        /// Filter fragment shared by `getWhere` and `GetPageInfo`. It is cleared and rebuilt on
        /// every call, so stale conditions never carry over.
        /// </summary>
        StringBuilder where = new StringBuilder();
        /// <summary>
        /// Appends " and ..." conditions for each filled field. The text fields use LIKE helpers,
        /// and the combo boxes use exact or LIKE matches with single quotes doubled.
        /// </summary>
        private void getWhere()
        {
            where.Clear()
                 .AppendSqlWhereLike(txbSampleID, "T_CK_CheckCommonInfo", "SampleID")
                 .AppendSqlWhereLike(txbTrustID, "T_CK_CheckCommonInfo", "TrustID")
                 .AppendSqlWhereLike(txbReportID, "T_CK_CheckCommonInfo", "ReportID")
                 .AppendSqlWhereLike(txbProjectName, "T_CK_CheckCommonInfo", "ProjectName")
                 .AppendSqlWhereLike(txbConstructName, "T_CK_CheckCommonInfo", "ConstructDepartmentName")
                 .AppendSqlWhereLike(txbDepartmentName, "T_CK_CheckCommonInfo", "TrustDepartmentName")
                ;

            // A blank or "全部" department adds no condition.
            if (cmbCheckDepartment.Text != "" && cmbCheckDepartment.Text != "全部")
                where.AppendFormat(" and T_SYS_UserInfo.Department like '%{0}%'", cmbCheckDepartment.Text.Replace("'", "''"));

            // "主检" maps to IsPrimary=1 and "辅助" to IsPrimary=0. The blank item adds no condition.
            if (combIsPrimary.Text == "主检")
                where.AppendFormat(" and T_CK_TaskList.IsPrimary=1");
            else if (combIsPrimary.Text == "辅助")
                where.AppendFormat(" and T_CK_TaskList.IsPrimary=0");

            // The step comes from `cmbCurrentStep`, which `chb委托_CheckedChanged` may have set to
            // 报告.
            if (cmbCurrentStep.Text != "" && cmbCurrentStep.Text != "全部")
                where.AppendFormat(" and T_CK_CheckFlowInfo.CurrentStep='{0}'", cmbCurrentStep.Text.Replace("'", "''"));

            //变更人员
            if (txbCheckOtherPerson.Text != "")
                where.AppendFormat(" and T_CK_TaskList.ToUserName in ('{0}')", txbCheckOtherPerson.Text.ToString().Replace("'", "''").Replace("、", "','"));

            // Trust date and archive date compare columns directly through the helper. The test,
            // audit, approve and report dates compare the flow-dependent expression from
            // `getCheckFiled` between 0-hour and 23-hour bounds.
            if (chb委托.Checked) where.AppendSqlWhereDateAlways(dtpFrom, dtpTo, "T_CK_CheckCommonInfo", "TrustDate");
            if (chb试验.Checked)
            {
                where.AppendFormat(" and " + getCheckFiled("CheckDateEnd") + " >= '{0}'", dtpFrom试验.Value.ToZrDateTime0Hour());
                where.AppendFormat(" and " + getCheckFiled("CheckDateEnd") + " <= '{0}'", dtpTo试验.Value.ToZrDateTime23Hour());
            }
            if (chb审核.Checked)
            {
                where.AppendFormat(" and " + getCheckFiled("AuditDate") + " >= '{0}'", dtpFrom审核.Value.ToZrDateTime0Hour());
                where.AppendFormat(" and " + getCheckFiled("AuditDate") + " <= '{0}'", dtpTo审核.Value.ToZrDateTime23Hour());
            }
            if (chb批准.Checked)
            {
                where.AppendFormat(" and " + getCheckFiled("ApproveDate") + " >= '{0}'", dtpFrom批准.Value.ToZrDateTime0Hour());
                where.AppendFormat(" and " + getCheckFiled("ApproveDate") + " <= '{0}'", dtpTo批准.Value.ToZrDateTime23Hour());
            }
            if (chb报告.Checked)
            {
                where.AppendFormat(" and " + getCheckFiled("ReportDate") + " >= '{0}'", dtpFrom报告.Value.ToZrDateTime0Hour());
                where.AppendFormat(" and " + getCheckFiled("ReportDate") + " <= '{0}'", dtpTo报告.Value.ToZrDateTime23Hour());
            }

            // Print date is matched through a subquery: a TrustID qualifies if any print record
            // for it has a PrintDate inside the range.
            if (chb打印.Checked)
            {
                where.AppendFormat(" and T_CK_CheckCommonInfo.TrustID in (select TrustID from " +
                    " T_CK_ReportPrint  where PrintDate is not null " +
                    " and PrintDate >='{0}' and PrintDate <='{1}' group by TrustID ) ",
                dtpFrom打印.Value.ToZrDateTime0Hour(), dtpTo打印.Value.ToZrDateTime23Hour());
            }
            if (ckbArchivedDate.Checked) where.AppendSqlWhereDateAlways(dtpArchivedDateStart, dtpArchivedDateEnd, "T_CK_CheckCommonInfo", "ArchivedDate");

        }


        /// <summary>
        /// 获取查询条件
        /// </summary>
        /// <returns></returns>
        public PageInfo GetPageInfo()
        {
            // The conditions are rebuilt before the business layer combines them with
            // `currentZrCodes` and `FC1`. Each caller therefore gets the current state of the
            // panel.
            getWhere();
            var pageInfo = bllQueryTaskPerformanceAmount.GetPageInfo(currentZrCodes, where, ApplicationData.FC1);

            return pageInfo;
        }



        /// <summary>
        /// Builds a CASE on CurrentFlow. For each value in `SystemUsingAgeDay`, it picks the column
        /// named field plus that value. Example with field AuditDate and a value X: "when 'X' then
        /// T_CK_CheckFlowInfo.AuditDateX". Any other flow falls back to the plain column.
        /// </summary>
        public string getCheckFiled(string field)
        {
            StringBuilder str = new StringBuilder();
            str.Append(" Case T_CK_CheckFlowInfo.CurrentFlow ");

            foreach (string item in ApplicationData.SystemUsingAgeDay)
            {
                str.Append(string.Format(" when '{0}' then T_CK_CheckFlowInfo.{1}{0}", item, field));
            }
            str.Append(string.Format("  else  T_CK_CheckFlowInfo.{0} end ", field));

            return str.ToString();
        }
        #endregion

        #region 分页控件事件
        /// <summary>
        /// 分页条委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void winFormPager1_PageIndexChanged(object sender, EventArgs e)
        {
            // Fetches the newly selected page from the pager without calling `GetPageInfo`, so
            // filter edits made since the last query are not applied.
            var dt = this.winFormPager1.GetPageData();
            dgvData.DataSource = dt;
        }

        #endregion

        private void btnSelectCheckClass_Click(object sender, EventArgs e)
        {
            // The dialog reports its choice through `GetSelectEvent`. The selection is applied
            // only after OK, and only when a non-empty selection was captured.
            Dictionary<string, string> result = null;
            var dlg = new FormTreeForUser(false, this.treeZrCodes, null);
            dlg.GetSelectEvent += (Dictionary<string, string> r) =>
            {
                result = r;
            };

            if (dlg.ShowDialog() == DialogResult.OK && result != null)
            {
                if (result.Count == 0)
                    return;

                // The selection, the shared `currentZrCodes` list and the text box are handed to
                // the helper, which drives the category filter for the next query.
                LorvoVel.Helper.SelectedZRCodesShowSomeText(result, this.currentZrCodes, txbCheckClass);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clearing the codes is needed because they are not held in a control that the panel
            // reset reaches.
            this.currentZrCodes.Clear();
            AboutFormControls.InitControlsText(splitContainer1.Panel1);
        }

        private void btnSelectOtherPerson_Click(object sender, EventArgs e)
        {
            // The current IDs, split on "、", go to the user picker. A non-null result replaces
            // both the hidden IDs and the visible names, each joined with "、". The names then feed
            // the IN list in `getWhere`.
            var regis = new User();
            Dictionary<string, string> regisInfo = regis.GetUsers(txbCheckOtherPersonID.Text.Split('、').ToList(), null);
            if (regisInfo != null)
            {
                txbCheckOtherPersonID.Text = string.Join("、", regisInfo.Keys.ToList());
                txbCheckOtherPerson.Text = string.Join("、", regisInfo.Values.ToList());
            }
        }

        private void btnStatistics_Click(object sender, EventArgs e)
        {
            MsgShow.MsgError("暂未实现", "系统消息");
            return;
            IList<string> GuiDs = getSelectTrustGuiD();
            if (GuiDs.NotHasItem()) return;
            string errorMsg = bllQueryWorkingHours.MarkExportedStatus(GuiDs,false);
            if (errorMsg.IsBlank())
            {
                btnQuery.PerformClick();
                return;
            }
            MsgShow.MsgError(errorMsg, "系统消息");
        }

        private IList<string> getSelectTrustGuiD()
        {
            if (dgvData.Rows.Count == 0)
            {
                MsgShow.MsgWarm("没有可操作的数据。","系统消息");
                return null;
            }
            List<string> GuiDList = new List<string>();
            for (int i = 0; i < dgvData.Rows.Count; i++)
            {
                if ((Boolean)dgvData.Rows[i].Cells["是否统计"].Value == false)
                {
                    if (dgvData.Rows[i].Cells["委托编号"].Value.ToString().IsNotBlank())
                    {
                        GuiDList.Add(dgvData.Rows[i].Cells["委托编号"].Value.ToString());
                    }
                }
            }
            if (GuiDList.Count == 0)
            {
                if (dgvData.SelectedRows[0].Cells["委托编号"].Value.ToString().IsNotBlank())
                    GuiDList.Add(dgvData.SelectedRows[0].Cells["委托编号"].Value.ToString());
            }
            if (GuiDList.Count == 0)
            {
                MsgShow.MsgWarm("没有可操作的数据或者数据异常，请连续管理员。", "系统消息");
                return null;
            }
            return GuiDList;
        }
    }
}
