/*
 * Shows records from bllInStorage in a paged grid with filtering, viewing, adding, editing,
 * deleting and export. Init loads the tree and the combo sources, then bindingData asks
 * BLLInStorage.GetPage for data using a code list and the WHERE text from getWhere, hands the
 * result to winFormPager1 and binds the current page to dgvData. The toolbar handlers copy the
 * selected row, by column name, into a T_CK_SampleInOrder and pass it to FormInStorageListEdit.
 * Add and delete re-query the grid, while update patches the selected row in place. currentZrCode
 * is set by a tree click and cleared when the tree is hidden, and it decides which codes the next
 * query uses.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZrUserFormBase;
using BRARITOR.SystemExtendFunction;
using BRARITOR.Base.CommonFunctions;

using ZrDbComponent;
using ZrControl;
using ObraTo.SampleIn;

using ObraTo.SmpStorage.InStorage;
using ObraTo.SmpStorage.InStorage.Entity;
using ObraTo.SmpStorage.InStorage.BLL;
using ZrCommon;
using ZrApplicationMap;

using BRARITOR.Sample;
namespace ObraTo.SmpStorage.InStorage
{
    public partial class FormInStorageList : FormListBase
    {
        /// <summary>
        /// Empty means no single tree node is chosen, so bindingData falls back to the tree's whole
        /// ListZrCode.
        /// </summary>
        string currentZrCode = "";
        string currentName = "";
        BLLInStorage bllInStorage = new BLLInStorage();
        Helper help = new Helper();
        /// <summary>
        /// Rebuilt on every bindingData call and passed to GetPage as the set of codes to query.
        /// </summary>
        List<String> listZrCode = new List<string>();
        public FormInStorageList()
        {
            // Init needs the designer controls, so it must run after InitializeComponent.
            InitializeComponent();
            Init();
            // Runs after Init and replaces the designer's Fill mode, so columns keep their own
            // widths.
            dgvData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
        }
        public override void Init()
        {
            base.Init();

            // The tree is filled from the codes returned by GetNeedShowZrCodes before any query
            // runs, so its ListZrCode is ready for the first bindingData.
            lorvoVel1.Init(bllInStorage.GetNeedShowZrCodes(ZrApplicationMap.ApplicationData.FC1), 0);//初始化目录树
            lorvoVel1.CKTreeClickEvent += new LorvoVel.CheckClassTreeForUser.CKTreeClickHandler(lorvoVel1_CKTreeClickEvent);
            winFormPager1.PageIndexChanged += new EventHandler(winFormPager1_PageIndexChanged);


            SetDataGridViewBinding(dgvData, null);//必须加上这句话 
            // For any column whose name contains 日期, a non-empty value is shown through
            // ObjectToDateString instead of its raw text.
            dgvData.CellFormatting += (s, e) =>
            {
                if (dgvData.Columns[e.ColumnIndex].Name.Contains("日期") && !string.IsNullOrEmpty(e.Value.ToString()))
                {
                    e.Value = e.Value.ObjectToDateString();
                }
            };//DataGridViewCellFormattingEventArgs
            // The combo sources are loaded before the first query, and getWhere reads the combo
            // texts.
            F11Initial();
            bindingData();
        }
        private void winFormPager1_PageIndexChanged(object sender, EventArgs e)
        {
            // winFormPager1 already holds the data given to Initial in bindingData, so a page
            // change only rebinds the grid and does not re-query.
            DataTable table = winFormPager1.GetPageData();
            dgvData.DataSource = table;
        }
        private void F11Initial()
        {
            // Each combo is filled with the list for its SampleF11FieldName, using the current
            // FC1.
            help.getF11DataSource(txbInStorageName, SampleF11FieldName.样品管理仓库名称.ToString(), true, ZrApplicationMap.ApplicationData.FC1);
            help.getF11DataSource(txbInType, SampleF11FieldName.样品管理入库类别.ToString(), true, ZrApplicationMap.ApplicationData.FC1);
            help.getF11DataSource(txbStorageUserName, SampleF11FieldName.样品管理仓管员.ToString(), true, ZrApplicationMap.ApplicationData.FC1);

            // The same F11 handler is attached to all three combos. When the box is not read-only,
            // it opens the dictionary editor for its ZrField. If the editor reports a change
            // (Item1), the list is reloaded, and a non-empty Item2 becomes the box text.
            txbInStorageName.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.F11)
                {
                    ZrDynamicComboBox currentBox = s as ZrDynamicComboBox;
                    if (!currentBox.ZrIsReadOnly)
                    {
                        string f = "ALL";
                        var v = ZrDictionaryFactory.CreateInstace().ShowFormToEidt(f, currentBox.ZrField);
                        if (v.Item1)
                        {
                            // The third argument is true only when ZrEnumType is 2, as set in the
                            // designer.
                            help.getF11DataSource(currentBox, currentBox.ZrField, currentBox.ZrEnumType == 2, ZrApplicationMap.ApplicationData.FC1);
                        }
                        if (!string.IsNullOrEmpty(v.Item2))
                        {
                            currentBox.Text = v.Item2;
                        }
                    }
                }
            };
            txbInType.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.F11)
                {
                    ZrDynamicComboBox currentBox = s as ZrDynamicComboBox;
                    if (!currentBox.ZrIsReadOnly)
                    {
                        string f = "ALL";
                        var v = ZrDictionaryFactory.CreateInstace().ShowFormToEidt(f, currentBox.ZrField);
                        if (v.Item1)
                        {
                            help.getF11DataSource(currentBox, currentBox.ZrField, currentBox.ZrEnumType == 2, ZrApplicationMap.ApplicationData.FC1);
                        }
                        if (!string.IsNullOrEmpty(v.Item2))
                        {
                            currentBox.Text = v.Item2;
                        }
                    }
                }
            };
            txbStorageUserName.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.F11)
                {
                    ZrDynamicComboBox currentBox = s as ZrDynamicComboBox;
                    if (!currentBox.ZrIsReadOnly)
                    {
                        string f = "ALL";
                        var v = ZrDictionaryFactory.CreateInstace().ShowFormToEidt(f, currentBox.ZrField);
                        if (v.Item1)
                        {
                            help.getF11DataSource(currentBox, currentBox.ZrField, currentBox.ZrEnumType == 2, ZrApplicationMap.ApplicationData.FC1);
                        }
                        if (!string.IsNullOrEmpty(v.Item2))
                        {
                            currentBox.Text = v.Item2;
                        }
                    }
                }
            };
        }
        /// <summary>
        /// 目录树选项更改后触发，即重新绑定数据
        /// </summary>
        /// <param name="checkClassOut"></param>
        private void lorvoVel1_CKTreeClickEvent(LorvoVel.ClassTreeOut checkClassOut)
        {
            // Clicks on nodes where IsCheckClass is false are ignored, and the current filter
            // stays unchanged.
            if (checkClassOut.IsCheckClass)
            {
                currentZrCode = checkClassOut.ZrCode;
                currentName = checkClassOut.Name;
                bindingData();
            }
        }
        private void initFormPager()
        {
            winFormPager1.PageIndexChanged += (s, e) =>
            {
                dgvData.DataSource = winFormPager1.GetPageData();
            };
            dgvData.CellFormatting += (s, e) =>
            {
                if (dgvData.Columns[e.ColumnIndex].Name.Contains("日期") && !string.IsNullOrEmpty(e.Value.ToString()))
                {
                    e.Value = ((DateTime)(e.Value)).ToZrDate();
                }
            };
        }

        private void bindingData()
        {
            // With no chosen node, every code in the tree's ListZrCode is queried, or an empty
            // list if the tree has none. A chosen node restricts the query to that one code.
            if (string.IsNullOrEmpty(currentZrCode))
            { listZrCode = new List<string>(); if (lorvoVel1.ListZrCode != null) { listZrCode = lorvoVel1.ListZrCode; } }
            else
            { listZrCode = new List<string>(); listZrCode.Add(currentZrCode); }
            var pagedata = bllInStorage.GetPage(listZrCode, getWhere(), ApplicationData.FC1);
            winFormPager1.Initial(pagedata);
            DataTable table = winFormPager1.GetPageData();
            // Columns are generated from this table, so hiding columns has to come after this
            // binding.
            dgvData.DataSource = table;
            // The columns below stay in the table, hidden, because btnOpen and btnUpdate read them
            // by name.
            ZrUserFormBase.Helper.HideDataGridViewColumns(dgvData, new string[] { "ZrCode", "RowID" });//这个方法把设为主键的ZrCode,RowID,隐藏掉
           
            if (dgvData.Columns.Contains("FC"))
                dgvData.Columns["FC"].Visible = false;
            if (dgvData.Columns.Contains("制单人ID"))
                dgvData.Columns["制单人ID"].Visible = false;
            if (dgvData.Columns.Contains("检测项目Code"))
                dgvData.Columns["检测项目Code"].Visible = false;
        }
        private static string escapeSql(string value)
        {
            // Doubles each single quote so a typed value stays inside its quoted LIKE literal. For
            // example, a'b becomes a''b.
            return value.Replace("'", "''");
        }
        /// <summary>
        /// 生成查询条件
        /// </summary>
        private string getWhere()
        {
            //查询条件
            string strWhere = "";
            // Each filled field adds one LIKE clause ending in " and". An empty field adds
            // nothing.
            if (!string.IsNullOrEmpty(textInOrderID.Text))
            {
                strWhere += string.Format(" InOrderID like '%{0}%' and", escapeSql(textInOrderID.Text));
            }
            if (!string.IsNullOrEmpty(textSampleID.Text))
            {
                strWhere += string.Format(" SampleID like '%{0}%' and", escapeSql(textSampleID.Text));
            }
            if (!string.IsNullOrEmpty(txbInStorageName.Text))
            {
                strWhere += string.Format(" InStorageName like '%{0}%' and", escapeSql(txbInStorageName.Text));
            }
            if (!string.IsNullOrEmpty(txbInType.Text))
            {
                strWhere += string.Format(" InType like '%{0}%' and", escapeSql(txbInType.Text));
            }
            if (chb入库.Checked)
            {
                if (dtp入库From != null && dtp入库Tooo != null)
                {
                    // The upper bound is the day after the To date and is exclusive, so records
                    // from any time on the To day still match. For example, From D and To D give D
                    // <= time < D+1.
                    strWhere += string.Format(" '{0}'<=InOrderTime and InOrderTime<'{1}' and", dtp入库From.Value.ToString("yyyy-MM-dd"), dtp入库Tooo.Value.AddDays(1).ToString("yyyy-MM-dd"));
                }
            }
            if (chb制单.Checked)
            {
                if (dtp制单From != null && dtp制单Tooo != null)
                {
                    strWhere += string.Format(" '{0}'<=CreateOrderTime and CreateOrderTime<'{1}' and", dtp制单From.Value.ToString("yyyy-MM-dd"), dtp制单Tooo.Value.AddDays(1).ToString("yyyy-MM-dd"));
                }
            }
            // TrimEnd removes trailing a, n and d characters, so " X like '%1%' and" becomes " X
            // like '%1%' ". The closing quote or space stops the trim. With no filters, the result
            // is an empty string.
            strWhere = strWhere.TrimEnd("and".ToCharArray());
            return strWhere;
        }
        /// <summary>
        /// 判断截止日期是否大于等于起始日期，是返回false，否返回true
        /// </summary>
        /// <param name="date1"></param>
        /// <param name="date2"></param>
        /// <returns></returns>
        private bool isCheckDate(DateTimePicker date1, DateTimePicker date2)
        {
            // The start is placed at midnight and the end at 23:59:59, so an equal From and To
            // pass the check. If From is D+1 and To is D, start is later than end, and the method
            // returns true, which blocks the search.
            DateTime start = Convert.ToDateTime(date1.Value.ToString("yyyy-MM-dd 00:00:00"));
            DateTime end = Convert.ToDateTime(date2.Value.ToString("yyyy-MM-dd 23:59:59"));
            if (start < end) return false;
            else return true;
        }

        private void btnOpen_Click(object sender, EventArgs e)//查看样品入库单
        {
            // Every cell read below needs a selected row. When nothing is selected, the user is
            // told to select one.
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToUpdate();
                return;
            }
            T_CK_SampleInOrder sampleInOrder = new T_CK_SampleInOrder();
            // The cells are looked up by column header. Each named column, including the hidden
            // 检测项目Code, 制单人ID and FC, must exist in the page table.
            sampleInOrder.RowID = dgvData.SelectedRows[0].Cells["RowID"].Value.ToString().ToInt();
            sampleInOrder.InOrderID = dgvData.SelectedRows[0].Cells["入库单号"].Value.ToString();
            sampleInOrder.InStorageName = dgvData.SelectedRows[0].Cells["仓库名称"].Value.ToString();
            sampleInOrder.InType = dgvData.SelectedRows[0].Cells["入库类别"].Value.ToString();
            sampleInOrder.InOrderTime = dgvData.SelectedRows[0].Cells["入库日期"].Value.ObjectToDate();
            sampleInOrder.SampleidItems = dgvData.SelectedRows[0].Cells["样品编号"].Value.ToString();
            sampleInOrder.CheckItems = dgvData.SelectedRows[0].Cells["检测项目"].Value.ToString();
            sampleInOrder.ZrCodeItems = dgvData.SelectedRows[0].Cells["检测项目Code"].Value.ToString();
            sampleInOrder.CreateUserCode = dgvData.SelectedRows[0].Cells["制单人ID"].Value.ToString();
            sampleInOrder.CreateUserName = dgvData.SelectedRows[0].Cells["制单人"].Value.ToString();
            sampleInOrder.StorageUserName = dgvData.SelectedRows[0].Cells["仓管员"].Value.ToString();
            sampleInOrder.CreateOrderTime = dgvData.SelectedRows[0].Cells["制单日期"].Value.ObjectToDate();
            sampleInOrder.Remark = dgvData.SelectedRows[0].Cells["备注"].Value.ToString();
            sampleInOrder.FC = dgvData.SelectedRows[0].Cells["FC"].Value.ToString();

            FormInStorageListEdit form = new FormInStorageListEdit();
            form.MyShowDialog(StorageOperationType.查看, sampleInOrder);
        }

        private void dgvData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Reuses the view path. The clicked cell is ignored, and the selected row is used.
            btnOpen_Click(null, null);
        }

        private void btnChangeShow_Click(object sender, EventArgs e)
        {
            // The designer starts with the tree panel collapsed, so the first click shows it and
            // sets the text to 隐藏.
            splitContainer1.Panel1Collapsed = !splitContainer1.Panel1Collapsed;
            if (splitContainer1.Panel1Collapsed)
            {
                // Hiding the tree drops the chosen node. The grid is not re-queried here, but the
                // next query uses the tree's full ListZrCode.
                currentZrCode = string.Empty;
            }
            btnChangeShow.Text = btnChangeShow.Text == "显示" ? "隐藏" : "显示";
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The 入库 range is checked first, and only one error is shown per click. The grid is
            // rebound only when every enabled range is valid.
            if (chb入库.Checked && isCheckDate(dtp入库From, dtp入库Tooo))
            {
                MessageBox.Show("查询的委托起始时间不能大于结束时间.", "查询条件", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (chb制单.Checked && isCheckDate(dtp制单From, dtp制单Tooo))
            {
                MessageBox.Show("查询的试验起始时间不能大于结束时间.", "查询条件", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
                bindingData();
        }

        /// <summary>
        /// Both checkboxes share this handler. It sets the Enabled state of all four pickers from
        /// both boxes, so it does not matter which box fired.
        /// </summary>
        private void chb委托_CheckedChanged(object sender, EventArgs e)
        {
            dtp入库From.Enabled  = chb入库.Checked;
            dtp入库Tooo.Enabled = chb入库.Checked;

            dtp制单From.Enabled = chb制单.Checked;
            dtp制单Tooo.Enabled = chb制单.Checked;
        }

        private void Resetbtn_Click(object sender, EventArgs e)
        {
            // Only the direct children of Searchpanel are reset. Unchecking a box fires its
            // CheckedChanged handler, which disables its pickers. The grid is not re-queried.
            foreach (Control item in this.Searchpanel.Controls)
            {
                if (item is TextBox)
                {
                    item.Text = "";
                }
                else if (item is CheckBox)
                {
                    CheckBox checkbox = (CheckBox)item;
                    checkbox.Checked = false;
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
            // The header row (RowIndex -1) and every column except 0 are ignored.
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
            {
                // Toggles the first cell: null becomes 1, "1" becomes 0, and any other value
                // becomes 1.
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

        private void btnComplete_Click(object sender, EventArgs e)//添加样品入库单
        {
            FormInStorageListEdit form = new FormInStorageListEdit();
            // The dialog is opened with no entity in 新增 mode, and the list is re-queried
            // afterwards whatever the dialog returned.
            form.MyShowDialog(StorageOperationType.新增, null);
            bindingData();
            winFormPager1.RefreshData();
        }
        /// <summary>
        /// 导出信息
        /// </summary>
        private void btn导出_Click(object sender, EventArgs e)
        {
            ZrUserFormBase.Helper.ExportGridViewToExcel(this.dgvData);
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToUpdate();
                return;
            }
            // The row is copied the same way as in btnOpen_Click, so the same named columns are
            // required.
            T_CK_SampleInOrder sampleInOrder = new T_CK_SampleInOrder();
            sampleInOrder.RowID = dgvData.SelectedRows[0].Cells["RowID"].Value.ToString().ToInt();
            sampleInOrder.InOrderID = dgvData.SelectedRows[0].Cells["入库单号"].Value.ToString();
            sampleInOrder.InStorageName = dgvData.SelectedRows[0].Cells["仓库名称"].Value.ToString();
            sampleInOrder.InType = dgvData.SelectedRows[0].Cells["入库类别"].Value.ToString();
            sampleInOrder.InOrderTime = dgvData.SelectedRows[0].Cells["入库日期"].Value.ObjectToDate();
            sampleInOrder.SampleidItems = dgvData.SelectedRows[0].Cells["样品编号"].Value.ToString();
            sampleInOrder.CheckItems = dgvData.SelectedRows[0].Cells["检测项目"].Value.ToString();
            sampleInOrder.ZrCodeItems = dgvData.SelectedRows[0].Cells["检测项目Code"].Value.ToString();
            sampleInOrder.CreateUserCode = dgvData.SelectedRows[0].Cells["制单人ID"].Value.ToString();
            sampleInOrder.CreateUserName = dgvData.SelectedRows[0].Cells["制单人"].Value.ToString();
            sampleInOrder.StorageUserName = dgvData.SelectedRows[0].Cells["仓管员"].Value.ToString();
            sampleInOrder.CreateOrderTime = dgvData.SelectedRows[0].Cells["制单日期"].Value.ObjectToDate();
            sampleInOrder.Remark = dgvData.SelectedRows[0].Cells["备注"].Value.ToString();
            sampleInOrder.FC = dgvData.SelectedRows[0].Cells["FC"].Value.ToString();
            FormInStorageListEdit form = new FormInStorageListEdit();
            Tuple<bool, T_CK_SampleInOrder> tuple = form.MyShowDialog(StorageOperationType.修改, sampleInOrder);
            // When the dialog reports success, only these eight cells are written back from the
            // returned entity, and the grid is not re-queried.
            if (tuple.Item1)
            {
                dgvData.SelectedRows[0].Cells["仓库名称"].Value = tuple.Item2.InStorageName;
                dgvData.SelectedRows[0].Cells["入库类别"].Value = tuple.Item2.InType;
                dgvData.SelectedRows[0].Cells["入库日期"].Value = tuple.Item2.InOrderTime;
                dgvData.SelectedRows[0].Cells["样品编号"].Value = tuple.Item2.SampleidItems;
                dgvData.SelectedRows[0].Cells["检测项目"].Value = tuple.Item2.CheckItems;
                dgvData.SelectedRows[0].Cells["检测项目Code"].Value = tuple.Item2.ZrCodeItems;
                dgvData.SelectedRows[0].Cells["仓管员"].Value = tuple.Item2.StorageUserName;
                dgvData.SelectedRows[0].Cells["备注"].Value = tuple.Item2.Remark;
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToDelete();
                return;
            }
            DataTable detailTable;
            List<T_CK_SampleInOrderDetail> listDetail = new List<T_CK_SampleInOrderDetail>();
            bool msg = false;
            if (dgvData.SelectedRows[0].Cells["入库单号"].ToString().Length == 0) return;
            if (BRARITOR.Base.CommonFunctions.MsgShow.ShowComfirmToDelete())
            {
                // The detail rows are read before anything is deleted, because
                // UpdateIsInStorageFlag needs the mapped list after those rows are gone.
                detailTable = bllInStorage.GetSampleInOrderDetail(dgvData.SelectedRows[0].Cells["入库单号"].Value.ToString(), ZrApplicationMap.ApplicationData.FC1);
                if (detailTable != null && detailTable.Rows.Count > 0)
                {
                    listDetail = new DTOAutoMapper<T_CK_SampleInOrderDetail>().FillModel(detailTable);
                }
                if (listDetail.Count > 0)
                {
                    // Each call overwrites msg, so only the result of DelSampleInOrder decides the
                    // message shown below.
                    msg = bllInStorage.DelSampleInOrderDetail(dgvData.SelectedRows[0].Cells["入库单号"].Value.ToString(), ZrApplicationMap.ApplicationData.FC1);
                    msg = bllInStorage.UpdateIsInStorageFlag(false, listDetail);
                }
                msg = bllInStorage.DelSampleInOrder(dgvData.SelectedRows[0].Cells["入库单号"].Value.ToString(), ZrApplicationMap.ApplicationData.FC1);
                // On success the grid is re-queried, so the deleted order leaves the current page.
                if (msg)
                {
                    ZrUserFormBase.Helper.ShowOperateResult(true);
                    bindingData();
                }
                else
                    BRARITOR.Base.CommonFunctions.MsgShow.ShowOperationFail();
            }
        }
    }
}
