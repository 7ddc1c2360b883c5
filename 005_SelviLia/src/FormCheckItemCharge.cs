/*
 * Edits the charge for each check item under one check class and one price system, plus the charge
 * sub-items of the selected item. Clicking a check class in the tree stores its code in
 * currentZrCode and loads the item grid through bllCheckCharge. Clicking an item row reloads the
 * lower sub-item grid through bllCheckItemChargeSub, and the sub-item add, modify and delete
 * actions refresh that grid by clicking btnRefshSub. The shared dataIsChange flag is set by any
 * cell edit in the item grid, is cleared only by a successful save, and is checked when the form
 * closes. Excel export picks classes in a tree dialog, and Excel import reads the first sheet of a
 * chosen file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZrUserFormBase;
using ZrApplicationMap;
using LorvoVel;
using BRARITOR.SystemExtendFunction;
using BRARITOR.Base.CommonFunctions;
using ZrControl;
using BRARITOR.Model;
using System.Linq;
using System.Collections;
using Aspose.Cells;
using BRARITOR.Base.SystemInfo;
using SelviLia.Model;
using SelviLia.Bll;
using Extend = BRARITOR.SystemExtendFunction.Extend;
using Helper = ZrUserFormBase.Helper;
namespace SelviLia
{
    public partial class FormCheckItemCharge : ZrUserFormBase.FormListBase
    {
        #region 全局变量

        /// <summary>
        /// Loads the item rows and saves their charges, and also provides the data for Excel export
        /// and import.
        /// </summary>
        private readonly BllCheckCharge bllCheckCharge = new BllCheckCharge();
        /// <summary>
        /// Set only when a check-class node is clicked, and passed to both reload and save. Until
        /// then it keeps its initial value, which bindingData checks with IsBlank before it loads
        /// anything.
        /// </summary>
        private string currentZrCode = "";
        /// <summary>
        /// Guid of the item whose sub-items are shown; it is set by btnRefshSub_Click and cleared
        /// when another check class is chosen.
        /// </summary>
        private string currentCheckItemGuid = "";

        /// <summary>
        /// Reloading the grid or changing the price system does not clear this flag, so the close
        /// prompt still appears after edits have been thrown away by a reload.
        /// </summary>
        private bool dataIsChange = false;
        #endregion
        public FormCheckItemCharge()
        {
            InitializeComponent();
            InitFormStyle(true);
            dgvData.AllowUserToAddRows = false;
            dgvData.AllowUserToDeleteRows = false;

            // Setting SelectedIndex raises SelectedIndexChanged, because that handler is already
            // wired in InitializeComponent. The refresh it triggers finds no class code yet and an
            // empty grid. ChargeSystems must hold at least one entry, or setting index 0 throws.
            cmbChargeSystem.Items.AddRange(ZrApplicationMap.ApplicationData.ChargeSystems);
            cmbChargeSystem.SelectedIndex = 0;

            lorvoVel1.Init(null, 0, null);
            // Subscribed after Init, so tree clicks are handled only once the tree is set up.
            lorvoVel1.CKTreeClickEvent += lorvoVel1_CKTreeClickEvent;

            // Registers dataGridFormat so that Status values are shown as text rather than
            // booleans.
            SetDataGridViewBinding(dgvData, dataGridFormat);
            dgvDataSub.CellFormatting += (s, e) =>
            {
            };
            // Fires when a cell first becomes dirty, before the value is committed, so typing and
            // then undoing an edit still counts as a change.
            dgvData.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (!dataIsChange) dataIsChange = true;
            };

            FormClosing += (s, e) =>
            {
                // Setting Cancel keeps the form open when the user declines to leave with unsaved
                // edits.
                if (dataIsChange)
                {
                    e.Cancel = !MsgShow.MsgOK("修改还未保存，是否退出？");
                }
            };

        }



        /// <summary>
        /// 检测分类树点击
        /// </summary>
        /// <param name="checkClassOut"></param>
        void lorvoVel1_CKTreeClickEvent(ClassTreeOut checkClassOut)
        {
            // Clicks on nodes that are not check classes change nothing. A class click replaces
            // the item rows, so the old sub-item grid is cleared as well.
            if (checkClassOut.IsCheckClass)
            {
                currentZrCode = checkClassOut.ZrCode;
                bindingData(checkClassOut.ZrCode);
                currentCheckItemGuid = null;
                dgvDataSub.DataSource = null;
            }
        }


        /// <summary>
        /// 绑定数据
        /// </summary>
        /// <param name="zrCode"></param>
        void bindingData(string zrCode)
        {
            if (zrCode.IsBlank()) return;

            // Rows depend on both the class code and the selected price system text, so the same
            // class shows different prices in each system.
            DataTable dt = bllCheckCharge.GetCheckItemByZrCode(zrCode, ApplicationData.FC1, cmbChargeSystem.Text);
            DataGridViewBinding(this.dgvData, dt, true);

            // Items that have sub-items show their name in red. For example, SubCount 2 turns it
            // red and 0 leaves it as is. SelectionForeColor is also set so the red stays visible
            // while the row is selected.
            for (int i = 0; i < dgvData.Rows.Count; i++)
            {
                if (Convert.ToInt32(dgvData.Rows[i].Cells["SubCount"].Value) > 0)
                {
                    dgvData.Rows[i].Cells["CheckItemName"].Style.ForeColor = Color.Red;
                    dgvData.Rows[i].Cells["CheckItemName"].Style.SelectionForeColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.dgvData.Rows.Count == 0)
            {
                MsgShow.MsgWarm("没有可保存的数据。");
                return;
            }
            // Commits the cell still in edit so that its typed value is the one checked below.
            dgvData.EndEdit();

            // Every money cell is checked before any charge is built, so one bad amount stops the
            // whole save and nothing is sent.
            for (int i = 0; i < dgvData.Rows.Count; i++)
            {
                if (!RegexValidTool.IsMoney(dgvData.Rows[i].Cells["CheckItemMoney"].Value, true))
                {
                    MsgShow.MsgError("请输入有效的金额，最多2位小数。");
                    return;
                }
            }
            List<ItemCharge> charges = new List<ItemCharge>();
            // A unit or remark that is too long stops the whole save. A row with a blank guid is
            // reported and skipped, and the other rows are still saved.
            for (int i = 0; i < dgvData.Rows.Count; i++)
            {
                String unit = Extend.ObjectToString(dgvData.Rows[i].Cells["Unit"].Value);
                String remark = Extend.ObjectToString(dgvData.Rows[i].Cells["Remark"].Value);
                if (unit.IsLengthThan(10))
                {
                    MsgShow.MsgWarm("单位输入过长，请输入不超过10个字符的数据。");
                    return;
                }

                if (remark.IsLengthThan(20))
                {
                    MsgShow.MsgWarm("备注输入过长，请输入不超过20个字符的数据。");
                    return;
                }
                string pitemGuid = dgvData.Rows[i].Cells["CheckItemGuid"].Value.ToString();
                if (pitemGuid.IsBlank())
                {
                    MsgShow.MsgError(string.Format("数据异常，参数:{0} CheckItemGuid 为空，请联系管理员。", dgvData.Rows[i].Cells["CheckItemAlias"].Value.ToString()));
                    continue;
                }
                charges.Add(new ItemCharge()
                {
                    CheckItemGuid = pitemGuid,
                    CheckItemMoney = Extend.ObjectToDecimal(dgvData.Rows[i].Cells["CheckItemMoney"].Value).ToRound(2),
                    Unit = unit,
                    Remark = remark
                });
            }
            // When every row was skipped, no save call is made.
            if (charges.NotHasItem()) return;
            bool result = bllCheckCharge.SaveCheckItemCharge(charges, currentZrCode, ApplicationData.FC1, cmbChargeSystem.Text, ZrApplicationMap.ApplicationData.MachineInfo);
            if (result)
            {
                // Only a successful save clears the change flag; after a failure the close prompt
                // still appears.
                dataIsChange = false;
                MsgTips.Show("保存成功，如未更新价格，请清除缓存或重新登录。");
            }
            else
            {
                MsgShow.ShowOperationFail();

            }

        }

        /// <summary>
        /// 数据列表显示格式转换
        /// </summary>
        /// <param name="ColumnName">列名称</param>
        /// <param name="Value">值（包含单位）</param>
        /// <returns></returns>
        private object dataGridFormat(string ColumnName, object Value)
        {
            // A DBNull or true Status is shown as available and false as disabled. Values in all
            // other columns pass through unchanged.
            if (ColumnName == "Status")
            {
                if (Value == DBNull.Value || Convert.ToBoolean(Value))
                {
                    return "可用";
                }
                else
                {
                    return "禁用";
                }
            }
            return Value;
        }

        /// <summary>
        /// 隐藏 or 显示 检测分类树
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChangeShow_Click(object sender, EventArgs e)
        {
            ZrUserFormBase.Helper.HideShowCKTree(sender, this.splitContainer1);
        }

        #region 收费细项
        /// <summary>
        /// 检测项目细项设置
        /// </summary>
        private void btnChargeSubSet_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns null after a message when no row is selected, so callers only need a blank
        /// check.
        /// </summary>
        private String getCheckItemGuid()
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgInfo("请选择要设置的行");
                return null;
            }
            return dgvData.SelectedRows[0].Cells["CheckItemGuid"].Value.ToString();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Reloads the current class in the current price system and discards unsaved cell
            // edits from the grid.
            bindingData(currentZrCode);
        }

        /// <summary>
        /// 收费细项新增按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddSub_Click(object sender, EventArgs e)
        {
            string checkItemGuid = getCheckItemGuid();
            if (checkItemGuid.IsBlank()) return;
            // A sub-item can only be added once its parent item has a price.
            if (dgvData.SelectedRows[0].Cells["CheckItemMoney"].Value.ToString().IsBlank())
            {
                MsgShow.MsgWarm("请先设置参数价格。");
                return;
            }
            // Highest 序号 in the shown sub-items, or 0 when there are none, passed to the edit
            // form. For example, 序号 values 1, 3 and 2 give 3. Field<int> needs that column to be a
            // non-null int.
            int maxOrderId = 0;
            if (dgvDataSub.DataSource is DataTable dt)
            {
                if (dt.HasRows())
                    maxOrderId = dt.AsEnumerable().Max(i => i.Field<int>("序号"));
            }
            FormCheckItemChargeSubEdit frmSub = new FormCheckItemChargeSubEdit(checkItemGuid, maxOrderId, cmbChargeSystem.Text);
            // A non-null dialog result means a sub-item was saved, so the grid is reloaded.
            if (frmSub.MyShowDialog() != null)
            {
                btnRefshSub.PerformClick();
            }

        }

        /// <summary>
        /// 收费细项修改按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModifySub_Click(object sender, EventArgs e)
        {
            if (dgvDataSub.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToUpdate();
                return;
            }

            // Builds the model from the sub-item grid's column names, so GetData must return
            // columns with exactly these names. The unit price is rounded to 2 decimals.
            T_CHR_CheckItemSet model = new T_CHR_CheckItemSet()
            {
                RowID = dgvDataSub.CurrentRow.Cells["RowID"].Value.ObjectToInt(),
                OrderNumber = dgvDataSub.CurrentRow.Cells["序号"].Value.ObjectToInt(),
                ChargeSystem = dgvDataSub.CurrentRow.Cells["价格体系"].Value.ObjectToString(),
                TypeName = dgvDataSub.CurrentRow.Cells["收费项目"].Value.ObjectToString(),
                ProjectType = dgvDataSub.CurrentRow.Cells["工程类型"].Value.ObjectToString(),
                UnitPrice = dgvDataSub.CurrentRow.Cells["单位价格"].Value.ObjectToDecimal().ToRound(2),
                QuantityFormula = dgvDataSub.CurrentRow.Cells["数量表达式"].Value.ObjectToString(),
                UseWhere = dgvDataSub.CurrentRow.Cells["使用条件"].Value.ObjectToString(),
                Status = dgvDataSub.CurrentRow.Cells["状态"].Value.ObjectToBool(),
                Remark = dgvDataSub.CurrentRow.Cells["备注"].Value.ObjectToString()
            };

            FormCheckItemChargeSubEdit frmEdit = new FormCheckItemChargeSubEdit(model);
            T_CHR_CheckItemSet newModel = frmEdit.MyShowDialog();
            if (newModel != null)
            {
                btnRefshSub.PerformClick();
            }
        }
        /// <summary>
        /// Maps Status text back to a bool: only 启用 gives true, and DBNull or any other text gives
        /// false.
        /// </summary>
        private object dataGridViewToModelConvert(string ColumnName, object Value)
        {
            if (ColumnName == "Status")
            {
                if (Value != DBNull.Value && Value.ToString() == "启用")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return Value;
        }

        /// <summary>
        /// Loads sub-items by item guid and price system, and deletes them by RowID.
        /// </summary>
        private readonly BllCheckItemChargeSub bllCheckItemChargeSub = new BllCheckItemChargeSub();
        /// <summary>
        /// 收费细项删除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteSub_Click(object sender, EventArgs e)
        {
            // Deleting needs a selected row and the user's confirmation. The grid is refreshed
            // only when the delete succeeds; a failed delete shows nothing.
            if (dgvDataSub.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToDelete();
            }
            else if (MsgShow.ShowComfirmToDelete())
            {
                int rowId = Convert.ToInt32(dgvDataSub.SelectedRows[0].Cells["RowID"].Value);

                if (bllCheckItemChargeSub.Delete(rowId))
                {
                    btnRefshSub.PerformClick();
                }
            }
        }
        #endregion

        /// <summary>
        /// 验证细项的备注字段
        /// </summary> 
        private void btnValidate_Click(object sender, EventArgs e)
        {

        }

        private void dgvData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking any cell reloads the sub-items for whichever item row is selected after the
            // click.
            btnRefshSub.PerformClick();
        }

        /// <summary>
        /// 刷新检测细项
        /// </summary>
        private void btnRefshSub_Click(object sender, EventArgs e)
        {
            // With no item row selected there is no item to show sub-items for, so the lower grid
            // is emptied.
            if (dgvData.Rows.Count == 0 || dgvData.SelectedRows.Count == 0)
            {
                dgvDataSub.DataSource = null;
                return;
            }

            string checkItemGuid = dgvData.SelectedRows[0].Cells["CheckItemGuid"].Value.ToString();


            currentCheckItemGuid = checkItemGuid;
            DataTable dt = bllCheckItemChargeSub.GetData(currentCheckItemGuid, ApplicationData.FC1, cmbChargeSystem.Text);
            dgvDataSub.DataSource = dt;
            // Hides dgvData's first column, which is RowID in the designer column order.
            dgvData.Columns[0].Visible = false;

        }

        /// <summary>
        /// 选择收费体系
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param> 
        private void cmbChargeSystem_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The items are reloaded before the sub-items, so the selected row's guid comes from
            // the data of the newly chosen system.
            btnRefresh.PerformClick();
            btnRefshSub.PerformClick();
        }

        /// <summary>
        /// 数据列表保留两位小数
        /// </summary>
        private void dgvData_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            int cIndex = dgvData.CurrentCell.ColumnIndex;
            // Only indexes 4 to 6 are handled, which in the designer order are the money, unit and
            // remark columns.
            if (cIndex < 4 || cIndex > 6) return;

            // The grid reuses one editing TextBox for all these columns, so old KeyPress handlers
            // are removed first. Without this, the number-only filter added for the money column
            // would also apply to unit and remark.
            BRARITOR.Base.CommonFunctions.AboutFormControls.ClearControlEvent(e.Control, "KeyPress");
            if (cIndex == 4)
            {
                TextBox tb = (TextBox)e.Control;
                tb.SetAcceptFloat();
            }

        }

        #region 复制体系
        /// <summary>
        /// 复制体系
        /// </summary> 
        private void btnCopy_Click(object sender, EventArgs e)
        {
            // The copy dialog gets every price system; a true result means a copy was made, so the
            // items are reloaded.
            FormCopyChargeSystem frmCopy = new FormCopyChargeSystem(ApplicationData.ChargeSystems.ToList());
            if (frmCopy.MyShowDialog())
            {
                btnRefresh_Click(null, null);
            }
        }
        #endregion

        #region 导入导出
        private void 导出Excel模版填写ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing is exported when the tree dialog is cancelled or no class is picked.
            IList<string> zrCodes = getSelectedZRCodes();
            if (zrCodes.NotHasItem()) return;
            DataTable dt = bllCheckCharge.GetCheckItemChargeByZrCodes(zrCodes, ApplicationData.FC1, cmbChargeSystem.Text);
            // The callback styles the exported workbook. The header row and columns 0 to 3 and 8
            // of each data row get a grey fill with thin borders, and columns 1 and columnCount
            // are hidden.
            Helper.ExportDataTableToExcel(dt, (rowCount, columnCount, book) =>
            {
                book.Worksheets[0].FreezePanes(1, 1, 1, columnCount);//冻结首行
                Style cstyle1 = book.Worksheets[0].Cells[0, 0].GetStyle();
                cstyle1.Pattern = BackgroundType.Solid;
                cstyle1.ForegroundColor = Color.LightGray;
                cstyle1.Borders[BorderType.TopBorder].LineStyle = CellBorderType.Thin;
                cstyle1.Borders[BorderType.BottomBorder].LineStyle = CellBorderType.Thin;
                cstyle1.Borders[BorderType.LeftBorder].LineStyle = CellBorderType.Thin;
                cstyle1.Borders[BorderType.RightBorder].LineStyle = CellBorderType.Thin;

                int[] IgnoreIndexs = { 0, 1, 2, 3 ,8};
                //设置背景色
                for (int ix = 0; ix <= columnCount; ix++)
                {
                    book.Worksheets[0].Cells[0, ix].SetStyle(cstyle1);
                }
                for (int rx = 1; rx <= rowCount; rx++)
                {
                    foreach (var ix in IgnoreIndexs)
                    {
                        book.Worksheets[0].Cells[rx, ix].SetStyle(cstyle1);
                    }
                }

                book.Worksheets[0].Cells.HideColumn(1);//隐藏检测参数编码
                book.Worksheets[0].Cells.HideColumn(columnCount);//隐藏价格体系
            }, string.Format("检测参数收费设置-{0}", DateTime.Now.ToZryyyyMMdd_HHmmssfff()));

        }

        private IList<string> getSelectedZRCodes()
        {
            Dictionary<string, string> dict = null;

            FormTreeForUser form = new FormTreeForUser(true, null, null);
            // The dialog returns its selection through this event, so dict is filled only if the
            // event fires before ShowDialog returns.
            form.GetSelectEvent += (Dictionary<string, string> result) =>
            {
                dict = result;
            };
            if (form.ShowDialog() != DialogResult.OK) return null;
            if (dict == null || dict.Count == 0) return null;
            // The dictionary keys are the selected class codes.
            return dict.Keys.ToList();
        }
        #endregion

        private void 导入ExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Dictionary<string, DataTable> dt = ZrUserFormBase.Helper.ImportDataTableFromExcel();
            if (dt.NotHasItem()) return;
            DataTable data = null;
            // Only the first table in the dictionary's enumeration order is imported; any other
            // sheets are ignored.
            foreach (var item in dt)
            {
                data = item.Value;
                break;
            }
            if (data.NotHasRows())
            {
                MsgShow.MsgWarm("没有数据。");
                return;
            }
            // Every required column must be present, or the import stops and names the first one
            // that is missing.
            var tableColumns = new string[] { "检测项目编码", "检测参数编码", "单价", "单位", "备注", "价格体系" };
            foreach (var name in tableColumns)
            {
                if (!data.Columns.Contains(name))
                {
                    MsgShow.MsgWarm($"文件中未包含必须的列：{name}。");
                    return;
                }
            }


            BaseResult result = bllCheckCharge.ImportCheckItemChargeByZrCodes(data
                , ApplicationData.FC1, ApplicationData.MachineInfo);
            // A blank Error means the import succeeded: the grid is reloaded and the Result text
            // is shown to the user.
            if (result.Error.IsBlank())
            {
                btnRefresh.PerformClick();
                MsgShow.MsgInfo(result.Result);
            }
            else
                MsgShow.MsgError(result.Error);
        }
    }
}
