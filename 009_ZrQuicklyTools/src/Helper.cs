/*
 * Turns a user's or a role's saved quick buttons into ToolStripButtons, one per record in list
 * order. Each click is passed on as the record's menu code through ToolStripButtonClickEvent;
 * DrawNumber is kept in Tag for drawing counts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;

namespace ZrQuicklyTools
{
    /// <summary>
    /// 工具栏按钮加载器：按用户（没有则按角色）的快捷按钮设定生成工具栏按钮
    /// </summary>
    public class Helper
    {
        /// <summary>
        /// 工具栏按钮点击，参数为菜单编码
        /// </summary>
        public event Action<string> ToolStripButtonClickEvent;

        /// <summary>
        /// 初始化工具栏
        /// </summary>
        /// <param name="toolStrip">工具栏</param>
        /// <param name="roleGuid">角色，空则取当前用户的设定</param>
        /// <param name="fc">公司</param>
        public void InitToolStrip(ToolStrip toolStrip, string roleGuid, string fc)
        {
            var bll = new BllQuickLyTools();
            // A null or empty role means the current user's own settings are read.
            var list = string.IsNullOrEmpty(roleGuid)
                ? bll.GetUserBtns(ApplicationData.CurrentUserCode, fc)
                : bll.GetRoleBtns(roleGuid, fc);
            // A null list adds nothing; items already on the strip are always kept.
            if (list == null) return;
            foreach (var model in list)
            {
                var button = new ToolStripButton(model.ShowTips);
                button.ToolTipText = model.ShowTips;
                // 按钮上绘制数字时用 Tag 找到对应的提示数量
                button.Tag = model.DrawNumber;
                // With no stored image, a blank 48×48 bitmap still reserves the image area above
                // the text.
                button.Image = model.UserImage == null ? new Bitmap(48, 48) : AboutImage.GetImageFromByte(model.UserImage);
                button.TextImageRelation = TextImageRelation.ImageAboveText;
                string menuCode = model.MenuCode;
                // With no subscriber the click does nothing.
                button.Click += (s, e) => ToolStripButtonClickEvent?.Invoke(menuCode);
                toolStrip.Items.Add(button);
            }
        }
    }
}
