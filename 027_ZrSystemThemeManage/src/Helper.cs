/*
 * Supplies the skin currently in use to the main program. It writes the skin's background images
 * as PNG files to an Images folder under the startup path, loads its button images into a static
 * cache keyed by image text, and passes through the menu colour style and the operation-result
 * message. GetDictButtonImage assigns a new dictionary on every call, so references taken earlier
 * keep the old contents.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ZrApplicationMap;

namespace ZrSystemThemeManage
{
    /// <summary>
    /// 主程序使用的皮肤入口：下载正在使用的皮肤图片、按钮图片、菜单颜色
    /// </summary>
    public class Helper
    {
        BllZrImageIcon bll = new BllZrImageIcon();

        /// <summary>
        /// 按钮图片缓存（正在使用的皮肤，键为图片文本）
        /// </summary>
        public static Dictionary<string, Image> DictButtonImage = new Dictionary<string, Image>();

        /// <summary>
        /// 把正在使用的皮肤背景图下载到 Images 目录（BGLogin/BGSplash/BGMain/BGTool/BGStatusStrip.png），下次启动使用
        /// </summary>
        public void DownNewTheme()
        {
            var images = bll.GetUsingBackgroundImage2(ApplicationData.FC1);
            // When no images come back, nothing is written and the folder is not created.
            if (images == null) return;
            string folder = Path.Combine(ApplicationData.StartupPath, "Images");
            if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);
            save(images.Item1, folder, "BGLogin");
            save(images.Item2, folder, "BGSplash");
            save(images.Item3, folder, "BGMain");
            save(images.Item4, folder, "BGTool");
            save(images.Item5, folder, "BGStatusStrip");
        }

        private void save(Image image, string folder, string name)
        {
            // A null image is skipped, leaving any file already saved under that name in place.
            if (image == null) return;
            image.Save(Path.Combine(folder, name + ".png"), ImageFormat.Png);
        }

        /// <summary>
        /// 读取正在使用的皮肤的按钮图片
        /// </summary>
        public Dictionary<string, Image> GetDictButtonImage(string fc)
        {
            DictButtonImage = new Dictionary<string, Image>();
            var list = bll.GetAllListByTag(bll.GetUsingTag(fc), fc);
            // A null list still leaves an empty dictionary stored in the static field.
            if (list == null) return DictButtonImage;
            foreach (var model in list)
            {
                // Entries without image bytes are skipped. When several entries share the same
                // text, the first one in list order is kept.
                if (model.ImageArray == null || DictButtonImage.ContainsKey(model.ImageText)) continue;
                DictButtonImage.Add(model.ImageText, BRARITOR.Base.CommonFunctions.AboutImage.GetImageFromByte(model.ImageArray));
            }
            return DictButtonImage;
        }

        /// <summary>
        /// 提示操作结果（本模块窗体在命名空间内以 Helper.ShowOperateResult 调用）
        /// </summary>
        public static void ShowOperateResult(bool operateResult)
        {
            ZrUserFormBase.Helper.ShowOperateResult(operateResult);
        }

        /// <summary>
        /// 功能菜单颜色
        /// </summary>
        public MenuColorStyle GetMenuColorStyle(string fc)
        {
            return bll.GetMenuColorStyle(fc);
        }
    }
}
