namespace ZrSuperAdminTool
{
    /// <summary>
    /// Implementations need a SortInfo key to get a tab, and a parameterless constructor for
    /// reflection.
    /// </summary>
    public interface ITool
    {
         /// <summary>
        /// 该窗体的名称
        /// </summary>
        /// <returns></returns>
        string GetName();
        /// <summary>
        /// 取得该窗体
        /// </summary>
        /// <returns></returns>
        System.Windows.Forms.UserControl GetUserControl();
        /// <summary>
        /// 是否启用
        /// </summary>

         bool IsOpen
        { get; }
        int Index { get; }
    }
}
