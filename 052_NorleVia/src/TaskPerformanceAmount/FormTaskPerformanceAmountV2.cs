/*
 * Builds a performance statistics screen for task assignments, with a summary tab and a paged
 * detail tab. The query path runs btnQuery_Click → bindingData and setTotalData, which both call
 * GetPageInfo → getWhere. These rebuild the shared `where` buffer from the filter panel and pair
 * it with currentZrCodes. The summary then merges the computed per-person amounts with every
 * non-admin user, adds department subtotals, and calcSum puts the grand totals in the status bar.
 * Separate buttons compute one month's performance through BllCalc or delete all stored
 * performance rows for ApplicationData.FC1. Load must run before a query because it creates
 * dtTotalResult's columns and fills dtAllUser.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using BRARITOR.Base;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.SystemInfo;
using BRARITOR.Sample;
using ZR.Runtime;
using BRARITOR.Model;

using ZrUserFormBase;
using ZrDbComponent;
using BRARITOR.SystemExtendFunction;

using ZrSystemManage.Helpers;
using ZrApplicationMap;
using System.Collections;
using BRARITOR.Base.ZrLog;
using ZrSampleFlowCommon;
using Newtonsoft.Json;
using NorleVia.TaskPerformanceAmountV2;

namespace NorleVia.TaskPerformanceAmount
{
    /// <summary>
    /// 任务分配绩效汇总统计v2
    /// <list type="number">
    /// <item>该统计管理员使用，从归档数据中，基于分配优先计算出的人员绩效。</item>
    /// </list>
    /// </summary>
    public partial class FormTaskPerformanceAmountV2 : FormListBase
    {
        /// <summary>
        /// Runs the monthly performance calculation and checks whether a month already has results;
        /// used only by btnCalc_Click.
        /// </summary>
        private readonly BllCalc bllCalc = new BllCalc();
        /// <summary>
        /// Used for the user list in the Load handler and for MarkExportedStatus in
        /// btnStatistics_Click.
        /// </summary>
        private readonly BllQueryWorkingHours bllQueryWorkingHours = new BllQueryWorkingHours();
        /// <summary>
        /// Fetches the unpaged summary source in setTotalData, separately from the pager that feeds
        /// the detail grid.
        /// </summary>
        private readonly DbPage dbPage = new DbPage();

        /// <summary>
        /// 当前选择检测编号集
        /// </summary>
        List<string> currentZrCodes = new List<string>();


        /// <summary>
        /// Supplies the selectable ZR codes, the department list, the PageInfo built from the
        /// filters, and the conversion of raw rows into summary DTOs.
        /// </summary>
        private BllQueryTaskPerformanceAmountV2 bllQueryTaskPerformanceAmountV2 = new BllQueryTaskPerformanceAmountV2();
        /// <summary>
        /// 全参检测编号只包含到检测项目中，在委托样品、检测项目和管理者分类中才会选择到检测项目
        /// </summary>
        private List<string> treeZrCodes;

        /// <summary>
        /// 缓存数据
        /// </summary>
        DataTable dtTotalResult = new DataTable();
        /// <summary>
        /// 系统中所有的用户（不含管理组）
        /// </summary>
        private DataTable dtAllUser;
        /// <summary>
        /// Holds the DTOs from the latest setTotalData call; each query replaces it.
        /// </summary>
        private List<TotalPerformanceAmountDTO> totalPerformanceAmountDTOList;
        /// <summary>
        /// Shared buffer for the filter clause; getWhere clears and refills it on every GetPageInfo
        /// call, so the detail and summary queries use identical filters.
        /// </summary>
        StringBuilder where = new StringBuilder();

        #region 加载
        public FormTaskPerformanceAmountV2()
        {
            InitializeComponent();

            // WinForms raises Load before Shown, so the summary columns and the user table exist
            // before Init runs in the Shown handler.
            this.Load += FormWorkingStatis_Load;
            this.Shown += (s, e) =>
            {               
                btnStatistics.Visible = false;
                btnClearPerformance.Visible = ApplicationData.IsSuperAdmin;

                 // Registers the department column with RowMergeView, so adjacent rows that carry
                 // the same department text are shown merged.
                 dgvDataTotal.MergeColumnNames.Add("部门名称");
                Init();
            };
        }

        public override void Init()
        {
            base.Init();

            // Restricts the tree offered by btnSelectCheckClass_Click to these codes.
            treeZrCodes = bllQueryTaskPerformanceAmountV2.GetNeedShowZrCodes(ApplicationData.FC1);
            winFormPager1.PageIndexChanged += winFormPager1_PageIndexChanged;
            dgvData.ReadOnly = false;
            this.SetDataGridViewBinding(dgvData);
            this.SetDataGridViewBinding(dgvDataTotal);

            // The "全部" entry is treated as no department filter by both getWhere and setTotalData.
            cmbCheckDepartment.Items.Add("全部");


            var dtDepartments = bllQueryTaskPerformanceAmountV2.GetCheckDeparment(ApplicationData.FC1);
            if (dtDepartments != null && dtDepartments.Count > 0)
            {
                cmbCheckDepartment.Items.AddRange(dtDepartments.ToArray());
            }

            // For any column whose name contains "日期" or "Date", a non-empty value is reformatted
            // with ObjectToDateString before display.
            dgvData.CellFormatting += (s, e) =>
            {
                if (dgvData.Columns[e.ColumnIndex].Name.Contains("日期") || dgvData.Columns[e.ColumnIndex].Name.Contains("Date"))
                {
                    if (!string.IsNullOrEmpty(e.Value.ToString()))
                    {
                        e.Value = e.Value.ObjectToDateString();
                    }
                }


            };
            dgvData.ReadOnly = true;
        }
        private void FormWorkingStatis_Load(object sender, EventArgs e)
        {
            // Opens on the detail tab. btnExport_Click also reads SelectedIndex to choose which
            // grid to export.
            tabControl1.SelectedIndex = 1;

            dtTotalResult.Columns.Add("部门名称");
            dtTotalResult.Columns.Add("人员ID");
            dtTotalResult.Columns.Add("人员");
            // The amount columns are typed decimal because calcSum reads them with Field<decimal>.
            dtTotalResult.Columns.Add("占比金额合计(折前)", typeof(decimal));
            dtTotalResult.Columns.Add("占比金额合计(折后)", typeof(decimal));

            // This user list lets setTotalData show zero rows for people who had no performance
            // records.
            dtAllUser = bllQueryWorkingHours.GetUserListRemoveAdminRole(ApplicationData.FC1);
        }

        #endregion

        #region 按钮处理

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // isCheckDate returns true only when the start day falls after the end day, so a
            // one-day range is accepted.
            if (this.chb委托.Checked && isCheckDate(this.dtpFrom, this.dtpTo))
            {
                MessageBox.Show("查询的委托起始时间不能大于结束时间.", "查询条件", MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                return;
            }

            // 归档时间赋值
            if (this.ckbArchivedDate.Checked && isCheckDate(this.dtpArchivedDateStart, this.dtpArchivedDateEnd))
            {
                MessageBox.Show("查询的归档起始时间不能大于结束时间.", "查询条件", MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
                return;
            }

            Loading loading = new Loading(this.Handle);
            try
            {
                // The detail grid is bound first; setTotalData then runs the same filters again
                // without paging to build the summary.
                bindingData();

                this.setTotalData();
                
                calcSum();
                
            }
            catch (System.Exception ex)
            {
                ZrLog4Net.File.WriteException(ex);
                loading.HideLoading();
                MsgShow.MsgError(ex.ToString(), "系统消息");
            }
            finally
            {
                loading.HideLoading();
            }
        }

        private bool isCheckDate(DateTimePicker date1, DateTimePicker date2)
        {
            // The start is truncated to midnight and the end extended to 23:59:59. For example,
            // start and end on the same day give 00:00:00 < 23:59:59, so the method returns false
            // and the range passes; a start one day after the end gives a later start, so it
            // returns true.
            DateTime DateStart = Convert.ToDateTime(date1.Value.ToString("yyyy-MM-dd 00:00:00"));
            DateTime DateEnd = Convert.ToDateTime(date2.Value.ToString("yyyy-MM-dd 23:59:59"));

            if (DateStart < DateEnd)
                return false;
            else
                return true;
        }


        /// <summary>
        /// 绑定数据
        /// </summary>
        private void bindingData()
        {
            // The pager takes the query definition from PageInfo and loads the current page
            // itself; page changes reuse it through winFormPager1_PageIndexChanged.
            PageInfo pageInfo = GetPageInfo();
            winFormPager1.Initial(pageInfo);

            var sourceData = winFormPager1.GetPageData();
            dgvData.DataSource = sourceData;

            // The ID and code columns stay in the data source for later lookups but are not shown.
            dgvData.DGV_HideColumns(new string[] {"人员ID", "ZRCode", "ZrCode", "RowID"});
        }

        /// <summary>
        /// 设置表格对象的数据对象控制源
        /// </summary>
        private void setTotalData()
        {
            // Only the rows are cleared, so the column schema from Load is kept across repeated
            // queries.
            dtTotalResult.Rows.Clear();

            PageInfo pageInfo = GetPageInfo();
            // A page size of 65536 loads the filtered result as a single page, so the summary
            // covers everything, not just the detail page on screen.
            pageInfo.OnePageCount = 65536;
            var dt = dbPage.GetDataTable(pageInfo);

            totalPerformanceAmountDTOList = bllQueryTaskPerformanceAmountV2.AppendAmountColumns(dt);
            bllQueryTaskPerformanceAmountV2.ToDateTable(dtTotalResult, totalPerformanceAmountDTOList);
            
            var departmentName = this.cmbCheckDepartment.Text.Trim();
            if ( departmentName == "全部" ) departmentName = string.Empty;

            // Adds a zero-amount row for each user who has no summary row yet. When a department
            // is chosen, users from other departments are skipped, so they do not inflate the
            // listing.
            if (dtAllUser.HasRows())
            {
                for (int i = 0; i < dtAllUser.Rows.Count; i++)
                {                
                    if (departmentName.IsNotBlank() && dtAllUser.Rows[i]["Department"].ToString() != departmentName)
                    {
                        continue;
                    }
                        // Matches on 人员ID against the user's UserCode, so a user who already has
                        // computed amounts is not added twice.
                        DataRow[] selectRows = dtTotalResult.Select(string.Format("人员ID='{0}'", dtAllUser.Rows[i]["UserCode"].ToString()));
                    if (selectRows.NotHasRows())
                    {
                        dtTotalResult.Rows.Add(dtAllUser.Rows[i]["Department"].ToString(), dtAllUser.Rows[i]["UserCode"].ToString(), dtAllUser.Rows[i]["UserName"].ToString(), 0.00m, 0.00m);
                    }
                }
            }
            
            // First pass: sums the pre-discount and post-discount amounts per department name.
            // Both dictionaries always share the same keys because they are filled together.
            Dictionary<string, decimal> dictSum = new Dictionary<string, decimal>();
            Dictionary<string, decimal> dictSumDiscount = new Dictionary<string, decimal>();
            for (int j = 0; j < dtTotalResult.Rows.Count; j++)
            {
                if (!dictSum.ContainsKey(dtTotalResult.Rows[j]["部门名称"].ToString()))
                {
                    dictSum.Add(dtTotalResult.Rows[j]["部门名称"].ToString(), 0m);
                    dictSumDiscount.Add(dtTotalResult.Rows[j]["部门名称"].ToString(), 0m);
                }
                dictSum[dtTotalResult.Rows[j]["部门名称"].ToString()] += dtTotalResult.Rows[j]["占比金额合计(折前)"].ObjectToDecimal();
                dictSumDiscount[dtTotalResult.Rows[j]["部门名称"].ToString()] += dtTotalResult.Rows[j]["占比金额合计(折后)"].ObjectToDecimal();
            }

            if (dictSum.Count > 0)
            {
                // Second pass: rewrites each department cell to include its subtotals. Example:
                // department X with users at 100 and 50 becomes "X", then "(折前合计：150.00)" and the
                // matching 折后 line on separate lines. Every row in a department then carries
                // identical text, which lets the merge column group them. The lookup reads the
                // original name before the cell is overwritten.
                for (int j = 0; j < dtTotalResult.Rows.Count; j++)
                {
                    dtTotalResult.Rows[j]["部门名称"] = $"{dtTotalResult.Rows[j]["部门名称"]}{Environment.NewLine}(折前合计：{dictSum[dtTotalResult.Rows[j]["部门名称"].ToString()].ToString("f2")}){Environment.NewLine}(折后合计：{dictSumDiscount[dtTotalResult.Rows[j]["部门名称"].ToString()].ToString("f2")})";
                }
            }

            // Sorting the view by the rewritten department text keeps each department's rows
            // adjacent, which row merging needs.
            dtTotalResult.DefaultView.Sort = "部门名称";

            dgvDataTotal.AllowUserToResizeRows = true;
            // Wrapping and automatic row height are needed so the NewLine-separated subtotals
            // inside the department cell are visible.
            dgvDataTotal.DefaultCellStyle.WrapMode = DataGridViewTriState.True; // 设置数据单元格自动换行
            dgvDataTotal.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells; // 可以根据单元格内容自动调整行高

            dgvDataTotal.DataSource = dtTotalResult;
            dgvDataTotal.DGV_HideColumns(new string[] {"人员ID", "ZRCode", "ZrCode", "RowID"});
            if (dgvDataTotal.ColumnCount > 0)
            {
                // Column 0 is the department column, widened for the subtotal text.
                dgvDataTotal.Columns[0].Width = 200;
                dgvDataTotal.Columns["占比金额合计(折前)"].Width = 140;
                dgvDataTotal.Columns["占比金额合计(折后)"].Width = 140;
                
            }
        }

        /// <summary>
        /// 计算合计
        /// </summary>
        private void calcSum()
        {
            // Reads the table bound by setTotalData, so this must run after it. An empty table or
            // missing amount columns show 0 instead of a sum.
            var dgvTotalSource = dgvDataTotal.DataSource as DataTable;

            if (dgvTotalSource == null || dgvTotalSource.Rows.Count == 0 || !dgvTotalSource.Columns.Contains("占比金额合计(折前)") || !dgvTotalSource.Columns.Contains("占比金额合计(折后)"))
            {
                tslAmount.Text = "0";
                tslAmountDiscount.Text = "0";
            }
            else
            {
                tslAmount.Text = dgvTotalSource.AsEnumerable().Sum(x => x.Field<decimal>("占比金额合计(折前)")).ToString("F2");
                tslAmountDiscount.Text = dgvTotalSource.AsEnumerable().Sum(x => x.Field<decimal>("占比金额合计(折后)")).ToString("F2");
            }
        }


        #endregion

        #region 界面元素处理

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Tab 0 is the summary and exports the merged grid; any other tab exports the detail
            // grid.
            if (tabControl1.SelectedIndex == 0)
                ZrUserFormBase.Helper.ExportGridViewToExcel(dgvDataTotal, true, $"分配任务绩效统计-{DateTime.Now.ToZryyyyMMdd_HHmmss()}", false);
            else
                ZrUserFormBase.Helper.ExportGridViewToExcel(dgvData, true, $"分配任务绩效明细-{DateTime.Now.ToZryyyyMMdd_HHmmss()}", false);
        }


        /// <summary>
        /// 设置委托日期是否可输入
        /// </summary>
        private void chb委托_CheckedChanged(object sender, EventArgs e)
        {
            // Handles CheckedChanged for both the trust-date and archive-date check boxes, so each
            // call syncs both picker pairs from their boxes.
            dtpFrom.Enabled = chb委托.Checked;
            dtpTo.Enabled = chb委托.Checked;

            dtpArchivedDateStart.Enabled = this.ckbArchivedDate.Checked;
            dtpArchivedDateEnd.Enabled = this.ckbArchivedDate.Checked;
        }

        #endregion

        #region 加工条件语句

        private void getWhere()
        {
            // Aliases: a is the row table (SampleID, PerformanceMonth, PersonName), b carries
            // trust, report and archive data, and c carries the department. Each
            // AppendSqlWhereLike receives a text box; the month, department and date conditions
            // below are added only when their controls are set.
            this.where.Clear()
                    .AppendSqlWhereLike(txbSampleID, "a", "SampleID")
                    .AppendSqlWhereLike(this.txbTrustID, "b", "TrustID")
                    .AppendSqlWhereLike(txbReportID, "b", "ReportID")
                    .AppendSqlWhereLike(this.txbProjectName, "b", "ProjectName")
                    .AppendSqlWhereLike(this.txbConstructName, "b", "ConstructDepartmentName")
                    .AppendSqlWhereLike(this.txbDepartmentName, "b", "TrustDepartmentName");

            // Uses the yyyy-MM form, the same month string format that btnCalc_Click shows for the
            // month it computes.
            if (this.dtpPerformanceMonth.Checked)
                where.AppendSqlWhere(this.dtpPerformanceMonth.Value.ToString("yyyy-MM"), "a", "PerformanceMonth");

            if (this.cmbCheckDepartment.Text != "" && this.cmbCheckDepartment.Text != "全部")
                where.AppendFormat(" and c.Department like '%{0}%'", this.cmbCheckDepartment.Text.Replace("'", "''"));

            // The display box holds names joined by "、", and each one becomes an IN item. Example:
            // "P1、P2" yields " and a.PersonName in ('P1','P2')". Single quotes are doubled before
            // the split.
            if (this.txbCheckOtherPerson.Text != "")
                where.AppendFormat(" and a.PersonName in ('{0}')",
                    this.txbCheckOtherPerson.Text.ToString().Replace("'", "''").Replace("、", "','"));

            // 委托时间
            if (this.chb委托.Checked)
            {
                where.AppendSqlWhereDateAlways(this.dtpFrom, this.dtpTo, "b", "TrustDate");
            }

            // 归档时间赋值
            if (this.ckbArchivedDate.Checked)
            {
                where.AppendSqlWhereDateAlways(this.dtpArchivedDateStart, this.dtpArchivedDateEnd, "b", "ArchivedDate");
            }
        }

        /// <summary>
        /// 获取查询用的一些基本数据
        /// </summary>
        /// <returns></returns>
        public PageInfo GetPageInfo()
        {
            getWhere();

            // currentZrCodes, filled by the check-class dialog and emptied by btnClear_Click,
            // restricts results to the chosen check items together with the where clause.
            return bllQueryTaskPerformanceAmountV2.GetPageInfo(currentZrCodes, where, ApplicationData.FC1);
        }
        #endregion

        #region 其它通用处理
        public string getCheckFiled(string field)
        {
            // Builds a SQL CASE on CurrentFlow that selects the column named field plus the flow
            // value, with the plain field as the fallback. Example: field "X" with flow "F1" gives
            // " when 'F1' then T_CK_CheckFlowInfo.XF1".
            StringBuilder str = new StringBuilder();
            str.Append(" Case T_CK_CheckFlowInfo.CurrentFlow ");
            foreach (string flow in ApplicationData.SystemUsingAgeDay)
            {
                str.Append($" when '{flow}' then T_CK_CheckFlowInfo.{field}{flow}");
            }
            str.Append($"  else  T_CK_CheckFlowInfo.{field} end ");
            return str.ToString();
        }

        private void winFormPager1_PageIndexChanged(object sender, EventArgs e)
        {
            // Only the detail grid is repaged; the summary always reflects the full result from
            // setTotalData.
            DataTable s = winFormPager1.GetPageData();
            dgvData.DataSource = s;
        }

        #region 选择-》检测项目

        private void btnSelectCheckClass_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> dict = null;
            // The dialog reports its selection through GetSelectEvent, captured into dict. An OK
            // with no selection or an empty selection leaves the current codes unchanged.
            LorvoVel.FormTreeForUser frm = new LorvoVel.FormTreeForUser(false,treeZrCodes);
            frm.GetSelectEvent += result => dict = result;

            if (frm.ShowDialog() == DialogResult.OK && dict != null)
            {
                if ( dict.Count == 0 ) return;

                // Passes the selection, the shared currentZrCodes list and the text box to the
                // helper, which updates both for the next query.
                LorvoVel.Helper.SelectedZRCodesShowSomeText(dict, currentZrCodes, txbCheckClass);
            }
        }
        #endregion

        private void btnClear_Click(object sender, EventArgs e)
        {
            // The code list is cleared separately because it is not a control that the panel reset
            // would touch.
            currentZrCodes.Clear();
            AboutFormControls.InitControlsText(splitContainer1.Panel1);
        }

        private void btnSelectOtherPerson_Click(object sender, EventArgs e)
        {
            User frm = new User();
            // The hidden ID box holds the previously chosen IDs joined by "、", which are passed in
            // as the preselection. The IDs and names are then written back in dictionary order, so
            // the two boxes stay aligned.
            Dictionary<string, string> dicFZR = frm.GetUsers((txbCheckOtherPersonID.Text.Split('、')).ToList(), null);
            if (dicFZR != null)
            {
                txbCheckOtherPersonID.Text = string.Join("、", dicFZR.Keys.ToList());
                txbCheckOtherPerson.Text = string.Join("、", dicFZR.Values.ToList());
            }
        }
        #endregion        

        private void btnStatistics_Click(object sender, EventArgs e)
        {
            MsgShow.MsgError("暂未实现", "系统消息");
            return;
            IList<string> selectedRows = getSelectTrustGuiD();
            {
                // 有一个为空，直接返回
                if (selectedRows.NotHasItem()) return;

                string errorMsg = bllQueryWorkingHours.MarkExportedStatus(selectedRows, false);
                if (errorMsg.IsBlank())
                {
                    // Reruns the query so the grids reflect the new marks.
                    btnQuery.PerformClick();
                }
                else
                {
                    MsgShow.MsgError(errorMsg, "系统消息");
                }
            }
        }

        private IList<string> getSelectTrustGuiD()
        {
            // Collects trust numbers from detail rows whose 是否统计 cell is false and whose 委托编号 is
            // not blank. If none qualify, it falls back to the first selected row. Null means
            // there was nothing to act on, and the user has already been warned.
            if (dgvData.Rows.Count == 0)
            {
                MsgShow.MsgWarm("没有可操作的数据。", "系统消息");
                return null;
            }

            List<string> selectedRows = new List<string>();
            for (int i = 0; i < dgvData.Rows.Count; i++)
            {
                if (!(bool)dgvData.Rows[i].Cells["是否统计"].Value)
                {
                    if (dgvData.Rows[i].Cells["委托编号"].Value.ToString().IsNotBlank())
                    {
                        selectedRows.Add(dgvData.Rows[i].Cells["委托编号"].Value.ToString());
                    }
                }
            }

            if (selectedRows.Count == 0)
            {
                if (dgvData.SelectedRows[0].Cells["委托编号"].Value.ToString().IsNotBlank())
                    selectedRows.Add(dgvData.SelectedRows[0].Cells["委托编号"].Value.ToString());
            }

            if (selectedRows.Count == 0)
            {
                MsgShow.MsgWarm("没有可操作的数据或者数据异常，请连续管理员。", "系统消息");
                return null;
            }

            return selectedRows;
        }

        /// <summary>
        /// 绩效计算
        /// </summary>
        private void btnCalc_Click(object sender, EventArgs e)
        {
            // The picker value is used whether or not its check box is ticked; only getWhere looks
            // at Checked.
            var month = this.dtpPerformanceMonth.Value;
            var nextMonth = this.dtpPerformanceMonth.Value.AddMonths(1);

            var monthOfDescribe = month.ToString("yyyy-MM");
            var nextMonthOfDescribe = nextMonth.ToString("yyyy-MM");

            // Calculation stops if the following month already has results. Example: computing one
            // month while the next already exists is refused.
            bool nextMonthExists = this.bllCalc.Exists(nextMonth, ApplicationData.FC1);

            if (nextMonthExists == true)
            {
                MsgShow.MsgError($"请注意，当前计算月的下一月 {nextMonth.ToString("yyyy-MM")} 的绩效已存在，暂时无法计算。", "系统消息");
                return;
            }

            string message = null;

            // An existing result for this month only changes the confirmation text. The code here
            // does not delete anything itself; it calls Performance either way.
            bool isExists = this.bllCalc.Exists(month, ApplicationData.FC1);
            if (isExists)
            {
                message = $"{monthOfDescribe} 的绩效已存在，是否删除后重新计算？";
            }
            else
            {
                message = $"确认计算 {monthOfDescribe} 的绩效吗？";
            }

            if (!MsgShow.MsgOK(message, "系统消息")) return;

            // The button stays disabled during the call and is re-enabled in finally, so a failed
            // calculation does not leave it locked.
            this.btnCalc.Enabled = false;
            BaseResult result = null;


            Loading loading = new Loading(this.Handle);
            try
            {
                result = bllCalc.Performance(month, ApplicationData.FC1);

            }
            catch (System.Exception ex)
            {
                ZrLog4Net.File.WriteException(ex);
                // Exceptions become an error result, so the single check below reports both thrown
                // and returned failures.
                result = BaseResultInstance.Error(ex.Message);
            }
            finally
            {
                this.btnCalc.Enabled = true;
                loading.HideLoading();
            }


            if (result.Error.IsBlank())
            {
                MsgTips.Show("操作成功.", 2);
            }
            else
            {
                MsgShow.MsgError(result.Error, "系统消息");
            }
        }

        private void btnClearPerformance_Click(object sender, EventArgs e)
        {
            if (!MsgShow.MsgOK("确认清空操作吗？", "系统消息"))
                return;

            List<string> tables = new List<string>();
            // Finds every user table (xtype 'U') whose name starts with the
            // T_Performance_sampleInfoCopy_ prefix, so copy tables are cleared too.
            var sql = "SELECT name FROM sysobjects WHERE name LIKE 'T_Performance_sampleInfoCopy_%' AND xtype='U'";
            var dt = SQLObbeVik.QueryTableWithArrayByte(sql);

            if (dt.HasRows())
                tables = dt.AsEnumerable().Select(i => i.Field<string>("name")).ToList();

            List<string> sqlList = new List<string>();
            // Only rows whose FC equals ApplicationData.FC1 are deleted, from the details table
            // and from each copy table.
            sqlList.Add($"DELETE FROM T_Performance_Details WHERE FC='{ApplicationData.FC1}'");

            foreach (var t in tables)
            {
                sqlList.Add($"DELETE FROM {t} WHERE FC='{ApplicationData.FC1}'");
            }

            try
            {
                // All deletes run in one transaction call. On an exception, the error is logged
                // and shown instead of the success tip.
                SQLObbeVik.ExecuteSqlTran(sqlList);

                MsgTips.Show("操作成功.", 2);
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteException(ex);
                MsgShow.MsgError(ex.Message, "系统消息");
            }
        }
    }
}
