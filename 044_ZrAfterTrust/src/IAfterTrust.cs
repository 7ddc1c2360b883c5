using System.Collections.Generic;
using System.Windows.Forms;

namespace ZrAfterTrust
{
    /// <summary>
    /// 委托发布后的一项操作（任务分配、试验提醒……）：FormAfterTrust 在 ZrAfterTrust.dll 中找到每个实现，
    /// 各放一页，保存时一并提交。
    /// </summary>
    public interface IAfterTrust
    {
        /// <summary>
        /// 这些参数下是否打开此项（实现在此保存参数）
        /// </summary>
        bool IsOpen(AfterTrustParameters parameters);

        /// <summary>
        /// 放到页上的窗体
        /// </summary>
        Form GetShowInfo();

        /// <summary>
        /// 保存前检查，返回空表示通过，否则为提示信息
        /// </summary>
        string BeforeSaveVerify();

        /// <summary>
        /// 保存的 SQL
        /// </summary>
        List<string> GetSaveSQL();

        /// <summary>
        /// 按载入的数据设置窗体大小
        /// </summary>
        void SetSize();

        /// <summary>
        /// 页的位置（0-9）
        /// </summary>
        int Index();
    }
}
