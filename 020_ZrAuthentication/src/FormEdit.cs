/*
 * Edits one qualification card through a preview copy. The card passed to the constructor is
 * copied into ucAuth1, the input boxes keep that preview in sync, and only a successful save
 * copies the preview back into the caller's card. Image changes are written to the database
 * straight away by the image buttons instead of waiting for Save.
 */
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;
using System;
using System.Windows.Forms;
using ZrUserFormBase;

namespace ZrAuthentication
{
    partial class FormEdit : FormEditBase
    {
        /// <summary>
        /// The caller's card. Save and both image buttons write back into it, so the change shows
        /// on the calling form without a reload.
        /// </summary>
        UCAuth ucauth;

        BllAuth bllAuth;

        public FormEdit(UCAuth ucauth)
        {
            this.InitializeComponent();

            this.ucauth = ucauth;
            this.Init();
        }

        public override void Init()
        {
            base.Init();

            this.bllAuth = new BllAuth();

            // Handlers are attached before the values below are loaded, so filling the boxes and
            // pickers also pushes those values into the preview through the change events.
            this.setEvent();

            this.ucAuth1.AuthClassify = ucauth.AuthClassify;
            this.txbAuthNo.Text = ucauth.AuthNO;
            this.dtpAuthDateStart.Value = ucauth.AuthDateStart;
            this.dtpAuthDateEnd.Value = ucauth.AuthDateEnd;
            this.ucAuth1.AuthImage = ucauth.AuthImage;
            this.txbAuthTitle.Text = ucauth.AuthTitle;
            this.txbAuthSubhead.Text = ucauth.AuthSubhead;
        }

        private void setEvent()
        {
            // Text is trimmed before it reaches the preview, so Save stores it without leading or
            // trailing spaces.
            this.txbAuthNo.TextChanged += (s, e) => this.ucAuth1.AuthNO = this.txbAuthNo.Text.Trim();
            this.dtpAuthDateStart.ValueChanged += (s, e) => this.ucAuth1.AuthDateStart = this.dtpAuthDateStart.Value;
            this.dtpAuthDateEnd.ValueChanged += (s, e) => this.ucAuth1.AuthDateEnd = this.dtpAuthDateEnd.Value;
            this.txbAuthTitle.TextChanged += (s, e) => this.ucAuth1.AuthTitle = this.txbAuthTitle.Text.Trim();
            this.txbAuthSubhead.TextChanged += (s, e) => this.ucAuth1.AuthSubhead = this.txbAuthSubhead.Text.Trim();
        }

        /// <summary>
        /// Saves the preview's fields under ApplicationData.FC1. On failure the form stays open and
        /// the caller's card is unchanged.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // 保存到数据库
            bool r = this.bllAuth.Save(this.ucAuth1, ApplicationData.FC1);
            ZrUserFormBase.Helper.ShowOperateResult(r);

            if (r)
            {
                this.ucauth.AuthNO = this.ucAuth1.AuthNO;
                this.ucauth.AuthDateStart = this.ucAuth1.AuthDateStart;
                this.ucauth.AuthDateEnd = this.ucAuth1.AuthDateEnd;
                this.ucauth.AuthImage = this.ucAuth1.AuthImage;
                this.ucauth.AuthTitle = this.ucAuth1.AuthTitle;
                this.ucauth.AuthSubhead = this.ucAuth1.AuthSubhead;

                this.Close();
            }
        }

        private void btnModifyImage_Click(object sender, EventArgs e)
        {
            if (!MsgShow.MsgOK("确认使用自定义的图片吗？", "系统消息"))
                return;

            string imagePath = ZrUserFormBase.Helper.SelectImage();

            if (string.IsNullOrEmpty(imagePath))
                return;
            try
            {
                System.Drawing.Image img = System.Drawing.Image.FromFile(imagePath);
                // Writes the image at once, separate from the Save button. Errors from loading the
                // file or saving it are caught below and shown as a message.
                bool r = this.bllAuth.SaveImage(img, this.ucAuth1.AuthClassify, ApplicationData.FC1);
                if (r)
                {
                    this.ucAuth1.AuthImage = img;
                    this.ucauth.AuthImage = img;
                    this.ucAuth1.SetRefresh();
                }
                else
                {
                    ZrUserFormBase.Helper.ShowOperateResult(false);
                }

            }
            catch (Exception ex)
            {
                MsgShow.MsgError(ex.Message, "系统消息");
            }
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            if (!MsgShow.MsgOK("确认使用默认的图片吗？", "系统消息"))
                return;

            // Stores DBNull for the image, then shows the built-in picture for this
            // classification, matching what GetImage returns for an in-date record.
            this.bllAuth.SaveImage(null, this.ucAuth1.AuthClassify, ApplicationData.FC1);
            this.ucAuth1.AuthImage = this.bllAuth.GetDefaultImage(this.ucAuth1.AuthClassify);
            this.ucauth.AuthImage = this.ucAuth1.AuthImage;
        }
    }
}
