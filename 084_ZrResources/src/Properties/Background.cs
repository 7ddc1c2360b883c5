/*
 * Supplies background bitmaps at fixed pixel sizes, from 1024×768 down to strips 16 pixels wide.
 * Every read calls Placeholder.Bitmap again.
 */
using System.Drawing;

namespace ZrResources.Properties
{
    /// <summary>
    /// 默认主题的背景图（登录、闪屏、主窗体，以及平铺的工具条和状态栏）
    /// </summary>
    public static class Background
    {
        public static Bitmap BGLogin => Placeholder.Bitmap(600, 400);
        public static Bitmap BGSplash => Placeholder.Bitmap(500, 300);
        public static Bitmap BGMain => Placeholder.Bitmap(1024, 768);
        public static Bitmap BGTool => Placeholder.Bitmap(16, 35);
        public static Bitmap BGStatusStrip => Placeholder.Bitmap(16, 24);
    }
}
