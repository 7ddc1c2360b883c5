/*
 * Shows a modal dialog with two grids of charge lines, one for test items and one for additional
 * charges, and returns the edited rows together with their sums. A constructor first loads rows
 * from the business layer, either by commission code filtered to a list of check items or by
 * sample id. MyShowDialog must then be called: it sets the calculation mode, may replace the
 * loaded rows with lists the caller passes, and shows the form. While the form is open,
 * CellValueChanged handlers recompute row amounts and refresh the status bar totals. Confirm runs
 * a validation, and GetChargeDetail reads every grid row back into DTOs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.SystemExtendFunction;
using SelviLia.Model;
using SelviLia.Bll;
using ZrControl;
using ZrUserFormBase;
using System.Linq;
using BRARITOR.Base.SystemInfo;
using ZrApplicationMap;
using BRARITOR.Base.CommonFunctions;
using AmountCalcClassifyEnum = BRARITOR.Base.SystemInfo.bratalinEnum.AmountCalcClassifyEnum;

namespace SelviLia
{
    public partial class FormChargeDetail : FormListBase
    {
        /// <summary>
        /// Supplies the rows for both loading paths: check item charges and additional charges.
        /// </summary>
        private BllChargeDetail bllChargeDetail = new BllChargeDetail();
        /// <summary>
        /// Written by both constructors and copied onto every returned detail row as ZRCode.
        /// </summary>
        private readonly string _zrCode = null;
        private string myProjectType = null;
        private Dictionary<string, ZrCHKFormBase.CtrlItem> dicAllCustomCtrlItem = null;
        private readonly string _sampleId = null;
        /// <summary>
        /// Check item names separated by "、"; bindingDataByZrCode keeps only rows whose
        /// CheckItemName appears in this list.
        /// </summary>
        private string currentCheckItemsReal = null;
        private readonly string _chargeSystem = null;//收费标准ID

        /// <summary>
        /// Set only in MyShowDialog; until then it holds the enum's default value.
        /// </summary>
        private AmountCalcClassifyEnum amountCalcClassify;
        /// <summary>
        /// True for every mode except HandInput. When true, editing Qty or UnitPrice recomputes the
        /// amounts; when false, the user types ChargeAmount and CellEndEdit mirrors it into
        /// ActualAmount.
        /// </summary>
        private bool isCalcChargeAmount => !amountCalcClassify.Equals(AmountCalcClassifyEnum.HandInput);//是否根据数量与单价自动计算或者需要手工录入收费金额


        public FormChargeDetail()
        {
            // Controls must exist before the bindings and event hooks below touch the grids.
            InitializeComponent();
            this.SetDataGridViewBinding(this.dgvCheckItem, null);
            this.SetDataGridViewBinding(this.dgvAddition, null);

            // These only act in hand-input mode, after the user finishes typing a charge amount.
            this.dgvAddition.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAddition_CellEndEdit);
            this.dgvCheckItem.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCheckItem_CellEndEdit);
            // The per-row recompute handlers are subscribed before the total handlers, so a
            // recompute writes ChargeAmount first and the total handler then sees the new value.
            this.dgvCheckItem.CellValueChanged += new DataGridViewCellEventHandler(dgvCheckItem_CellValueChanged);
            this.dgvAddition.CellValueChanged += new DataGridViewCellEventHandler(dgvAddition_CellValueChanged);



            // Unlike the recompute handlers, these stay attached in every mode, so the status bar
            // follows ChargeAmount edits made by hand as well.
            this.dgvCheckItem.CellValueChanged += new DataGridViewCellEventHandler(dgvCheckItem_CellValueChangedTotal);
            this.dgvAddition.CellValueChanged += new DataGridViewCellEventHandler(dgvAddition_CellValueChangedTotal);
            // Brings the status labels in line with whatever rows the grids hold right after
            // construction.
            setTotal(this.dgvCheckItem);
            setTotal(this.dgvAddition);
        }

        /// <summary>
        /// Loads by sample id after this() has built the grids and attached their handlers.
        /// </summary>
        public FormChargeDetail(string zrCode, string sampleId, string chargeSystem) : this()
        {
            _zrCode = zrCode;
            _sampleId = sampleId;
            _chargeSystem = chargeSystem;
            bindingDataBySampleId();
        }
        /// <summary>
        /// If checkItemReal is null or empty nothing is loaded, and both grids keep the rows left
        /// by the default constructor.
        /// </summary>
        public FormChargeDetail(string zrCode, string MyProjectType, string checkItemReal, Dictionary<string, ZrCHKFormBase.CtrlItem> DicAllCustomCtrlItem, string chargeSystem) : this()
        {
            dicAllCustomCtrlItem = DicAllCustomCtrlItem;
            _zrCode = zrCode;
            myProjectType = MyProjectType;
            _chargeSystem = chargeSystem;

            if (!string.IsNullOrEmpty(checkItemReal))
            {
                currentCheckItemsReal = checkItemReal;
                bindingDataByZrCode();
            }
        }

        /// <summary>
        /// Keys of dict are CheckItemGuid values. Only matching rows get the new quantity and a
        /// recomputed amount; other rows are left as they are. This runs in either calculation
        /// mode.
        /// </summary>
        public void SetQty(Dictionary<string, int> dict)
        {
            if (dgvCheckItem.Rows.Count == 0) return;

            for (int i = 0; i < dgvCheckItem.Rows.Count; i++)
            {
                string cellValue = dgvCheckItem.Rows[i].Cells["CheckItemGuid"].Value.ToString();

                if (dict.ContainsKey(cellValue))
                {
                    // In automatic mode this write also fires dgvCheckItem_CellValueChanged, so
                    // setQtyChange below recomputes the same row a second time with the same
                    // result.
                    dgvCheckItem.Rows[i].Cells["Qty"].Value = dict[cellValue];

                    setQtyChange(i);
                }
            }
        }
        /// <summary>
        /// Reads Qty as a decimal and writes a non-positive quantity back as 1.00. Example:
        /// UnitPrice 8.5 and Qty 3 give ChargeAmount 25.50, which is then copied into ActualAmount.
        /// Writing ChargeAmount also refreshes the status bar through the total handler.
        /// </summary>
        private void setQtyChange(int rowIndex)
        {
            decimal unitPrice = dgvCheckItem.Rows[rowIndex].Cells["UnitPrice"].Value.ObjectToDecimal();
            decimal Qty = dgvCheckItem.Rows[rowIndex].Cells["Qty"].Value.ObjectToDecimal();
            if (Qty <= 0)
            {
                Qty = 1.00m;
                dgvCheckItem.Rows[rowIndex].Cells["Qty"].Value = Qty;
            }
            dgvCheckItem.Rows[rowIndex].Cells["ChargeAmount"].Value = (unitPrice * Qty).ToRound(2);
            dgvCheckItem.Rows[rowIndex].Cells["ActualAmount"].Value = dgvCheckItem.Rows[rowIndex].Cells["ChargeAmount"].Value;
            dgvCheckItem.Invalidate();
        }

        //单元格值修改结束事件
        private void dgvCheckItem_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Hand-input mode only. ActualAmount is a hidden column, and it is what
            // getCheckItemCharge sums, so a typed ChargeAmount has to be copied into it or the
            // returned charge would not change.
            if (!isCalcChargeAmount && e.RowIndex > -1 && e.ColumnIndex == this.dgvCheckItem.Columns["ChargeAmount"].Index)
                dgvCheckItem.Rows[e.RowIndex].Cells["ActualAmount"].Value = dgvCheckItem.Rows[e.RowIndex].Cells["ChargeAmount"].Value;
        }
        private void dgvAddition_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Same mirroring for the additional charge grid, from Ad_ChargeAmount into the hidden
            // Ad_ActualAmount.
            if (!isCalcChargeAmount && e.RowIndex > -1 && e.ColumnIndex == this.dgvAddition.Columns["Ad_ChargeAmount"].Index)
                dgvAddition.Rows[e.RowIndex].Cells["Ad_ActualAmount"].Value = dgvAddition.Rows[e.RowIndex].Cells["Ad_ChargeAmount"].Value;
        }

        private string getCalValue(int count, decimal per)
        {
            return (count * per).ToString();
        }

        #region 数据绑定
        //试验检测
        private void bindingDataByZrCode()
        {
            //根据委托单查询收费数据
            DataTable dtCheckItem = bllChargeDetail.GetCheckItemChargeByZrCode(_zrCode, myProjectType, dicAllCustomCtrlItem, ApplicationData.FC1, _chargeSystem);
            // Iterates backwards so that RemoveAt does not shift rows that have not been checked
            // yet.
            for (int i = dtCheckItem.Rows.Count - 1; i >= 0; i--)
            {
                string strCheckItemName = dtCheckItem.Rows[i]["CheckItemName"].ObjectToString();
                // Wrapping both sides in "、" makes this a whole-name match. Example: the list
                // "A、BC" becomes "、A、BC、"; a row named "B" searches for "、B、", finds nothing and
                // is removed, while "BC" is kept.
                if (!("、" + currentCheckItemsReal + "、").Contains("、" + strCheckItemName + "、"))
                {
                    dtCheckItem.Rows.RemoveAt(i);
                }
            }
            this.DataGridViewBinding(this.dgvCheckItem, dtCheckItem, true);
            // The query fills ChargeAmount, and the hidden ActualAmount column starts equal to it.
            for (int i = 0; i < dgvCheckItem.Rows.Count; i++)
            {
                dgvCheckItem.Rows[i].Cells["ActualAmount"].Value = dgvCheckItem.Rows[i].Cells["ChargeAmount"].Value;
            }

            //根据委托单查询附加费用
            DataTable dtAdditonCharge = bllChargeDetail.GetAdditionalChargeByZrCode(_zrCode, myProjectType, dicAllCustomCtrlItem, ApplicationData.FC1);
            // Additional charges are not filtered by check item; every row the query returns is
            // shown.
            this.DataGridViewBinding(this.dgvAddition, dtAdditonCharge, true);
            for (int i = 0; i < dgvAddition.Rows.Count; i++)
            {
                dgvAddition.Rows[i].Cells["Ad_ActualAmount"].Value = dgvAddition.Rows[i].Cells["Ad_ChargeAmount"].Value;
            }
        }
        //二次收费
        private void bindingDataBySampleId()
        {
            // Rows come from the stored charge data for the sample, and ActualAmount is not copied
            // from ChargeAmount here.
            DataTable dtCheckItem = bllChargeDetail.GetCheckItemCharge(_sampleId, _zrCode, ApplicationData.FC1);
            this.DataGridViewBinding(this.dgvCheckItem, dtCheckItem, true);

            DataTable dtAdditonCharge = bllChargeDetail.GetAdditionalCharge(_sampleId, ApplicationData.FC1);
            this.DataGridViewBinding(this.dgvAddition, dtAdditonCharge, true);
        }
        #endregion

        #region 收费
        /// <summary>
        /// Sums the hidden ActualAmount column as a double, without rounding, and returns it as a
        /// string.
        /// </summary>
        private string getCheckItemCharge()
        {
            double price = 0;
            for (int i = 0; i < dgvCheckItem.Rows.Count; i++)
                price += dgvCheckItem.Rows[i].Cells["ActualAmount"].Value.ObjectToDouble();
            return price.ToString();
        }
        private string getAdditionCharge()
        {
            double price = 0;
            for (int i = 0; i < dgvAddition.Rows.Count; i++)
                price += dgvAddition.Rows[i].Cells["Ad_ActualAmount"].Value.ObjectToDouble();
            return price.ToString();
        }

        /// <summary>
        /// Sums the ChargeAmount column, not the unit prices, as a decimal rounded to two places.
        /// </summary>
        private string getCheckItemUnitPriceSum()
        {
            decimal unitPriceSum = 0;
            for (int i = 0; i < dgvCheckItem.Rows.Count; i++)
            {
                unitPriceSum += this.dgvCheckItem.Rows[i].Cells["ChargeAmount"].Value.ObjectToDecimal();
            }

            return unitPriceSum.ToRoundString(2);
        }


        /// <summary>
        /// 显示对话框
        /// </summary>
        /// <param name="listCheck"></param>
        /// <param name="listAddition"></param>
        /// <param name="amountCalcClassify"></param>
        /// <returns></returns>
        public Tuple<TrustChargeDTO, List<T_CHR_CheckItemDetail>, List<T_CHR_AdditionDetail>> MyShowDialog(List<T_CHR_CheckItemDetail> listCheck, List<T_CHR_AdditionDetail> listAddition, AmountCalcClassifyEnum amountCalcClassify)
        {
            // Must be set before any cell is written below, because the change handlers read
            // isCalcChargeAmount.
            this.amountCalcClassify = amountCalcClassify;

            bool isReadOnly = false;//数据是否为只读属性
            Color color = Color.White;//可编辑单元格的背景颜色
            // Detaching the recompute handlers keeps typed amounts from being overwritten by unit
            // price × quantity. The unit price and amount columns become editable and white.
            if (amountCalcClassify.Equals(AmountCalcClassifyEnum.HandInput))
            {
                lblTips.Text = string.Format("当前计算规则为手工录入，不会根据数量与单价自动计算收费金额");
                dgvCheckItem.CellValueChanged -= dgvCheckItem_CellValueChanged;
                dgvAddition.CellValueChanged -= dgvAddition_CellValueChanged;
            }
            else
            {
                // In automatic mode those columns are read-only and gray, and the tip is cleared.
                isReadOnly = true;
                color = Color.LightGray;
                lblTips.Text = "";
            }
            //设置单元格是否为手工录入
            this.dgvCheckItem.Columns["UnitPrice"].ReadOnly = isReadOnly;
            this.dgvCheckItem.Columns["ChargeAmount"].ReadOnly = isReadOnly;
            this.dgvCheckItem.Columns["UnitPrice"].DefaultCellStyle.BackColor = color;
            this.dgvCheckItem.Columns["ChargeAmount"].DefaultCellStyle.BackColor = color;

            this.dgvAddition.Columns["Ad_UnitPrice"].ReadOnly = isReadOnly;
            this.dgvAddition.Columns["Ad_ChargeAmount"].ReadOnly = isReadOnly;
            this.dgvAddition.Columns["Ad_UnitPrice"].DefaultCellStyle.BackColor = color;
            this.dgvAddition.Columns["Ad_ChargeAmount"].DefaultCellStyle.BackColor = color;

            // A non-empty list replaces the rows loaded by the constructor; a null or empty list
            // keeps them.
            if (listCheck != null && listCheck.Count > 0)
            {
                this.dgvCheckItem.Rows.Clear();
                foreach (T_CHR_CheckItemDetail item in listCheck)
                {
                    // In automatic mode each write to UnitPrice or Qty fires the recompute
                    // handler. Qty is written last, so the row ends with ChargeAmount and
                    // ActualAmount equal to the rounded UnitPrice × Qty instead of the item's
                    // stored amounts.
                    int index = this.dgvCheckItem.Rows.Add();
                    this.dgvCheckItem.Rows[index].Cells["CheckItemGuid"].Value = item.CheckItemGuid;
                    this.dgvCheckItem.Rows[index].Cells["ProjectType"].Value = item.ProjectType;
                    this.dgvCheckItem.Rows[index].Cells["TypeName"].Value = item.TypeName;
                    this.dgvCheckItem.Rows[index].Cells["UnitPrice"].Value = item.UnitPrice;
                    this.dgvCheckItem.Rows[index].Cells["ChargeAmount"].Value = item.ChargeAmount;
                    this.dgvCheckItem.Rows[index].Cells["ActualAmount"].Value = item.ActualAmount;
                    this.dgvCheckItem.Rows[index].Cells["CheckItemName"].Value = item.CheckItemName;
                    this.dgvCheckItem.Rows[index].Cells["CheckItemAlias"].Value = item.CheckItemAlias;
                    this.dgvCheckItem.Rows[index].Cells["Qty"].Value = item.Qty;
                }
            }
            if (listAddition != null && listAddition.Count > 0)
            {
                this.dgvAddition.Rows.Clear();
                foreach (T_CHR_AdditionDetail item in listAddition)
                {
                    // Here Quantity is written before UnitPrice, and the stored ChargeAmount and
                    // ActualAmount are written after both, so additional rows keep their stored
                    // amounts in either mode.
                    int index = this.dgvAddition.Rows.Add();
                    this.dgvAddition.Rows[index].Cells["Ad_TypeName"].Value = item.TypeName;
                    this.dgvAddition.Rows[index].Cells["Ad_Quantity"].Value = item.Quantity;
                    this.dgvAddition.Rows[index].Cells["Ad_UnitPrice"].Value = item.UnitPrice;
                    this.dgvAddition.Rows[index].Cells["Ad_ChargeAmount"].Value = item.ChargeAmount;
                    this.dgvAddition.Rows[index].Cells["Ad_ActualAmount"].Value = item.ActualAmount;
                    this.dgvAddition.Rows[index].Cells["Ad_ChargeAmount"].Value = item.ChargeAmount;
                }
            }
            // DialogResult becomes OK only through the confirm button after validation passes; any
            // other close returns null.
            if (ShowDialog() == DialogResult.OK)
            {
                return GetChargeDetail();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取收费详情
        /// </summary>
        /// <returns></returns>
        public Tuple<TrustChargeDTO, List<T_CHR_CheckItemDetail>, List<T_CHR_AdditionDetail>> GetChargeDetail()
        {
            // CheckItemCharge comes from the ActualAmount sums, while CheckItemUnitPriceSum comes
            // from the ChargeAmount sum. The two can differ only if ActualAmount has been changed
            // separately from ChargeAmount.
            TrustChargeDTO dto = new TrustChargeDTO();
            dto.CheckItemCharge = getCheckItemCharge();
            dto.AddtionCharge = getAdditionCharge();
            dto.CheckItemUnitPriceSum = getCheckItemUnitPriceSum();
            return new Tuple<TrustChargeDTO, List<T_CHR_CheckItemDetail>, List<T_CHR_AdditionDetail>>(dto, getCheckItemDetail(), getAdditonDetail());
        }

        /// <summary>
        /// Builds one DTO per grid row in display order. Each is stamped with the commission code,
        /// ApplicationData.FC1 and IsDel = false; amounts are kept as strings and Qty is converted
        /// to int.
        /// </summary>
        private List<T_CHR_CheckItemDetail> getCheckItemDetail()
        {
            List<T_CHR_CheckItemDetail> list = new List<T_CHR_CheckItemDetail>();
            for (int i = 0; i < dgvCheckItem.Rows.Count; i++)
            {
                T_CHR_CheckItemDetail dto = new T_CHR_CheckItemDetail();
                dto.ZRCode = _zrCode;
                dto.CheckItemGuid = dgvCheckItem.Rows[i].Cells["CheckItemGuid"].Value.ObjectToString();
                dto.FC = ApplicationData.FC1;
                dto.IsDel = false;
                dto.ProjectType = dgvCheckItem.Rows[i].Cells["ProjectType"].Value.ObjectToString();
                dto.TypeName = dgvCheckItem.Rows[i].Cells["TypeName"].Value.ObjectToString();
                dto.UnitPrice = dgvCheckItem.Rows[i].Cells["UnitPrice"].Value.ObjectToString();
                dto.ChargeAmount = dgvCheckItem.Rows[i].Cells["ChargeAmount"].Value.ObjectToString();
                dto.ActualAmount = dgvCheckItem.Rows[i].Cells["ActualAmount"].Value.ObjectToString();
                dto.CheckItemName = dgvCheckItem.Rows[i].Cells["CheckItemName"].Value.ObjectToString();
                dto.Qty = dgvCheckItem.Rows[i].Cells["Qty"].Value.ObjectToInt();
                dto.CheckItemAlias = dgvCheckItem.Rows[i].Cells["CheckItemAlias"].Value.ObjectToString();
                list.Add(dto);
            }
            return list;
        }
        /// <summary>
        /// Same stamping as for check items, but these rows carry no CheckItemGuid or ProjectType.
        /// </summary>
        private List<T_CHR_AdditionDetail> getAdditonDetail()
        {
            List<T_CHR_AdditionDetail> list = new List<T_CHR_AdditionDetail>();
            for (int i = 0; i < dgvAddition.Rows.Count; i++)
            {
                T_CHR_AdditionDetail dto = new T_CHR_AdditionDetail();
                dto.ZRCode = _zrCode;
                dto.FC = ApplicationData.FC1;
                dto.IsDel = false;
                dto.TypeName = dgvAddition.Rows[i].Cells["Ad_TypeName"].Value.ObjectToString();
                dto.ChargeAmount = dgvAddition.Rows[i].Cells["Ad_ChargeAmount"].Value.ObjectToString();
                dto.ActualAmount = dgvAddition.Rows[i].Cells["Ad_ActualAmount"].Value.ObjectToString();
                dto.Quantity = dgvAddition.Rows[i].Cells["Ad_Quantity"].Value.ObjectToInt();
                dto.UnitPrice = dgvAddition.Rows[i].Cells["Ad_UnitPrice"].Value.ObjectToString();
                list.Add(dto);
            }
            return list;
        }
        #endregion

        #region 按钮事件
        //取消按钮
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        //确定按钮
        private void btnConfirm_Click(object sender, System.EventArgs e)
        {
            // On a failed validation the dialog stays open, since DialogResult is left unset.
            if (!validate()) return;
            DialogResult = DialogResult.OK;
        }

        private bool validate()
        {
            // Commits any cell still being edited, so the checks below and GetChargeDetail see the
            // typed value.
            this.dgvCheckItem.CommitEdit(DataGridViewDataErrorContexts.Commit);
            this.dgvAddition.CommitEdit(DataGridViewDataErrorContexts.Commit);
            for (int i = 0; i < dgvAddition.Rows.Count - 1; i++)
            {
                // A blank charge item name shows an error and blocks confirmation. The check item
                // grid has no such check.
                if (string.IsNullOrEmpty(dgvAddition.Rows[i].Cells["Ad_TypeName"].Value.ObjectToString()))
                {
                    MsgShow.MsgError(@"收费项目不能为空", "系统消息");
                    return false;
                }
            }

            return true;
        }

        #endregion

        #region 单个金额CellValueChanged
        //自动计算金额 dgvCheckItem
        private void dgvCheckItem_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // This guard and the detaching in MyShowDialog both keep amounts from being recomputed
            // in hand-input mode.
            if (!isCalcChargeAmount)
                return;

            // Example: UnitPrice 8.5 with Qty set to 0 resets Qty to 1 and gives ChargeAmount
            // 8.50. Writing Qty = 1 re-enters this handler once, which computes the same result.
            if (e.RowIndex > -1 && (e.ColumnIndex == this.dgvCheckItem.Columns["Qty"].Index || e.ColumnIndex == this.dgvCheckItem.Columns["UnitPrice"].Index))
            {
                decimal unitPrice = dgvCheckItem.Rows[e.RowIndex].Cells["UnitPrice"].Value.ObjectToDecimal();
                int qty = dgvCheckItem.Rows[e.RowIndex].Cells["Qty"].Value.ObjectToInt();
                if (qty <= 0)
                {
                    dgvCheckItem.Rows[e.RowIndex].Cells["Qty"].Value = 1;
                    qty = 1;
                }
                // Writing ChargeAmount raises CellValueChanged again, and the total handler
                // refreshes the status bar. ChargeAmount is neither Qty nor UnitPrice, so this
                // handler does not recurse on it.
                dgvCheckItem.Rows[e.RowIndex].Cells["ChargeAmount"].Value = (unitPrice * qty).ToRound(2);
                dgvCheckItem.Rows[e.RowIndex].Cells["ActualAmount"].Value = dgvCheckItem.Rows[e.RowIndex].Cells["ChargeAmount"].Value;
                dgvCheckItem.Invalidate();
            }
        }
        //自动计算金额 dgvAddition
        private void dgvAddition_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!isCalcChargeAmount)
                return;

            // Positional indexes follow the designer column order: 1 Ad_UnitPrice, 2 Ad_Quantity,
            // 3 Ad_ChargeAmount, 4 Ad_ActualAmount. Reordering the columns changes which cells are
            // read and written.
            if (e.RowIndex > -1 && (e.ColumnIndex == 1 || e.ColumnIndex == 2))
            {
                decimal unitPrice = dgvAddition.Rows[e.RowIndex].Cells[1].Value.ObjectToDecimal();
                int quantity = dgvAddition.Rows[e.RowIndex].Cells[2].Value.ObjectToInt();
                // Unlike the check item grid, a non-positive quantity becomes 0, so the amount is
                // 0. Example: price 30 and quantity -2 become quantity 0 and amount 0.
                if (quantity <= 0)
                {
                    dgvAddition.Rows[e.RowIndex].Cells[2].Value = 0;
                    quantity = 0;
                }
                dgvAddition.Rows[e.RowIndex].Cells[3].Value = (unitPrice * quantity).ToRound(2);
                dgvAddition.Rows[e.RowIndex].Cells[4].Value = dgvAddition.Rows[e.RowIndex].Cells[3].Value;
                dgvAddition.Invalidate();
            }
        }
        #endregion

        #region 总金额 CellValueChanged
        //统计收费金额 dgvCheckItem
        private void dgvCheckItem_CellValueChangedTotal(object sender, DataGridViewCellEventArgs e)
        {
            // Only ChargeAmount changes re-total. The status bar therefore shows ChargeAmount
            // sums, while the returned CheckItemCharge is summed from ActualAmount.
            if (e.RowIndex > -1 && (e.ColumnIndex == dgvCheckItem.Columns["ChargeAmount"].Index))
            {
                setTotal(dgvCheckItem);
            }
        }
        //统计收费金额 dgvAddition
        private void dgvAddition_CellValueChangedTotal(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && (e.ColumnIndex == dgvAddition.Columns["Ad_ChargeAmount"].Index))
            {
                setTotal(dgvAddition);
            }
        }
        #endregion

        #region 计算总金额
        /// <summary>
        /// Chooses the column and label by grid name, then recomputes the grand total from both
        /// label texts, so either grid's change also refreshes lblTotal.
        /// </summary>
        private void setTotal(DataGridView dgv)
        {
            string headerName = "ChargeAmount";
            ToolStripStatusLabel lbl = this.lblAmount;
            if (dgv.Name == this.dgvAddition.Name)
            {
                headerName = "Ad_ChargeAmount";
                lbl = this.lblAdAmount;
            }
            decimal sum = 0;
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                sum += dgv.Rows[i].Cells[headerName].Value.ObjectToDecimal();
            }
            lbl.Text = sum.ToRound(2).ToString();
            // Parses the two label texts back to decimals; the designer starts them at "0".
            // Example: labels "120.5" and "30" give a grand total of 150.5, rounded to two places.
            lblTotal.Text = (lblAmount.Text.ToDecimal() + lblAdAmount.Text.ToDecimal()).ToRound(2).ToString();
        }
        #endregion
    }
}
