/*
 * Holds one row of T_SYS_ThemeImage as plain settable properties: the picture's bytes with their
 * format text, the owning theme's name in Tag, and the FC column.
 */
namespace ZrSystemThemeManage
{
    /// <summary>
    /// 主题图片（T_SYS_ThemeImage）：主题的背景图和按钮图片
    /// </summary>
    public class T_SYS_ThemeImage
    {
        public int RowID { get; set; }

        /// <summary>
        /// 所属主题的名称（T_SYS_Theme.Name）
        /// </summary>
        public string Tag { get; set; }

        /// <summary>
        /// 图片文字：背景图为 BackgroundImageClassify 的名称，按钮图片为名称及其同义词，以半角逗号分割
        /// </summary>
        public string ImageText { get; set; }

        public string ImageFormat { get; set; }

        public byte[] ImageArray { get; set; }

        public string FC { get; set; }
    }
}
