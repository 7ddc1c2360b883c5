/*
 * A UserControl that shows an image in a zooming PictureBox with two links above it, one to import
 * an image and one to clear it. Importing reads the chosen file into a byte array and stores that
 * same array in both pictureBox.Tag and the control's own Tag, then builds the displayed image
 * from it. Clearing sets both Tags and the image to null. The Image property reads and writes the
 * inner PictureBox, and the read-only flag disables the whole control, links included.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ZrControl
{
    /// <summary>
    /// 公共图片框类
    /// </summary>
    public class ZrPictureBox : UserControl
    {
        /// <summary>
        /// Kept alongside pictureBox.Image by the Image setter. The Image getter reads
        /// pictureBox.Image, which importing or clearing through the links also changes.
        /// </summary>
        private Image _image;

        #region 自定义属性 功能描述

        ///<summary> 操作表名索引 </summary>
        [System.ComponentModel.Description("操作表名")]
        public string ZrTable { set; get; }

        ///<summary> 字段名称 </summary>
        [System.ComponentModel.Description("字段名称")]
        public string ZrField { set; get; }

        ///<summary> 描述名称 </summary>
        [System.ComponentModel.Description("描述名称")]
        public string ZrDescription { set; get; }

        ///<summary> 是否必填 </summary>
        [System.ComponentModel.Description("是否必填")]
        public bool ZrIsNotNull
        {
            // Stores the flag and invalidates so the control repaints; nothing else reads it here.
            set
            {
                zrIsNotNull = value;
                this.Invalidate();
            }
            get
            {
                return zrIsNotNull;
            }
        }
        bool zrIsNotNull = false;

        ///<summary> 是否只读 </summary>
        [System.ComponentModel.Description("是否只读")]
        public bool ZrIsReadOnly
        {
            // Disabling the user control also disables both links, so a read-only box can neither
            // import nor clear.
            set
            {
                this.Enabled = !value;
                zrIsReadOnly = value;
                this.Invalidate();
            }
            get
            {
                return zrIsReadOnly;
            }
        }
        bool zrIsReadOnly = false;              
        #endregion

        /// <summary>
        /// Setting Image does not touch Tag, so Tag holds bytes only after an import through the
        /// link.
        /// </summary>
        public Image Image
        {
            get { return this.pictureBox.Image; }
            set
            {
                _image = value;
                this.pictureBox.Image = value;
            }
        }

        /// <summary>
        /// Builds the picture box and both links and wires their click handlers.
        /// </summary>
        public ZrPictureBox()
        {
            InitializeComponent();
        }

        #region 私有方法 用于在用户界面事件中调用


        /// <summary>
        /// 对应链接的事件
        /// </summary>
        private void linkImpImg_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //浏览文件框
            OpenFileDialog ofd = new OpenFileDialog();
            // Only one file can be picked, so FileName holds a single path.
            ofd.Multiselect = false;//true可以选择多个文件，false只能选择单个文件
            ofd.Title = "请选择图片";
            // The filter lists PNG, JPEG and BMP files, though the type is only really checked
            // when Image.FromStream decodes the bytes.
            ofd.Filter = "图片文件|*.png;*.jpg;*.bmp";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(ofd.FileName))
                {
                    // Checks the file again in case it disappeared after the dialog closed.
                    if (File.Exists(ofd.FileName) == true)
                    {
                        try
                        {
                            FileInfo fi = new FileInfo(ofd.FileName);
                            FileStream fks = fi.OpenRead();
                            // The buffer is sized to the whole file and read with a single call.
                            pictureBox.Tag = new byte[fi.Length];
                            fks.Read(pictureBox.Tag as byte[], 0, (int)fks.Length);
                            fks.Close();
                            // The control's Tag and the inner Tag share one array, so callers read
                            // the imported bytes from the control.
                            this.Tag = pictureBox.Tag;
                            // The stream is left open, which Image.FromStream needs for as long as
                            // the image is in use.
                            MemoryStream ms = new MemoryStream(pictureBox.Tag as Byte[], 0, (pictureBox.Tag as Byte[]).Length);
                            pictureBox.Image = Image.FromStream(ms);
                        }
                        catch (Exception exp)
                        {
                            // Any read or decode error is shown with the exception type as the
                            // caption. Both Tags are set before decoding, so an undecodable file
                            // leaves its bytes there while the old image stays shown.
                            MessageBox.Show(exp.Message, exp.GetType().ToString(), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 对应链接的事件
        /// </summary>
        private void linkDelImg_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only a Yes answer goes on to clear the picture.
            if (MessageBox.Show("您确实要清除图片吗?", "图片", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            // Clears the bytes and the image together so Tag and the display stay in step.
            pictureBox.Tag = null;
            pictureBox.Image = null;
            this.Tag = null;
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Releases the components container if one exists, then the base control and its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// The picture box is anchored on all four sides below the links, so it grows with the
        /// control. The Tag values are left for the import and clear handlers to manage.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.linkImpImg = new System.Windows.Forms.LinkLabel();
            this.linkDelImg = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox
            // 
            this.pictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox.Location = new System.Drawing.Point(3, 23);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(688, 233);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            // 
            // linkImpImg
            // 
            this.linkImpImg.AutoSize = true;
            this.linkImpImg.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkImpImg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.linkImpImg.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkImpImg.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.linkImpImg.Location = new System.Drawing.Point(12, 6);
            this.linkImpImg.Name = "linkImpImg";
            this.linkImpImg.Size = new System.Drawing.Size(29, 12);
            this.linkImpImg.TabIndex = 301;
            this.linkImpImg.TabStop = true;
            this.linkImpImg.Text = "导入";
            this.linkImpImg.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkImpImg_LinkClicked);
            // 
            // linkDelImg
            // 
            this.linkDelImg.AutoSize = true;
            this.linkDelImg.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkDelImg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.linkDelImg.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkDelImg.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.linkDelImg.Location = new System.Drawing.Point(56, 6);
            this.linkDelImg.Name = "linkDelImg";
            this.linkDelImg.Size = new System.Drawing.Size(29, 12);
            this.linkDelImg.TabIndex = 300;
            this.linkDelImg.TabStop = true;
            this.linkDelImg.Text = "清除";
            this.linkDelImg.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDelImg_LinkClicked);
            // 
            // ZrPictureBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.linkImpImg);
            this.Controls.Add(this.linkDelImg);
            this.Controls.Add(this.pictureBox);
            this.Name = "ZrPictureBox";
            this.Size = new System.Drawing.Size(698, 263);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion

        #region 子组件声明

        /// <summary>
        /// Child controls are created in InitializeComponent and added to Controls, so the base
        /// Dispose frees them.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.LinkLabel linkImpImg;
        private System.Windows.Forms.LinkLabel linkDelImg;

        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
