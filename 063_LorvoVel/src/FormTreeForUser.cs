/*
 * Shows a tree of codes in a dialog and returns the user's choice as a code-to-name dictionary
 * through the GetSelectEvent callback. The constructor sets up the tree: which codes to show,
 * checkboxes in multiple mode, and double-click selection. It also restores a window size saved in
 * an INI section keyed by the form's full type name, and closing the form writes the current size
 * back. Confirming passes either the checked items or the current node to the callback and sets
 * DialogResult to OK, so callers must assign GetSelectEvent before the user confirms.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZrUserFormBase;

namespace LorvoVel
{
    public class FormTreeForUser : FormListBase
    {
        private System.ComponentModel.IContainer components = null;

        private ToolStrip toolStripOperate;

        public delegate void GetSelectHandler(Dictionary<string, string> result);
        /// <summary>
        /// Receives the selection keyed by code, with the display name as value; both the OK button
        /// and a tree double-click invoke it.
        /// </summary>
        public GetSelectHandler GetSelectEvent;

        private ToolStripButton btnOk;
        private Label lblTips;
        private CheckClassTreeForUser checkClassTreeForUser1;
        /// <summary>
        /// Fixed in the constructor; it chooses between collecting checked boxes and taking the
        /// single current node, and gates SetZRCodeCheck.
        /// </summary>
        private readonly bool _isMultiple = false;


        public FormTreeForUser(bool isMultiple, List<string> listShowZrCode = null, string title = null)
        {
            InitializeComponent();
            if (title.IsBlank())
                this.lblTips.Visible = false;
            else
                this.lblTips.Text = title;

            this._isMultiple = isMultiple;
            this.checkClassTreeForUser1.Init(listShowZrCode);
            if (_isMultiple)
            {
                this.checkClassTreeForUser1.SetCheckBox();
            }
            // A double-click returns only the clicked node, even in multiple mode where checked
            // boxes are ignored, and closes the dialog as OK.
            checkClassTreeForUser1.CKTreeDoubleClickEvent += o =>
            {
                Dictionary<string, string> result = new Dictionary<string, string>();
                result.Add(o.ZrCode, o.Name);
                GetSelectEvent(result);
                DialogResult = DialogResult.OK;
            };
            this.checkClassTreeForUser1.BindingDoubleClick();

            this.FormClosing += FormTreeForUser_FormClosing;
            // Example: a stored "800,600" gives 800 within 400..1920 and 600 within 540..1080, so
            // both apply; with "300,600" only the height changes, because 300 is below the minimum
            // width.
            var surl = IniSet.ReadKey("个人设置", this.GetType().FullName);
            if (surl.IsNotBlank())
            {
                string[] size = surl.SplitComma();
                // Anything that does not split into exactly two parts is ignored, and the designer
                // size stays.
                if (size.Length == 2)
                {
                    int w = size[0].ToInt();
                    int h = size[1].ToInt();
                    if (w >= this.MinimumSize.Width && w <= this.MaximumSize.Width)
                        this.Width = w;
                    if (h >= this.MinimumSize.Height && h <= this.MaximumSize.Height)
                        this.Height = h;
                }
            }
        }



        /// <summary>
        /// 设置默认选择
        /// </summary>
        /// <param name="zrCodes"></param>
        public void SetZRCodeCheck(string[] zrCodes)
        {
            // Preselecting only means something with checkboxes; an empty array leaves the tree as
            // it is.
            if (!_isMultiple)
                return;
            if (zrCodes.NotHasItem())
                return;
            this.checkClassTreeForUser1.SetZRCodeCheck(zrCodes, true);
        }

        private void FormTreeForUser_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Written in the same "width,height" form the constructor parses, and on every close,
            // cancel included.
            string iniValue = $"{this.Width},{this.Height}";
            IniSet.WriteKey("个人设置", this.GetType().FullName, iniValue);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Checked first so that no selection work happens without a receiver.
            if (GetSelectEvent == null)
                throw new Exception("没有赋值函数");
            Dictionary<string, string> result;
            if (_isMultiple)
            {
                var resultTuple = this.checkClassTreeForUser1.GetCheckedResult(true);
                // A non-empty first item is an error message; the dialog stays open and the
                // callback is not called.
                if (!string.IsNullOrEmpty(resultTuple.Item1))
                {
                    MsgShow.MsgError(resultTuple.Item1);
                    return;
                }
                result = resultTuple.Item2;
            }
            else
            {
                result = new Dictionary<string, string>();
                // With no current node, the callback gets an empty dictionary and the dialog still
                // returns OK.
                if (this.checkClassTreeForUser1.CurrentZRCode.IsNotBlank())
                    result.Add(this.checkClassTreeForUser1.CurrentZRCode, this.checkClassTreeForUser1.CurrentName);
            }
            GetSelectEvent(result);
            DialogResult = DialogResult.OK;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            toolStripOperate = new ToolStrip();
            btnOk = new ToolStripButton();
            lblTips = new Label();
            checkClassTreeForUser1 = new CheckClassTreeForUser(components);
            toolStripOperate.SuspendLayout();
            SuspendLayout();
            // 
            // toolStripOperate
            // 
            toolStripOperate.AutoSize = false;
            toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)134));
            toolStripOperate.Items.AddRange(new ToolStripItem[] { btnOk });
            toolStripOperate.Location = new System.Drawing.Point(0, 0);
            toolStripOperate.Name = "toolStripOperate";
            toolStripOperate.Size = new Size(384, 35);
            toolStripOperate.TabIndex = 91;
            toolStripOperate.Text = "toolStrip1";
            // 
            // btnOk
            // 
            btnOk.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(44, 32);
            btnOk.Text = "确定";
            btnOk.Click += new EventHandler(btnOk_Click);
            // 
            // lblTips
            // 
            lblTips.Dock = DockStyle.Top;
            lblTips.Location = new Point(0, 35);
            lblTips.Name = "lblTips";
            lblTips.Padding = new Padding(10, 0, 0, 0);
            lblTips.Size = new Size(384, 29);
            lblTips.TabIndex = 93;
            lblTips.Text = "标题";
            lblTips.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // checkClassTreeForUser1
            // 
            checkClassTreeForUser1.BackColor = System.Drawing.Color.White;
            checkClassTreeForUser1.Dock = DockStyle.Fill;
            checkClassTreeForUser1.Font = new System.Drawing.Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)134));
            checkClassTreeForUser1.IsNotShowConditionPanel = false;
            checkClassTreeForUser1.IsShowConditionPanel = false;
            checkClassTreeForUser1.IsUserDefinitionClickEvent = false;
            checkClassTreeForUser1.Location = new Point(0, 64);
            checkClassTreeForUser1.Margin = new Padding(4);
            checkClassTreeForUser1.Name = "checkClassTreeForUser1";
            checkClassTreeForUser1.Size = new Size(384, 437);
            checkClassTreeForUser1.TabIndex = 94;
            checkClassTreeForUser1.TupleZRCodePermission = null;
            // 
            // FormTreeForUser
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(384, 501);
            Controls.Add(checkClassTreeForUser1);
            Controls.Add(lblTips);
            Controls.Add(toolStripOperate);
            Font = new System.Drawing.Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)134));
            Location = new System.Drawing.Point(0, 0);
            Margin = new Padding(4);
            MaximizeBox = false;
            MaximumSize = new Size(1920, 1080);
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(400, 540);
            Name = "FormTreeForUser";
            Text = "选择检测项目";
            toolStripOperate.ResumeLayout(false);
            toolStripOperate.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
