namespace ZR.Runtime.Enum
{
    /// <summary>
    /// 项目推送时按树中勾选状态取项目的方式；名称直接作为下拉框的选项。
    /// </summary>
    public enum TreeSelectedModelForPush
    {
        /// <summary>
        /// 推送勾选的项目
        /// </summary>
        选中的推送,
        /// <summary>
        /// 推送未勾选的项目
        /// </summary>
        未选中的推送
    }
}
