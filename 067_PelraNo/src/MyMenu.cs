/*
 * Paints the main menu with colors from one ColorConfig. The constructor fills that config from
 * the skin's menu style for ApplicationData.FC1, but only at run time and only when FC1 is set. It
 * then gives the same config to the nested renderer, which reads it on every paint for
 * backgrounds, the icon column, drop-down borders, selected items, text and separators. Each style
 * color goes into both ends of a start/end pair, so every gradient drawn from that style is a flat
 * fill.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WindowsApplication1;
using ZrApplicationMap;

namespace PelraNo
{
    /// <summary>
    /// 主菜单：按皮肤的菜单颜色（ColorConfig）绘制
    /// </summary>
    public class MyMenu : MenuStrip
    {
        /// <summary>
        /// Created with default values, so the renderer always has colors even when the skin lookup
        /// is skipped.
        /// </summary>
        public ColorConfig ColorConfig { get; } = new ColorConfig();

        public MyMenu(IContainer container)
        {
            // Registering with the container ties the menu's disposal to its owner.
            container.Add(this);
            // In the designer, or before FC1 is known, the default colors stay in place.
            if (!DesignMode && !string.IsNullOrEmpty(ApplicationData.FC1))
            {
                // 皮肤的菜单颜色，没有设定时为默认颜色
                var style = new BllPelraNo().GetMenuColorStyle(ApplicationData.FC1);
                ColorConfig.FontColor = style.FontColor;
                ColorConfig.MainMenuBackColorStart = ColorConfig.MainMenuBackColorEnd = style.MainMenuBackColor;
                ColorConfig.MainMenuSelectedColorStart = ColorConfig.MainMenuSelectedColorEnd = style.MainMenuSelectedColor;
                ColorConfig.IconBackColorStart = ColorConfig.IconBackColorEnd = style.IconBackColor;
                ColorConfig.DropDownItemBackColor = style.DropDownItemBackColor;
                ColorConfig.DropDownItemSelectedColorStart = ColorConfig.DropDownItemSelectedColorEnd = style.DropDownItemSelectedColor;
                ColorConfig.DropDownBorderColor = style.DropDownBorderColor;
                ColorConfig.SeparatorColor = style.SeparatorColor;
            }
            // The renderer is given this same config object, so the colors set above are the ones
            // it paints with.
            Renderer = new MyMenuRenderer(ColorConfig);
        }

        class MyMenuRenderer : ToolStripProfessionalRenderer
        {
            readonly ColorConfig c;
            public MyMenuRenderer(ColorConfig colorConfig) { c = colorConfig; }

            protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
            {
                // The top-level bar uses the main-menu pair. Drop-down panels use one color for
                // both ends, which gives a solid fill.
                Color start = e.ToolStrip is MenuStrip ? c.MainMenuBackColorStart : c.DropDownItemBackColor;
                Color end = e.ToolStrip is MenuStrip ? c.MainMenuBackColorEnd : c.DropDownItemBackColor;
                // An angle of 90 degrees runs the gradient top to bottom.
                using (var b = new LinearGradientBrush(e.AffectedBounds, start, end, 90f))
                    e.Graphics.FillRectangle(b, e.AffectedBounds);
            }

            protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
            {
                // An angle of 0 runs the icon-column gradient left to right.
                using (var b = new LinearGradientBrush(e.AffectedBounds, c.IconBackColorStart, c.IconBackColorEnd, 0f))
                    e.Graphics.FillRectangle(b, e.AffectedBounds);
            }

            protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
            {
                // The top-level bar gets no frame; only drop-down panels get a one-pixel border.
                if (e.ToolStrip is MenuStrip) return;
                // Subtracting 1 keeps the right and bottom edges inside the bounds. For example, a
                // 120×200 drop-down is framed from (0,0) to (119,199).
                using (var p = new Pen(c.DropDownBorderColor))
                    e.Graphics.DrawRectangle(p, 0, 0, e.AffectedBounds.Width - 1, e.AffectedBounds.Height - 1);
            }

            protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
            {
                // Items that are neither hovered nor pressed draw nothing, so the strip background
                // shows through.
                if (!e.Item.Selected && !e.Item.Pressed) return;
                // The rectangle starts at the item's own origin and covers the whole item.
                var rect = new Rectangle(Point.Empty, e.Item.Size);
                // Items not on a drop-down are the top-level entries, so they use the main-menu
                // selected pair.
                bool top = e.Item.IsOnDropDown == false;
                using (var b = new LinearGradientBrush(rect,
                    top ? c.MainMenuSelectedColorStart : c.DropDownItemSelectedColorStart,
                    top ? c.MainMenuSelectedColorEnd : c.DropDownItemSelectedColorEnd, 90f))
                    e.Graphics.FillRectangle(b, rect);
            }

            protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
            {
                // Setting TextColor before calling the base makes the skin font color override
                // each item's own ForeColor.
                e.TextColor = c.FontColor;
                base.OnRenderItemText(e);
            }

            protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
            {
                // Draws a line through the vertical middle, inset 4 px on each side. For an item
                // 100 wide and 7 high, the line runs at y=3 from x=4 to x=96.
                int y = e.Item.Height / 2;
                using (var p = new Pen(c.SeparatorColor))
                    e.Graphics.DrawLine(p, 4, y, e.Item.Width - 4, y);
            }
        }
    }
}
