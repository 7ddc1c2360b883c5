/*
 * A fixed-size dialog for editing one row height or column width in a NumericUpDown. The input
 * starts at the clamped current value. OK and Cancel set DialogResult and are also wired to Enter
 * and Esc, so the caller reads Value after ShowDialog returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZrXlsControl
{
    /// <summary>
    /// 设置行高或列宽的对话框：标题说明设置的是哪一项，输入框以当前值开始，确定后由 Value 取得新值（像素）
    /// </summary>
    public class FormRowColumnSize : Form
    {
        private readonly NumericUpDown numValue = new NumericUpDown();

        /// <param name="title">设置项，如“行高”、“列宽”</param>
        /// <param name="value">当前的行高或列宽</param>
        public FormRowColumnSize(string title, float value)
        {
            this.Text = "设置" + title;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(240, 90);

            Label lblTitle = new Label();
            lblTitle.Text = title + "：";
            lblTitle.AutoSize = true;
            lblTitle.Location = new Point(16, 20);

            numValue.Location = new Point(80, 16);
            numValue.Size = new Size(140, 21);
            numValue.DecimalPlaces = 1;
            numValue.Maximum = 2000;
            // Clamps to the box's range of Minimum (default 0) to 2000, because an out-of-range
            // Value throws; for example, 2500 becomes 2000 and -5 becomes 0.
            numValue.Value = Math.Max(numValue.Minimum, Math.Min(numValue.Maximum, (decimal)value));

            Button btnOk = new Button();
            btnOk.Text = "确定";
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Location = new Point(64, 54);
            Button btnCancel = new Button();
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(148, 54);

            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
            this.Controls.Add(lblTitle);
            this.Controls.Add(numValue);
            this.Controls.Add(btnOk);
            this.Controls.Add(btnCancel);
        }

        /// <summary>
        /// 输入的行高或列宽
        /// </summary>
        public float Value
        {
            // Converted from the box's decimal back to float; a cancelled dialog still returns the
            // last value shown.
            get { return (float)numValue.Value; }
        }
    }
}
