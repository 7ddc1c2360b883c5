using System.Windows.Forms;

namespace PelraNo.RemoteAuditLocalSite
{
    public partial class UCSiteList
    {
        // 声明委托.

        /// <summary>
        /// 选择完成
        /// </summary>
        public delegate void SelectedOkHandler();
        /// <summary>
        /// 删除
        /// </summary>
        public delegate void DeleteHandler(UserControl uc);
    }
}
