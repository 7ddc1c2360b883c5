/*
 * Lets the user view, replace and clear the company seal image for ApplicationData.FC1, storing it
 * through BllCompanySeal. The picture box holds the current image, and its Tag holds that image's
 * Size, which Save passes on as width and height. The red "not set" label stays visible until an
 * image is loaded at start or saved.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using BRARITOR.Base.CommonFunctions;
using ZR.Runtime;
using ZrUserFormBase;
using ZrApplicationMap;
namespace ZrQualificationSeal
{
    public class FormCompanySealSetting : FormEditBase
    {
        private ToolStrip toolStripOperate;
        private ToolStripButton btnClear;
        private ToolStripButton btnModify;
        private ToolStripButton btnSave;
        private PictureBox pictureBox1;
        private ToolStripLabel tslMessage;
        private IContainer components = null;

        #region 初始化
        /// <summary>
        /// 初始化
        /// </summary>
        public FormCompanySealSetting()
        {
            InitializeComponent();
            // Init must run after InitializeComponent because it writes to pictureBox1 and
            // tslMessage.
            Init();
        }
        /// <summary>
        /// 初始化事件
        /// </summary>
        BllCompanySeal bllCompanySeal;
        public override void Init()
        {
            bllCompanySeal = new BllCompanySeal();

            Image img = bllCompanySeal.GetImage(ApplicationData.FC1);
            if (img != null)
            {
                pictureBox1.Image = img;
                // The Tag must hold a Size whenever an image is shown, because btnSave_Click casts
                // it without a check.
                pictureBox1.Tag = new Size(img.Width, img.Height);
                this.tslMessage.Visible = false;
            }
        }
        #endregion

        private void btnModify_Click(object sender, EventArgs e)
        {
            string filename = ZrUserFormBase.Helper.SelectImage();
            // An empty name means nothing was picked, so the current image is kept.
            if (string.IsNullOrEmpty(filename)) return;
            try
            {
                Image image = Image.FromFile(filename);
                this.pictureBox1.Image = image;
                pictureBox1.Tag = new Size(image.Width, image.Height);
            }
            catch (Exception ee)
            {
                MsgShow.MsgError(ee.Message, "系统消息");
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image == null) return;
            bool ok = bllCompanySeal.SaveImage(pictureBox1.Image, (Size)pictureBox1.Tag, ApplicationData.FC1);
            ZrUserFormBase.Helper.ShowOperateResult(ok);
            if (ok) this.tslMessage.Visible = false;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            if (!MsgShow.MsgOK("确认操作？", "系统消息")) return;
            pictureBox1.Image = null;
            // Clearing writes a null image with size 0x0 for the FC instead of deleting the row,
            // and the "not set" label is not shown again.
            bool ok = bllCompanySeal.SaveImage(null, new Size(0, 0), ApplicationData.FC1);
            ZrUserFormBase.Helper.ShowOperateResult(ok);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.toolStripOperate = new ToolStrip();
            this.btnClear = new ToolStripButton();
            this.btnModify = new ToolStripButton();
            this.btnSave = new ToolStripButton();
            this.tslMessage = new ToolStripLabel();
            this.pictureBox1 = new PictureBox();
            this.toolStripOperate.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new ToolStripItem[] {
            this.btnClear,
            this.btnModify,
            this.btnSave,
            this.tslMessage});
            this.toolStripOperate.Location = new Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new Size(500, 35);
            this.toolStripOperate.TabIndex = 52;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnClear
            // 
            this.btnClear.ImageTransparentColor = Color.Magenta;
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(44, 32);
            this.btnClear.Text = "清空";
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // btnModify
            // 
            this.btnModify.ImageTransparentColor = Color.Magenta;
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new Size(44, 32);
            this.btnModify.Text = "修改";
            this.btnModify.Click += new EventHandler(this.btnModify_Click);
            // 
            // btnSave
            // 
            this.btnSave.ImageTransparentColor = Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(44, 32);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // tslMessage
            // 
            this.tslMessage.Alignment = ToolStripItemAlignment.Right;
            this.tslMessage.ForeColor = Color.Red;
            this.tslMessage.Name = "tslMessage";
            this.tslMessage.Size = new Size(120, 32);
            this.tslMessage.Text = "未设置签章图片";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.Location = new Point(0, 35);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(500, 500);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 53;
            this.pictureBox1.TabStop = false;
            // 
            // FormCompanySealSetting
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(500, 535);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.toolStripOperate);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCompanySealSetting";
            this.Text = "公司签章设置";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
