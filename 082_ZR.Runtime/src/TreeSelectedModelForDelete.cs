namespace ZR.Runtime
{
    /// <summary>
    /// 系统初始化时按树中勾选状态取要删除项目的方式；名称直接作为下拉框的选项。
    /// </summary>
    public enum TreeSelectedModelForDelete
    {
        /// <summary>
        /// 删除勾选的项目
        /// </summary>
        选中的删除,
        /// <summary>
        /// 保留勾选的项目，删除其余项目
        /// </summary>
        选中的保留
    }
}
