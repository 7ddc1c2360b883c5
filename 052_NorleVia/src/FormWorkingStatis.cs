/*
 * Builds a working-hours ledger for inspection items. The left panel collects filters,
 * getWhere_Total turns them into an SQL fragment, and bindingData sends that fragment, the chosen
 * item codes and any saved custom condition to BllQueryWorkingHours, which pages the detail rows
 * through winFormPager1. Each detail row is split into one row for its main inspector and one per
 * co-participant, and these are summed per department and person into the totals tab. Init must
 * run only after the Shown handler has created userQueryWhereHelper, and the Load handler fills
 * the user-to-department map before any query. Toolbar actions export the visible grid, open rate
 * summaries, mark entry errors or record overtime remarks, then re-query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using BRARITOR.Base.SystemInfo;
using bratalinEnum = BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.Base.CommonFunctions;
using NorleVia.CheckWorkTimeOut;
using FenmeFen;
using ZrUserFormBase;
using Helper = ZrUserFormBase.Helper;
using System.Linq;
using LorvoVel;
using ZrSystemManage;
using ZrControl;
using ZrSampleEntryErrorType.Model;
using ZrSampleEntryErrorType.BLL;
using NorleVia.SummaryStatistics;
using ZrDbComponent;

namespace NorleVia
{
    /// <summary>
	/// 工时汇总统计
	/// </summary>
    public partial class FormWorkingStatis : FormListBase
    {

        /// <summary>
        /// Code of the single inspection item picked through btnSelectCheckClass. Empty means the
        /// query covers every code the tree exposes. loadWhere passes it on to fetch that item's
        /// custom conditions.
        /// </summary>
        private string currentZrCode = "";
        /// <summary>
        /// Reused list of item codes handed to GetPageInfo; bindingData clears and refills it on
        /// every query.
        /// </summary>
        private List<string> listZrCode = new List<string>();
        /// <summary>
        /// Maps a user name to its department. It is filled once in the Load handler and puts a
        /// department on each aggregated person row; names not found leave the department empty.
        /// </summary>
        private Dictionary<string, string> dicUser = new Dictionary<string, string>();
        private BllQueryWorkingHours bllQueryWorkingHours = new BllQueryWorkingHours();
        /// <summary>
        /// Created in the Shown handler rather than the constructor, so Init, loadWhere and the
        /// FormClosed handler all depend on it being set first.
        /// </summary>
        private UserQueryWhereHelper userQueryWhereHelper;
        /// <summary>
        /// Custom condition loaded by loadWhere for currentZrCode; it is sent to GetPageInfo
        /// together with chkCustomWhere.Checked.
        /// </summary>
        private UserQueryWhere userQueryWhere;
        /// <summary>
        /// Scratch table with one row per person per detail row. Its columns are created in the
        /// Load handler, and its rows are rebuilt on each query before grouping.
        /// </summary>
        DataTable dtResult = new DataTable();
        private BLLSampleEntryErrorType bLLSampleEntryErrorType = new BLLSampleEntryErrorType();
        /// <summary>
        /// Created lazily on the first delay application and kept for later clicks.
        /// </summary>
        private BllCheckWorkTimeOut bllCheckWorkTimeOut;
        /// <summary>
        /// 初始化
        /// </summary>
        public FormWorkingStatis()
        {
            InitializeComponent();
            // Load fires before Shown, so the user map and the dtResult columns exist before Init
            // and before any query.
            Load += new EventHandler(FormWorkingStatis_Load);


            Shown += (s, e) =>
             {
                 // The helper must exist before Init, because Init ends with loadWhere, which
                 // reads it.
                 userQueryWhereHelper = new UserQueryWhereHelper(GetType().FullName, bratalinEnum.QueryTypeEnum.工时统计台账);
                 // Registers the department column in the totals grid's MergeColumnNames list
                 // before any data is bound.
                 dgvData_Total.MergeColumnNames.Add("部门名称");
                 Init();
             };
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <returns></returns>
        public override void Init()
        {
            base.Init();
            //检测项目分类树
            LorvoVel.Extend.FilterZrCode(lorvoVel1, ApplicationData.CurrentUserCode, "台帐", ApplicationData.FC1);
            // The tree is filled with the codes the business layer returns for display; its
            // ListZrCode later supplies the codes for a query with no single item picked.
            lorvoVel1.Init(bllQueryWorkingHours.GetNeedShowZrCodes(ApplicationData.FC1), 0, null);
            // Subscribed here rather than in the designer, so page changes only rebind once Init
            // has run.
            winFormPager1.PageIndexChanged += winFormPager1_PageIndexChanged;
            // The detail grid is made editable, unlike the read-only totals grid, so the tick
            // column read through EditedFormattedValue can be changed.
            dgvData.ReadOnly = false;
            SetDataGridViewBinding(dgvData);
            SetDataGridViewBinding(dgvData_Total);
            cmbCurrentStep.Items.AddRange(ApplicationData.SystemUsingStep);
            // A blank first entry lets the user clear the step; getWhere_Total adds no step filter
            // for empty text.
            cmbCurrentStep.Items.Insert(0, string.Empty);
            //添加检测部门
            cmbCheckDepartment.Items.Add("全部");
            // “全部” is added first, and getWhere_Total treats it, like empty text, as no department
            // filter. A null or empty list leaves only that entry.
            List<string> listCheckDepartment = bllQueryWorkingHours.GetCheckDeparment(ApplicationData.FC1);
            if (listCheckDepartment != null && listCheckDepartment.Count > 0)
            {
                cmbCheckDepartment.Items.AddRange(listCheckDepartment.ToArray());
            }

            // Removes the custom-condition controls the helper placed in groupCustomWhere when the
            // form closes.
            FormClosed += (s, e) =>
            {
                userQueryWhereHelper.RemoveControl(groupCustomWhere);
            };
            //添加资质类型
            cmbQualificationType.Items.Add("全部");
            // Same pattern as departments: “全部” comes first and means no qualification filter.
            List<string> listQualificationType = bllQueryWorkingHours.GetQualificationTypeInfo(ApplicationData.FC1);
            if (cmbQualificationType != null && listQualificationType.Count > 0)
            {
                cmbQualificationType.Items.AddRange(listQualificationType.ToArray());
            }
            //添加错误类型
            cmbEntryErrorType.Items.Add("全部");
            // Error types follow the same pattern; the chosen text is compared with
            // T_CK_EntryErrorInfo.EntryErrorType.
            List<string> listEntryErrorType = bllQueryWorkingHours.GetEntryErrorTypeInfo(ApplicationData.FC1);
            if (cmbEntryErrorType != null && listEntryErrorType.Count > 0)
            {
                cmbEntryErrorType.Items.AddRange(listEntryErrorType.ToArray());
            }

            // Any detail column whose name contains “日期” or “Date” shows only its date part,
            // converted by ObjectToDateString; empty values are left as they are.
            dgvData.CellFormatting += (s, e) =>
            {
                //日期格式去除时分秒
                if ((dgvData.Columns[e.ColumnIndex].Name.Contains("日期") || dgvData.Columns[e.ColumnIndex].Name.Contains("Date"))
                            && !string.IsNullOrEmpty(e.Value.ToString()))
                {
                    e.Value = BRARITOR.SystemExtendFunction.Extend.ObjectToDateString(e.Value);
                }


            };



            //载入查询条件
            loadWhere();
        }

        #region  页面加载
        /// <summary>
        /// 页面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormWorkingStatis_Load(object sender, EventArgs e)
        {
            // Opens on the detail tab, index 1. Index 0 is the totals tab, which btnExport also
            // checks.
            tabControl1.SelectedIndex = 1;
            // The hour columns are typed double so the grouping can read them with Field<double>.
            // 合计 stays text and is only filled on the totals copy.
            dtResult.Columns.Add("序号");
            dtResult.Columns.Add("部门名称");
            dtResult.Columns.Add("检测人员");
            dtResult.Columns.Add("主检工时", typeof(double));
            dtResult.Columns.Add("参与工时", typeof(double));
            dtResult.Columns.Add("合计");
            // When a user name occurs more than once, the first department read is kept and later
            // ones are skipped by the ContainsKey check.
            DataTable dtUsers = bllQueryWorkingHours.GetUserList(ApplicationData.FC1);
            if (dtUsers != null && dtUsers.Rows.Count > 0)
            {
                for (int i = 0; i < dtUsers.Rows.Count; i++)
                {
                    if (!dicUser.ContainsKey(dtUsers.Rows[i]["UserName"].ObjectToString()))
                    {
                        dicUser.Add(dtUsers.Rows[i]["UserName"].ObjectToString(), dtUsers.Rows[i]["Department"].ObjectToString());
                    }
                }
            }

        }

        #endregion

        #region 查询
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Shows a loading indicator bound to this window; the finally block hides it even if
            // the query throws.
            Loading loading = new Loading(this.Handle);
            try
            {

                bindingData();


            }
            finally
            {
                loading.HideLoading();
            }

        }

        /// <summary>
        /// 获得要查询数据库的数据
        /// </summary>
        private void bindingData_()
        {
            // Alternate aggregation over an unpaged sample list from GetSampleList, which is
            // called with chb打印.Checked and the same filter fragment. It builds the same totals as
            // bindingData but sends only rows with main-inspector hours to the detail grid.
            dtResult.Clear();
            DataTable dt = bllQueryWorkingHours.GetSampleList(chb打印.Checked, getWhere_Total(), ApplicationData.FC1);
            // With no rows, both grids are emptied and nothing is aggregated.
            if (dt == null || dt.Rows.Count == 0)
            {
                dgvData_Total.Rows.Clear();
                dgvData.DataSource = null;
            }
            else
            {
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    string 主检人 = dt.Rows[j]["CheckPersonName"].ObjectToString();
                    string 参检人 = dt.Rows[j]["CheckOtherPerson"].ObjectToString();
                    double dZhuJian = dt.Rows[j]["CheckItemHours"].ObjectToDouble();
                    double dCanJian = dt.Rows[j]["CheckItemHoursSub"].ObjectToDouble();
                    if (!string.IsNullOrEmpty(主检人))
                    {
                        DataRow newRow = dtResult.NewRow();
                        if (dicUser.ContainsKey(主检人))
                        {
                            newRow["部门名称"] = dicUser[主检人];
                        }
                        newRow["检测人员"] = 主检人;
                        newRow["主检工时"] = dZhuJian;
                        newRow["参与工时"] = 0;
                        dtResult.Rows.Add(newRow);
                    }
                    if (!string.IsNullOrEmpty(参检人))
                    {
                        // Co-participants come as a “、”-joined list, and every one of them is
                        // credited the whole CheckItemHoursSub value.
                        string[] strCanJians = 参检人.Split('、');
                        foreach (string strCanJian in strCanJians)
                        {
                            DataRow newRow = dtResult.NewRow();
                            if (dicUser.ContainsKey(strCanJian))
                            {
                                newRow["部门名称"] = dicUser[strCanJian];
                            }
                            newRow["检测人员"] = strCanJian;
                            newRow["主检工时"] = 0;
                            newRow["参与工时"] = dCanJian;
                            dtResult.Rows.Add(newRow);
                        }
                    }
                }
                // Grouping, ordering and numbering match bindingData.
                var queryDate = dtResult.AsEnumerable().GroupBy(v => new { 部门名称 = v.Field<string>("部门名称"), 检测人员 = v.Field<string>("检测人员") })
                    .Select(m => (
                        m.Key.部门名称,
                        m.Key.检测人员,
                        m.Sum(n => n.Field<double>("主检工时")),
                        m.Sum(n => n.Field<double>("参与工时"))
                    )).OrderBy(temp => temp.部门名称).ThenByDescending(temp => temp.检测人员);

                DataTable dtTotal = dtResult.Clone();
                int index = 1;
                foreach (var item in queryDate)
                {
                    DataRow newRowKeyItem = dtTotal.NewRow();
                    newRowKeyItem["序号"] = index;
                    newRowKeyItem["部门名称"] = item.部门名称;
                    newRowKeyItem["检测人员"] = item.检测人员;
                    newRowKeyItem["主检工时"] = item.Item3;
                    newRowKeyItem["参与工时"] = item.Item4;
                    newRowKeyItem["合计"] = item.Item3 + item.Item4;
                    dtTotal.Rows.Add(newRowKeyItem);
                    index++;
                }


                DataGridViewBinding(dgvData_Total, dtTotal, true);
                // Only rows whose CheckItemHours is above zero reach the detail grid.
                DataGridViewFormat_Filter(dgvData, dt);
            }
        }

        /// <summary>
        /// 获得要查询数据库的数据
        /// </summary>
        private void bindingData()
        {
            // With no single item picked, all codes exposed by the tree are queried; a null
            // ListZrCode leaves the list empty.
            if (string.IsNullOrEmpty(currentZrCode))
            {
                listZrCode.Clear();
                if (lorvoVel1.ListZrCode != null)
                {
                    listZrCode.AddRange(lorvoVel1.ListZrCode);
                }
            }
            else
            {
                // A picked item restricts the query to that one code.
                listZrCode.Clear();
                listZrCode.Add(currentZrCode);
            }
            // The filter fragment, the saved custom condition and whether it is switched on go
            // together to the business layer. It returns paging info, which the pager turns into
            // the current page.
            PageInfo pageInfo = bllQueryWorkingHours.GetPageInfo(listZrCode, getWhere_Total(), userQueryWhere, chkCustomWhere.Checked, ApplicationData.FC1);
            winFormPager1.Initial(pageInfo);
            // Only the current page is fetched, so the totals built below cover the rows of this
            // page alone.
            DataTable dt = winFormPager1.GetPageData();

            // Old results are cleared first, so rows from a previous query never mix into the new
            // totals.
            dtResult.Rows.Clear();
            dgvData_Total.Rows.Clear();
            dgvData.DataSource = null;
            // Each detail row is split per person. Example: 主检人 A with 主检人工时 2 and 参检人 “B、C” with
            // 参与人工时 1.5 yields rows (A, 2, 0), (B, 0, 1.5) and (C, 0, 1.5). Each co-participant
            // gets the full co-participant hours.
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                string 主检人 = dt.Rows[j]["主检人"].ObjectToString();
                string 参检人 = dt.Rows[j]["参检人"].ObjectToString();
                double dZhuJian = dt.Rows[j]["主检人工时"].ObjectToDouble();
                double dCanJian = dt.Rows[j]["参与人工时"].ObjectToDouble();
                // An empty main inspector adds no row, but the co-participants are still counted.
                if (!string.IsNullOrEmpty(主检人))
                {
                    DataRow newRow = dtResult.NewRow();
                    // Names missing from dicUser keep a null department, which then forms its own
                    // group.
                    if (dicUser.ContainsKey(主检人))
                    {
                        newRow["部门名称"] = dicUser[主检人];
                    }
                    newRow["检测人员"] = 主检人;
                    newRow["主检工时"] = dZhuJian;
                    newRow["参与工时"] = 0;
                    dtResult.Rows.Add(newRow);
                }
                if (!string.IsNullOrEmpty(参检人))
                {
                    string[] strCanJians = 参检人.Split('、');
                    foreach (string strCanJian in strCanJians)
                    {
                        DataRow newRow = dtResult.NewRow();
                        if (dicUser.ContainsKey(strCanJian))
                        {
                            newRow["部门名称"] = dicUser[strCanJian];
                        }
                        newRow["检测人员"] = strCanJian;
                        newRow["主检工时"] = 0;
                        newRow["参与工时"] = dCanJian;
                        dtResult.Rows.Add(newRow);
                    }
                }
            }
            // Rows are grouped by department and person with both hour columns summed, then
            // ordered by department ascending and person name descending. Example: A as main
            // inspector with 2 on one row and as co-participant with 1.5 on another becomes one
            // group with 2 and 1.5.
            var queryDate = dtResult.AsEnumerable().GroupBy(v => new { 部门名称 = v.Field<string>("部门名称"), 检测人员 = v.Field<string>("检测人员") })
                .Select(m => (
                    m.Key.部门名称,
                    m.Key.检测人员,
                    m.Sum(n => n.Field<double>("主检工时")),
                    m.Sum(n => n.Field<double>("参与工时"))
                )).OrderBy(temp => temp.部门名称).ThenByDescending(temp => temp.检测人员);

            // Clone copies only the column schema, so the totals table starts empty with the same
            // typed columns.
            DataTable dtTotal = dtResult.Clone();
            int index = 1;
            foreach (var item in queryDate)
            {
                DataRow newRowKeyItem = dtTotal.NewRow();
                // 序号 counts from 1 in the sorted order, and 合计 is main plus participation hours,
                // e.g. 2 + 1.5 = 3.5.
                newRowKeyItem["序号"] = index;
                newRowKeyItem["部门名称"] = item.部门名称;
                newRowKeyItem["检测人员"] = item.检测人员;
                newRowKeyItem["主检工时"] = item.Item3;
                newRowKeyItem["参与工时"] = item.Item4;
                newRowKeyItem["合计"] = item.Item3 + item.Item4;
                dtTotal.Rows.Add(newRowKeyItem);
                index++;
            }


            DataGridViewBinding(dgvData_Total, dtTotal, true);

            // The page table is bound as is. ZrCode and RowID are hidden but are still read by the
            // edit actions, and the tick column added next is read back as “选择”.
            dgvData.DataSource = dt;
            Helper.HideDataGridViewColumns(dgvData, new string[] { "ZrCode", "RowID" });
            Helper.AddColumnSelect(dgvData, 30, false);
            // Colouring has to follow binding because it walks the grid's rows.
            DataGridViewFormat_SetBackColor(dgvData);
        }
        #endregion

        /// <summary>
        /// 仅显示主检工时大于0的数据
        /// </summary>
        /// <param name="dgvData"></param>
        private void DataGridViewFormat_Filter(DataGridView dgvData, DataTable dt)
        {
            // AcceptChanges commits pending edits and drops deleted rows before the filter reads
            // the table.
            if (dt != null)
                dt.AcceptChanges();

            // Keeps rows whose CheckItemHours is not null and converts to more than zero; a zero
            // or negative value drops the row.
            var result = from r in dt.AsEnumerable() where (!r.IsNull("CheckItemHours")) where Convert.ToDouble(r["CheckItemHours"]) > 0 select r;

            // Matching rows are copied through ItemArray into an empty clone, leaving the source
            // table untouched.
            DataTable newTable = dt.Clone();
            foreach (var rr in result)
            {
                newTable.Rows.Add(rr.ItemArray);
            }
            dgvData.DataSource = newTable;
        }

        /// <summary>
        /// 已超时的检测项：变色代替添加警示文本
        /// </summary>
        private void DataGridViewFormat_SetBackColor(DataGridView dgvData)
        {
            if (dgvData.Rows.Count == 0) return;

            // A row counts as overdue when its 是否超时 cell reads “是”, “1” or “True”, covering text,
            // numeric and boolean forms of the flag.
            for (int i = 0; i < dgvData.Rows.Count; i++)
            {
                //已经超时的检测项，显示比较醒目.
                if (dgvData.Rows[i].Cells["是否超时"].Value.ToString() == "是"
                    || dgvData.Rows[i].Cells["是否超时"].Value.ToString() == "1"
                    || dgvData.Rows[i].Cells["是否超时"].Value.ToString() == "True")
                {
                    try
                    {
                        // A configured HTML colour string is used when set, otherwise red. If
                        // ColorTranslator.FromHtml throws on the configured text, the catch falls
                        // back to red.
                        dgvData.Rows[i].DefaultCellStyle.BackColor = string.IsNullOrEmpty(ApplicationData.ZrSampleIsTimeoutBackColor) ?
                           Color.Red : ColorTranslator.FromHtml(ApplicationData.ZrSampleIsTimeoutBackColor);
                    }
                    catch (Exception)
                    {
                        dgvData.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                    }
                }
            }
        }

        #region 导出工时统计
        /// <summary>
        /// 导出工时统计
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Exports whichever grid the visible tab holds: index 0 is the totals grid, any other
            // index the detail page.
            if (tabControl1.SelectedIndex == 0)
                Helper.ExportGridViewToExcel(dgvData_Total);
            else
                Helper.ExportGridViewToExcel(dgvData);
        }
        #endregion

        #region 委托日期
        /// <summary>
        /// 委托日期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chb委托_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by all seven date check boxes. Every picker pair is re-synced to its own box
            // on each change, so one handler keeps them all consistent.
            dtpFrom.Enabled = chb委托.Checked;
            dtpTo.Enabled = chb委托.Checked;
            dtpFrom试验.Enabled = chb试验.Checked;
            dtpTo试验.Enabled = chb试验.Checked;
            dtpFrom校核.Enabled = chb校核.Checked;
            dtpTo校核.Enabled = chb校核.Checked;
            dtpFrom审核.Enabled = chb审核.Checked;
            dtpTo审核.Enabled = chb审核.Checked;
            dtpFrom批准.Enabled = chb批准.Checked;
            dtpTo批准.Enabled = chb批准.Checked;
            dtpFrom报告.Enabled = chb报告.Checked;
            dtpTo报告.Enabled = chb报告.Checked;
            dtpFrom打印.Enabled = chb打印.Checked;
            dtpTo打印.Enabled = chb打印.Checked;
            // Checking the print date forces the step filter to “报告”. Otherwise any change among
            // the date boxes clears the step text, including a step chosen by hand.
            if (chb打印.Checked)
            {
                cmbCurrentStep.Text = "报告";
            }
            else
            {
                cmbCurrentStep.Text = "";
            }
        }
        #endregion

        #region 设置查询条件
        /// <summary>
        ///设置查询条件
        /// </summary>        
        private string getWhere_Total()
        {
            // Each filled control appends an “ and …” clause, so the receiver must place the
            // fragment after an existing condition; with no filters the result is an empty string.
            string where = "";
            // Text filters are substring matches with LIKE '%…%', and quotes in the input are
            // doubled by EscapeSql.
            if (txbSampleID.Text != "")
            {
                where += string.Format(" and T_CK_CheckCommonInfo.SampleID like '%{0}%' ", EscapeSql(txbSampleID.Text));
            }
            if (txbTrustID.Text != "")
            {
                where += string.Format(" and T_CK_CheckCommonInfo.TrustID like '%{0}%'  ", EscapeSql(txbTrustID.Text));
            }
            if (txbReportID.Text != "")
            {
                where += string.Format(" and T_CK_CheckCommonInfo.ReportId like '%{0}%'  ", EscapeSql(txbReportID.Text));
            }
            if (txbProjectName.Text != "")
            {
                where += string.Format(" and T_CK_CheckCommonInfo.ProjectName like '%{0}%'  ", EscapeSql(txbProjectName.Text));
            }
            // Combo filters match exactly and are skipped for both empty text and “全部”.
            if (cmbCheckDepartment.Text != "" && cmbCheckDepartment.Text != "全部")
            {
                where += string.Format(" and T_CK_CheckCommonInfo.CheckDepartment = '{0}' ", EscapeSql(cmbCheckDepartment.Text));
            }
            if (cmbQualificationType.Text != "" && cmbQualificationType.Text != "全部")
            {
                where += string.Format(" and T_CK_CheckCommonInfo.资质类型 = '{0}' ", EscapeSql(cmbQualificationType.Text));
            }
            if (cmbCurrentStep.Text != "" && cmbCurrentStep.Text != "全部")
            {
                where += string.Format(" and T_CK_CheckFlowInfo.CurrentStep = '{0}' ", EscapeSql(cmbCurrentStep.Text));
            }
            // Names chosen as “A、B” become in ('A','B') by replacing the separator after escaping;
            // getCheckFiled chooses the column per flow.
            if (txbCheckOtherPerson.Text != "")
            {
                where += string.Format(" and " + getCheckFiled("CheckPersonName") + " in ('{0}') ", EscapeSql(txbCheckOtherPerson.Text.ToString()).Replace("、", "','"));
            }
            if (cmbEntryErrorType.Text != "" && cmbEntryErrorType.Text != "全部")
            {
                where += string.Format(" and T_CK_EntryErrorInfo.EntryErrorType = '{0}' ", EscapeSql(cmbEntryErrorType.Text));
            }
            // “是” maps to IsTimeout = 1, and any other value, here “否”, maps to 0.
            if (cmbIsTimeout.Text != "" && cmbIsTimeout.Text != "全部")
            {
                where += string.Format(" and T_CK_CheckWorkTimeoutData.IsTimeout = {0} ", cmbIsTimeout.Text == "是" ? 1 : 0);
            }
            // Date ranges include the whole end day. The lower bound is >= the start date and the
            // upper bound is < the end date plus one day, so equal start and end pickers select
            // exactly that day.
            if (chb委托.Checked)
            {
                if (dtpFrom != null && dtpTo != null)
                {
                    where += string.Format(" and T_CK_CheckCommonInfo.TrustDate >= '{0}'", dtpFrom.Value.ToString("yyyy-MM-dd"));
                    where += string.Format(" and T_CK_CheckCommonInfo.TrustDate < '{0}'", dtpTo.Value.AddDays(1).ToString("yyyy-MM-dd"));
                }
            }
            // Test, proof, audit, approval and report dates all read the flow-specific column
            // through getCheckFiled.
            if (chb试验.Checked)
            {
                if (dtpFrom试验 != null && dtpTo试验 != null)
                {
                    where += string.Format(" and " + getCheckFiled("CheckDateEnd") + " >= '{0}'", dtpFrom试验.Value.ToString("yyyy-MM-dd"));
                    where += string.Format(" and " + getCheckFiled("CheckDateEnd") + " < '{0}'", dtpTo试验.Value.AddDays(1).ToString("yyyy-MM-dd"));
                }
            }
            if (chb校核.Checked)
            {
                if (dtpFrom校核 != null && dtpTo校核 != null)
                {
                    where += string.Format(" and " + getCheckFiled("ProveDate") + " >= '{0}'", dtpFrom校核.Value.ToString("yyyy-MM-dd"));
                    where += string.Format(" and " + getCheckFiled("ProveDate") + " < '{0}'", dtpTo校核.Value.AddDays(1).ToString("yyyy-MM-dd"));
                }
            }
            if (chb审核.Checked)
            {
                if (dtpFrom审核 != null && dtpTo审核 != null)
                {
                    where += string.Format(" and " + getCheckFiled("AuditDate") + " >= '{0}'", dtpFrom审核.Value.ToString("yyyy-MM-dd"));
                    where += string.Format(" and " + getCheckFiled("AuditDate") + " < '{0}'", dtpTo审核.Value.AddDays(1).ToString("yyyy-MM-dd"));
                }
            }
            if (chb批准.Checked)
            {
                if (dtpFrom批准 != null && dtpTo批准 != null)
                {
                    where += string.Format(" and " + getCheckFiled("ApproveDate") + " >= '{0}'", dtpFrom批准.Value.ToString("yyyy-MM-dd"));
                    where += string.Format(" and " + getCheckFiled("ApproveDate") + " < '{0}'", dtpTo批准.Value.AddDays(1).ToString("yyyy-MM-dd"));
                }
            }
            if (chb报告.Checked)
            {
                if (dtpFrom报告 != null && dtpTo报告 != null)
                {
                    where += string.Format(" and " + getCheckFiled("ReportDate") + " >= '{0}'", dtpFrom报告.Value.ToString("yyyy-MM-dd"));
                    where += string.Format(" and " + getCheckFiled("ReportDate") + " < '{0}'", dtpTo报告.Value.AddDays(1).ToString("yyyy-MM-dd"));
                }
            }
            // Print dates filter by TrustID through T_CK_ReportPrint: a trust matches when any of
            // its non-null PrintDate values falls in the range.
            if (chb打印.Checked)
            {
                if (dtpFrom打印 != null && dtpTo打印 != null)
                {
                    // 「用报告打印记录」查询打印时间
                    where += string.Format(" and T_CK_CheckCommonInfo.TrustID in " +
                        "(select TrustID from  T_CK_ReportPrint  where PrintDate is not null " +
                        " and PrintDate >='{0}' and PrintDate <'{1}' group by TrustID ) " +
                        "", dtpFrom打印.Value.ToString("yyyy-MM-dd"), dtpTo打印.Value.AddDays(1).ToString("yyyy-MM-dd"));



                }
            }
            return where;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal; null is
            // returned as null.
            return value == null ? value : value.Replace("'", "''");
        }


        /// <summary>
        /// 获取日期列名
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        public string getCheckFiled(string field)
        {
            // Builds a CASE on T_CK_CheckFlowInfo.CurrentFlow that picks, for each entry of
            // SystemUsingAgeDay, a column named field plus that entry, and the plain field
            // otherwise. Example: field AuditDate with entries X and Y gives when 'X' then
            // …AuditDateX when 'Y' then …AuditDateY else …AuditDate end.
            StringBuilder sb = new StringBuilder();
            sb.Append(" Case T_CK_CheckFlowInfo.CurrentFlow ");
            foreach (string item in ApplicationData.SystemUsingAgeDay)
            {
                sb.Append($" when '{item}' then T_CK_CheckFlowInfo.{field}{item}");
            }
            sb.Append($"  else  T_CK_CheckFlowInfo.{field} end ");
            return sb.ToString();
        }
        #endregion

        #region 页数改变
        /// <summary>
        /// 页数改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void winFormPager1_PageIndexChanged(object sender, EventArgs e)
        {
            // Only the detail grid is rebound for the new page; the totals tab and the overdue
            // colouring are not recomputed here.
            DataTable dt = winFormPager1.GetPageData();
            dgvData.DataSource = dt;
        }
        #endregion

        #region 选择检测项目
        /// <summary>
        /// 选择检测项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectCheckClass_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> dict = null;
            // The dialog is seeded with the tree's codes, and its selection arrives through
            // GetSelectEvent before ShowDialog returns.
            var form = new FormTreeForUser(false, lorvoVel1.ListZrCode, null);
            form.GetSelectEvent += (result) =>
            {
                dict = result;
            };
            if (form.ShowDialog() == DialogResult.OK)
            {
                if (dict != null)
                {
                    // An empty selection leaves the current item unchanged; with several keys only
                    // the first is used.
                    if (dict.Count == 0) return;
                    var zrCode = dict.Keys.ToList()[0];
                    // Storing the code narrows later queries to it, and the loadWhere call that
                    // follows fetches that item's custom conditions.
                    currentZrCode = zrCode;
                    //获取检测项目全名
                    txbCheckClass.Text = dict[zrCode];
                    //重新加载查询条件
                    loadWhere();
                }
            }
        }
        #endregion

        #region 清空条件

        /// <summary>
        /// 清空条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Clearing currentZrCode returns queries to all tree codes. Unchecking the date boxes
            // fires their shared handler, which disables the pickers and blanks the step again,
            // and loadWhere then reloads the general custom conditions.
            txbCheckClass.Text = "";
            txbSampleID.Text = "";
            txbTrustID.Text = "";
            txbReportID.Text = "";
            txbProjectName.Text = "";
            currentZrCode = "";
            txbCheckOtherPerson.Text = "";
            cmbCurrentStep.Text = "";
            cmbCheckDepartment.Text = "";
            cmbQualificationType.Text = "";
            chb委托.Checked = false;
            chb试验.Checked = false;
            chb校核.Checked = false;
            chb审核.Checked = false;
            chb批准.Checked = false;
            chb报告.Checked = false;
            chb打印.Checked = false;
            loadWhere();
        }
        #endregion

        #region 加载查询条件
        /// <summary>
        /// 获取查询条件
        /// </summary>
        private void loadWhere()
        {
            // Reloads the saved condition for the current item into groupCustomWhere. The group is
            // hidden first, then the check box handler shows it only if custom conditions are
            // switched on and moves the buttons to match.
            userQueryWhere = userQueryWhereHelper.GetUserQueryWhere(currentZrCode, groupCustomWhere, ApplicationData.FC1);
            groupCustomWhere.AutoSize = true;
            groupCustomWhere.Visible = false;
            chkCustomWhere_CheckedChanged(null, null);
        }
        #endregion

        #region 选择试验人
        /// <summary>
        /// 选择试验人
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectOtherPerson_Click(object sender, EventArgs e)
        {
            // Opens the user picker pre-selected with the stored IDs split on “、”. On a non-null
            // result the hidden box keeps the IDs and the visible box the names, and
            // getWhere_Total filters by those names.
            Dictionary<string, string> dictUser = new ZrSystemManage.Helpers.User().GetUsers(txbCheckOtherPersonID.Text.Split('、').ToList(), null);
            if (dictUser != null)
            {
                txbCheckOtherPersonID.Text = string.Join("、", dictUser.Keys.ToList());
                txbCheckOtherPerson.Text = string.Join("、", dictUser.Values.ToList());
            }
        }
        #endregion
        #region 试验报告错误标记
        /// <summary>
        /// Ticked rows take precedence: if any are ticked, each one gets the chosen error type and
        /// reason; otherwise only the first selected row is updated. With nothing selected or
        /// ticked, a prompt is shown instead.
        /// </summary>
        private void btnEntryErrorEdit_Click(object sender, EventArgs e)
        {
            //选择行数
            int checkedRows = 0;
            // EditedFormattedValue reads the tick even while its cell is still being edited.
            for (int i = 0; i < dgvData.Rows.Count; i++)
            {
                if ((bool)dgvData.Rows[i].Cells["选择"].EditedFormattedValue)
                {
                    checkedRows += 1;
                }
            }
            if (dgvData.SelectedRows.Count == 0 && checkedRows == 0)
            {
                MsgShow.ShowSelectRowToUpdate();
            }
            else
            {
                Tuple<string, string> result = new ZrSampleEntryErrorType.SampleEntryErrorType().ShowMessage();
                // A null type from the dialog means nothing is saved.
                if (result.Item1 != null)
                {
                    bool isSuccess = false;
                    EntryErrorTypeModel model;
                    List<EntryErrorTypeModel> modelList = new List<EntryErrorTypeModel>();
                    //批量修改
                    if (checkedRows > 0)
                    {
                        for (int i = 0; i < dgvData.Rows.Count; i++)
                        {
                            if ((bool)dgvData.Rows[i].Cells["选择"].EditedFormattedValue)
                            {
                                model = new EntryErrorTypeModel
                                {
                                    ZrCode = dgvData.Rows[i].Cells["ZrCode"].Value.ToString(),
                                    SampleID = dgvData.Rows[i].Cells["样品编号"].Value.ToString(),
                                    EntryErrorType = result.Item1,
                                    EntryErrorReason = result.Item2,
                                    FC = ApplicationData.FC1
                                };
                                modelList.Add(model);
                            }
                        }

                    }
                    //单独修改
                    else
                    {
                        model = new EntryErrorTypeModel
                        {
                            ZrCode = dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString(),
                            SampleID = dgvData.SelectedRows[0].Cells["样品编号"].Value.ToString(),
                            EntryErrorType = result.Item1,
                            EntryErrorReason = result.Item2,
                            FC = ApplicationData.FC1
                        };
                        modelList.Add(model);
                    }

                    if (modelList.Count > 0)
                    {
                        // All models go in one call; the result is reported and the query rerun so
                        // the new marks show.
                        isSuccess = bLLSampleEntryErrorType.UpdateSampleState(modelList);
                        Helper.ShowOperateResult(isSuccess);
                        bindingData();
                    }
                }
            }
        }
        #endregion
        #region dfg列表头点击事件方法
        /// <summary>
        /// 列表头点击事件方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvData_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewFormat_SetBackColor(dgvData);
        }
        #endregion

        private void btnErrorRateStatistics_Click(object sender, EventArgs e)
        {
            // The summary form receives the button's caption and the detail grid itself.
            FormWorkingSummary frm = new FormWorkingSummary(btnErrorRateStatistics.Text, dgvData);
            frm.ShowDialog();
        }


        private void btnUntimelyRateStatistics_Click(object sender, EventArgs e)
        {
            FormWorkingSummary frm = new FormWorkingSummary(btnUntimelyRateStatistics.Text, dgvData);
            frm.ShowDialog();
        }

        /// <summary>
        /// 自定义条件  脚本解析的条件，可能会生成语法错误，而且用户可以修改，导致查询条件错误，只有点击的时候才显示此自定义条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkCustomWhere_CheckedChanged(object sender, EventArgs e)
        {
            {
                // The buttons follow the group: when it is visible they sit 10 below its bottom,
                // and when hidden 30 below its top. With the designer's Top 442 and Height 79 that
                // gives 531 or 472.
                groupCustomWhere.Visible = chkCustomWhere.Checked;
                //自动修改查询和清空条件的按钮位置
                int btnTop = groupCustomWhere.Visible ? groupCustomWhere.Top + groupCustomWhere.Height : groupCustomWhere.Top + 20;
                btnQuery.Top = btnTop + 10;
                btnClear.Top = btnQuery.Top;
            }
        }

        private void 超时原因填写ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //选择行数
            int checkedRows = 0;
            for (int i = 0; i < dgvData.Rows.Count; i++)
            {
                if ((bool)dgvData.Rows[i].Cells["选择"].EditedFormattedValue)
                {
                    checkedRows += 1;
                }
            }
            if (dgvData.SelectedRows.Count == 0 && checkedRows == 0)
            {
                MsgShow.ShowSelectRowToUpdate();
            }
            else
            {
                List<string> listSampleID = new List<string>();
                List<string> listZrCode = new List<string>();
                if (checkedRows > 0)
                {
                    // Several ticked rows need the user's confirmation; a single ticked row goes
                    // straight on.
                    if (checkedRows > 1 && !MsgShow.MsgOK("是否进行批量操作", "系统消息")) return;

                    //批量修改
                    for (int i = 0; i < dgvData.Rows.Count; i++)
                    {
                        if ((bool)dgvData.Rows[i].Cells["选择"].EditedFormattedValue)
                        {
                            listSampleID.Add(dgvData.Rows[i].Cells["样品编号"].Value.ToString());
                            listZrCode.Add(dgvData.Rows[i].Cells["ZrCode"].Value.ToString());
                        }
                    }
                    if (listSampleID.Count() > 0)
                    {
                        // The remark form takes one item code, so a batch must share it; mixed
                        // codes stop with an error.
                        if (listZrCode.Distinct().Count() > 1)
                        {
                            MsgShow.MsgError("请选择同一个检测项目的编号，再进行批量操作", "系统消息");
                            return;
                        }
                        ZrSampleEntryErrorType.FormOvertimeRemark form = new ZrSampleEntryErrorType.FormOvertimeRemark(listSampleID, listZrCode[0], ApplicationData.FC1);
                        form.ShowDialog();
                    }
                }
                else
                {
                    // Without ticks, only the first selected row is used.
                    listSampleID.Add(dgvData.SelectedRows[0].Cells["样品编号"].Value.ToString());
                    listZrCode.Add(dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString());
                    if (listSampleID.Count() > 0)
                        new ZrSampleEntryErrorType.FormOvertimeRemark(listSampleID, listZrCode[0], ApplicationData.FC1).ShowDialog();
                }
                // The grid is re-queried behind a loading indicator after the dialog closes,
                // whatever was entered in it.
                Loading loading = new Loading(this.Handle);
                try
                {
                    bindingData();

                }
                finally
                {
                    loading.HideLoading();
                }
            }
        }

        /// <summary>
        /// 报告延期申请
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tspDelayApply_Click(object sender, EventArgs e)
        {
            // Reads the trust, code and report columns of the first selected row, since the delay
            // form needs all three.
            if (dgvData == null || dgvData.Rows.Count <= 0)
                return;

            string TrustID = dgvData.SelectedRows[0].Cells["委托编号"].Value.ToString();
            string ZRCode = dgvData.SelectedRows[0].Cells["ZRCode"].Value.ToString();
            string WTBH = dgvData.SelectedRows[0].Cells["报告编号"].Value.ToString();

            if (bllCheckWorkTimeOut == null)
                bllCheckWorkTimeOut = new BllCheckWorkTimeOut();

            // 判断该项目时效是否已设置
            if (!(bllCheckWorkTimeOut.HasCheckTimeoutConfig(ZRCode, ApplicationData.FC1)))
            {
                MsgShow.MsgWarm($"该项目时效未配置，无法进行报告延迟申请，请等待管理员对改项目进行时效配置。", "系统消息");
                return;
            }
            string applyer, approvalNoteView, approvalNoteCode;

            // 判断该项目该报告是否已申请报告延迟
            var applyState = bllCheckWorkTimeOut.IsCheckWorkTimeOutApplied(ZRCode, TrustID, ApplicationData.FC1,
                out applyer, out approvalNoteView, out approvalNoteCode);

            // A not-overdue state is treated as not applied, so the application form opens as for
            // a fresh request.
            if (applyState == bratalinEnum.CheckWorkTimeOutApplyStatusEnum.工时未超时)
                applyState = bratalinEnum.CheckWorkTimeOutApplyStatusEnum.未申请;

            // 申请中 only warns; 已驳回 shows the rejection note and applies again after confirmation;
            // any other state does nothing.
            if (applyState == bratalinEnum.CheckWorkTimeOutApplyStatusEnum.未申请) //无需申请，直接处理
            {
                CheckWorkTimeout_Apply(ZRCode, TrustID, WTBH);
            }
            else if (applyState == bratalinEnum.CheckWorkTimeOutApplyStatusEnum.申请中) //已申请，未审批
            {
                MsgShow.MsgWarm($"{WTBH} 已经申请报告延迟，请等待管理员授权。", "系统消息");
            }
            else if (applyState == bratalinEnum.CheckWorkTimeOutApplyStatusEnum.已驳回) //已申请，不同意申请
            {
                string strNote = $"授权人不同意报告延迟，理由如下：{approvalNoteView}。{Environment.NewLine}{Environment.NewLine}是否再次申请报告延迟？";
                if (!MsgShow.MsgOK(strNote, "系统消息"))
                    return;

                CheckWorkTimeout_Apply(ZRCode, TrustID, WTBH);
            }
        }

        private void CheckWorkTimeout_Apply(string zrCode, string trustID, string reportID)
        {
            // Client and project name are optional columns: when one is missing the user is told
            // and an empty string is passed to the form.
            string checkClassName = dgvData.SelectedRows[0].Cells["检测项目"].Value.ToString();

            string Client = "";
            if (dgvData.Columns.Contains("委托单位"))
            {
                Client = dgvData.SelectedRows[0].Cells["委托单位"].Value.ToString();
            }
            else
            {
                MsgShow.MsgInfo($"请注意，列表不包含 委托单位 这一列，会造成数据不完整。", "系统消息");
            }

            string ProjectName = "";
            if (dgvData.Columns.Contains("工程名称"))
            {
                ProjectName = dgvData.SelectedRows[0].Cells["工程名称"].Value.ToString();
            }
            else
            {
                MsgShow.MsgInfo($"请注意，列表不包含 工程名称 这一列，会造成数据不完整。", "系统消息");
            }
            var form = new FormCheckWorkTimeOutApplyEdit(zrCode, checkClassName, trustID, reportID, Client, ProjectName);
            form.ShowDialog();
        }


        private void tspcancelDelayApply_Click(object sender, EventArgs e)
        {
        }
    }
}
