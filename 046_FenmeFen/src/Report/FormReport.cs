/*
 * Lists report-ledger records in a paged grid and lets the user view trials, print or preview
 * reports, regenerate a report or export the grid. The constructor fixes the query type and calls
 * Init, which loads the hidden check-class tree, hooks the pager and sets up grid binding and date
 * formatting. Each query goes through bindingData: it picks the code list (the chosen code, or
 * every code the tree holds), builds a filter in getWhere, initialises the pager, binds the first
 * page and adds a checkbox column. The toolbar handlers read the 委托编号, 报告编号, 报告天数 and ZRCode cells
 * of ticked or selected rows and pass them to the report classes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.SystemInfo.bratalinEnum;
using ZrApplicationMap;
using BRARITOR.Model;
using BRARITOR.Model.Enums;
using BRARITOR.Report;
using BRARITOR.Sample.Extend;
using BRARITOR.SystemExtendFunction;
using LorvoVel;
using ZrRegistration;
using ZrUserFormBase;
using Helper = ZrUserFormBase.Helper;

namespace FenmeFen.Report
{
    /// <summary>
    /// 继承样式
    /// 继承此样式后继续上面再继承
    /// </summary>
    public partial class FormReport : FormListBase
    {
        /// <summary>
        /// Set once in the constructor to 报告台账; its name string also keys bllQueryReport and the
        /// condition helper.
        /// </summary>
        private readonly QueryTypeEnum queryType;
        private readonly BllQueryReport bllQueryReport;
        private readonly BllQuery bllQuery = new BllQuery();
        /// <summary>
        /// Created in Init; loadWhere uses it to build conditions into groupCustomWhere for the
        /// chosen code.
        /// </summary>
        private UserQueryWhereHelper userQueryWhereHelper;
        private UserQueryWhere userQueryWhere;

        #region 字段


        /// <summary>
        /// Code chosen through the selection dialog; empty means bindingData queries every code in
        /// the tree, and btnClear sets it back to empty.
        /// </summary>
        private string currentZrCode = "";

        /// <summary>
        /// 当前检测类型
        /// </summary>
        List<string> listZrCode = new List<string>();

        #endregion

        #region 初始化和退出
        public FormReport(string modal)
        {
            InitializeComponent();

            // queryType must be set before Init runs, because Init passes it to
            // UserQueryWhereHelper.
            queryType = QueryTypeEnum.报告台账;
            bllQueryReport = new BllQueryReport(queryType.ToString());

            Init();
        }

        public override void Init()
        {
            base.Init();

            // The helper is keyed by this form's full type name together with the query type.
            userQueryWhereHelper = new UserQueryWhereHelper(GetType().FullName, queryType, ApplicationData.MSLView);

            //过滤检测类型
            lorvoVel1.FilterZrCode(ApplicationData.CurrentUserCode, "台帐", ApplicationData.FC1);

            // Filtering runs before Init so the tree loads only the codes left for the current
            // user; the tree is hidden in the designer and serves as the code list for bindingData
            // and the selection dialog.
            lorvoVel1.Init(bllQueryReport.GetNeedShowZrCodes(ApplicationData.FC1, SampleFileEnum.Report.ToString()), 0, null);

            winFormPager1.PageIndexChanged += winFormPager1_PageIndexChanged;

            // Made editable so the 选择 checkbox can be ticked; addColumn locks every other column.
            dgvData.ReadOnly = false;
            base.SetDataGridViewBinding(dgvData, null);


            dgvData.CellFormatting += (s, e) =>
            {
                // Any column whose name contains 日期 is shown as a date string; empty values are
                // left as they are.
                if (dgvData.Columns[e.ColumnIndex].Name.Contains("日期") &&
                    !string.IsNullOrEmpty(e.Value.ToString()))
                {
                    e.Value = e.Value.ObjectToDateString();
                }
            };
        }
        #endregion

        #region 按钮事件

        #region 绑定数据
        private void winFormPager1_PageIndexChanged(object sender, EventArgs e)
        {
            // Rebinds the grid to the page the pager now points at, using the query set up in
            // bindingData.
            var dt = winFormPager1.GetPageData();
            dgvData.DataSource = dt;
        }

        private void bindingData()
        {
            // With no chosen code, every code in the tree is queried; otherwise only the chosen
            // one.
            if (string.IsNullOrEmpty(currentZrCode))
            {
                listZrCode = lorvoVel1.ListZrCode;
            }
            else
            {
                listZrCode = new List<string> { currentZrCode };
            }

            // Print status is All here; the pager keeps this query, and its first page is fetched
            // and bound.
            var pageInfo = bllQueryReport.GetPageInfo(listZrCode, getWhere(),
                BllQueryReport.PrintStatusEnum.All, "报告", ApplicationData.FC1);
            winFormPager1.Initial(pageInfo);
            var dt = winFormPager1.GetPageData();
            dgvData.DataSource = dt;

            // Runs after binding so the checkbox column is placed in front of the bound columns.
            addColumn();

            Helper.DGV_HideColumn(dgvData, "zrcode");
        }

        /// <summary>
        /// 自定义查询
        /// 
        /// </summary>
        /// <returns></returns>
        private string getWhere()
        {
            string strWhere = "";

            if (txbTrustID.Text != "")
            {
                // Each filled box adds a like clause ending in "and", with single quotes doubled,
                // so O'B becomes O''B.
                strWhere += string.Format(" b.TrustID like '%{0}%' and", txbTrustID.Text.Replace("'", "''"));
            }
            if (txbReportID.Text != "")
            {
                strWhere += string.Format(" b.ReportID like '%{0}%' and", txbReportID.Text.Replace("'", "''"));
            }

            // TrimEnd drops any trailing run of the letters a, n and d: for TrustID A1 alone the
            // result is " b.TrustID like '%A1%' ", stopping at the space. With both boxes empty it
            // returns an empty string.
            strWhere = strWhere.TrimEnd("and".ToCharArray());

            return strWhere;
        }

        private void addColumn()
        {
            //如果不包含就插入
            if (!dgvData.Columns.Contains("选择"))
            {
                DataGridViewCheckBoxColumn dvwAdd = new DataGridViewCheckBoxColumn(false);
                dvwAdd.Name = "选择";
                dvwAdd.HeaderText = "选择";
                // Index 0 puts the checkbox first; later queries find it by name and skip this
                // block.
                dgvData.Columns.Insert(0, dvwAdd);

                dgvData.Columns["选择"].Width = 50;
                dgvData.Columns["选择"].ReadOnly = false;

                // Column 0 is the checkbox, so the loop starts at 1 and locks every bound column.
                for (int i = 1; i < dgvData.Columns.Count; i++)
                {
                    dgvData.Columns[i].ReadOnly = true;
                }
            }
        }
        #endregion

        #region 工具栏按钮事件
        /// <summary>
        /// 隐藏显示左侧树
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChangeShow_Click(object sender, EventArgs e)
        {
            Helper.HideShowCKTree(sender, splitContainer1);
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgInfo("请选择要查看的行");
            }
            else
            {
                // Only the first selected row is used; MultiSelect is off in the designer.
                string trustId = dgvData.SelectedRows[0].Cells["委托编号"].Value.ToString();
                string ageDay = dgvData.SelectedRows[0].Cells["报告天数"].Value.ToString();
                var zrcode = dgvData.SelectedRows[0].Cells["ZRCode"].Value.ToString();

                bllQueryReport.ShowTrial(trustId, zrcode, ageDay, ApplicationData.FC1);
            }
        }

        private void btnViewReport_Click(object sender, EventArgs e)
        {
            // Returns before reading any row when the code check fails.
            if (!CodeVerification.JudgeCode(true, ApplicationData.FC1)) return;

            List<ReportItem> lists = new List<ReportItem>();

            for (int i = 0; i < dgvData.Rows.Count; i++)
            {
                // EditedFormattedValue reads the checkbox as displayed, so a tick still being
                // edited counts.
                if ((bool)dgvData.Rows[i].Cells["选择"].EditedFormattedValue)
                {
                    string trustId = dgvData.Rows[i].Cells["委托编号"].Value.ToString();
                    string reportId = dgvData.Rows[i].Cells["报告编号"].Value.ToString();
                    string ageDay = dgvData.Rows[i].Cells["报告天数"].Value.ObjectToString();

                    ReportItem item = new ReportItem();
                    item.AgeDay = ageDay;
                    item.ReportID = reportId;
                    item.TrustID = trustId;
                    item.ZrCode = dgvData.Rows[i].Cells["ZRCode"].Value.ToString();

                    lists.Add(item);
                }
            }

            // Neither ticked rows nor a selected row: nothing to show.
            if (lists.Count == 0 && dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgInfo("请选择要查看的行");
                return;
            }

            //如果没有选择复选框就用鼠标点击获取项
            if (lists.Count == 0)
            {
                string trustId = dgvData.SelectedRows[0].Cells["委托编号"].Value.ToString();
                string reportId = dgvData.SelectedRows[0].Cells["报告编号"].Value.ToString();
                string ageDay = dgvData.SelectedRows[0].Cells["报告天数"].Value.ObjectToString();
                string zrcode = dgvData.SelectedRows[0].Cells["ZRCode"].Value.ToString();

                ReportItem item = new ReportItem();
                item.AgeDay = ageDay;
                item.ReportID = reportId;
                item.TrustID = trustId;
                item.ZrCode = zrcode;
                // Only this fallback path fills SampleIds; ticked rows are passed without them.
                item.SampleIds =  trustId.TrustID2SampleIDArray(zrcode, ApplicationData.FC1, true);

                lists.Add(item);
            }

            // The modal print dialog receives every collected item.
            FormReportPrint frm = new FormReportPrint(lists, true, PrintTargetEnum.报告打印);
            frm.ShowDialog();
        }
        #endregion

        private void btnSearch_Click(object sender, EventArgs e)
        {
            bindingData();
        }

        private void btnCreateReport_Click(object sender, EventArgs e)
        {
            // Without a selected row the handler returns silently.
            if (dgvData.SelectedRows.Count == 0) return;

            string ageDay = dgvData.SelectedRows[0].Cells["报告天数"].Value.ObjectToString();
            string reportId = dgvData.SelectedRows[0].Cells["报告编号"].Value.ToString();
            string sampleId = dgvData.SelectedRows[0].Cells["样品编号"].Value.ToString();
            string trustId = dgvData.SelectedRows[0].Cells["委托编号"].Value.ToString();
            string zrCode = dgvData.SelectedRows[0].Cells["ZRCode"].Value.ToString();
            // A blank Error on the result counts as success; any text in it is shown as an error.
            BRARITOR.Model.BaseResult result = Create.ByTrustID(zrCode, ageDay, reportId, sampleId, ApplicationData.FC1, trustId, "报告");

            if (result.Error.IsBlank())
            {
                Helper.ShowOperateResult(true);
            }
            else
            {
                MsgShow.MsgError(result.Error);
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            ZrUserFormBase.Helper.ExportGridViewToExcel(dgvData);
        }
        #endregion

        #region 右侧其他节点事件

        /// <summary>
        /// 调出检测类型选择窗口
        /// 如果选择的改变就加载条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectCheckClass_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> dict = null;

            // The dialog gets the tree's code list; its selection arrives through GetSelectEvent
            // and is captured into dict.
            FormTreeForUser frm = new FormTreeForUser(false, lorvoVel1.ListZrCode);
            frm.GetSelectEvent += delegate (Dictionary<string, string> result) { dict = result; };
            DialogResult res = frm.ShowDialog();
            if (res == DialogResult.OK && dict != null)
            {
                if (dict.Count == 0) return;

                // Only the first returned key becomes the current code; its value is the text
                // shown in the box.
                string zrCode = dict.Keys.ToList()[0];
                currentZrCode = zrCode;

                txbCheckClass.Text = dict[zrCode];

                loadWhere();
            }
        }

        private void loadWhere()
        {
            // Conditions for the current code are built into groupCustomWhere, which is then
            // auto-sized and hidden before the checkbox handler is called with null arguments.
            userQueryWhere = userQueryWhereHelper.GetUserQueryWhere(currentZrCode, groupCustomWhere, ApplicationData.FC1);

            groupCustomWhere.AutoSize = true;
            groupCustomWhere.Visible = false;
            chkCustomWhere_CheckedChanged(null, null);
        }



        private void btnQuery_Click(object sender, EventArgs e)
        {
            bindingData();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Emptying the code makes the next query fall back to the tree's full code list.
            currentZrCode = "";
            AboutFormControls.InitControlsText(splitContainer1.Panel1);
        }

        private void chkCustomWhere_CheckedChanged(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
