/*
 * Lists trial tasks and assigns them to people. Clicking a class in the left tree sets
 * currentZRCodes and runs the query. The query builds a SQL filter from the search boxes, loads
 * the first page of paged results (grouped by sample ID) into the grid, and rebuilds zrTaskInfos
 * from that page. Paging reloads rows the same way. Allot collects the checked rows, or else the
 * selected row, into ZrTaskInfo objects, opens FormAllot, and queries again when that dialog
 * returns OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BRARITOR.Model;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.SystemInfo;
using bratalinEnum = BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using LorvoVel;
using ZrDbComponent;
using ZrUserFormBase;

namespace ZrTrialTaskManage.GroupLeaderAllot
{
    using Helper = ZrUserFormBase.Helper;
    public partial class FormTrustCommonInfo : FormListBase
    {
        /// <summary>
        /// Task info for the rows on the current page only. It is cleared and refilled on every
        /// page load, so getModelRowData can only find rows from the visible page.
        /// </summary>
        List<ZrTaskInfo> zrTaskInfos;

        readonly BllTrustCommonInfo bllTrustCommonInfo;
        public FormTrustCommonInfo()
        {
            InitializeComponent();
            zrTaskInfos = new List<ZrTaskInfo>();
            bllTrustCommonInfo = new BllTrustCommonInfo();
            initFormPager();
            // The tree is loaded with the codes GetNeedShowZrCodes returns for
            // ApplicationData.FC1, before its click handlers are attached below.
            checkClassTreeForUser1.Init(bllTrustCommonInfo.GetNeedShowZrCodes(ApplicationData.FC1), 0, null);

            checkClassTreeForUser1.CKTreeClickEvent += new LorvoVel.CheckClassTreeForUser.CKTreeClickHandler(checkClassTreeForUser1_CKTreeClickEvent);
            checkClassTreeForUser1.CKTreeClickZRCodesEvent+= CheckClassTreeForUser1_CKTreeClickZRCodesEvent;
            this.Shown += FormTrustCommonInfo_Shown;


            
            // Reformats a cell with ObjectToDateString when its column name contains "日期" and its
            // value text is not empty.
            this.dataGridView1.CellFormatting += (s, e) => {
                if (this.dataGridView1.Columns[e.ColumnIndex].Name.Contains("日期") &&
                    !string.IsNullOrEmpty(e.Value.ToString()))
                {
                    e.Value = e.Value.ObjectToDateString();
                }
            };
        }

        /// <summary>
        /// The ZR codes the next query covers. When this list is empty, btnQuery_Click replaces it
        /// with the tree's full ListZrCode.
        /// </summary>
        List<string> currentZRCodes = new List<string>();

        private void CheckClassTreeForUser1_CKTreeClickZRCodesEvent(List<string> zrCodes)
        {
            // Replaces the code set with the tree's list and queries as if Query had been clicked.
            currentZRCodes = zrCodes;
            btnQuery.PerformClick();
        }

        private void FormTrustCommonInfo_Shown(object sender, EventArgs e)
        {
            // Index 2 is "未分配" in the combo's items, so the first query shows only unassigned
            // tasks.
            cmbAllotStatus.SelectedIndex = 2;
            if (ApplicationData.ZrTaskAllotClassify != bratalinEnum.ZrTaskAllotClassifyEnum.组长统一指派)
            {
                MsgShow.MsgWarm("任务模式不是 组长统一指派，暂不支持操作。", "系统消息");
                // splitContainer1 holds the tree, toolbar, filters and grid, so disabling it
                // blocks every action on this form in other task modes.
                this.splitContainer1.Enabled = false;
            }
        }

        private void initFormPager()
        {
            // Does the same fetch, rebuild and bind as btnQuery_Click so that zrTaskInfos always
            // matches the rows in the grid.
            winFormPager1.PageIndexChanged += (s, e) => {
                DataTable dataTable = winFormPager1.GetPageData();
                zrTaskInfos.Clear();
                bllTrustCommonInfo.AppendTaskInfo(dataTable, zrTaskInfos);
                this.dataGridView1.DataSource = dataTable;
            };
            Helper.SetDataGridViewRowNumber(dataGridView1);
        }

        private void checkClassTreeForUser1_CKTreeClickEvent(ClassTreeOut classTreeOut)
        {
            // Clearing first means that unchecking a class leaves the list empty, and the next
            // query falls back to every code in the tree.
            currentZRCodes.Clear();
            if (classTreeOut.IsCheckClass)
            {
                currentZRCodes.Add(classTreeOut.ZrCode);

                btnQuery.PerformClick();
            }

        }

        private void btnChangeShow_Click(object sender, EventArgs e)
        {
            Helper.HideShowCKTree(sender, splitContainer1);
        }

        StringBuilder where = new StringBuilder();
        private void btnQuery_Click(object sender, EventArgs e)
        {
            if (chb委托.Checked)
            {
                // Only dates are compared, so an equal start and end day passes; a start one day
                // after the end stops the query.
                if (dtpTrustDateStart.Value.Date > dtpTrustDateEnd.Value.Date)
                {
                    MsgShow.MsgWarm("委托开始日期不能早于结束日期。", "系统消息");
                    return;
                }
            }
            if (currentZRCodes.NotHasItem()) currentZRCodes = checkClassTreeForUser1.ListZrCode;

            if (currentZRCodes.NotHasItem())
            {
                MsgShow.MsgWarm("没有项目数据。", "系统消息");
                return;
            }

            where.Clear()
                .AppendSqlWhereLike(txbTrustID, "b")
                .AppendSqlWhereLike(txbSampleID, "b")
                .AppendSqlWhereLike(txbReportID, "b")
                .AppendSqlWhereLike(txbProjectName, "b")
                .AppendSqlWhereLike(txbProjectCode, "b")
                .AppendSqlWhereLike(txbTrustDepartmentName, "b")
                .AppendSqlWhereLike(txbConstructDepartmentName, "b")
                .AppendSqlWhereDateCheckBox(chb委托, dtpTrustDateStart, dtpTrustDateEnd, "b", "TrustDate");

            // The filter uses table alias "b". The combo index picks the allotment filter: 0 all,
            // 1 assigned, 2 unassigned.
            PageInfo pageInfo = bllTrustCommonInfo.GetPageInfoGroupBySampleID(currentZRCodes, where.ToString(), ApplicationData.FC1, cmbAllotStatus.SelectedIndex);
            winFormPager1.Initial(pageInfo);

            // Initial must run before GetPageData, which then returns the first page.
            DataTable dataTable = winFormPager1.GetPageData();
            zrTaskInfos.Clear();
            bllTrustCommonInfo.AppendTaskInfo(dataTable, zrTaskInfos);
            this.dataGridView1.DataSource = dataTable;

            Helper.HideColumns(dataGridView1, new[] { "ZRCode" });
            // getSelectedList reads a "选择" cell from every row, so this checkbox column has to be
            // added after each bind.
            Helper.DGV_AddColumnSelect(dataGridView1, 30, false);

        }


        private ZrTaskInfo getModelRowData(DataGridViewRow dgvr)
        {
            ZrTaskInfo taskInfo = null;
            if (zrTaskInfos.HasItem())
            {
                // A row is matched on both ZR code and sample ID, because one ZR code can span
                // several samples.
                taskInfo = zrTaskInfos.FirstOrDefault(i => i.ZRCode == dgvr.Cells["ZrCode"].Value.ToString() &&
                    i.SampleID == dgvr.Cells["样品编号"].Value.ToString());
            }

            if (taskInfo == null)
            {
                // If no loaded task matches, a bare ZrTaskInfo is built with only the code, sample
                // ID and trust ID.
                taskInfo = new ZrTaskInfo
                {
                    ZRCode = dgvr.Cells["ZrCode"].Value.ToString(),
                    SampleID = dgvr.Cells["样品编号"].Value.ToString(),
                    TrustID = dgvr.Cells["委托编号"].Value.ToString()
                };
            }

            return taskInfo;
        }

        private List<ZrTaskInfo> getSelectedList()
        {
            List<ZrTaskInfo> zrTaskInfo = new List<ZrTaskInfo>();
            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                // EditedFormattedValue is used so that a checkbox still in edit mode counts as
                // checked.
                if ((bool)this.dataGridView1.Rows[i].Cells["选择"].EditedFormattedValue)
                {
                    ZrTaskInfo data = getModelRowData(dataGridView1.Rows[i]);
                    zrTaskInfo.Add(data);
                }
            }

            if (zrTaskInfo.Count == 0)
            {
                // With nothing checked, only the first selected row is used; multiple selected
                // rows are ignored.
                if (dataGridView1.SelectedRows.Count > 0)
                {
                    var taskInfo = getModelRowData(dataGridView1.SelectedRows[0]);
                    zrTaskInfo.Add(taskInfo);
                }
            }

            return zrTaskInfo;
        }

        private void btnAllot_Click(object sender, EventArgs e)
        {
            List<ZrTaskInfo> samples = getSelectedList();
            if (samples.NotHasItem())
            {
                MsgShow.MsgWarm("没有可操作的数据。", "系统消息");
                return;
            }

            FormAllot formAllot = new FormAllot(samples);
            formAllot.SetTask(true, true, true, true, true, true);
            if (formAllot.ShowDialog() == DialogResult.OK)
            {
                // Querying again refreshes the grid and allotment status after a successful
                // assignment.
                btnQuery.PerformClick();
            }
        }
    }
}
