/*
 * Shows a caller-supplied list of charge records in a read-only grid, recalculates each record's
 * price under a chosen discount mode, and then writes the results to the database. The list passed
 * to the constructor is bound to the grid and changed in place. Recalculation (btnApplyAll_Click,
 * or the background path started by DoWork) fills each record's RePrice_* values from
 * ModifyChargeSystem.ChangeChargeSystem, with fallbacks when that call reports an error. It then
 * rebinds the grid and colours changed Display_* cells using the matching ColorChange_* flags.
 * btnSave_Click refuses to run until a recalculation has set isApplyAll, then collects SQL
 * statements for every record and executes them in one ExecuteSqlTran call.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Model.Enums;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrTrust.BLL;
using ZrUserFormBase;

namespace FenmeFen.Charge
{
    public partial class FormPriceRecalCulate : FormListBase
    {
        #region "变量"
        /// <summary>
        /// The records shown in the grid. This is the same list object the caller passed in, so
        /// RePrice_* values written during recalculation are visible through the caller's
        /// references too.
        /// </summary>
        List<PriceRecalCulateInfo> _priceRecalCulateInfos;
        /// <summary>
        /// 折扣模式：1工程 2样品 3手工
        /// </summary>
        int DiscountMode = 1;
        /// <summary>
        /// Starts false and is set to true only after a recalculation finishes (the button path or
        /// the worker completion path); btnSave_Click checks it before doing anything.
        /// </summary>
        bool isApplyAll = false;//是否已进行过重算价格的操作
        /// <summary>
        /// Tuples of (display column name, caption, flag column name), built by
        /// GetNeedColumnFormatInfo; the formatting pass reads Item1 and Item3.
        /// </summary>
        List<Tuple<string, string, string>> columnsFormatInfo;
        /// <summary>
        /// Builds the SQL statement lists that btnSave_Click gathers and executes.
        /// </summary>
        readonly BllQueryCharge bllQueryCharge;
        /// <summary>
        /// Created fresh by each DoWork call; stays null until DoWork runs.
        /// </summary>
        BackgroundWorker worker = null;
        #endregion
        #region "构造函数"
        /// <summary>
        /// Binds the given list to the grid and prepares the column-format data that the
        /// binding-complete handler needs.
        /// </summary>
        public FormPriceRecalCulate(List<PriceRecalCulateInfo> priceRecalCulateInfos)
        {
            InitializeComponent();
            // The panel holding the three discount-mode buttons starts hidden; while it is hidden,
            // DiscountMode keeps its initial value of 1.
            panel折扣模式.Visible = false;
            this.dgvData.AutoResizeColumns();
            dgvData.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            bllQueryCharge = new BllQueryCharge();
            ZrUserFormBase.Helper.DGV_ShowRowNumber(dgvData);
            // Assigns the field and the grid's data source in one statement, so both point at the
            // same list.
            dgvData.DataSource = this._priceRecalCulateInfos = priceRecalCulateInfos;
            
            // The DataBindingComplete handler subscribed next reads columnsFormatInfo, so the list
            // has to exist before any binding-complete event reaches that handler.
            columnsFormatInfo = GetNeedColumnFormatInfo();
            dgvData.DataBindingComplete += DataGirdViewColumnHeaderInit;
        }

        
        /// <summary>
        /// Sets fixed widths for the CheckItems, Qty and every Display_* column, turns on wrapping
        /// in the Display_* cells, and, when foreColorUpdate is true, paints a Display_* cell blue
        /// unless its row's ColorChange_* flag is true.
        /// </summary>
        private void DataGirdViewColumnInfoFormat(bool foreColorUpdate)
        {
            dgvData.Columns["CheckItems"].Width = 180;
            dgvData.Columns["Qty"].Width = 60;
            foreach (var v in columnsFormatInfo)
            {
                dgvData.Columns[v.Item1].Width = 100;
            }



            // Every row gets a fixed 30-pixel height. The constructor turned off automatic row
            // sizing, so this height is what remains.
            foreach (DataGridViewRow row in dgvData.Rows)
            {
                row.Height = 30;
                for (int i = 0; i < dgvData.Columns.Count; i++)
                {
                    // Searches the eight format tuples for the current column name; any column not
                    // listed as a Display_* entry gets no wrapping or colour.
                    var tupleItem = columnsFormatInfo.Where(x => x.Item1 == dgvData.Columns[i].Name).FirstOrDefault();
                    if (tupleItem != null)
                    {
                        row.Cells[tupleItem.Item1].Style.WrapMode = DataGridViewTriState.True;
                        if (foreColorUpdate)
                        {
                            // The flag sits in the same row under the tuple's third name. For
                            // example, if ColorChange_Amount reads as true, Display_Amount keeps
                            // its default colour; if it reads as false, that cell turns blue. The
                            // continue only skips the current column.
                            if (row.Cells[tupleItem.Item3].Value.ObjectToBool())
                                continue;
                            row.Cells[tupleItem.Item1].Style.ForeColor = ColorTranslator.FromHtml("blue");

                        }
                    }
                }
            }
        }
        #endregion
        #region "方法"
        /// <summary>
        /// Treats a record as a fixed-charge case when its AmountCalcClassify text equals the name
        /// of either AmountCalcClassifyEnum.分类计费 or AmountCalcClassifyEnum.不收费. Such records keep
        /// their original discount and amount during recalculation, and on save they get no detail
        /// statements.
        /// </summary>
        bool isshougong(string text) => text == AmountCalcClassifyEnum.分类计费.ToString() || text == AmountCalcClassifyEnum.不收费.ToString(); 
        /// <summary>
        /// Builds and runs every database statement for the recalculated records. It runs only
        /// after a recalculation, and it rejects a manual discount outside 0 to 100 inclusive. When
        /// ExecuteSqlTran reports a count above zero, it sets DialogResult to OK, which ends a
        /// modal showing of the form.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!isApplyAll)
            {
                MsgShow.MsgInfo("请先点击【重算价格】按钮，进行重算价格。");
                return;
            }

            // The text-box value, rounded to two places, is checked here even when the discount
            // mode is not manual, because the loop below uses it whenever the box holds text.
            var discount = tspdiscount手工折扣.Text.ToDecimal().ToRound(2);
            if (discount < 0 || discount > 100)
            {
                MsgShow.MsgWarm("输入有误，请输入 0 -100 之间的数。");
                return;
            }
            var ServerString = ApplicationData.FC1;
            var modifyChargeSystem = new ModifyChargeSystem(ServerString);
            var setsql = new List<string>();
            foreach (var v in this._priceRecalCulateInfos)
            {
                var SampleId = v.SampleId;
                var TrustID = v.TrustID;
                var ZrCode = v.ZrCode;


                // The charge-info statements are built before RePrice_DisCount is reassigned
                // below, so they see the value that the last recalculation chose.
                setsql.AddRange(bllQueryCharge.UpdateChargeInfo_RecalCulate(v, ServerString));

                // This replaces the recalculated discount: a blank box restores the record's own
                // DisCount, and any other text applies the typed value to every record.
                if (string.IsNullOrEmpty(tspdiscount手工折扣.Text.Trim()))
                    v.RePrice_DisCount = v.DisCount;
                else
                    v.RePrice_DisCount = discount;

                // Pricing is run again with the discount just set, so that the detail statements
                // come from this result and not from the one shown in the grid.
                var finalDTO =  modifyChargeSystem.ChangeChargeSystem(ZrCode, SampleId, v.RePrice_ChargeSystem, v.RePrice_DisCount);
                //如果重算价格发生错误 || 样品属于供自己的 - 不作修改
                if (!string.IsNullOrEmpty(finalDTO.Error) || isshougong(v.AmountCalcClassify))
                    continue;

                // Item-detail and addition-detail statements are added only when the pricing call
                // succeeded and the record is not fixed-charge. The charge-info statements from
                // above are added for every record either way.
                var checkitemSqlist = bllQueryCharge.setCheckItemDetailSql(SampleId,
                    TrustID,
                    finalDTO.CheckItemDetails,
                    ServerString);

                if (checkitemSqlist.HasItem())
                    setsql.AddRange(checkitemSqlist);

                var additionSqlist = bllQueryCharge.setAdditionDetailSql(SampleId,
                    TrustID,
                    finalDTO.AdditionDetails,
                    ServerString);

                if (additionSqlist.HasItem())
                    setsql.AddRange(additionSqlist);
            }

            // Runs all collected statements in one call. A returned count of zero or less shows
            // the failure message and leaves the form open.
            var result = BRARITOR.Runtime.SQLObbeVik.ExecuteSqlTran(setsql) > 0;
            if (result)
                DialogResult = DialogResult.OK;
            else
                MsgShow.MsgError("修改失败。");
        }
        /// <summary>
        /// Returns the rows whose 选择 check box is ticked and whose 折后价格 differs from oldAmount,
        /// each converted into a new PriceRecalCulateInfo. It warns and returns null when no row
        /// qualifies.
        /// </summary>
        List<PriceRecalCulateInfo> getSelected()
        {
            List<PriceRecalCulateInfo> result = new List<PriceRecalCulateInfo>();
            for (int i = 0; i < dgvData.Rows.Count; i++)
            {
                if ((bool)dgvData.Rows[i].Cells["选择"].EditedFormattedValue)
                {//选中 || 计算后总金额与原始总金额不同时候插入
                    // A ticked row whose discounted price still equals oldAmount (for example,
                    // both read 120.00) is skipped, so only rows with a changed price are
                    // returned.
                    if (!(dgvData.Rows[i].Cells["折后价格"].Value.ToString().ToDecimal() == dgvData.Rows[i].Cells["oldAmount"].Value.ToString().ToDecimal()))
                    {
                        PriceRecalCulateInfo priceRecalCulateInfo = new PriceRecalCulateInfo
                        {
                            ZrCode = dgvData.Rows[i].Cells["ZrCode"].Value.ToString(),
                            SampleId = dgvData.Rows[i].Cells["样品编号"].Value.ToString(),
                            TrustID = dgvData.Rows[i].Cells["委托编号"].Value.ToString(),
                            CheckPay = dgvData.Rows[i].Cells["检测费用"].Value.ToString().ToDecimal(),
                            AdditionPay = dgvData.Rows[i].Cells["附加费用"].Value.ToString().ToDecimal(),
                            AmountOriginal = dgvData.Rows[i].Cells["总价"].Value.ToString().ToDecimal(),
                            DisCount = dgvData.Rows[i].Cells["折扣"].Value.ToString().ToDecimal(),
                            Amount = dgvData.Rows[i].Cells["折后价格"].Value.ToString().ToDecimal(),
                        };

                        result.Add(priceRecalCulateInfo);
                    }
                    else
                        continue;
                }
            }

            // Returns the list only when it has items; an empty result goes to the warning branch,
            // so callers get null and not an empty list.
            if (!result.NotHasItem())
                return result;
            else
            {
                MsgShow.MsgWarm("没有可操作的数据，或者价格未发生变化。");
                return null;
            }
        }
        #endregion
        #region "重算价格相应事件"

        /// <summary>
        /// Wired to the grid's CellValueChanged event in the designer; the body does nothing, and
        /// the grid itself is read-only.
        /// </summary>
        private void dgvData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Recalculates every record on the UI thread while a loading overlay is shown. It picks a
        /// discount per record by mode, asks ModifyChargeSystem for new figures, falls back to
        /// formulas on error, then rebinds, colours the grid and enables saving.
        /// </summary>
        private void btnApplyAll_Click(object sender, EventArgs e)
        {
            // The overlay is created with this form's handle and hidden in the finally block, so
            // it also goes away after the early return on bad input or after an exception.
            var loading = new BRARITOR.Base.CommonFunctions.Loading(this.Handle);
            try
            {
                var discount = tspdiscount手工折扣.Text.ToDecimal().ToRound(2);

                var ServerString =  ApplicationData.FC1;
                var modifyChargeSystem = new ModifyChargeSystem(ServerString);
                foreach (var v in _priceRecalCulateInfos)
                {
                    var isshougongs = isshougong(v.AmountCalcClassify);

                    var SampleId = v.SampleId;
                    var ZrCode = v.ZrCode;
                    // Mode 1 uses the project discount only when the project flag is set and the
                    // discount text is not empty; otherwise it keeps the record's own discount.
                    // Mode 2 always keeps the record's own discount.
                    if (DiscountMode == 1)
                    {
                        if (v.ProjectIsDiscount && !string.IsNullOrEmpty(v.ProjectDiscount))
                        {
                            v.RePrice_DisCount = v.ProjectDiscount.ObjectToDecimal();
                        }
                        else
                        {
                            v.RePrice_DisCount = v.DisCount;
                        }
                    }
                    else if (DiscountMode == 2)//样品折扣
                    {
                        v.RePrice_DisCount = v.DisCount;
                    }
                    else //（DiscountMode == 3）指定折扣
                    {
                        // Manual mode accepts only values strictly between 0 and 100. The discount
                        // is fixed before the loop, so a bad value fails on the first record,
                        // before any record is changed, and isApplyAll stays false.
                        if (discount <= 0 || discount >= 100)
                        {
                            MsgShow.MsgWarm("输入有误，请输入 0 -100 之间的数。");
                            return;
                        }

                        if (string.IsNullOrEmpty(tspdiscount手工折扣.Text.Trim()))
                            v.RePrice_DisCount = v.DisCount;
                        else
                            v.RePrice_DisCount = discount;
                    }

                    // Fixed-charge records always keep their original discount, whatever mode was
                    // chosen above.
                    if(isshougongs)
                        v.RePrice_DisCount = v.DisCount;

                    // The pricing call gets the record's RePrice_ChargeSystem and the discount
                    // chosen above. Its Error text decides whether the figures below come from the
                    // returned TrustAmountDTO or from the fallback formulas.
                    var finalDTO = modifyChargeSystem.ChangeChargeSystem(ZrCode, SampleId, v.RePrice_ChargeSystem, v.RePrice_DisCount);
                    //如果重算价格发生错误 || 样品属于供自己的 - 只计算加急费
                    if (!string.IsNullOrEmpty(finalDTO.Error) || isshougongs)
                    {
                         // Fallback path: additional charges, original total, check fee and unit
                         // price keep their old values. Fixed-charge records keep their old amount
                         // rounded to two places. After an error, the amount is recomputed with
                         // the chosen discount as a percentage: with AmountOriginal 250, CheckPay
                         // 200, AdditionPay 50 and discount 80, the first formula gives 250 × 0.80
                         // = 200.00 and the second gives 200 × 0.80 + 50 = 210.00.
                         v.RePrice_AdditionPay = v.AdditionPay;

                        if (isshougongs)
                        {
                            v.RePrice_Amount = v.Amount.ToRound(2);
                        }
                        else
                        {
                            // ApplicationData.IsAdditionPayNeedsDiscount chooses whether the
                            // discount covers the whole original total, or only the check fee with
                            // the additional charge added back undiscounted.
                            if (ApplicationData.IsAdditionPayNeedsDiscount)
                            {
                                v.RePrice_Amount = (v.AmountOriginal * (v.RePrice_DisCount.ToRound(2) / 100)).ToRound(2);
                            }
                            else
                            {
                                v.RePrice_Amount = (v.CheckPay * (v.RePrice_DisCount.ToRound(2) / 100) + v.AdditionPay).ToRound(2);
                            }                        
                        }

                        v.RePrice_AmountOriginal = v.AmountOriginal;
                        v.RePrice_CheckPay = v.CheckPay;
                        v.RePrice_UnitPrice = v.UnitPrice;
                        continue;
                    }
                    // Success path: every figure comes from the returned DTO. The check fee is the
                    // per-item charge times Qty, so a CheckItemCharge of 35 with Qty 3 gives
                    // RePrice_CheckPay 105 and RePrice_UnitPrice 35.
                    v.RePrice_AdditionPay = finalDTO.TrustAmountDTO.AddtionCharge.ObjectToDecimal();
                    v.RePrice_Amount = finalDTO.TrustAmountDTO.Amount.ObjectToDecimal().ToRound(2);
                    v.RePrice_AmountOriginal = finalDTO.TrustAmountDTO.AmountOriginal.ObjectToDecimal();
                    v.RePrice_CheckPay = finalDTO.TrustAmountDTO.CheckItemCharge.ObjectToDecimal() * finalDTO.TrustAmountDTO.Qty;
                    v.RePrice_UnitPrice = finalDTO.TrustAmountDTO.CheckItemCharge.ObjectToDecimal();
                }
                // The bound list does not notify the grid of changes made to its items, so the
                // data source is cleared and set again to make the grid read the new RePrice_* and
                // Display_* values.
                dgvData.DataSource = null;
                dgvData.DataSource = _priceRecalCulateInfos;
                // The binding-complete handler formats without colour, so the colouring pass runs
                // here explicitly after the rebind.
                DataGirdViewColumnInfoFormat(true);
                isApplyAll = true;
            }
            finally
            {
                loading.HideLoading();
            }
        }

        /// <summary>
        /// 控件状态
        /// </summary>
        /// <param name="isstrat"></param>
        private void ControlState(bool isstrat)
        {
            // Enables or disables only the ToolStripButton items in the operation strip; the
            // separator and progress bar are left as they are.
            foreach (var v in this.toolStripOperate.Items)
            {
                if (v is ToolStripButton)
                {
                    ToolStripButton toolStripButton = (ToolStripButton)v;
                    toolStripButton.Enabled = isstrat;
                }
            }
        }
        /// <summary>
        /// Starts the recalculation on a BackgroundWorker. It sets the progress bar to a 0 to 100
        /// range, disables the buttons until worker_RunWorkerCompleted turns them back on, then
        /// wires the three handlers before RunWorkerAsync, so no event is missed.
        /// </summary>
        private void DoWork()
        {
            PriceCalculationProgress.Minimum = 0;
            PriceCalculationProgress.Maximum = 100;
            PriceCalculationProgress.Step = 1;
            ControlState(false);
            //初始化worker
            worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            //引发DoWork事件
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.ProgressChanged += new ProgressChangedEventHandler(worker_ProgressChanged);
            //后台操作已完成、被取消或引发异常时发生
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            //开始执行后台操作
            worker.RunWorkerAsync();
        }
        /// <summary>
        /// Catches every exception from the work and stores it in e.Result. As a result, e.Error
        /// stays null for these failures, and the completion handler has to check e.Result for an
        /// Exception.
        /// </summary>
        void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                worker_Doing((BackgroundWorker)sender, e);
            }
            catch (Exception ex)
            {
                //异常将在RunWorkerCompleted中捕获。
                e.Result = ex;
            }
        }

        /// <summary>
        /// The background form of the recalculation loop. It uses the same discount-mode choices as
        /// btnApplyAll_Click, but with the differences noted below, and it does no rebinding
        /// itself; that happens in worker_RunWorkerCompleted.
        /// </summary>
        private void worker_Doing(BackgroundWorker worker, DoWorkEventArgs e)
        {
            var discount = tspdiscount手工折扣.Text.ToDecimal().ToRound(2);
            var ServerString = ApplicationData.FC1;
            var modifyChargeSystem = new ModifyChargeSystem(ServerString);
            foreach (var v in _priceRecalCulateInfos)
            {
                var isshougongs = isshougong(v.AmountCalcClassify);

                var SampleId = v.SampleId;
                var ZrCode = v.ZrCode;
                if (DiscountMode == 1)
                {
                    if (v.ProjectIsDiscount && !string.IsNullOrEmpty(v.ProjectDiscount))
                    {
                        v.RePrice_DisCount = v.ProjectDiscount.ObjectToDecimal();
                    }
                    else
                    {
                        v.RePrice_DisCount = v.DisCount;
                    }
                }
                else if (DiscountMode == 2)//样品折扣
                {
                    v.RePrice_DisCount = v.DisCount;
                }
                else //（DiscountMode == 3）指定折扣
                {
                    // Here the accepted range is 0 to 100 inclusive. Returning ends the work
                    // normally with no e.Result set, which the completion handler treats as a
                    // finished run.
                    if (discount < 0 || discount > 100)
                    {
                        MsgShow.MsgWarm("输入有误，请输入 0 -100 之间的数。");
                        return;
                    }

                    // In manual mode, fixed-charge records and a blank text box both keep the
                    // record's own discount.
                    if (string.IsNullOrEmpty(tspdiscount手工折扣.Text.Trim()) || isshougong(v.AmountCalcClassify))
                    {
                        v.RePrice_DisCount = v.DisCount;
                    }
                    else
                    {
                        v.RePrice_DisCount = discount;
                    }
                }

                var finalDTO =   modifyChargeSystem.ChangeChargeSystem(ZrCode, SampleId, v.RePrice_ChargeSystem, v.RePrice_DisCount);
                //如果重算价格发生错误 || 样品属于供自己的 - 只计算加急费
                if (!string.IsNullOrEmpty(finalDTO.Error) || isshougongs)
                {
                    v.RePrice_AdditionPay = v.AdditionPay;
                    // After a pricing error, a non-blank text box makes the formula use the typed
                    // discount directly (with 80 and AmountOriginal 250, the result is 200.00).
                    // Fixed-charge records, or a blank box, keep the old Amount without rounding.
                    if (!string.IsNullOrEmpty(tspdiscount手工折扣.Text.Trim()) && !isshougongs)
                    {
                        if (ApplicationData.IsAdditionPayNeedsDiscount)
                        {
                            v.RePrice_Amount = (v.AmountOriginal * (tspdiscount手工折扣.Text.ToDecimal().ToRound(2) / 100)).ToRound(2);

                        }
                        else
                        {
                            v.RePrice_Amount = (v.CheckPay * (tspdiscount手工折扣.Text.ToDecimal().ToRound(2) / 100) + v.AdditionPay).ToRound(2);
                        }
                    }
                    else
                        v.RePrice_Amount = v.Amount;

                    v.RePrice_AmountOriginal = v.AmountOriginal;
                    v.RePrice_CheckPay = v.CheckPay;
                    v.RePrice_UnitPrice = v.UnitPrice;
                    continue;
                }
                v.RePrice_AdditionPay = finalDTO.TrustAmountDTO.AddtionCharge.ObjectToDecimal();
                // Unlike the button path, the returned amount is stored here without rounding to
                // two places.
                v.RePrice_Amount = finalDTO.TrustAmountDTO.Amount.ObjectToDecimal();
                v.RePrice_AmountOriginal = finalDTO.TrustAmountDTO.AmountOriginal.ObjectToDecimal();
                v.RePrice_CheckPay = finalDTO.TrustAmountDTO.CheckItemCharge.ObjectToDecimal() * finalDTO.TrustAmountDTO.Qty;
                v.RePrice_UnitPrice = finalDTO.TrustAmountDTO.CheckItemCharge.ObjectToDecimal();
            }
        }

        /// <summary>
        /// Copies the reported percentage into the progress bar; this runs only when the worker
        /// calls ReportProgress.
        /// </summary>
        void worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        { PriceCalculationProgress.Value = e.ProgressPercentage; }

        /// <summary>
        /// Reports the outcome in this order of checks: an error raised outside worker_DoWork's
        /// catch, then cancellation, then an Exception stored in Result. When Result is null, it
        /// rebinds the list and sets isApplyAll; unlike btnApplyAll_Click, no colouring pass
        /// follows. The buttons are re-enabled in every case.
        /// </summary>
        void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string strEnd = "";
            if (e.Error != null)
            {
                strEnd = e.Error.Message;
                MessageBox.Show(this, strEnd, "异常");
            }
            else if (e.Cancelled)
            {
                strEnd = "操作被取消。";
                MessageBox.Show(this, strEnd, "提示");
            }
            else
            {
                if (e.Result == null)
                {
                    strEnd = "完成。";
                    dgvData.DataSource = null;
                    dgvData.DataSource = _priceRecalCulateInfos;
                    isApplyAll = true;
                }
                else
                {
                    strEnd = (e.Result as Exception).Message;
                    MessageBox.Show(this, strEnd, "异常");
                }
            }
            ControlState(true);//开启控件
        }
        //窗口关闭中断线程'一直工作'的状态
        void worker_RunWorkerClose(object sender, EventArgs e)
        {
            // CancelAsync only raises the worker's CancellationPending flag and sets nothing else;
            // the background loop decides whether to stop.
            if (worker.WorkerSupportsCancellation)
            {
                worker.CancelAsync();
            }
        }
        #endregion
        #region 设置列标题信息
        /// <summary>
        /// 设置列标题信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGirdViewColumnHeaderInit(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGirdViewColumnInfoFormat(false);

            foreach (DataGridViewColumn v in dgvData.Columns)
            {
                // Old values (the 改前 captions), the RePrice_* values, the ColorChange_* flags,
                // Display_UnitPrice and the project-discount fields stay hidden, while the
                // identifiers and most Display_* columns are shown. Columns not named here keep
                // their generated header and visibility.
                switch (v.Name)
                {
                    case "ZrCode":
                        v.HeaderText = "ZrCode";
                        v.Visible = false;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "TrustID":
                        v.HeaderText = "委托编号";
                        v.Visible = true;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "ReportID":
                        v.HeaderText = "报告编号";
                        v.Visible = true;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "SampleId":
                        v.HeaderText = "样品编号";
                        v.Visible = true;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "AmountCalcClassify":
                        v.HeaderText = "计费规则";
                        v.Visible = true;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "CheckName":
                        v.HeaderText = "样品名称";
                        v.Visible = true;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "CheckItems":
                        v.HeaderText = "检测参数";
                        v.Visible = true;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "Qty":
                        v.HeaderText = "数量";
                        v.Visible = true;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "ChargeType":
                        v.HeaderText = "改前_包干状态";
                        v.Visible = false;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "ChargeSystem":
                        v.HeaderText = "改前_价格体系";
                        v.Visible = false;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "CheckPay":
                        v.HeaderText = "改前_检测费用";
                        v.Visible = false;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "AdditionPay":
                        v.HeaderText = "改前_附加费用";
                        v.Visible = false;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "AmountOriginal":
                        v.HeaderText = "改前_总价";
                        v.Visible = false;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "DisCount":
                        v.HeaderText = "改前_折扣";
                        v.Visible = false;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "Amount":
                        v.HeaderText = "改前_折扣总价";
                        v.Visible = false;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "UnitPrice":
                        v.HeaderText = "检测单价";
                        v.Visible = false;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "RePrice_ChargeType":
                        v.HeaderText = "改后_包干状态";
                        v.Visible = false;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "RePrice_ChargeSystem":
                        v.HeaderText = "改后_价格体系";
                        v.Visible = false;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "RePrice_CheckPay":
                        v.HeaderText = "改后_检测费用";
                        v.Visible = false;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "RePrice_AdditionPay":
                        v.HeaderText = "改后_附加费用";
                        v.Visible = false;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "RePrice_AmountOriginal":
                        v.HeaderText = "改后_总价";
                        v.Visible = false;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "RePrice_DisCount":
                        v.HeaderText = "改后_折扣";
                        v.Visible = false;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "RePrice_Amount":
                        v.HeaderText = "改后_折扣总价";
                        v.Visible = false;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "RePrice_UnitPrice":
                        v.HeaderText = "RePrice_UnitPrice";
                        v.Visible = false;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "Display_ChargeType":
                        v.HeaderText = "包干状态";
                        v.Visible = true;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "Display_ChargeSystem":
                        v.HeaderText = "价格体系";
                        v.Visible = true;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "Display_CheckPay":
                        v.HeaderText = "检测费用";
                        v.Visible = true;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "Display_AdditionPay":
                        v.HeaderText = "附加费用";
                        v.Visible = true;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "Display_AmountOriginal":
                        v.HeaderText = "总价";
                        v.Visible = true;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "Display_DisCount":
                        v.HeaderText = "折扣";
                        v.Visible = true;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "Display_Amount":
                        v.HeaderText = "折扣总价";
                        v.Visible = true;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "Display_UnitPrice":
                        v.HeaderText = "Display_UnitPrice";
                        v.Visible = false;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "ColorChange_ChargeType":
                        v.HeaderText = "ColorChange_ChargeType";
                        v.Visible = false;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "ColorChange_ChargeSystem":
                        v.HeaderText = "ColorChange_ChargeSystem";
                        v.Visible = false;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "ColorChange_CheckPay":
                        v.HeaderText = "ColorChange_CheckPay";
                        v.Visible = false;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "ColorChange_AdditionPay":
                        v.HeaderText = "ColorChange_AdditionPay";
                        v.Visible = false;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "ColorChange_AmountOriginal":
                        v.HeaderText = "ColorChange_AmountOriginal";
                        v.Visible = false;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "ColorChange_DisCount":
                        v.HeaderText = "ColorChange_DisCount";
                        v.Visible = false;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "ColorChange_Amount":
                        v.HeaderText = "ColorChange_Amount";
                        v.Visible = false;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "ColorChange_UnitPrice":
                        v.HeaderText = "ColorChange_UnitPrice";
                        v.Visible = false;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "ProjectIsDiscount":
                        v.HeaderText = "ProjectIsDiscount";
                        v.Visible = false;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    case "ProjectDiscount":
                        v.HeaderText = "ProjectDiscount";
                        v.Visible = false;
                        v.SortMode = DataGridViewColumnSortMode.Automatic;
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// 预返回格式化的列信息
        /// </summary>
        private List<Tuple<string, string, string>> GetNeedColumnFormatInfo()
        {
            // The eight entries pair each Display_* column with its ColorChange_* flag column. A
            // display column added to the record type needs an entry here to get wrapping and
            // colour.
            List<Tuple<string, string, string>> result = new List<Tuple<string, string, string>>();
            result.Add(new Tuple<string, string, string>("Display_ChargeType", "包干状态", "ColorChange_ChargeType"));
            result.Add(new Tuple<string, string, string>("Display_ChargeSystem", "价格体系", "ColorChange_ChargeSystem"));
            result.Add(new Tuple<string, string, string>("Display_CheckPay", "检测费用", "ColorChange_CheckPay"));
            result.Add(new Tuple<string, string, string>("Display_AdditionPay", "附加费用", "ColorChange_AdditionPay"));
            result.Add(new Tuple<string, string, string>("Display_UnitPrice", "检测单价", "ColorChange_UnitPrice"));
            result.Add(new Tuple<string, string, string>("Display_DisCount", "折扣", "ColorChange_DisCount"));
            result.Add(new Tuple<string, string, string>("Display_AmountOriginal", "总价", "ColorChange_AmountOriginal"));
            result.Add(new Tuple<string, string, string>("Display_Amount", "折扣总价", "ColorChange_Amount"));
            return result;
        }

        #endregion
        #region "折扣模式选择"
        /// <summary>
        /// Unchecks all three mode buttons, then checks the sender. A sender that is not a
        /// RadioButton makes the cast throw InvalidCastException.
        /// </summary>
        void SetRadioButtonChecked(object sender)
        {
            工程折扣radioButton.Checked = false;
            样品折扣radioButton.Checked = false;
            手工折扣radioButton.Checked = false;
            ((RadioButton)sender).Checked = true;
        }

        /// <summary>
        /// 控制手工折扣控件是否可用（手工折扣情况下使用）
        /// </summary>
        /// <param name="isVisible"></param>
        private void SetVisible手工折扣控件(bool isVisible)
        {
            // Toggles Enabled, not visibility: the manual discount box stays on screen but can
            // only be edited in manual mode.
            tspdiscount手工折扣.Enabled = isVisible;
        }


        /// <summary>
        /// These handlers set the mode without reading Checked, so they run for both the button
        /// being unchecked and the one being checked. DiscountMode therefore ends up as the value
        /// of whichever handler ran last.
        /// </summary>
        private void 工程折扣radioButton_CheckedChanged(object sender, EventArgs e)
        {
            DiscountMode = 1;
            SetVisible手工折扣控件(false);
        }

        private void 样品折扣radioButton_CheckedChanged(object sender, EventArgs e)
        {
            DiscountMode = 2;
            SetVisible手工折扣控件(false);
        }

        private void 手工折扣radioButton_CheckedChanged(object sender, EventArgs e)
        {

            DiscountMode = 3;
            SetVisible手工折扣控件(true);
        }
        #endregion
        #region "导入导出功能"

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Exports the grid as currently bound, under a file name made of the fixed title and
            // the current time as formatted by ToZryyyyMMdd_HHmmss.
            ZrUserFormBase.Helper.ExportGridViewToExcel(dgvData, false, false, true, true, $"{"重算价格"}-{DateTime.Now.ToZryyyyMMdd_HHmmss()}");
        }
        #endregion
    }
}
