/*
 * Edits one theme image in a dialog: the constructor fills the controls from the given model, Save
 * writes the fields back into that same model and stores it through BllZrImageIcon. ImageText
 * holds the name and the synonyms joined by commas, split apart in Init and rebuilt in beforeSave.
 * The form's Tag stays false unless a save succeeds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrUserFormBase;

namespace ZrSystemThemeManage
{
    public partial class FormEdit : FormEditBase
    {
        #region 变量定义

        /// <summary>
        /// The caller's model is changed in place, so edits are visible to the caller even if the
        /// save fails.
        /// </summary>
        T_SYS_ThemeImage model = null;
        BllZrImageIcon bllZrImageIcon = null;

        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="model">图片数据</param>
        /// <param name="tag">标签</param>
        public FormEdit(T_SYS_ThemeImage model, string tag)
        {
            InitializeComponent();
            bllZrImageIcon = new BllZrImageIcon(); ;
            this.model = model;
            this.txbTag.Text = tag;
            // Init runs after the tag argument is shown and replaces it with model.Tag.
            this.Init();
            this.Tag = false;
        }

        /// <summary>
        /// FormBase重写至： 初始化窗体
        /// </summary>
        public override void Init()
        {
            this.btnSelect.Image = ZrResources.Properties.Button.Photo24;
            this.btnClear.Image = ZrResources.Properties.Button.Delete24;
            this.txbTag.Text = model.Tag;
            this.pictureBox1.Image = AboutImage.GetImageFromByte(model.ImageArray);
            if (!string.IsNullOrEmpty(model.ImageText))
            {
                string[] imageStrs = model.ImageText.Split(',');
                // For example, "icon,edit,pen" shows "icon" as the name and "edit,pen" as the
                // synonyms.
                this.txbImageText.Text = imageStrs[0];
                // Joins the items after the name as the synonyms.
                if (imageStrs.Length > 1) this.txbSynonyms.Text = string.Join(",", imageStrs, 1, imageStrs.Length - 1);
            }
            this.txbSynonyms.SetPlaceholder("半角逗号分割");
        }

        private bool beforeSave()
        {
            model.ImageText = this.txbImageText.Text;
            if (!string.IsNullOrEmpty(this.txbSynonyms.Text.Trim()) && this.txbSynonyms.Text != txbSynonyms.Tag.ToString())
            {
                // Rebuilds the "name,synonyms" form that Init splits, with the synonyms text
                // trimmed.
                model.ImageText += ("," + this.txbSynonyms.Text.Trim());
            }
            model.Tag = this.txbTag.Text;
            model.ImageArray = AboutImage.GetByteFromImage(this.pictureBox1.Image);
            // FC only affects inserts, since the update path does not write FC.
            model.FC = ApplicationData.FC1;
            // Saving is refused when the image bytes, the text or the tag are missing.
            if (model.ImageArray == null || model.ImageArray.Length == 0 || string.IsNullOrEmpty(model.ImageText) || string.IsNullOrEmpty(model.Tag))
            {
                MsgShow.MsgError("信息未完整。", "系统消息");
                return false;
            }
            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!beforeSave()) return;
            bool result = bllZrImageIcon.SaveImage(model);
            Helper.ShowOperateResult(result);
            if (result)
            {
                Tag = true;
                this.Close();
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            string fileName = bllZrImageIcon.GetSelectImage();
            if (string.IsNullOrEmpty(fileName)) return;
            try
            {
                // Image.FromFile keeps the file open while the image is alive.
                pictureBox1.Image = Image.FromFile(fileName);
                // The format is recorded only when a new file is picked. Otherwise the model keeps
                // its earlier format.
                model.ImageFormat = AboutImage.GetImageFormat(pictureBox1.Image).ToString();
            }
            catch (Exception ex)
            {
                MsgShow.MsgError(ex.Message, "系统消息");
                return;
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            pictureBox1.Image = null;
        }
    }
}
