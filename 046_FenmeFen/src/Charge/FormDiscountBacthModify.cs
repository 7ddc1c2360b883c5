/*
 * Edits the discount of many charge rows at once. The caller's DataTable is bound to the grid, so
 * every edit writes straight into that table. The original discount and discounted price of each
 * row are captured by row index before binding. calc recomputes 折后价格 for one row and is run on
 * cell edit, on apply-to-all and again for every row on save. Save sends all rows, with their old
 * values, as one batch to UpdateDiscount.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Model;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;

namespace FenmeFen.Charge
{
    /// <summary>
    /// 批量修改折扣：列表为 ZRCode、样品编号、委托编号、计费规则、检测费用、附加费用、总价、折扣、折后价格。
    /// 输入折扣后应用到全部行（折后价格 = 总价 × 折扣 / 100），也可在列表中逐行修改折扣；保存成功返回 OK。
    /// </summary>
    public class FormDiscountBacthModify : ZrUserFormBase.FormEditBase
    {
        /// <summary>
        /// The caller's own table is bound here, so changes made in the grid stay in it whether or
        /// not the form is saved.
        /// </summary>
        readonly DataTable dtData;
        /// <summary>
        /// Keyed by row position, so rows must keep their order and count between construction and
        /// save; the grid allows no adding or deleting.
        /// </summary>
        readonly Dictionary<int, Tuple<decimal, decimal>> oldValues = new Dictionary<int, Tuple<decimal, decimal>>();
        readonly BllQueryCharge bllQueryCharge = new BllQueryCharge();

        readonly DataGridView dgvData = new DataGridView { Left = 12, Top = 44, Width = 760, Height = 330, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };
        /// <summary>
        /// The discount ranges from 0 to 1000, and its default of 100 leaves prices unchanged.
        /// </summary>
        readonly NumericUpDown nudDisCount = new NumericUpDown { Left = 60, Top = 12, Width = 90, DecimalPlaces = 2, Maximum = 1000, Value = 100 };
        readonly Button btnApply = new Button { Text = "应用到全部", Left = 160, Top = 10, Width = 100, Height = 26 };
        readonly Button btnSave = new Button { Text = "保存", Left = 604, Top = 384, Width = 80, Height = 28 };
        readonly Button btnCancel = new Button { Text = "取消", Left = 692, Top = 384, Width = 80, Height = 28, DialogResult = DialogResult.Cancel };

        public FormDiscountBacthModify(DataTable dt)
        {
            this.dtData = dt;
            this.Text = "批量修改折扣";
            this.ClientSize = new Size(784, 424);
            this.Controls.AddRange(new Control[] { new Label { Text = "折扣(%)", Left = 12, Top = 15, Width = 48 }, nudDisCount, btnApply, dgvData, btnSave, btnCancel });
            this.CancelButton = btnCancel;
            for (int i = 0; i < dt.Rows.Count; i++)
                oldValues[i] = Tuple.Create(dt.Rows[i]["折扣"].ObjectToString().ToDecimal(), dt.Rows[i]["折后价格"].ObjectToString().ToDecimal());
            dgvData.DataSource = dt;
            // Columns exist only once binding completes, so per-column settings are made here.
            dgvData.DataBindingComplete += (s, e) =>
            {
                // Only 折扣 stays editable; every other column, including the computed price, is
                // read-only.
                foreach (DataGridViewColumn c in dgvData.Columns) c.ReadOnly = c.Name != "折扣";
                if (dgvData.Columns.Contains("ZRCode")) dgvData.Columns["ZRCode"].Visible = false;
            };
            // A finished cell edit recomputes the price of the edited row only.
            dgvData.CellEndEdit += (s, e) => calc(e.RowIndex);
            btnApply.Click += (s, e) =>
            {
                // Worked example: with the box at 90, a row whose 总价 is 1200 gets 折扣 90 and 折后价格
                // 1080.00.
                for (int i = 0; i < dtData.Rows.Count; i++)
                {
                    dtData.Rows[i]["折扣"] = nudDisCount.Value;
                    calc(i);
                }
            };
            btnSave.Click += btnSave_Click;
        }

        private void calc(int rowIndex)
        {
            // Guards against indexes outside the table, such as -1.
            if (rowIndex < 0 || rowIndex >= dtData.Rows.Count) return;
            var row = dtData.Rows[rowIndex];
            row["折后价格"] = (row["总价"].ObjectToString().ToDecimal() * row["折扣"].ObjectToString().ToDecimal() / 100).ToRound(2);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits a cell still in edit mode. Every row is then recalculated below, in case its
            // end-edit handler has not run yet.
            dgvData.EndEdit();
            var list = new List<ChargeInfoUpdateDiscount>();
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                calc(i);
                var row = dtData.Rows[i];
                list.Add(new ChargeInfoUpdateDiscount
                {
                    ZRCode = row["ZRCode"].ToString(),
                    SampleID = row["样品编号"].ToString(),
                    TrustID = row["委托编号"].ToString(),
                    DisCount = row["折扣"].ObjectToString().ToDecimal(),
                    Amount = row["折后价格"].ObjectToString().ToDecimal(),
                    OldDisCount = oldValues[i].Item1,
                    OldAmount = oldValues[i].Item2
                });
            }
            // One call updates all rows; on false the form stays open with a failure message.
            if (bllQueryCharge.UpdateDiscount(list, ApplicationData.FC1))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MsgShow.ShowOperationFail();
            }
        }
    }
}
