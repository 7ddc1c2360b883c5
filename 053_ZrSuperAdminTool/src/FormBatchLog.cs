/*
 * A plain progress window: the caller writes the current step into Label1 and appends one result
 * line per item to TextBox1. TextBox1 scrolls both ways and does not wrap lines.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZrSuperAdminTool
{
    /// <summary>
    /// 批量处理的进度窗口：上方显示当前进度，下方逐行记录每一项的处理结果。
    /// </summary>
    public class FormBatchLog : Form
    {
        public Label Label1 { get; }
        public TextBox TextBox1 { get; }

        public FormBatchLog()
        {
            Text = "批量处理";
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(600, 400);
            TextBox1 = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, ReadOnly = true, Dock = DockStyle.Fill, WordWrap = false };
            Label1 = new Label { Dock = DockStyle.Top, Height = 30, TextAlign = ContentAlignment.MiddleLeft };
            // TextBox1 is added first, so the label added after it docks at the top before the box
            // fills the rest.
            Controls.Add(TextBox1);
            Controls.Add(Label1);
        }
    }
}
