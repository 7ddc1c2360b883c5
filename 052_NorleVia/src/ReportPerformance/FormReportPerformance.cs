/*
 * Builds a performance summary and a detail list for a date range from two sources: approved
 * reports, each paid at one unit price, and work-out entries with their own amounts. A query runs
 * beforeQuery, which lazily loads the work-out items, the unit price and the table shapes and then
 * clears the previous results. It then fills dtDetails line by line and accumulates per-person
 * totals into dtMain. The same pass records report and work-out IDs, which btnMark_Click later
 * sends to be marked. The user-to-department dictionaries are filled when the form is shown and
 * must exist before any query runs. The person and department pickers share queryUserCodes as the
 * user filter for both data sources.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZrUserFormBase;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.SystemInfo;
using ZrApplicationMap;
using ZrSystemManage.Helpers;
using ZrSystemManage;
using ZrDbComponent;
using BRARITOR.Model;
using ZrLog4Net;
using BRARITOR.Base.ZrLog;
using BRARITOR.SystemExtendFunction;

namespace NorleVia.ReportPerformance
{
    /// <summary>
    /// 报告绩效汇总
    /// </summary>
    public partial class FormReportPerformance : FormListBase
    {
        /// <summary>
        /// User codes passed to both data queries; replaced by the person picker or the department
        /// picker, and emptied by btnClear_Click.
        /// </summary>
        List<string> queryUserCodes = new List<string>();
        // 所选部门下没有人员时为true，此时查询不返回任何数据
        bool deptHasNoUsers;

        /// <summary>
        /// 一份报告的单价
        /// </summary>
        decimal reportUnitPrice;
        /// <summary>
        /// Loaded once, on the first query; it fixes both the report unit price and the extra
        /// amount columns of dtMain for the rest of the form's life.
        /// </summary>
        WorkOutItem[] workOutItems;

        /// <summary>
        /// One row per person: department, code, name, report count, one decimal column per
        /// performance class, and a computed total.
        /// </summary>
        DataTable dtMain;
        /// <summary>
        /// One row per report or work-out entry, with its date truncated to the day.
        /// </summary>
        DataTable dtDetails;

        //根据人员编码，获取到姓名部门信息，将人员编码和姓名作为key
        Dictionary<string, string> dictUserCodeNameDepeInfo;
        //根据人员编码，获取到部门名称，将人员编码作为key
        Dictionary<string, string> dictUserCodeDepeInfo;
        //需做标记的报告列表，key为TrustID，value为ZRCode
        Dictionary<string, string> listIDReport;
        //需做标记的加班外出的id列表
        List<int> listIDWork;

        /// <summary>
        /// 加班外出BLL
        /// </summary>
        readonly WorkOut.BllWorkOut bllWorkOut = new WorkOut.BllWorkOut();
        /// <summary>
        /// 统计查询BLL
        /// </summary>
        readonly BllQueryWorkingHours bllQueryWorkingHours = new BllQueryWorkingHours();
        /// <summary>
        /// 数据库分页查询对象
        /// </summary>
        readonly DbPage dbPage = new DbPage();
        /// <summary>
        /// 报告统计BLL
        /// </summary>
        BllReportPerformance bllReportPerformance = new BllReportPerformance();

        public FormReportPerformance()
        {
            InitializeComponent();
            // Load sets the default dates and tab; Shown then fills the department dictionaries
            // that the query code reads.
            this.Load += FormWorkingStatis_Load;

            this.Shown += (s, e)=> {
                dgvDataTotal.MergeColumnNames.Add("部门名称");
                Init();
                initDeptInfo();
            };
        }

        private void FormWorkingStatis_Load(object sender, EventArgs e)
        {
            DateTime StartUpDateTime = ZrApplicationMap.ApplicationData.StartUpDateTime;
            // Defaults to the whole month of the application start date, e.g. a start on 15 March
            // gives 1 March to 31 March.
            dtpFrom.Value = new DateTime(StartUpDateTime.Year, StartUpDateTime.Month, 1);
            dtpTo.Value = dtpFrom.Value.AddMonths(1).AddDays(-1);

            // Index 1 is the detail tab.
            tabControl1.SelectedIndex = 1;
        }

        private void initTableMain() 
        {
            dtMain = new DataTable();
            dtMain.Columns.Add("部门名称");
            dtMain.Columns.Add("人员ID");
            dtMain.Columns.Add("人员");
            dtMain.Columns.Add("报告份数",typeof(int));
            dtMain.Columns["报告份数"].DefaultValue = 0;

            // The total column is an expression, so DataTable recomputes it whenever a count or an
            // amount changes. With price 7 and classes A and B it becomes "(报告份数 * 7) + [A] +
            // [B]".
            string sumExpress = "(报告份数 * "+ reportUnitPrice.ToString() + ")";

            // Only items with a non-blank Job contribute classes. Each class name later written by
            // bindingDataWorkOut has to exist here as a column, or the row indexer there throws.
            if (workOutItems.HasItem())
            {                
                string[] classifyArr = workOutItems.Where(i => i.Job.IsNotBlank()).Select(i => i.PerformanceClassify).Distinct().ToArray();

                if (classifyArr.HasItem())
                {
                    foreach (var item in classifyArr)
                    {
                        dtMain.Columns.Add(item, typeof(decimal));
                        dtMain.Columns[item].DefaultValue = 0;
                        // Backslash and closing bracket are escaped so any class name stays a
                        // valid bracketed column reference inside the expression.
                        sumExpress = sumExpress + " + ["+ item.Replace("\\", "\\\\").Replace("]", "\\]") + "]";
                    }
                }
            }
            
            dtMain.Columns.Add("合计", typeof(decimal));
            dtMain.Columns["合计"].DefaultValue = 0;
            dtMain.Columns["合计"].Expression = sumExpress;            
        }

        private void initTableDetails()
        {
            dtDetails = new DataTable();
            dtDetails.Columns.Add("部门名称");
            dtDetails.Columns.Add("人员ID");
            dtDetails.Columns.Add("人员");
            dtDetails.Columns.Add("日期", typeof(DateTime));
            dtDetails.Columns.Add("绩效类别");
            dtDetails.Columns.Add("金额", typeof(decimal));
            dtDetails.Columns.Add("摘要");
        }

        private void initDeptInfo() 
        {
            //部门与用户的关系
            DataTable dtDeptUser = bllQueryWorkingHours.GetUserList(ApplicationData.FC1);
            // With no users the form cannot resolve departments, so the exception aborts the Shown
            // handler.
            if (dtDeptUser.NotHasRows())
            {
                throw new Exception("没有用户信息");
            }

            //key为人员编码姓名，value为部门
            dictUserCodeNameDepeInfo = dtDeptUser.AsEnumerable().ToDictionary(
                i => i[0].ToString()+ i[1].ToString(),
                i => i[2].ToString());
            //key为人员编码，value为部门
            dictUserCodeDepeInfo = dtDeptUser.AsEnumerable().ToDictionary(
                i => i[0].ToString(),
                i => i[2].ToString());
        }

        private bool beforeQuery() 
        {
            //校验委托日期
            if (isCheckDate(dtpFrom, dtpTo))
            {
                MessageBox.Show("查询的委托起始时间不能大于结束时间.", "查询条件",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            if (workOutItems == null)
            {
                // Item1 is an error message; a non-blank value stops the query before any table is
                // built.
                var result = bllWorkOut.GetWorkOutTable(ApplicationData.FC1);
                if (result.Item1.IsNotBlank())
                {
                    MsgShow.MsgError(result.Item1, "系统消息");
                    return false;
                }

                workOutItems = result.Item2;
                //获取报告费用的金额
                var m = workOutItems.FirstOrDefault(i => i.PerformanceClassify == "报告");
                // The 报告 classified item supplies the report price; without one the text box falls
                // back to 7.
                if (m is null)
                    txbUnitPrice.Text = "7";
                else
                    txbUnitPrice.Text = m.UnitPrice.ToString();
                reportUnitPrice = txbUnitPrice.Text.ToDecimal();
            }

            // The tables are created once and then only have their rows cleared, so their columns
            // keep the price and classes captured on the first query.
            if (dtMain == null)
                initTableMain();
            if (dtDetails == null) 
                initTableDetails();

            if (listIDReport == null)
                listIDReport = new Dictionary<string, string>();
            if (listIDWork == null)
                listIDWork = new List<int>();

            // The ID lists are cleared together with the rows, so marking always applies to the
            // most recent query only.
            dtMain.Rows.Clear();
            dtDetails.Rows.Clear();
            listIDReport.Clear();
            listIDWork.Clear();

            return true;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            //加载数据之前的一些检验
            if (!beforeQuery())
                return;

            var loading = new Loading(this.Handle);
            try
            {
                // A department with no users skips both fetches, and the grids are bound to the
                // emptied tables.
                if (!deptHasNoUsers)
                {
                    bindingDataReport();
                    bindingDataWorkOut();
                }

                // Setting the view sort before binding makes the grids show rows grouped by
                // person, and by date within each person.
                dtMain.DefaultView.Sort = "人员";
                dtDetails.DefaultView.Sort = "人员, 日期";
                dgvDataTotal.DataSource = dtMain;
                dgvData.DataSource = dtDetails;

                calcSum();

            }
            catch (Exception ex)
            {
                File.WriteException(ex);
                loading.HideLoading();
                MsgShow.MsgError(ex.ToString(), "系统消息");
                return;
            }
            finally
            {
                loading.HideLoading();
            }

        }

        private bool isCheckDate(DateTimePicker date1, DateTimePicker date2)
        {
            DateTime strSDate = Convert.ToDateTime(date1.Value.ToString("yyyy-MM-dd 00:00:00"));
            DateTime strEdate = Convert.ToDateTime(date2.Value.ToString("yyyy-MM-dd 23:59:59"));
            if (strSDate < strEdate)
                return false;
            return true;
        }

        private void bindingDataReport() 
        {
            Dictionary<string, bool> dict = new Dictionary<string, bool>();

            DataTable dtReport = bllReportPerformance.GetReportData(dtpFrom.Value, dtpTo.Value, ApplicationData.FC1, queryUserCodes);
            if (dtReport.NotHasRows())
                return;

            // One report can come back in several rows. The TrustID set counts it once, which also
            // keeps listIDReport.Add from throwing on a repeated key.
            for (int i = 0; i < dtReport.Rows.Count; i++)
            {
                //如果报告重复，就跳过该次循环
                if (dict.ContainsKey(dtReport.Rows[i]["TrustID"].ToString()))
                    continue;
                else
                    dict.Add(dtReport.Rows[i]["TrustID"].ToString(), true);

                //部门名称
                string depeName = dictUserCodeNameDepeInfo.ContainsKey(dtReport.Rows[i]["ToUserCode"].ToString() + dtReport.Rows[i]["ToUserName"].ToString()) 
                    ? dictUserCodeNameDepeInfo[dtReport.Rows[i]["ToUserCode"].ToString() + dtReport.Rows[i]["ToUserName"].ToString()] : "";

                //批准日期
                DateTime approveDate = dtReport.Rows[i]["ApproveDate"].ObjectToDate();

                //记录需做标记的TrustID
                listIDReport.Add(dtReport.Rows[i]["TrustID"].ObjectToString(), dtReport.Rows[i]["ZRCode"].ObjectToString());

                //信息维护到明细表中
                dtDetails.Rows.Add(new object[] {
                    depeName,
                    dtReport.Rows[i]["ToUserCode"].ToString(),
                    dtReport.Rows[i]["ToUserName"].ToString(),
                    new DateTime(approveDate.Year, approveDate.Month, approveDate.Day),
                    "报告",
                    reportUnitPrice.ToString(),
                    dtReport.Rows[i]["ReportID"].ToString()
                });

                //汇总信息到主表中
                var dataRows = dtMain.Select(string.Format("人员ID='{0}' AND 人员='{1}'", 
                    dtReport.Rows[i]["ToUserCode"].ToString().Replace("'", "''"), dtReport.Rows[i]["ToUserName"].ToString().Replace("'", "''")));
                // The first entry for a person creates the summary row; later entries reuse it.
                if (dataRows.NotHasRows())
                {
                    var dr = dtMain.NewRow();
                    dtMain.Rows.Add(dr);
                    dataRows = new DataRow[] { dr };
                    dataRows[0]["部门名称"] = depeName;
                    dataRows[0]["人员ID"] = dtReport.Rows[i]["ToUserCode"].ToString();
                    dataRows[0]["人员"] = dtReport.Rows[i]["ToUserName"].ToString();
                }
                // Each distinct report adds one, so the computed total grows by one unit price.
                dataRows[0]["报告份数"] = dataRows[0]["报告份数"].ObjectToInt() + 1;
            }
        }

        private void bindingDataWorkOut()
        {
            //获取加班外出的明细数据
            DataTable dtWorkOut = bllWorkOut.GetPerformanceTable(dtpFrom.Value, dtpTo.Value, ApplicationData.FC1, queryUserCodes);
            if (dtWorkOut.NotHasRows())
                return;

            // Unlike reports, work-out rows are not deduplicated; every row adds its amount and
            // its RowID.
            for (int i = 0; i < dtWorkOut.Rows.Count; i++)
            {
                //部门名称
                string depeName = dictUserCodeNameDepeInfo.ContainsKey(dtWorkOut.Rows[i]["ApplyUserCode"].ToString() + dtWorkOut.Rows[i]["ApplyUserName"].ToString())
                    ? dictUserCodeNameDepeInfo[dtWorkOut.Rows[i]["ApplyUserCode"].ToString() + dtWorkOut.Rows[i]["ApplyUserName"].ToString()] : "";

                //申请日期
                DateTime comDate = dtWorkOut.Rows[i]["ApplyDateTime"].ObjectToDate();

                //记录需做标记的TableID
                listIDWork.Add(dtWorkOut.Rows[i]["RowID"].ObjectToInt());

                //信息维护到明细表中
                dtDetails.Rows.Add(new object[] {
                    depeName,
                    dtWorkOut.Rows[i]["ApplyUserCode"].ToString(),
                    dtWorkOut.Rows[i]["ApplyUserName"].ToString(),
                    new DateTime(comDate.Year, comDate.Month, comDate.Day),
                    dtWorkOut.Rows[i]["PerformanceClassify"].ToString(),
                    dtWorkOut.Rows[i]["Amount"].ObjectToDecimal(),
                    dtWorkOut.Rows[i]["ItemName"].ToString()
                });

                //汇总信息到主表中
                var dataRows = dtMain.Select(string.Format("人员ID='{0}' AND 人员='{1}'",
                    dtWorkOut.Rows[i]["ApplyUserCode"].ToString().Replace("'", "''"), dtWorkOut.Rows[i]["ApplyUserName"].ToString().Replace("'", "''")));
                if (dataRows.NotHasRows())
                {
                    var dr = dtMain.NewRow();
                    dtMain.Rows.Add(dr);
                    dataRows = new DataRow[] { dr };
                    dataRows[0]["部门名称"] = depeName;
                    dataRows[0]["人员ID"] = dtWorkOut.Rows[i]["ApplyUserCode"].ToString();
                    dataRows[0]["人员"] = dtWorkOut.Rows[i]["ApplyUserName"].ToString();
                }
                // Adds the amount to the column named by the row's class. For example, amounts 20
                // and 30 in class A give A = 50 for that person.
                dataRows[0][dtWorkOut.Rows[i]["PerformanceClassify"].ToString()] = dataRows[0][dtWorkOut.Rows[i]["PerformanceClassify"].ToString()].ObjectToDecimal() + dtWorkOut.Rows[i]["Amount"].ObjectToDecimal();
            }
        }

        private void calcSum() 
        {
            if (dtDetails.HasRows())
            {

            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Exports whichever grid is on the selected tab, naming the file after the form title,
            // the tab text and the current time.
            if (tabControl1.SelectedIndex == 0)
                Helper.ExportGridViewToExcel(dgvDataTotal, true, string.Format("{0} {1}-{2}", this.Text, tp绩效汇总.Text, DateTime.Now.ToZryyyyMMdd_HHmmss()), false);
            else
                Helper.ExportGridViewToExcel(dgvData, true, string.Format("{0} {1}-{2}", this.Text, tp绩效明细.Text, DateTime.Now.ToZryyyyMMdd_HHmmss()), false);
        }

        private void btnSelectOtherPerson_Click(object sender, EventArgs e)
        {
            // The hidden ID box supplies the current selection as a 、-separated list. A null
            // result leaves the filter unchanged.
            var users = new User().GetUsers(txbCheckOtherPersonID.Text.Split('、').ToList(), null);
            if (users != null)
            {
                queryUserCodes.Clear();
                queryUserCodes.AddRange(users.Keys.ToList());
                // An explicit person choice replaces any department filter, so the no-user flag is
                // reset.
                deptHasNoUsers = false;
                txbCheckOtherPersonID.Text = string.Join("、", users.Keys.ToList());
                txbCheckOtherPerson.Text = string.Join("、", users.Values.ToList());
            }
        }

        private void btnMark_Click(object sender, EventArgs e)
        {
            if (listIDReport.NotHasItem()
                && listIDWork.NotHasItem())
            {
                MsgShow.MsgWarm("没有可标记的数据.");
                return;
            }

            // After marking, the same records are no longer picked up by later statistics.
            if (!MsgShow.MsgOK("确认操作吗？当完成标记后，当前所统计到的数据将不会再被统计。"))
                return;

            var nmsg = bllReportPerformance.Mark(listIDReport, listIDWork,
                ApplicationData.CurrentUserName, ApplicationData.FC1);
            // A non-blank return value is an error message.
            if (nmsg.IsNotBlank())
            {
                MsgShow.MsgError(nmsg);
                return;
            }

            MsgTips.Show("操作成功.");
        }

        private void btnSelectDept_Click(object sender, EventArgs e)
        {
            var model = new Department().SelectDepartmentModel();
            // An empty DeptCode means no department was picked, and the filter is kept.
            if (model != null && !string.IsNullOrEmpty(model.DeptCode))
            {
                txbDept.Text = model.DeptName;
                queryUserCodes.Clear();

                var users = dictUserCodeDepeInfo.Where(i => i.Value == model.DeptName);
                if (users.HasItem())
                {
                    foreach (var item in users)
                    {
                        queryUserCodes.Add(item.Key);
                    }
                }
                // An empty department sets the flag so the next query returns nothing instead of
                // running with an empty code list.
                deptHasNoUsers = queryUserCodes.Count == 0;
                // Only the person text shows the count; the hidden ID box keeps its previous list,
                // which the person picker reads next time.
                txbCheckOtherPerson.Text = $"共{queryUserCodes.Count}人";
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            txbCheckOtherPerson.Text = "";
            txbCheckOtherPersonID.Text = "";
            txbDept.Text = "";
            // After clearing, the next query runs with an empty code list and no department flag.
            queryUserCodes.Clear();
            deptHasNoUsers = false;
        }
    }
}
