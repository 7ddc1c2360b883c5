/*
 * Manages UI themes for the current user, keyed by ZrApplicationMap.ApplicationData.FC1: a combo
 * box lists the theme tags, and picking one loads that tag's images and menu colours from
 * bllZrImageIcon. Images whose ImageText equals a BackgroundImageClassify name go into the five
 * background picture boxes, and all others become 48×48 tiles in listView1. Each background
 * button's Tag points to its PictureBox, and each PictureBox's Tag holds the T_SYS_ThemeImage it
 * was loaded from or last saved as. Applying a theme requires all five boxes to have both an image
 * and a model; it then writes them as PNG files and only afterwards marks the tag as in use.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.CommonFunctions.Enums;
using ZrLog4Net;
using ZrResources.Properties;
using ZrUserFormBase;
using Button = System.Windows.Forms.Button;
using ResButton = ZrResources.Properties.Button;

namespace ZrSystemThemeManage
{
    public partial class FormManage : FormEditBase
    {
        /// <summary>
        /// Theme tag names for the current FC1, refreshed by initTags and used to fill cmbTag.
        /// </summary>
        string[] tags;
        /// <summary>
        /// Images of the selected tag; null when no tag is selected, and rebuilt on every selection
        /// change.
        /// </summary>
        List<T_SYS_ThemeImage> listImage;
        /// <summary>
        /// Backs listView1.LargeImageList; a tile's ImageIndex is the position its image was
        /// appended at, so images are only added or cleared all at once.
        /// </summary>
        ImageList imageList;
        public AboutImage aboutImage;
        BllZrImageIcon bllZrImageIcon;

        public FormManage()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public override void Init()
        {
            // The order of these calls matters: initTags sets cmbTag.SelectedIndex, which can
            // raise the selection handler, and that handler uses bllZrImageIcon and imageList, so
            // both must already exist.
            InitFormStyle(true);
            initButtonImage();
            aboutImage = new AboutImage();
            bllZrImageIcon = new BllZrImageIcon();

            initListView();
            initTags();
        }

        /// <summary>
        /// 初始化该用户的背景图组
        /// </summary>
        private void initTags()
        {
            // The tag list and the tag in use are both read for the current FC1, so they match the
            // same user.
            tags = bllZrImageIcon.GetAllTagList(ZrApplicationMap.ApplicationData.FC1);
            string tag = bllZrImageIcon.GetUsingTag(ZrApplicationMap.ApplicationData.FC1);

            cmbTag.Items.Clear();
            cmbTag.Items.AddRange(tags);
            // IndexOf returns -1 when the in-use tag is not in the list, which leaves nothing
            // selected and the picture boxes empty.
            cmbTag.SelectedIndex = cmbTag.Items.IndexOf(tag);

            setText();
        }

        private void setText()
        {
            // The title shows the combo text at call time. btnUseTag_Click calls this only after
            // SetUseTag succeeds, so it reflects the applied tag.
            Text = string.Format("主题管理，当前所使用主题：【{0}】", cmbTag.Text);
        }

        /// <summary>
        /// 初始化按钮图片
        /// </summary>
        private void initButtonImage()
        {
            // One ToolTip instance serves every button configured below.
            ToolTip tt = new ToolTip();

            #region

            // Sets a button's icon and tooltip, stores its PictureBox in Tag when given, and
            // attaches a click handler when given. The list-view and menu-colour buttons pass null
            // because the designer already wires their Click events, so adding them here would run
            // each handler twice.
            Action<Button, PictureBox, Image, string, EventHandler> action =
                new Action<Button, PictureBox, Image, string, EventHandler>((btn, pb, image, text, clickEvent) =>
                {
                    btn.Image = image;
                    tt.SetToolTip(btn, text);
                    if (pb != null) btn.Tag = pb;
                    if (clickEvent != null) btn.Click += clickEvent;
                }
                );

            #endregion

            #region Tab页图片
            //选择
            action(btnSelectBGLogin, pbLogin, ResButton.Photo24, "选择", btnSelectLogin_Click);
            // All five select buttons share one handler, which finds its picture box through the
            // button's Tag and its size limit through the button's Name.
            action(btnSelectBGSplash, pbSplash, ResButton.Photo24, "选择", btnSelectLogin_Click);
            action(btnSelectBGMain, pbMain, ResButton.Photo24, "选择", btnSelectLogin_Click);
            action(btnSelectBGTool, pbTools, ResButton.Photo24, "选择", btnSelectLogin_Click);
            action(btnSelectBGStatusStrip, pbStatusStrip, ResButton.Photo24, "选择", btnSelectLogin_Click);

            //恢复默认图片
            action(btnDefaultBGLogin, pbLogin, ResButton.Clip24, "恢复默认", btnDefaultLogin_Click);
            action(btnDefaultBGSplash, pbSplash, ResButton.Clip24, "恢复默认", btnDefaultLogin_Click);
            action(btnDefaultBGBGMain, pbMain, ResButton.Clip24, "恢复默认", btnDefaultLogin_Click);
            action(btnDefaultBGTool, pbTools, ResButton.Clip24, "恢复默认", btnDefaultLogin_Click);
            action(btnDefaultBGStatusStrip, pbStatusStrip, ResButton.Clip24, "恢复默认", btnDefaultLogin_Click);

            //保存
            action(btnSaveBGLogin, pbLogin, ResButton.Yes24, "保存", btnSaveLogin_Click);
            action(btnSaveBGSplash, pbSplash, ResButton.Yes24, "保存", btnSaveLogin_Click);
            action(btnSaveBGMain, pbMain, ResButton.Yes24, "保存", btnSaveLogin_Click);
            action(btnSaveBGTool, pbTools, ResButton.Yes24, "保存", btnSaveLogin_Click);
            action(btnSaveBGStatusStrip, pbStatusStrip, ResButton.Yes24, "保存", btnSaveLogin_Click);

            #endregion 

            #region 按钮图片

            //新增
            action(btnAddButton, null, ResButton.Add24, "添加一个按钮图片", null);

            //删除
            action(btnDeleteButton, null, ResButton.Delete24, "删除", null);

            //修改
            action(btnEditButton, null, ResButton.Write24, "修改", null);


            //批量新增
            action(btnButtonMore, null, ResButton.AddMore24, "批量增加", null);


            #endregion

            #region 菜单颜色

            //背景颜色
            action(btnMenuBackColor, null, ResButton.Color24, "选择背景色", null);

            //文字颜色
            action(btnMenuForeColor, null, ResButton.FontColor24, "选择文字颜色", null);

            //保存
            action(btnSaveMenuColor, null, ResButton.Yes24, "保存", null);

            //删除
            action(btnDeleteMenuColor, null, ResButton.Delete24, "删除", null);

            #endregion
            btnUseTag.Image = Icon48.Star;
        }

        #region Tab页图片操作
        /// <summary>
        /// 选择背景图
        /// </summary>
        private void btnSelectLogin_Click(object sender, EventArgs e)
        {
            // Returns quietly when the picker yields no file name.
            string fileName = bllZrImageIcon.GetSelectImage();
            if (string.IsNullOrEmpty(fileName)) return;

            if (!checkFileLength(sender, fileName)) return;

            // The bitmap is copied out of the file image so the using block can dispose the
            // original, which would otherwise keep the file open.
            using (Image img = Image.FromFile(fileName))
            {
                ((sender as Button).Tag as PictureBox).Image = new Bitmap(img);
            }
        }

        /// <summary>
        /// 恢复背景图
        /// </summary>
        private void btnDefaultLogin_Click(object sender, EventArgs e)
        {
            // Only the image is replaced; the box's Tag keeps the stored model, so the default
            // must still be saved before it becomes part of the theme.
            getDefaultImageFromResources(sender);
        }

        /// <summary>
        /// 检测文件限制大小
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private bool checkFileLength(object sender, string fileName)
        {
            FileInfo info = new FileInfo(fileName);
            long length = info.Length;

            // The limit is chosen by a substring of the button name, e.g. btnSelectBGMain contains
            // "BGMain" and allows 512000 bytes (500 KB). Names matching none of the branches are
            // accepted with no limit.
            if ((sender as Button).Name.Contains("BGLogin"))
            {
                //字节
                if (length > 102400)
                {
                    MsgShow.MsgError("请将图片限制在 100 KB 以内。", "系统消息");
                    return false;
                }
            }
            else if ((sender as Button).Name.Contains("BGSplash"))
            {
                if (length > 102400)
                {
                    MsgShow.MsgError("请将图片限制在 100 KB 以内。", "系统消息");
                    return false;
                }
            }
            else if ((sender as Button).Name.Contains("BGMain"))
            {
                if (length > 512000)
                {
                    MsgShow.MsgError("请将图片限制在 500 KB 以内。", "系统消息");
                    return false;
                }
            }
            else if ((sender as Button).Name.Contains("BGStatusStrip"))
            {
                // Tool and status strip images are tiled, so they are held to 1024 bytes.
                if (length > 1024) //平铺，文件大小越小越好
                {
                    MsgShow.MsgError("请将图片限制在 1 KB 以内。", "系统消息");
                    return false;
                }
            }
            else if ((sender as Button).Name.Contains("BGTool"))
            {
                if (length > 1024) //平铺，文件大小越小越好
                {
                    MsgShow.MsgError("请将图片限制在 1 KB 以内。", "系统消息");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 获取当前 Tab 页的背景图
        /// </summary>
        private void getDefaultImageFromResources(object sender)
        {
            // Uses the same name matching as checkFileLength; btnDefaultBGBGMain still contains
            // "BGMain", so it gets the main-window background.
            if ((sender as Button).Name.Contains("BGLogin"))
            {
                ((sender as Button).Tag as PictureBox).Image = Background.BGLogin;
            }
            else if ((sender as Button).Name.Contains("BGSplash"))
            {
                ((sender as Button).Tag as PictureBox).Image = Background.BGSplash;
            }
            else if ((sender as Button).Name.Contains("BGMain"))
            {
                ((sender as Button).Tag as PictureBox).Image = Background.BGMain;
            }
            else if ((sender as Button).Name.Contains("BGStatusStrip"))
            {
                ((sender as Button).Tag as PictureBox).Image = Background.BGStatusStrip;
            }
            else if ((sender as Button).Name.Contains("BGTool"))
            {
                ((sender as Button).Tag as PictureBox).Image = Background.BGTool;
            }
        }

        /// <summary>
        /// 保存位图
        /// </summary>
        private void btnSaveLogin_Click(object sender, EventArgs e)
        {
            #region 初始化相关信息
            //原图片信息
            T_SYS_ThemeImage model = ((sender as Button).Tag as PictureBox).Tag as T_SYS_ThemeImage;
            // With no stored model, the ImageText comes from the button name, e.g. btnSaveBGLogin
            // gives "BGLogin". That matches a BackgroundImageClassify name, so showImages routes
            // the record back to pbLogin on reload.
            if (model == null) model = new T_SYS_ThemeImage
            {
                ImageText = (sender as Button).Name.Replace("btnSave", ""),
                FC = ZrApplicationMap.ApplicationData.FC1
            };

            //获取当前图片信息
            ImageFormat format = AboutImage.GetImageFormat(((sender as Button).Tag as PictureBox).Image);

            //校验
            if (format == null) { MsgShow.MsgError("图片格式未知。", "系统消息"); return; }

            // The bytes and format are taken from the image currently displayed, which may be a
            // selected file, a resource default or the loaded record.
            model.ImageArray = AboutImage.GetByteFromImage(((sender as Button).Tag as PictureBox).Image);
            model.ImageFormat = format.ToString();
            // The record is stored under whatever tag is selected at save time.
            model.Tag = cmbTag.Text;

            //重备份图片信息
            ((sender as Button).Tag as PictureBox).Tag = model;
            #endregion

            // The picture box's Tag was replaced before this call, so it holds the updated model
            // whatever SaveImage returns.
            bool result = bllZrImageIcon.SaveImage(model);
            result.ShowOperateResult();
        }
        #endregion

        #region listView1 图片

        /// <summary>
        /// 初始化 ListView 样式
        /// </summary>
        private void initListView()
        {
            // Tile view shows each item's text and its first sub-item beside the image, which is
            // why the two columns are added.
            listView1.View = View.Tile;
            imageList = new ImageList();
            imageList.ImageSize = new Size(48, 48);

            listView1.LargeImageList = imageList;

            listView1.Columns.Add("图片文字", 120, HorizontalAlignment.Left);
            listView1.Columns.Add("标签", 120, HorizontalAlignment.Left);
        }

        /// <summary>
        /// 重新选择分类显示按钮图片
        /// </summary>
        private void txbKey_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared first so that an empty selection leaves no images from the previous tag.
            listImage = null;
            if (!string.IsNullOrEmpty(cmbTag.Text))
            {
                //重新查询
                listImage = bllZrImageIcon.GetAllListByTag(cmbTag.Text, ZrApplicationMap.ApplicationData.FC1);
            }

            // Menu colours are refreshed even when no tag is selected, using the empty combo text.
            showMenuColorStyle();
            showImages();
        }

        /// <summary>
        /// 显示菜单样式
        /// </summary>
        private void showMenuColorStyle()
        {
            var result = bllZrImageIcon.GetMenuColorStyle(cmbTag.Text, ZrApplicationMap.ApplicationData.FC1);

            // Item1 of the returned pair supplies both colours; the preview label is what
            // btnSaveMenuColor_Click later saves.
            lblMenuColorStyle.BackColor = result.Item1.MainMenuBackColor;
            lblMenuColorStyle.ForeColor = result.Item1.FontColor;
        }

        /// <summary>
        /// 图片显示
        /// </summary>
        private void showImages()
        {
            //清空
            pbLogin.Image = null;
            // Images and Tags are both reset so a tag lacking one of the backgrounds does not keep
            // the previous tag's image or model, which btnUseTag_Click would otherwise accept.
            pbSplash.Image = null;
            pbMain.Image = null;
            pbTools.Image = null;
            pbStatusStrip.Image = null;

            pbLogin.Tag = null;
            pbSplash.Tag = null;
            pbMain.Tag = null;
            pbTools.Tag = null;
            pbStatusStrip.Tag = null;

            string[] names = Enum.GetNames(typeof(BackgroundImageClassify));
            listView1.Items.Clear();
            imageList.Images.Clear();
            if (listImage == null || listImage.Count == 0) return;

            for (int i = 0; i < listImage.Count; i++)
            {
                // An ImageText that matches an enum name, e.g. "BGMain", fills pbMain. Any other
                // text, e.g. "Save", becomes a list tile.
                if (names.Contains(listImage[i].ImageText))
                {
                    operateBackground(listImage[i]);
                    continue;
                }

                operateButtonImage(listImage[i], null);
            }
        }

        private void operateButtonImage(T_SYS_ThemeImage model, Image img, int index = -1)
        {
            // A supplied image is used as is; otherwise the stored bytes are decoded, and a record
            // that cannot be decoded is skipped without a tile.
            var monitorImage = img == null ? AboutImage.GetImageFromByte(model.ImageArray) : img;
            if (monitorImage == null) return;
            ListViewItem item = new ListViewItem();
            item.Tag = model;
            imageList.Images.Add(monitorImage);
            // The image was just appended, so its index is Count − 1. With three images already
            // present, the new one is at index 3.
            item.ImageIndex = imageList.Images.Count - 1; // 使用当前图片索引
            item.Text = model.ImageText;
            item.SubItems.Add(model.Tag);
            if (index > -1)
            {
                // Used by editing to put the refreshed tile where the old one was.
                listView1.Items.Insert(index, item);
            }
            else
            {
                listView1.Items.Add(item);
            }          
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            FormTagEdit frm = new FormTagEdit(null);
            frm.ShowDialog();
            // The dialog reports through its Tag as a bool; on true the tag list and selection are
            // reloaded.
            if ((bool)frm.Tag) initTags();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cmbTag.Text)) return;
            if (!MsgShow.MsgOK(string.Format("确认删除主题 {0} 么？", cmbTag.Text), "系统消息")) return;

            // The list is reloaded only when deletion succeeds; otherwise the removed tag's
            // display stays as it was.
            bool result = bllZrImageIcon.DeleteTag(cmbTag.Text, ZrApplicationMap.ApplicationData.FC1);
            if (result) initTags();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cmbTag.Text)) return;

            FormTagEdit frm = new FormTagEdit(cmbTag.Text);
            frm.ShowDialog();
            if ((bool)frm.Tag) initTags();
        }


        #endregion

        #region 主题背景

        /// <summary>
        /// 补充背景
        /// </summary>
        private void operateBackground(T_SYS_ThemeImage model)
        {
            // Called only for ImageText values found among the enum names, so the parse cannot
            // fail here.
            BackgroundImageClassify result = (BackgroundImageClassify)Enum.Parse(typeof(BackgroundImageClassify), model.ImageText);
            switch (result)
            {
                case BackgroundImageClassify.BGLogin:
                    operateBackground(model, this.pbLogin);
                    break;
                case BackgroundImageClassify.BGSplash:
                    operateBackground(model, this.pbSplash);
                    break;
                case BackgroundImageClassify.BGMain:
                    operateBackground(model, this.pbMain);
                    break;
                case BackgroundImageClassify.BGTool:
                    operateBackground(model, this.pbTools);
                    break;
                case BackgroundImageClassify.BGStatusStrip:
                    operateBackground(model, this.pbStatusStrip);
                    break;
                // Enum members other than these five load nothing into a picture box.
                default:
                    break;
            }
        }

        /// <summary>
        /// 补充背景
        /// </summary>
        private void operateBackground(T_SYS_ThemeImage model, PictureBox pb)
        {
            // The box's Tag keeps the record so a later save updates it instead of creating a new
            // one.
            pb.Tag = model;
            pb.Image = AboutImage.GetImageFromByte(model.ImageArray);
        }

        #endregion

        #region 按钮图片事件
        /// <summary>
        /// 添加图片按钮
        /// </summary>
        private void btnAddButton_Click(object sender, EventArgs e)
        {
            T_SYS_ThemeImage model = new T_SYS_ThemeImage();
            model.FC = ZrApplicationMap.ApplicationData.FC1;
            model.Tag = cmbTag.Text;
            // The same model instance is shown after the dialog, so whatever the dialog set on it
            // appears in the new tile.
            FormEdit edit = new FormEdit(model, cmbTag.Text);
            edit.ShowDialog();
            if ((bool)edit.Tag)
            {
                //显示
                operateButtonImage(model, null);
            }
        }

        /// <summary>
        /// 编辑一个图片按钮
        /// </summary>
        private void btnEditButton_Click(object sender, EventArgs e)
        {
            // Only the first selected item is edited.
            if (listView1.Items.Count == 0 || listView1.SelectedItems.Count == 0) return;

            T_SYS_ThemeImage model = listView1.SelectedItems[0].Tag as T_SYS_ThemeImage;
            FormEdit edit = new FormEdit(model, cmbTag.Text);
            edit.ShowDialog();
            if ((bool)edit.Tag)
            {
                //显示
                operateButtonImage(model, null, listView1.SelectedItems[0].Index);
                // The new tile was inserted at the old one's index, pushing the old tile down one
                // place, and the old tile is still the selection. For example, with the old tile
                // at 2, the new tile takes 2, the old moves to 3 and is removed here.
                listView1.Items.Remove(listView1.SelectedItems[0]);
            }
        }

        //使用此标签主题
        private void btnUseTag_Click(object sender, EventArgs e)
        {
            // The checks run in order: all five images present, then each saved (Tag set), then
            // user confirmation, then file writing, and only then switching the tag.
            if (string.IsNullOrEmpty(cmbTag.Text)) return;

            #region 检测图片信息
            //确认
            if (pbLogin.Image == null ||
                pbSplash.Image == null ||
                pbMain.Image == null ||
                pbTools.Image == null ||
                pbStatusStrip.Image == null
                )
            {
                MsgShow.MsgError("信息未完整.", "系统消息");
                return;
            }

            if (pbLogin.Tag == null)
            {
                MsgShow.MsgError("登录背景还未保存，请先保存.", "系统消息");
                return;
            }

            if (pbSplash.Tag == null)
            {
                MsgShow.MsgError("闪屏背景还未保存，请先保存.", "系统消息");
                return;
            }

            if (pbMain.Tag == null)
            {
                MsgShow.MsgError("主窗体背景还未保存，请先保存.", "系统消息");
                return;
            }

            if (pbTools.Tag == null)
            {
                MsgShow.MsgError("工具条背景还未保存，请先保存.", "系统消息");
                return;
            }

            if (pbStatusStrip.Tag == null)
            {
                MsgShow.MsgError("底部状态栏背景还未保存，请先保存.", "系统消息");
                return;
            }
            #endregion

            if (!MsgShow.MsgOK(string.Format("确认应用所选主题 {0} 么？", cmbTag.Text), "系统消息")) return;

            // If any file fails to write, the in-use tag is left unchanged.
            if (!saveImageToLocal()) return;

            // The change is stored for the current FC1 only, and the message says it takes effect
            // after logging in again.
            bool result = bllZrImageIcon.SetUseTag(cmbTag.Text, ZrApplicationMap.ApplicationData.FC1);
            if (result)
            {
                setText();

                MsgTips.Show("重新登录生效。", 2, ContentAlignment.MiddleCenter, 300);
            }
            else
            {
                MsgShow.ShowOperationFail();
            }
        }

        /// <summary>
        /// 把图片存储在本地
        /// </summary>
        private bool saveImageToLocal()
        {
            // Each file name is appended directly to dirPath, e.g. dirPath followed by
            // "BGLogin.png".
            string dirPath = bllZrImageIcon.GetImageDir();
            try
            {
                // The five writes run in sequence; an exception stops the rest, and files already
                // written stay on disk.
                aboutImage.SavePictureToLocal(pbLogin, $"{dirPath}{BackgroundImageClassify.BGLogin}.png");
                aboutImage.SavePictureToLocal(pbSplash, $"{dirPath}{BackgroundImageClassify.BGSplash}.png");
                aboutImage.SavePictureToLocal(pbMain, $"{dirPath}{BackgroundImageClassify.BGMain}.png");
                aboutImage.SavePictureToLocal(pbTools, $"{dirPath}{BackgroundImageClassify.BGTool}.png");
                aboutImage.SavePictureToLocal(pbStatusStrip, $"{dirPath}{BackgroundImageClassify.BGStatusStrip}.png");
                return true;
            }
            catch (Exception ex)
            {
                // The full exception goes to the log, and only its message is shown to the user.
                ZrLog4Net.File.WriteLine(ex.ToString());
                MsgShow.MsgError(ex.Message, "系统消息");
                return false;
            }
        }

        private void btnDeleteButton_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count == 0 || listView1.SelectedItems.Count == 0) return;
            // Although the prompt mentions all objects, only the first selected item is deleted.
            if (!MsgShow.MsgOK("确认删除所有对象么？", "系统消息")) return;

            #region 删除图片按钮
            T_SYS_ThemeImage model = listView1.SelectedItems[0].Tag as T_SYS_ThemeImage;
            bool delResult = bllZrImageIcon.DeleteImage(model);
            // The tile is removed only when the store reports success.
            if (delResult) listView1.Items.Remove(listView1.SelectedItems[0]);
            #endregion 

        }

        #endregion

        #region 菜单背景颜色

        /// <summary>
        /// 保存菜单样式
        /// </summary>
        private void btnSaveMenuColor_Click(object sender, EventArgs e)
        {
            // Saves the colours currently shown on the preview label under the selected tag.
            bool result = bllZrImageIcon.SaveMenuColor(cmbTag.Text, lblMenuColorStyle.BackColor, lblMenuColorStyle.ForeColor, ZrApplicationMap.ApplicationData.FC1);
            result.ShowOperateResult();
        }

        /// <summary>
        /// 选择背景色
        /// </summary>
        private void btnMenuBackColor_Click(object sender, EventArgs e)
        {
            // One ColorDialog serves both colour buttons, so each opens on the last colour picked.
            if (colorDialog1.ShowDialog() != DialogResult.OK) return;
            lblMenuColorStyle.BackColor = colorDialog1.Color;
        }

        /// <summary>
        /// 选择文字颜色
        /// </summary>
        private void btnMenuForeColor_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() != DialogResult.OK) return;
            lblMenuColorStyle.ForeColor = colorDialog1.Color;
        }

        /// <summary>
        /// 删除自定义的菜单栏风格
        /// </summary>
        private void btnDeleteMenuColor_Click(object sender, EventArgs e)
        {
            // The theme named "默认" is refused by exact text match; other tags ask for confirmation
            // first.
            if (cmbTag.Text == "默认")
            {
                MsgShow.MsgError("无法删除默认主题。", "系统消息");
                return;
            }
            if (!MsgShow.MsgOK("确认删除自定义的颜色样式吗？", "系统消息")) return;

            bool result = bllZrImageIcon.DeleteMenuColor(cmbTag.Text, ZrApplicationMap.ApplicationData.FC1);
            result.ShowOperateResult();
        }
        #endregion 

        /// <summary>
        /// 检测问题
        /// </summary>
        private bool checkBitmpSame()
        {
            // Treated as "same" when no login image is shown, and as "different" when the local
            // BGLogin.png is missing.
            if (pbLogin.Image == null) return true;

            if (!System.IO.File.Exists(ZrApplicationMap.ApplicationData.StartupPath + "\\Images\\BGLogin.png")) { return false; }

            Bitmap bitmap1 = (Bitmap)pbLogin.Image;
            Image img = Image.FromFile(ZrApplicationMap.ApplicationData.StartupPath + "\\Images\\BGLogin.png");
            Bitmap bitmap2 = (Bitmap)img;
            // Compares the displayed login image with the PNG under the startup path's Images
            // folder.
            return aboutImage.ImageCompareString(bitmap1, bitmap2);
        }

        //批量添加
        private void btnButtonMore_Click(object sender, EventArgs e)
        {
            // Each chosen file is decoded, saved and shown in turn, independent of the others.
            string[] images = bllZrImageIcon.GetSelectImageMore();
            if (images == null || images.Length == 0) return;

            foreach (var item in images)
            {
                Image img = Image.FromFile(item);
                T_SYS_ThemeImage model = new T_SYS_ThemeImage();
                model.FC = ZrApplicationMap.ApplicationData.FC1;
                // RowID 0 marks each record as new to SaveImage.
                model.RowID = 0;
                model.Tag = cmbTag.Text;
                // The file name without extension becomes ImageText, e.g. a path ending in
                // "Save.png" gives "Save". A file named like a background, such as "BGMain.png",
                // would load into pbMain on the next reload instead of listView1.
                model.ImageText = Path.GetFileNameWithoutExtension(item);
                model.ImageArray = AboutImage.GetByteFromImage(img);
                model.ImageFormat = AboutImage.GetImageFormat(img).ToString();

                //保存
                if (bllZrImageIcon.SaveImage(model))
                {
                    // The already decoded image is passed in, so the tile does not decode the
                    // bytes again.
                    operateButtonImage(model, img);
                }
                else
                {
                    // A failed save is reported and the loop moves on to the next file.
                    MsgShow.MsgError($"图片[{model.ImageText}]保存失败。", "系统消息");
                }
            }
        }
    }
}
