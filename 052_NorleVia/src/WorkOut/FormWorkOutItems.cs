/*
 * A window that lists the catalogue items of the current FC and lets the user either maintain them
 * or pick one. When the window is Shown it loads the items through BllWorkOut.GetWorkOutTable,
 * keeps them in workOutItems, and copies them into a DataTable that is bound to the grid. The
 * constructor's mode controls the toolbar: mode 1 shows add, delete and modify, and any other mode
 * shows only select, which raises SelectedEvent with the chosen item and closes the window with
 * OK. After every change, and on refresh, the Shown handler runs again to reload the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Model;
using BRARITOR.SystemExtendFunction;
using ZrUserFormBase;
using ZrApplicationMap;

namespace NorleVia.WorkOut
{
    public partial class FormWorkOutItems : FormListBase
    {
        public delegate void SelectedHandler(WorkOutItem item);
        /// <summary>
        /// Select does nothing unless a handler is subscribed; the handler receives the item
        /// itself, not its row id.
        /// </summary>
        public event SelectedHandler SelectedEvent;
        readonly BllWorkOut bllWorkOut = new BllWorkOut();
        /// <summary>
        /// Defaults to 0 with the parameterless constructor. Mode 0 keeps the grid read-only with
        /// full-row selection; any other value adds a selection column.
        /// </summary>
        int Setmode;
        DataTable dtItems;
        WorkOutItem[] workOutItems;
        WorkOutItem workOutItem;

        public FormWorkOutItems()
        {
            InitializeComponent();
            Shown += formWorkOutItems_Shown;
        }

        public FormWorkOutItems(string mode) : this(mode.ToInt())
        {
            
        }

        public FormWorkOutItems(int mode) : this()
        {
            Setmode = mode;
            // Only mode 1 hides select; every other value hides add, delete and modify. The
            // parameterless constructor leaves all buttons visible.
            if (mode == 1)
            {
                btnSelected.Visible = false;
            }
            else
            {
                btnAdd.Visible = false;
                btnDel.Visible = false;
                btnModify.Visible = false;
            }
        }

        private void formWorkOutItems_Shown(object sender, EventArgs e)
        {
            var tuple = bllWorkOut.GetWorkOutTable(ApplicationData.FC1);
            // When loading fails, the message is shown and the previous workOutItems and grid
            // contents are left in place.
            if (tuple.Item1.IsNotBlank())
            {
                MsgShow.MsgError(tuple.Item1, "系统消息");
                return;
            }

            workOutItems = tuple.Item2;
            setDataSource();
            
        }

        private void initDataTable()
        {
            // The column order must match the Rows.Add order in setDataSource. RowID is hidden but
            // is needed to map grid rows back to items.
            dtItems = new DataTable();
            dtItems.Columns.Add("RowID", typeof(int));
            dtItems.Columns.Add("职务", typeof(string));
            dtItems.Columns.Add("绩效分类", typeof(string));
            dtItems.Columns.Add("申请类别", typeof(string));
            dtItems.Columns.Add("申请事项", typeof(string));
            dtItems.Columns.Add("单价", typeof(decimal));
        }
        private void setDataSource()
        {
            if (dtItems == null)
                initDataTable();

            // The rows are cleared and refilled, so a reload reuses the same table and binding.
            dtItems.Rows.Clear();
            for (int i = 0; i < workOutItems.Length; i++)
            {
                dtItems.Rows.Add(workOutItems[i].RowID, workOutItems[i].Job, workOutItems[i].PerformanceClassify, workOutItems[i].ItemClassify, workOutItems[i].ItemName, workOutItems[i].UnitPrice);
            }


            dgvData.DataSource = dtItems;
            dgvData.ReadOnly = false;
            Helper.DGV_HideColumns(dgvData, new[] { "RowID" });
            // The grid is made editable just before this so a selection column can be added; mode
            // 0 makes it read-only again.
            if (Setmode != 0)
            {
                Helper.DGV_AddColumnSelect(dgvData);
            }
            else
            {
                dgvData.ReadOnly = true;
                dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
        }

        private void btnSelected_Click(object sender, EventArgs e)
        {
            if (workOutItems.NotHasItem())
            {
                MsgShow.MsgWarm("没有可操作的数据。", "系统消息");
                return;
            }

            if (SelectedEvent == null)
                return;

            // With no current row, index stays 0 and the first item is chosen. Otherwise the row's
            // RowID is looked up in the array, so the right item is found even if the grid order
            // differs.
            int index = 0;
            if (dgvData.CurrentRow != null)
            {
                var rowId = dgvData.CurrentRow.Cells["RowID"].Value.ObjectToInt();
                index = Array.FindIndex(workOutItems, w => w.RowID == rowId);
            }
            SelectedEvent(workOutItems[index]);

            // Setting DialogResult on a modal form closes it and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// 新增事项。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // An id of 0 opens the add form in create mode. The list reloads only when that form
            // returns OK.
            var addModifyForm = new FormWorkOutItemsAdd(0);
            if (addModifyForm.ShowDialog() == DialogResult.OK)
            {
                //新增保存后同步将当前显示设置为保存后的状态。
                formWorkOutItems_Shown(null, null);
            }
        }
        private void btnDel_Click(object sender, EventArgs e)
        {
            // getRowIDs warns the user and returns null when nothing is selected.
            var ids = getRowIDs();
            if (ids.NotHasItem())
                return;
            string tip = "确认删除所选数据吗？";
            if (MsgShow.MsgOK(tip, "系统消息") == false)
                return;

            bool r = bllWorkOut.DeleteWorkItems(ids);
            if (r)
                formWorkOutItems_Shown(null, null);//重新查询，界面同步。
            else
                MsgShow.MsgError("删除失败。", "系统消息");
        }
        private void btnModify_Click(object sender, EventArgs e)
        {
            // Returns 0 for an empty grid. When there is no current row, the first cell is
            // selected, so the first row is edited.
            var applyId = getSelectedApplyID();
            if(applyId <= 0)
                return;

            if (applyId > 0)
            {
                // The edit form receives both the id and the already-loaded item.
                workOutItem = workOutItems.FirstOrDefault(w => w.RowID == applyId);
                var addModifyForm = new FormWorkOutItemsAdd(applyId, workOutItem);
                if (addModifyForm.ShowDialog() == DialogResult.OK)
                {
                    //保存后同步将当前显示设置为保存后的状态。
                    formWorkOutItems_Shown(null, null);
                }
            }
        }

        /// <summary>
        /// 获取选择的RowIDs，并校验其状态数据。
        /// </summary>
        /// <param name="needStatus">需要的状态</param>
        /// <returns></returns>
        private IList<int> getRowIDs(int needStatus)
        {
            var ids = Helper.DGV_GetSelectedRowIDs(dgvData);
            if (ids.NotHasItem())
            {
                MsgShow.MsgWarm("没有选择数据", "系统消息");
                return null;
            }

            //从DGV的数据中不好获取状态，故从数据库中获取。
            Dictionary<int, int> dictStatus = bllWorkOut.GetStatus(ids);
            //对比一致性。
            if (dictStatus.NotHasItem() || dictStatus.Count != ids.Count())
            {
                MsgShow.MsgWarm("数据异常，请联系管理员。", "系统消息");
                return null;
            }
            if (ids.NotHasItem())
            {
                MsgShow.MsgWarm("没有符合条件的数据。", "系统消息");
                return null;
            }
            return ids;
        }

        private IList<int> getRowIDs()
        {
            var ids = Helper.DGV_GetSelectedRowIDs(dgvData);
            if (ids.NotHasItem())
            {
                MsgShow.MsgWarm("没有选择数据", "系统消息");
                return null;
            }

            if (ids.NotHasItem())
            {
                MsgShow.MsgWarm("没有符合条件的数据。", "系统消息");
                return null;
            }
            return ids;
        }

        private int getSelectedApplyID()
        {
            if (dgvData.Rows.Count == 0)
            {
                MsgShow.MsgWarm("没有数据", "系统消息");
                return 0;
            }

            if (dgvData.CurrentRow == null)
                dgvData.CurrentCell = dgvData[0, 0];

            return dgvData.CurrentRow.Cells["RowID"].Value.ObjectToInt();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            formWorkOutItems_Shown(null, null);
        }
    }
}
