/*
 * Returns one ZrCheckParameterTable, created on the first call and kept in a static field, so
 * every later call gets the same instance.
 */
namespace ZrCheckParameterTable
{
    /// <summary>
    /// 创建接口实例
    /// </summary>
    public class ZrCheckParameterTableFactory
    {
        /// <summary>
        /// 对象实例
        /// </summary>
        private static IZrCheckParameterTable zrCheckParameterTable;

        /// <summary>
        /// 创建接口实例方法
        /// </summary>
        public static IZrCheckParameterTable CreateInstace()
        {
            if (zrCheckParameterTable == null)
            {
                zrCheckParameterTable = new ZrCheckParameterTable();
            }
            return zrCheckParameterTable;
        }
    }
}
