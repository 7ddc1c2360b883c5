/*
 * A small dialog that adds a theme name or renames an existing one. The constructor builds a
 * toolbar with a save button and a text box prefilled with the old name. Saving trims the text,
 * calls AddTag or UpdateTag depending on whether an old name was given, shows the result, and
 * closes on success. Callers read Tag afterwards; it starts false and becomes true only after a
 * successful save.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;
using ZrUserFormBase;

namespace ZrSystemThemeManage
{
    /// <summary>
    /// 新增或修改主题名称。Tag 在保存成功后为 true，否则为 false。
    /// </summary>
    public class FormTagEdit : FormEditBase
    {
        private readonly ToolStrip toolStripOperate = new ToolStrip();
        private readonly ToolStripButton btnSave = new ToolStripButton("保存");
        private readonly Label label1 = new Label();
        private readonly TextBox txbTag = new TextBox();

        private readonly string oldTag;
        private readonly BllZrImageIcon bllZrImageIcon = new BllZrImageIcon();

        /// <param name="oldTag">要修改的主题名称；为 null 时新增主题</param>
        public FormTagEdit(string oldTag)
        {
            this.oldTag = oldTag;
            this.Text = oldTag == null ? "新增主题" : "修改主题";
            this.ClientSize = new Size(360, 110);
            this.MaximizeBox = false;
            this.MinimizeBox = false;

            this.toolStripOperate.Name = "toolStripOperate";
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += btnSave_Click;
            this.toolStripOperate.Items.Add(this.btnSave);
            this.label1.Text = "主题名称";
            this.label1.SetBounds(20, 55, 70, 24);
            this.txbTag.Name = "txbTag";
            this.txbTag.SetBounds(95, 52, 240, 24);
            this.txbTag.Text = oldTag;
            this.Controls.AddRange(new Control[] { this.txbTag, this.label1, this.toolStripOperate });

            // Tag is set to false up front so that closing the dialog without saving reports no
            // change.
            this.Tag = false;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string tag = this.txbTag.Text.Trim();
            // Text made only of spaces trims to empty and is rejected, and the form stays open.
            if (string.IsNullOrEmpty(tag))
            {
                MsgShow.MsgError("请输入主题名称。", "系统消息");
                return;
            }

            // A null oldTag means add. Otherwise UpdateTag receives the new name first and the old
            // name second.
            bool result = oldTag == null
                ? bllZrImageIcon.AddTag(tag, ApplicationData.FC1)
                : bllZrImageIcon.UpdateTag(tag, oldTag, ApplicationData.FC1);
            Helper.ShowOperateResult(result);
            // On failure the form stays open so the user can correct the name and try again.
            if (result)
            {
                this.Tag = true;
                this.Close();
            }
        }
    }
}
