/*
 * Lists the five domains the form offers for each column. The form stores and compares the member
 * names, through ToString, as AscriptionValue text, not the numbers.
 */
using System.Data.SqlClient;

namespace ObraTo.SmpStorage.Setting
{
    /// <summary>
    /// 入库配置功能类
    /// </summary>
    class StorageConfig
    {
        /// <summary>
        /// 入库配置数据库配置枚举
        /// </summary>
        public enum StorageConfigEnumItems : int
        {
            样品种类 = 0,
            规格型号 = 1,
            强度等级 = 2,
            数量 = 3,
            单位 = 4,
        }


        public StorageConfig()
        {
        }
    }
}
