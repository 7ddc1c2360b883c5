namespace BRARITOR.Base.CommonFunctions.ZrMessageBox
{
    /// <summary>
    /// 自定义提示框的图标类别
    /// </summary>
    public enum IconClassifyEnum
    {
        /// <summary>
        /// 信息
        /// </summary>
        Info,
        /// <summary>
        /// 错误
        /// </summary>
        Error,
        /// <summary>
        /// 警告
        /// </summary>
        Waring,
        /// <summary>
        /// 询问（确定、取消）
        /// </summary>
        Ask,
        /// <summary>
        /// 通知
        /// </summary>
        Notice
    }
}
