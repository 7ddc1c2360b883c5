/*
 * Holds a set of menu colors, each a private field with a default and a plain get/set property
 * that stores any Color without checks. Most colors come in start/end pairs for gradient fills of
 * icon backgrounds, dropdown item selection, the main menu's selected item and the main menu
 * background. Nothing here paints; drawing code reads the values, and changing a property has no
 * effect until that code reads it again.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// A new instance always starts from the defaults below; there is no reset or copy method.
    /// </summary>
    public class ColorConfig
    {
        /// <summary>
        /// FontColor and SeparatorColor default to white; the others use Color.FromArgb with three
        /// components, which makes them fully opaque.
        /// </summary>
        private Color _fontColor = Color.White;
        /// <summary>
        /// The icon start and end defaults differ slightly, giving a faint gradient.
        /// </summary>
        private Color _iconBackColorStart = Color.FromArgb(31, 63, 112);
        private Color _iconBackColorEnd = Color.FromArgb(34, 62, 110);
        private Color _dropdownitembackcolor = Color.FromArgb(21, 49, 97);
        /// <summary>
        /// Start and end share one value, so by default the selection fill looks solid until either
        /// is changed.
        /// </summary>
        private Color _dropDownItemSelectedColorStart = Color.FromArgb(7, 113, 196);
        private Color _dropDownItemSelectedColorEnd = Color.FromArgb(7, 113, 196);
        /// <summary>
        /// These two differ, so the selected main menu item gets a visible gradient by default.
        /// </summary>
        private Color _mainMenuSelectedColorStart = Color.FromArgb(29, 74, 131);
        private Color _mainMenuSelectedColorEnd = Color.FromArgb(8, 77, 142);
        private Color _separatorColor = Color.White;
        /// <summary>
        /// Both ends are equal and match IconBackColorEnd, so by default the main menu background
        /// is flat and the icon end blends into it.
        /// </summary>
        private Color _mainMenuBackColorStart = Color.FromArgb(34, 62, 110);
        private Color _mainMenuBackColorEnd = Color.FromArgb(34, 62, 110);
        /// <summary>
        /// Default border drawn around an opened dropdown.
        /// </summary>
        private Color _dropDownBorderColor = Color.FromArgb(83, 132, 191);

        /// <summary>
        /// The only property without a summary; it holds the menu text color.
        /// </summary>
        public Color FontColor
        {
            get { return this._fontColor; }
            // No validation or change notification: Color.Empty or transparent values are stored
            // as given.
            set
            {
                this._fontColor = value;
            }
        }
        /// <summary>
        /// 图标背景渐变起始色
        /// </summary>
        public Color IconBackColorStart
        {
            get { return this._iconBackColorStart; }
            set { this._iconBackColorStart = value; }
        }
        /// <summary>
        /// 图标背景渐变结束色
        /// </summary>
        public Color IconBackColorEnd
        {
            get { return this._iconBackColorEnd; }
            set { this._iconBackColorEnd = value; }
        }
        /// <summary>
        /// 下拉菜单项底色
        /// </summary>
        public Color DropDownItemBackColor
        {
            get { return this._dropdownitembackcolor; }
            set { this._dropdownitembackcolor = value; }
        }
        /// <summary>
        /// 下拉菜单选择起始色
        /// </summary>
        public Color DropDownItemSelectedColorStart
        {
            get { return this._dropDownItemSelectedColorStart; }
            set { this._dropDownItemSelectedColorStart = value; }
        }
        /// <summary>
        /// 下拉菜单选择结束色
        /// </summary>
        public Color DropDownItemSelectedColorEnd
        {
            get { return this._dropDownItemSelectedColorEnd; }
            set { this._dropDownItemSelectedColorEnd = value; }
        }
        /// <summary>
        /// 主菜单选中背景起始色
        /// </summary>
        public Color MainMenuSelectedColorStart
        {
            get { return this._mainMenuSelectedColorStart; }
            set { this._mainMenuSelectedColorStart = value; }
        }
        /// <summary>
        /// 主菜单选中背景结束色
        /// </summary>
        public Color MainMenuSelectedColorEnd
        {
            get { return this._mainMenuSelectedColorEnd; }
            set { this._mainMenuSelectedColorEnd = value; }
        }
        /// <summary>
        /// 下拉菜单分隔条颜色
        /// </summary>
        public Color SeparatorColor
        {
            get { return this._separatorColor; }
            set { this._separatorColor = value; }
        }
        /// <summary>
        /// 主菜单背景色起始色
        /// </summary>
        public Color MainMenuBackColorStart
        {
            get { return this._mainMenuBackColorStart; }
            set { this._mainMenuBackColorStart = value; }
        }
        /// <summary>
        /// 主菜单背景色结束色
        /// </summary>
        public Color MainMenuBackColorEnd
        {
            get { return this._mainMenuBackColorEnd; }
            set { this._mainMenuBackColorEnd = value; }
        }
        /// <summary>
        /// 主菜单下拉后边框颜色
        /// </summary>
        public Color DropDownBorderColor
        {
            get { return this._dropDownBorderColor; }
            set { this._dropDownBorderColor = value; }
        }
    }
}
