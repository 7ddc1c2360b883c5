/*
 * Lists the attachment categories, valued 0 to 3 in declared order.
 */
namespace ZrAppendixDocument
{
    /// <summary>
    /// 附录文件类型
    /// </summary>
    public enum AppendixDocumentItemType
    {
        合同附件=0,
        工程附件,
        试验数据附件,
        其他附件
    }
}
