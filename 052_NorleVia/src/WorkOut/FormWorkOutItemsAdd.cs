/*
 * Edits one work item: its job, performance class, classify, item name, unit price and remark. A
 * rowID of 0 starts an empty form, and a rowID above 0 loads that row. The constructor builds a
 * two-column table with one label and one input per row, then fills the inputs from the passed
 * model or from BllWorkOut.GetworkOutModel. Saving checks the item name, builds a WorkOutItem
 * carrying rowID and the current FC, and hands it to BllWorkOut.Save. A non-blank result from Save
 * is shown as an error; otherwise DialogResult becomes OK, which closes a form opened with
 * ShowDialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Model;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;

namespace NorleVia.WorkOut
{
    /// <summary>
    /// 加班/外出事项的新增（编号 0）与修改：职务、绩效分类、申请类别、申请事项、单价、备注，保存到 T_Performance_WorkItems。
    /// </summary>
    public class FormWorkOutItemsAdd : Form
    {
        readonly BllWorkOut bllWorkOut = new BllWorkOut();
        /// <summary>
        /// Above 0, the form loads and edits that row; the value is copied unchanged into RowID of
        /// the item it saves.
        /// </summary>
        readonly int rowID;
        readonly TextBox txbJob = new TextBox { Name = "txbJob" };
        readonly TextBox txbPerformanceClassify = new TextBox { Name = "txbPerformanceClassify" };
        readonly ComboBox cmbItemClassify = new ComboBox { Name = "cmbItemClassify" };
        readonly TextBox txbItemName = new TextBox { Name = "txbItemName" };
        readonly NumericUpDown numUnitPrice = new NumericUpDown { Name = "numUnitPrice", DecimalPlaces = 2, Maximum = 1000000 };
        readonly TextBox txbRemark = new TextBox { Name = "txbRemark" };
        readonly Button btnSave = new Button { Name = "btnSave", Text = "保存" };

        /// <summary>
        /// Chains with a null model, so an edit reads the row itself.
        /// </summary>
        public FormWorkOutItemsAdd(int rowID) : this(rowID, null)
        {
        }

        public FormWorkOutItemsAdd(int rowID, WorkOutItem workOutItem)
        {
            this.rowID = rowID;
            Text = rowID > 0 ? "修改事项" : "新增事项";
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(360, 300);
            // The combo keeps its default editable style, so a stored classify outside these two
            // entries still shows as text.
            cmbItemClassify.Items.AddRange(new object[] { "加班项目", "扣款项目" });

            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            addRow(table, "职务", txbJob);
            addRow(table, "绩效分类", txbPerformanceClassify);
            addRow(table, "申请类别", cmbItemClassify);
            addRow(table, "申请事项", txbItemName);
            addRow(table, "单价", numUnitPrice);
            addRow(table, "备注", txbRemark);
            // RowCount now equals the number of rows added, so the button lands in the input
            // column below the last row.
            table.Controls.Add(btnSave, 1, table.RowCount);
            Controls.Add(table);
            btnSave.Click += btnSave_Click;

            if (rowID > 0)
            {
                // A model passed by the caller wins over a fresh read; if neither gives one, the
                // inputs stay empty.
                var model = workOutItem ?? bllWorkOut.GetworkOutModel(rowID);
                if (model != null)
                {
                    txbJob.Text = model.Job;
                    txbPerformanceClassify.Text = model.PerformanceClassify;
                    cmbItemClassify.Text = model.ItemClassify;
                    txbItemName.Text = model.ItemName;
                    // NumericUpDown throws when Value leaves Minimum..Maximum, so the stored price
                    // is clamped first: 2,000,000 shows as 1,000,000 and a negative price shows as
                    // 0, the default Minimum.
                    numUnitPrice.Value = Math.Min(numUnitPrice.Maximum, Math.Max(numUnitPrice.Minimum, model.UnitPrice));
                    txbRemark.Text = model.Remark;
                }
            }
        }

        static void addRow(TableLayoutPanel table, string text, Control control)
        {
            control.Dock = DockStyle.Fill;
            table.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft }, 0, table.RowCount);
            table.Controls.Add(control, 1, table.RowCount);
            // Advancing RowCount after both adds is what puts the next call's label and input one
            // row lower.
            table.RowCount++;
        }

        void btnSave_Click(object sender, EventArgs e)
        {
            if (txbItemName.Text.IsBlank())
            {
                MsgShow.MsgWarm("请输入申请事项。", "系统消息");
                return;
            }
            var item = new WorkOutItem
            {
                RowID = rowID,
                Job = txbJob.Text.Trim(),
                PerformanceClassify = txbPerformanceClassify.Text.Trim(),
                ItemClassify = cmbItemClassify.Text.Trim(),
                ItemName = txbItemName.Text.Trim(),
                UnitPrice = numUnitPrice.Value,
                Remark = txbRemark.Text.Trim(),
                FC = ApplicationData.FC1
            };
            // A blank result means success; any other text is the message to show, and the form
            // then stays open.
            string error = bllWorkOut.Save(item);
            if (error.IsNotBlank())
            {
                MsgShow.MsgError(error, "系统消息");
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
