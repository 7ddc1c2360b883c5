/*
 * Supplies the column name for component position, read once from the 结构部位字段名称 system setting and
 * cached in a static field, with "ComponentPosition" used when the setting is blank.
 */
using BRARITOR.SystemExtendFunction;
using ZrSystemSet;

namespace FenmeFen
{
    public static class Config
    {
        private static string componentPositionColumnName;
        /// <summary>
        /// 设置中读取构件位置配置
        /// </summary>
        public static string ComponentPositionColumnName
        {
            get
            {
                if (componentPositionColumnName.IsBlank())
                {
                    componentPositionColumnName =
                        ZrSystemSet.GetValue.Get(ConfigKey.结构部位字段名称.ToString());
                    // The fallback is stored in the field, so a blank setting is not read again on
                    // later calls.
                    if (componentPositionColumnName.IsBlank())
                        componentPositionColumnName =
                          "ComponentPosition";
                }
                return componentPositionColumnName;
            }
        }
    }
}
