using System.Drawing;

namespace ZrResources
{
    /// <summary>
    /// FontAwesome 图标：按名称（如 "fa-check"）取 FontSize 见方的图片。图标字体不随代码提供，
    /// 所以每个图标都是该尺寸的透明占位图。
    /// </summary>
    public class bratalinFontAwesomeHelper
    {
        /// <summary>
        /// 图标边长（像素）
        /// </summary>
        public int FontSize { get; set; } = 24;

        /// <summary>
        /// 取图标
        /// </summary>
        /// <param name="name">图标名称，如 fa-check</param>
        public Bitmap GetFontAwesome(string name)
        {
            return Properties.Placeholder.Bitmap(FontSize, FontSize);
        }
    }
}
