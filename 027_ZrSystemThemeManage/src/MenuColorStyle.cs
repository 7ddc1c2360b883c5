/*
 * Holds the eight colours used to draw the function menu: font, main menu background and
 * selection, icon background, drop-down item background and selection, drop-down border, and
 * separator. Properties not set keep Color.Empty.
 */
using System.Drawing;

namespace ZrSystemThemeManage
{
    /// <summary>
    /// 功能菜单的颜色样式
    /// </summary>
    public class MenuColorStyle
    {
        public Color FontColor { get; set; }
        public Color MainMenuBackColor { get; set; }
        public Color MainMenuSelectedColor { get; set; }
        public Color IconBackColor { get; set; }
        public Color DropDownItemBackColor { get; set; }
        public Color DropDownItemSelectedColor { get; set; }
        public Color DropDownBorderColor { get; set; }
        public Color SeparatorColor { get; set; }
    }
}
