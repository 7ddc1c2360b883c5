namespace ZrTrust
{
    public partial class FormUploadTrust : System.Windows.Forms.Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// 构造方法
        /// </summary>
        /// <param name="SampleID">流水号</param>
        /// <param name="ZrCode">自然人识别码</param>
        /// <param name="IsReadOnly">查看：True 或者 其他：False</param>
        public FormUploadTrust(string SampleID, string ZrCode, bool IsReadOnly)
        {
            InitializeComponent();
            ucUploadPicture1.Initial(SampleID, "", ZrCode, "委托书", IsReadOnly);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ucUploadPicture1 = new ZrCHKFormBase.UcUploadPicture();
            this.SuspendLayout();
            // 
            // ucUploadPicture1
            // 
            this.ucUploadPicture1.Location = new System.Drawing.Point(12, 12);
            this.ucUploadPicture1.Name = "ucUploadPicture1";
            this.ucUploadPicture1.Size = new System.Drawing.Size(403, 202);
            this.ucUploadPicture1.TabIndex = 5;
            // 
            // FormUploadTrust
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 233);
            this.Controls.Add(this.ucUploadPicture1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUploadTrust";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "上传委托书";
            this.ResumeLayout(false);

        }

        #endregion
        private ZrCHKFormBase.UcUploadPicture ucUploadPicture1;
    }
}
