using Newtonsoft.Json;

namespace FenmeFenUserConfig
{
    /// <summary>
    /// 多表查询的列
    /// </summary>
    public class ColumnHeader_Multi : ColumnHeader
    {
        /// <summary>
        /// 表名
        /// </summary>
        public string TN { get; set; }
    }
}
