/*
 * Save modes for a form; the first four run 0–3 implicitly and AddWithId is pinned at 4.
 */
namespace BRARITOR.Model.Enums
{
    public enum DataSaveActionEnum
    {
        Add,
        Update,
        CopyAdd,
        Readonly,
        /// <summary>
        /// 指定编号新增
        /// </summary>
        AddWithId = 4
    }
}
