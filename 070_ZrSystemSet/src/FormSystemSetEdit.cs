/*
 * Dialog that adds or edits one configuration entry for ApplicationData.FC1 through
 * BllSystemConfig. The parameterless constructor starts in add mode, while the constructor taking
 * an entry loads it for editing, locks its key and keeps its value for comparison and logging.
 * Picking the "图片" tag swaps the value box for a clickable picture box, whose image is turned into
 * bytes at save time. Callers run ShowDialogResult to learn whether a save succeeded; SetHide and
 * SetIsAdd only take effect if called before the user saves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrApplicationMap.Extend;
using ZrControl;
using ZrUserFormBase;

namespace ZrSystemSet
{
    public partial class FormSystemSetEdit : FormEditBase
    {
        BllSystemConfig bllSystemConfig = new BllSystemConfig();

        /// <summary>
        /// Stays null in add mode; at save it decides whether the special password is hashed again
        /// and what the update log reports as the old value.
        /// </summary>
        string originalValue;

        /// <summary>
        /// Copied into config.Hide at save, but only the insert path writes Hide, so it matters
        /// only when adding.
        /// </summary>
        bool _isHide = false;
        /// <summary>
        /// Set only after a successful add or update, and read by ShowDialogResult.
        /// </summary>
        bool isSave = false;
        bool isAdd = false;
        public FormSystemSetEdit()
        {
            InitializeComponent();
            isAdd = true;
            // The list follows ConfigClassify name order, and the selected index is saved as the
            // Classify byte, so index and stored value agree only while the enum values run 0, 1,
            // 2 and so on.
            cmbClassify.Items.AddRange(Enum.GetNames(typeof(ConfigClassify)));
            cmbClassify.SelectedIndex = 0;
            BllSystemConfig.GetConfigTag(cmbTag,ApplicationData.FC1);
            cmbTag.SelectedIndex = 0;
        }

        public FormSystemSetEdit(T_SYS_SystemConfig config)
        {
            InitializeComponent();
            txbConfigKey.Text = config.ConfigKey;
            originalValue = config.ConfigValue;
            txbConfigValue.Text = config.ConfigValue;
            txbRemark.Text = config.Remark;
            txbConfigKey.ReadOnly = true;
            cmbClassify.Items.AddRange(Enum.GetNames(typeof(ConfigClassify)));
            cmbClassify.SelectedIndex = (int)config.Classify;
            BllSystemConfig.GetConfigTag(cmbTag, ApplicationData.FC1);
            if (!string.IsNullOrEmpty(config.Tag))
                cmbTag.SelectedIndex = cmbTag.Items.IndexOf(config.Tag);
            if (config.Tag == "图片")
            {
                label2.Text = "点击选择新图片";
                txbConfigValue.Visible = false;
                pictureBox1.Visible = true;
                var pic = bllSystemConfig.GetConfigPic(config.ConfigKey, ApplicationData.FC1);
                if (pic != null && pic.Length > 0)
                {
                    // The stream is left open, as the Image still refers to it.
                    MemoryStream stream = new MemoryStream(pic, 0, pic.Length);
                    pictureBox1.Image = System.Drawing.Image.FromStream(stream);
                }
            }
            // The key cannot change in edit mode, so picking a key from the list is not offered.
            btnSelectKey.Visible = false;
            this.Shown += (s, e) =>
            {
                // Puts the cursor at the start of the value with nothing selected, so typing does
                // not replace the whole value.
                txbConfigValue.Focus(); txbConfigValue.SelectionLength = 0; txbConfigValue.SelectionStart = 0;
            };
        }

        /// <summary>
        /// 设置为隐藏参数
        /// </summary>
        public void SetHide()
        {
            _isHide = true;
        }

        public void SetIsAdd()
        {
            // Uses the key already in the text box, so call it after the key is filled; a key not
            // yet stored for this FC switches saving to AddConfig.
            isAdd = !bllSystemConfig.ExistConfigKey(txbConfigKey.Text.Trim(), ApplicationData.FC1);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Picture entries pass this check because choosing the "图片" tag fills the hidden value
            // box with that word.
            if (string.IsNullOrEmpty(txbConfigKey.Text.Trim()) || string.IsNullOrEmpty(txbConfigValue.Text.Trim()))
            {
                MsgShow.MsgWarm("信息未完整。", "系统消息");
                return;
            }
            // This key's value is stored as a SHA-256 hash; a changed value is hashed so the saved
            // value is the hash.
            string configValue = txbConfigValue.Text.Trim();
            // Comparing with originalValue stops an unchanged value, which is already a hash, from
            // being hashed a second time.
            if (txbConfigKey.Text.Trim() == ConfigKey.试验采集数据特殊操作密码.ToString() && configValue != originalValue)
            {
                configValue = Hash.GetSHA256HashFromString(configValue);
            }
            T_SYS_SystemConfig config = new T_SYS_SystemConfig();
            config.ConfigKey = txbConfigKey.Text.Trim();
            config.ConfigValue = configValue;
            config.Remark = txbRemark.Text.Trim();
            config.Tag = cmbTag.Text.Trim();
            config.Classify = (byte)cmbClassify.SelectedIndex;
            config.FC = ApplicationData.FC1;
            config.Hide = _isHide;
            // Image bytes are sent only while the picture box is shown; otherwise mImgbyte keeps
            // its default.
            if (pictureBox1.Visible) 
            {
                if (pictureBox1.Image != null)
                {
                    // Only images picked from a file carry a location, so a picture loaded from
                    // the database skips this check; "logo.PNG" passes because the extension is
                    // lowercased.
                    if (pictureBox1.ImageLocation != "" && pictureBox1.ImageLocation != null)
                    {
                        string extension = Path.GetExtension(pictureBox1.ImageLocation);
                        bool isImage = false;
                        switch (extension.ToLower())
                        {
                            case ".ico": isImage = true; break;
                            case ".jpg": isImage = true; break;
                            case ".bmp": isImage = true; break;
                            case ".png": isImage = true; break;
                            default: isImage = false; break;
                        }
                        if (!isImage)
                        {
                            MessageBox.Show("请选择正确图片格式");
                            return;
                        }
                    }
                    ImageConverter ic = new ImageConverter();
                    byte[] img = (byte[])ic.ConvertTo(pictureBox1.Image, typeof(byte[]));
                    config.mImgbyte = img;
                }
                else
                {
                    // An empty picture box sends null, which UpdateConfig writes as NULL to clear
                    // the stored image.
                    config.mImgbyte =null;
                }
            }
            if (isAdd)
            {
                // The key is checked again right before inserting, since SetIsAdd or the
                // constructor chose add mode earlier.
                if (bllSystemConfig.ExistConfigKey(txbConfigKey.Text.Trim(), ApplicationData.FC1))
                {
                    MsgShow.MsgError("已存在相同名称", "系统消息");
                    return;
                }

                if (bllSystemConfig.AddConfig(config))
                {
                    isSave = true;
                    Close();
                }
                else
                {
                    MsgShow.ShowOperationFail();
                }
            }
            else
            {
                if (bllSystemConfig.UpdateConfig(config))
                {
                    // Only updates are logged here, and only when the value changed.
                    bllSystemConfig.AddUpdatelog(config.ConfigKey, config.ConfigValue, originalValue, ApplicationData.FC1);
                    isSave = true;
                    Close();
                }
                else
                {
                    MsgShow.ShowOperationFail();
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// ShowDialog 返回操作中成功保存数据则返回true
        /// </summary>
        /// <returns></returns>
        public bool ShowDialogResult()
        {
            // Blocks until the dialog closes, then reports whether a save happened.
            this.ShowDialog();
            return isSave;
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDlg = new OpenFileDialog();
            fileDlg.Filter = "*.ICO|*.ICO|*.JPG|*.JPG|*.BMP|*.BMP|*.PNG|*.PNG";
            if (fileDlg.ShowDialog() == DialogResult.OK)
            {
                // The file is read into a stream that is left open, as the Image still refers to it.
                MemoryStream fs = new MemoryStream(File.ReadAllBytes(fileDlg.FileName));
                ////显示图片
                pictureBox1.Image = System.Drawing.Image.FromStream(fs);
                // Kept so the save step can check the file extension.
                pictureBox1.ImageLocation = fileDlg.FileName;
            }
        }

        private void cmbTag_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cmbTag.Text == "图片")
            {
                label2.Text = "点击选择新图片";
                // Fills the hidden value box so the required-value check on save passes for
                // picture entries.
                txbConfigValue.Text = "图片";
                txbConfigValue.Visible = false;
                pictureBox1.Visible = true;
                button1.Visible = true;
            }
            else
            {
                label2.Text = "配置值";
                txbConfigValue.Visible = true;
                pictureBox1.Visible = false;
                button1.Visible = false;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Clearing the image makes the next save send null bytes for this entry.
            pictureBox1.Image = null;
        }

        private void btnSelectKey_Click(object sender, EventArgs e)
        {
            FormSelectSystemConfig sysDef = new FormSelectSystemConfig();
            // Fills key, remark and tag from the chosen entry; a tag that is not in the list
            // leaves no tag selected.
            sysDef.SelectedEvent += (key,remark,tag)=>{
                txbConfigKey.Text = key;
                txbRemark.Text = remark;
                cmbTag.SelectedIndex = cmbTag.Items.IndexOf(tag);
            };
            sysDef.ShowDialog();
        }
    }
}
