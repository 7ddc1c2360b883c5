/*
 * Lists records filtered from the left panel, paged through WinFormPager and shown in dgvData,
 * with toolbar actions that add, modify, delete, approve or reject them. A query runs in a fixed
 * order. btnQuery_Click validates the date ranges, then GetPageInfo calls getWhere to rebuild the
 * shared where buffer and passes it to BllWorkOut. The pager is then initialised and its first
 * page is bound to the grid. Every action that changes data reruns the query through
 * btnQuery.PerformClick so the grid shows the new state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Model;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrDbComponent;
using ZrSampleFlowCommon;
using ZrSystemManage.Helpers;
using ZrUserFormBase;

namespace NorleVia.WorkOut
{
    public partial class FormWorkOutList : FormListBase,IQueryPaging,IExportExcelProcessColumn
    {
        /// <summary>
        /// Business-layer object used for paging, status lookups, deletion and status changes. It
        /// is created once in the constructor.
        /// </summary>
        BllWorkOut bllWorkOut;
        /// <summary>
        /// Shared filter buffer. getWhere clears and refills it before every GetPageInfo call, so
        /// stale conditions never carry over between queries.
        /// </summary>
        StringBuilder where = new StringBuilder();
        public FormWorkOutList()
        {
            InitializeComponent();

            bllWorkOut = new BllWorkOut();

            Helper.DGV_BindingCellFormattingForDate(dgvData);
            Helper.BindingExportEvent(this, btnExport, dgvData, this.Text);
            // Enum.GetNames returns names ordered by underlying value, and the cell handler looks
            // up the stored integer as an index into them. For example, a stored 1 shows the
            // second name.
            string[] status = Enum.GetNames(typeof(WorkOutItemStatusEnum));
            dgvData.CellFormatting += (s1, e1) =>
             {
                 // Null or blank cells are left untouched, so they are never converted to an
                 // index.
                 if (e1.Value == null || e1.Value.ToString().IsBlank()) return;

                 if (dgvData.Columns[e1.ColumnIndex].Name == "状态")
                 {
                     e1.Value = status[e1.Value.ObjectToInt()];
                 }
             };
            string[] statuss = Enum.GetNames(typeof(WorkOutItemStatusEnum));
            // The first name is blanked so that combo index 0 means no status filter. getWhere
            // adds a Status condition only for indexes above 0.
            statuss[0] = "";
            cmbStatus.Items.AddRange(statuss);
            initFormPager();

            // The department combo is filled when the form is first shown rather than in the
            // constructor.
            this.Shown += formWorkOutList_Shown;
        }
        /// <summary>
        /// 数据权限控制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void formWorkOutList_Shown(object sender, EventArgs e)
        {
            // The department list is based on ApplicationData.FC1. The chosen text later goes to
            // GetPageInfo as the department filter.
            string[] depts = (new Department()).GetDepts(ApplicationData.FC1);
            if (depts.HasItem())
                cmbDept.Items.AddRange(depts);
        }

        void initFormPager()
        {
            // Page navigation only swaps the grid's data source. The RowID hiding and the select
            // column added in btnQuery_Click are not repeated here.
            winFormPager1.PageIndexChanged += (s, e) =>
                {
                    DataTable dt = winFormPager1.GetPageData();
                    dgvData.DataSource = dt;
                };
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Id 0 opens the edit form for a new record. The list is requeried only when that
            // dialog returns OK.
            FormWorkOutModify formWorkOutModify = new FormWorkOutModify(0);
            if (formWorkOutModify.ShowDialog() == DialogResult.OK)
            {
                btnQuery.PerformClick();
            }
        }
        void getWhere()
        {
            where.Clear().AppendSqlWhereLike(txbApplyUserName,  "a")
                .AppendSqlWhere(txbApplyUserCode, "a")
                .AppendSqlWhereLike(txbJob,  "a")
                .AppendSqlWhereLike(txbPerformanceClassify,  "a")
                .AppendSqlWhereLike(txbItemClassify,  "a")
                .AppendSqlWhereLike(txbItemName,  "a")
                .AppendSqlWhereDateCheckBox(ckbApplyDateTime, dtpApplyDateTimeStart, dtpApplyDateTimeEnd, "a", "ApplyDateTime")
                .AppendSqlWhereDateCheckBox(ckbAuthDateTime, dtpAuthDateTimeStart, dtpAuthDateTimeEnd, "a", "AuthDateTime");

            // The combo index is used directly as the status value. For example, index 2 appends "
            // AND a.Status=2".
            if (cmbStatus.SelectedIndex > 0) where.AppendFormat(" AND a.Status={0}", cmbStatus.SelectedIndex);

        }
        public void ExportExcelProcessColumn(DataTable dt)
        {
            // For export, the integers in the 状态 column are replaced with the matching enum names.
            dt.FormattingTypeKeyValuePair(new KeyValuePair<string, Dictionary<int, string>>("状态", typeof(WorkOutItemStatusEnum).IntEnumToDictionary()));
        }
        public PageInfo GetPageInfo()
        {
            // getWhere must run first so the filter reflects the current control values.
            getWhere();
            return bllWorkOut.GetPageInfo(where,
                ApplicationData.FC1, cmbDept.Text);
        }
        private void btnQuery_Click(object sender, EventArgs e)
        {
            if (ckbApplyDateTime.Checked)
            {
                // Dates are compared without time, so a range starting and ending on the same day
                // passes.
                if (dtpApplyDateTimeStart.Value.Date > dtpApplyDateTimeEnd.Value.Date)
                {
                    MsgShow.MsgWarm("申请日期开始日期不能小于结束日期。", "系统消息");
                    return;
                }
            }
            if (ckbAuthDateTime.Checked)
            {
                if (dtpAuthDateTimeStart.Value.Date > dtpAuthDateTimeEnd.Value.Date)
                {
                    MsgShow.MsgWarm("审核日期开始日期不能小于结束日期。", "系统消息");
                    return;
                }
            }
            PageInfo pageInfo = GetPageInfo();

            //开始分页
            winFormPager1.Initial(pageInfo);
            DataTable dt = winFormPager1.GetPageData();
            dgvData.DataSource = dt;
            // The grid is made editable so the select column added below can be ticked. RowID is
            // hidden but stays in the data for getSelectedApplyID and DGV_GetSelectedRowIDs.
            dgvData.ReadOnly = false;
            dgvData.DGV_HideColumns("RowID");
            dgvData.DGV_AddColumnSelect();

        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Resets the filter controls in the left panel. It does not rerun the query.
            AboutFormControls.InitControlsText(splitContainer1.Panel1);
        }
        private int getSelectedApplyID()
        {
            // On an empty grid this warns and returns 0, which callers treat as nothing selected.
            if (dgvData.Rows.Count == 0)
            {
                MsgShow.MsgWarm("没有数据", "系统消息");
                return 0;
            }
            // With no current row, the first cell is selected so the first row's RowID is used.
            if (dgvData.CurrentRow == null) dgvData.CurrentCell = dgvData[0, 0];

            return dgvData.CurrentRow.Cells["RowID"].Value.ObjectToInt();
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            int rowID = getSelectedApplyID();
            if (rowID <= 0) return;

            // The status is read from the business layer rather than from the grid, so edits are
            // allowed only in 申请中 or 退回.
            WorkOutItemStatusEnum status = bllWorkOut.GetStatus(rowID);
            if (status == WorkOutItemStatusEnum.申请中 || status == WorkOutItemStatusEnum.退回)
            {
                FormWorkOutModify formWorkOutModify = new FormWorkOutModify(rowID);
                if (formWorkOutModify.ShowDialog() == DialogResult.OK)
                {
                    btnQuery.PerformClick();
                }
            }
            else
            {
                MsgShow.MsgWarm("只有申请中和退回的申请才可以修改.", "系统消息");
            }

        }
        /// <summary>
        /// Takes the ticked RowIDs and drops those whose current status differs from needStatus.
        /// For example, ticked {5,7,9} with statuses {5:1,7:2,9:1} and needStatus 1 gives {5,9}. It
        /// returns null after a warning when nothing is ticked, when the status lookup returns a
        /// different count, or when no row remains.
        /// </summary>
        IList<int> getRowIDs(int needStatus)
        {
            List<int> rowIDs = Helper.DGV_GetSelectedRowIDs(dgvData);
            if (rowIDs.NotHasItem())
            {
                MsgShow.MsgWarm("没有选择数据", "系统消息");
                return null;
            }

            Dictionary<int, int> status = bllWorkOut.GetStatus(rowIDs);
            if (status.NotHasItem() || status.Count != rowIDs.Count())
            {
                MsgShow.MsgWarm("数据异常，请联系管理员。", "系统消息");
                return null;
            }
            foreach (KeyValuePair<int, int> kv in status)
            {
                if (kv.Value != needStatus)
                {
                    // The loop runs over the status dictionary, not rowIDs, so removing from
                    // rowIDs here does not disturb the iteration.
                    rowIDs.Remove(kv.Key);
                }
            }
            if (rowIDs.NotHasItem())
            {
                MsgShow.MsgWarm("没有符合条件的数据。", "系统消息");
                return null;
            }
            return rowIDs;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            IList<int> rowIDs = getRowIDs((int)WorkOutItemStatusEnum.申请中);
            // Stops when getRowIDs found nothing to act on. Only rows still in 申请中 reach Delete.
            if (rowIDs.NotHasItem()) return;

            string msg = "确认删除所选数据吗？所选数据状态不是申请中的将会被剔除。";
            if (!MsgShow.MsgOK(msg, "系统消息")) return;

            bool ok = bllWorkOut.Delete(rowIDs);
            if (ok)
                btnQuery.PerformClick();
            else
                MsgShow.MsgError("删除失败。", "系统消息");

        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            IList<int> rowIDs = getRowIDs((int)WorkOutItemStatusEnum.申请中);
            if (rowIDs.NotHasItem()) return;

            string msg = "确认驳回所选数据吗？所选数据状态不是申请中的将会被剔除。";
            if (!MsgShow.MsgOK(msg, "系统消息")) return;
            // An empty reason, such as from a cancelled dialog, aborts before any status change.
            string reason = new FormReason().MyShowDialog();
            if (string.IsNullOrEmpty(reason)) return;

            bool ok = bllWorkOut.ModifyStatus(rowIDs, WorkOutItemStatusEnum.退回, reason);
            if (ok)
                btnQuery.PerformClick();
            else
                MsgShow.MsgError("删除失败。", "系统消息");
        }

        private void btnPass_Click(object sender, EventArgs e)
        {
            IList<int> rowIDs = getRowIDs((int)WorkOutItemStatusEnum.申请中);
            if (rowIDs.NotHasItem()) return;

            string msg = "确认审核通过所选数据吗？所选数据状态不是申请中的将会被剔除。";
            if (!MsgShow.MsgOK(msg, "系统消息")) return;

            // Approval moves the rows to 已审核 and passes no reason.
            bool ok = bllWorkOut.ModifyStatus(rowIDs, WorkOutItemStatusEnum.已审核, null);
            if (ok)
                btnQuery.PerformClick();
            else
                MsgShow.MsgError("删除失败。", "系统消息");

        }


        private void ckbApplyDateTime_CheckedChanged(object sender, EventArgs e)
        {
            // The pickers are editable only while their checkbox is ticked.
            dtpApplyDateTimeStart.Enabled = ckbApplyDateTime.Checked;
            dtpApplyDateTimeEnd.Enabled = ckbApplyDateTime.Checked;
        }

        private void ckbAuthDateTime_CheckedChanged(object sender, EventArgs e)
        {
            dtpAuthDateTimeStart.Enabled = ckbAuthDateTime.Checked;
            dtpAuthDateTimeEnd.Enabled = ckbAuthDateTime.Checked;
        }
        /// <summary>
        /// 选择其他司试验人员 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectOtherPerson_Click(object sender, EventArgs e)
        {
            // GetUser returns a nullable pair whose Key is the user code and whose Value is the
            // display name.
            KeyValuePair<string, string>? user = (new ZrSystemManage.Helpers.User()).GetUser();
            if (!user.HasValue) return;
            var u = user.Value;
            txbApplyUserName.Text = u.Value;
            // The code must be set after the name, because changing the name text fires
            // txbUserName_TextChanged, which clears the code.
            txbApplyUserCode.Text = u.Key;
        }

        private void txbUserName_TextChanged(object sender, EventArgs e)
        {
            // Typing a name by hand drops any previously picked code, so getWhere then filters by
            // the name text alone.
            txbApplyUserCode.Text = "";
        }

    }
}
