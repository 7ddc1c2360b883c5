namespace BRARITOR.Model.Enums
{
    /// <summary>
    /// Implicit numbering from 0 in declaration order.
    /// </summary>
    public enum DataSaveActionEnum
    {
        Add,
        Update,
        CopyAdd,
        Readonly,
        // 其他模块使用的同值名称
        Edit = Update,
        /// <summary>
        /// 指定编号新增
        /// </summary>
        AddWithId = 4
    }
}
