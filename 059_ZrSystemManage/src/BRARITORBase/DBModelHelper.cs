namespace BRARITOR.Base
{
    /// <summary>
    /// 实体与数据表的对应帮助类。调用方只创建它，不调用其成员。
    /// </summary>
    /// <typeparam name="T">实体类型</typeparam>
    public class DBModelHelper<T> where T : class, new()
    {
        public DBModelHelper()
        {
        }
    }
}
