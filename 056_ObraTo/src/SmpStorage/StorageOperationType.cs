/*
 * Lists the four storage actions: 新增, 查看, 修改 and 删除.
 */
namespace ObraTo.SmpStorage
{
    public enum StorageOperationType
    {
        新增,
        查看,
        修改,
        删除,
    }
}
