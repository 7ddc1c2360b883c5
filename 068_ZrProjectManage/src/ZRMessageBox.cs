/*
 * Shows a message in the shared FormMessageBox as a modal info dialog titled 系统消息 and returns the
 * button the user closed it with.
 */
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions.ZrMessageBox;

namespace ZrProjectManage
{
    /// <summary>
    /// 提示框
    /// </summary>
    static class ZRMessageBox
    {
        public static DialogResult Show(string message)
        {
            using (var frm = new FormMessageBox(message, IconClassifyEnum.Info, "系统消息"))
            {
                return frm.ShowDialog();
            }
        }
    }
}
