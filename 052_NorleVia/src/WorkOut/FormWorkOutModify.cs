/*
 * Creates or edits one overtime/outing apply, held in the apply field that every handler reads and
 * writes. The constructor loads the apply for a rowID above 0, or starts a new one dated today,
 * and copies it into the inputs. Picking an item in FormWorkOutItems calls SetItem, which takes
 * the job, classes, name and unit price from that item. showAmount keeps Days and Amount in step
 * with the days input. Saving checks the item and the days, stamps user, date, status and FC, and
 * passes the apply to BllWorkOut.Save.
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
    /// 加班/外出申请的新增（编号 0）与修改：从事项列表选择事项，填写天数、日期与备注；金额 = 单价 × 天数。
    /// 保存后状态为申请中，申请人为当前用户。
    /// </summary>
    public class FormWorkOutModify : Form
    {
        readonly BllWorkOut bllWorkOut = new BllWorkOut();
        /// <summary>
        /// The shared record: the inputs are only a view of it, and Amount is always recomputed
        /// from UnitPrice and Days rather than typed in.
        /// </summary>
        readonly WorkOutItemApply apply;
        readonly TextBox txbItemName = new TextBox { Name = "txbItemName", ReadOnly = true };
        readonly Button btnSelectItem = new Button { Name = "btnSelectItem", Text = "选择事项" };
        readonly TextBox txbUnitPrice = new TextBox { Name = "txbUnitPrice", ReadOnly = true };
        readonly NumericUpDown numDays = new NumericUpDown { Name = "numDays", DecimalPlaces = 1, Maximum = 366, Increment = 0.5m };
        readonly TextBox txbAmount = new TextBox { Name = "txbAmount", ReadOnly = true };
        readonly DateTimePicker dtpApplyDateTime = new DateTimePicker { Name = "dtpApplyDateTime", Format = DateTimePickerFormat.Short };
        readonly TextBox txbRemark = new TextBox { Name = "txbRemark" };
        readonly Button btnSave = new Button { Name = "btnSave", Text = "保存" };

        public FormWorkOutModify(int rowID)
        {
            Text = rowID > 0 ? "修改加班外出申请" : "新增加班外出申请";
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(380, 320);

            // A lookup that returns null falls through to a fresh apply, just as rowID 0 does.
            apply = rowID > 0 ? bllWorkOut.GetModel(rowID) : null;
            if (apply == null)
                apply = new WorkOutItemApply { ApplyDateTime = DateTime.Today };

            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            addRow(table, "申请事项", txbItemName);
            // The postfix ++ puts the select button in the input column of its own row and then
            // moves on, so the price row comes under it.
            table.Controls.Add(btnSelectItem, 1, table.RowCount++);
            addRow(table, "单价", txbUnitPrice);
            addRow(table, "天数", numDays);
            addRow(table, "金额", txbAmount);
            addRow(table, "日期", dtpApplyDateTime);
            addRow(table, "备注", txbRemark);
            table.Controls.Add(btnSave, 1, table.RowCount);
            Controls.Add(table);

            txbItemName.Text = apply.ItemName;
            txbUnitPrice.Text = apply.UnitPrice.ToString();
            // Clamped because NumericUpDown throws outside its range: a stored 400 days shows as
            // 366.
            numDays.Value = Math.Min(numDays.Maximum, Math.Max(numDays.Minimum, apply.Days));
            // An unset date (DateTime.MinValue) lies below MinDate and would throw, so in that
            // case the picker keeps its own current date.
            if (apply.ApplyDateTime > dtpApplyDateTime.MinDate) dtpApplyDateTime.Value = apply.ApplyDateTime;
            txbRemark.Text = apply.Remark;
            // Called by hand because the ValueChanged handler is attached only below. It also
            // overwrites any stored Amount with UnitPrice × Days.
            showAmount();

            numDays.ValueChanged += (s, e) => showAmount();
            btnSelectItem.Click += btnSelectItem_Click;
            btnSave.Click += btnSave_Click;
        }

        static void addRow(TableLayoutPanel table, string text, Control control)
        {
            control.Dock = DockStyle.Fill;
            table.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft }, 0, table.RowCount);
            table.Controls.Add(control, 1, table.RowCount);
            table.RowCount++;
        }

        void showAmount()
        {
            // Example: a UnitPrice of 10 and 3.5 days give an Amount of 35, shown as "35"; the
            // "0.##" format keeps at most two decimals, so 33.333 shows as "33.33".
            apply.Days = numDays.Value;
            apply.Amount = apply.UnitPrice * apply.Days;
            txbAmount.Text = apply.Amount.ToString("0.##");
        }

        void btnSelectItem_Click(object sender, EventArgs e)
        {
            var form = new FormWorkOutItems(0);
            // The item chosen in the list dialog comes back through SelectedEvent; SetItem ignores
            // a null item.
            form.SelectedEvent += item => SetItem(item);
            form.ShowDialog();
        }

        /// <summary>
        /// 选定的事项：职务、绩效分类、申请类别、申请事项与单价取自事项。
        /// </summary>
        public void SetItem(WorkOutItem item)
        {
            if (item == null) return;
            apply.Job = item.Job;
            apply.PerformanceClassify = item.PerformanceClassify;
            apply.ItemClassify = item.ItemClassify;
            apply.ItemName = item.ItemName;
            apply.UnitPrice = item.UnitPrice;
            txbItemName.Text = item.ItemName;
            txbUnitPrice.Text = item.UnitPrice.ToString();
            showAmount();
        }

        void btnSave_Click(object sender, EventArgs e)
        {
            if (apply.ItemName.IsBlank())
            {
                MsgShow.MsgWarm("请选择申请事项。", "系统消息");
                return;
            }
            // The days input starts at its default Minimum of 0, so 0 is the value this check
            // catches.
            if (numDays.Value <= 0)
            {
                MsgShow.MsgWarm("请输入天数。", "系统消息");
                return;
            }
            // Re-syncs Days and Amount with the input just before saving.
            showAmount();
            apply.ApplyUserCode = ApplicationData.CurrentUserCode;
            apply.ApplyUserName = ApplicationData.CurrentUserName;
            // .Date drops the time of day that the picker carries.
            apply.ApplyDateTime = dtpApplyDateTime.Value.Date;
            apply.Remark = txbRemark.Text.Trim();
            // Every save, edits included, sets the status back to applying and the applicant to
            // the current user.
            apply.Status = WorkOutItemStatusEnum.申请中;
            apply.FC = ApplicationData.FC1;
            string error = bllWorkOut.Save(apply);
            if (error.IsNotBlank())
            {
                MsgShow.MsgError(error, "系统消息");
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
