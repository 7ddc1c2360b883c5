/*
 * Fills the type list from BllSpecialChar and shows a chosen type's characters joined by spaces.
 * On save, it splits the text back into distinct characters, which BllSpecialChar.SaveChars writes
 * in place of that type's old ones.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;

namespace ZrCommon
{
    /// <summary>
    /// 特殊字符编辑：选择或输入一个字符类型，编辑它的字符（以空格分隔），保存后返回 OK
    /// </summary>
    public class SpecialCharEdit : ZrUserFormBase.FormEditBase
    {
        private ComboBox cmbCharType;
        private TextBox txbChars;
        private Label label1;
        private Label label2;
        private ToolStrip toolStripOperate;
        private ToolStripButton btnSave;

        public SpecialCharEdit()
        {
            InitializeComponent();
            cmbCharType.Items.AddRange(BllSpecialChar.GetCharTypes(ApplicationData.FC1).ToArray());
            cmbCharType.SelectedIndexChanged += (s, e) => loadChars();
        }

        private void loadChars()
        {
            var dt = BllSpecialChar.GetAll(ApplicationData.FC1);
            // Re-reads all rows on each selection and filters them with DataTable.Select, doubling
            // quotes in the type name so it stays inside the filter literal.
            txbChars.Text = dt == null ? "" : string.Join(" ", dt.Select("CharType='" + cmbCharType.Text.Replace("'", "''") + "'").Select(r => r["CharSting"].ToString()));
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(cmbCharType.Text))
            {
                MsgShow.MsgWarm("请输入字符类型。", "系统消息");
                return;
            }
            // Any whitespace separates characters, and repeats are dropped: "α β α" saves α and β.
            var chars = txbChars.Text.Split(new[] { ' ', '\r', '\n', '\t' }, StringSplitOptions.RemoveEmptyEntries).Distinct();
            BllSpecialChar.SaveChars(cmbCharType.Text.Trim(), chars, ApplicationData.FC1);
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.toolStripOperate = new ToolStrip();
            this.btnSave = new ToolStripButton();
            this.label1 = new Label();
            this.cmbCharType = new ComboBox();
            this.label2 = new Label();
            this.txbChars = new TextBox();
            this.toolStripOperate.SuspendLayout();
            this.SuspendLayout();
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Items.AddRange(new ToolStripItem[] { this.btnSave });
            this.toolStripOperate.Size = new Size(460, 38);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 53);
            this.label1.Text = "字符类型";
            this.cmbCharType.Location = new Point(100, 50);
            this.cmbCharType.Size = new Size(200, 24);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 88);
            this.label2.Text = "字符（空格分隔）";
            this.txbChars.Location = new Point(12, 110);
            this.txbChars.Multiline = true;
            this.txbChars.Size = new Size(436, 150);
            this.ClientSize = new Size(460, 272);
            this.Controls.Add(this.txbChars);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbCharType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStripOperate);
            this.Font = new Font("宋体", 12F);
            this.Text = "特殊字符编辑";
            this.toolStripOperate.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
