/*
 * Lets the user pick one string from a list, with the first item preselected. The OK button, Enter
 * and a double-click all call choose. choose stores the selected item's text in Tag and closes
 * with OK, so the caller reads Tag after ShowDialog returns OK.
 */
using System.Linq;
using System.Windows.Forms;

namespace ZrSampleFlowCommon
{
    /// <summary>
    /// 从列表中选一项：确定后 DialogResult.OK，所选项放在 Tag 中
    /// </summary>
    public class FormSelectItem : Form
    {
        ListBox lstItems = new ListBox { Left = 12, Top = 12, Width = 376, Height = 220, IntegralHeight = false };
        Button btnOK = new Button { Text = "确定", Left = 218, Top = 242, Width = 80, Height = 26 };
        Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Left = 308, Top = 242, Width = 80, Height = 26 };

        /// <param name="items">可选项</param>
        /// <param name="title">窗口标题，为空时为“请选择”</param>
        public FormSelectItem(string[] items, string title)
        {
            Text = string.IsNullOrEmpty(title) ? "请选择" : title;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(400, 280);
            Controls.AddRange(new Control[] { lstItems, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            // A null items array leaves the list empty. Nothing is then preselected, and choose
            // shows a prompt instead of closing.
            if (items != null) lstItems.Items.AddRange(items.Cast<object>().ToArray());
            if (lstItems.Items.Count > 0) lstItems.SelectedIndex = 0;
            btnOK.Click += (s, e) => choose();
            lstItems.DoubleClick += (s, e) => choose();
        }

        private void choose()
        {
            if (lstItems.SelectedItem == null)
            {
                MessageBox.Show("请选择一项", "系统消息");
                return;
            }
            // Tag receives the item's ToString text, not the list item object. For the string
            // items passed in here, the two are the same value.
            Tag = lstItems.SelectedItem.ToString();
            DialogResult = DialogResult.OK;
        }
    }
}
