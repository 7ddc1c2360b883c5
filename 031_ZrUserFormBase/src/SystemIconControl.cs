/*
 * Matches toolbar items to the program's icons by their text. SetToolBarImage collects the form's
 * ToolStrips through findToolStrips and asks getImage for each button or drop-down item that still
 * has no image; a null from getImage leaves the item unchanged. GetSearchImage returns the same
 * search icon that getImage gives for 查询 and 查找.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZrResources.Properties;
using Button = ZrResources.Properties.Button;

namespace ZrUserFormBase
{
    /// <summary>
    /// 工具栏图标：the toolbar buttons of a form get the program's icon for their text.
    /// </summary>
    public static class SystemIconControl
    {
        /// <summary>
        /// Button text to icon; texts not listed keep what the designer gave them.
        /// </summary>
        private static Image getImage(string text)
        {
            // Spaces are removed before matching, so a text such as "保 存" still finds the 保存 icon;
            // a null text becomes empty and falls to default.
            switch ((text ?? "").Replace(" ", ""))
            {
                case "增加":
                case "新增":
                case "添加":
                case "复制增加":
                    return Icon24.Add;
                case "修改":
                case "编辑":
                    return Icon24.Modify;
                case "删除":
                    return Icon24.Delete;
                case "保存":
                case "确定":
                case "保存顺序":
                    return Icon24.Ok;
                case "查询":
                case "查找":
                    return Button.Search24;
                case "取消":
                case "关闭":
                    return Button.Close24;
                case "导出":
                case "导出EXCEL":
                    return Button.Download48;
                case "导入":
                    return Button.Upload48;
                case "刷新":
                    return Button.Update48;
                default:
                    return null;
            }
        }

        /// <summary>
        /// 设置工具栏图标：every ToolStrip on the form; a button that already has an image keeps it.
        /// </summary>
        public static void SetToolBarImage(Form form)
        {
            foreach (ToolStrip ts in findToolStrips(form))
            {
                foreach (ToolStripItem item in ts.Items)
                {
                    // ToolStripDropDownItem covers drop-down buttons, split buttons and menu
                    // items; labels, separators and other item types are skipped.
                    if (!(item is ToolStripButton || item is ToolStripDropDownItem) || item.Image != null) continue;
                    var image = getImage(item.Text);
                    if (image != null) item.Image = image;
                }
            }
        }

        /// <summary>
        /// 查询按钮、图片框所用的查询图标
        /// </summary>
        public static Image GetSearchImage()
        {
            return Button.Search24;
        }

        internal static List<ToolStrip> findToolStrips(Control parent)
        {
            var list = new List<ToolStrip>();
            foreach (Control c in parent.Controls)
            {
                if (c is ToolStrip) list.Add(c as ToolStrip);
                // The search recurses into every child, a ToolStrip included, so strips nested in
                // panels, tabs or split containers are found too.
                list.AddRange(findToolStrips(c));
            }
            return list;
        }
    }
}
