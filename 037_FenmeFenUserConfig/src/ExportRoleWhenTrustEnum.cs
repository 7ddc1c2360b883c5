namespace FenmeFenUserConfig
{
    /// <summary>
    /// 按委托导出规则：一个委托的多个样品导出为一行时，该列的取法（列设置中的“按委托导出规则”，存于 ColumnHeader.ER）
    /// </summary>
    public enum ExportRoleWhenTrustEnum
    {
        /// <summary>
        /// 分组（不同的值合并列出）
        /// </summary>
        Group,
        /// <summary>
        /// 求和
        /// </summary>
        Sum,
    }
}
