/*
 * Supplies the generator class names from system settings, with defaults when a setting is blank,
 * and caches them in static fields.
 */
using BRARITOR.SystemExtendFunction;

namespace ZrSerialNumberSet
{
    public static class UserConfig
    {
        private static string serialNumberGenerateName;
        /// <summary>
        /// 流水号编号生成方法名称。
        /// </summary>
        public static string SerialNumberGenerateName
        {
            get
            {
                // Because the fallback is stored when the setting is blank, the setting is read
                // only on first access, and later changes to it are not picked up.
                if (Extend.IsBlank(serialNumberGenerateName))
                {
                    serialNumberGenerateName = ZrSystemSet.GetValue.Get(ZrSystemSet.ConfigKey.委托样品报告记录编号生成类名);
                    if (Extend.IsBlank(serialNumberGenerateName)) serialNumberGenerateName = "SerialNumberGenerate";
                }
                return serialNumberGenerateName;
            }
        }

        private static string iSerialNumberGenerateName;
        public static string ISerialNumberGenerateName
        {
            get
            {
                if (Extend.IsBlank(iSerialNumberGenerateName))
                {
                    iSerialNumberGenerateName = ZrSystemSet.GetValue.Get(ZrSystemSet.ConfigKey.送检任务编号生成类名);
                    // Same caching as above: a blank 送检任务编号生成类名 setting yields
                    // "ISNG_AccountNumber", which then stays cached.
                    if (Extend.IsBlank(iSerialNumberGenerateName)) iSerialNumberGenerateName = "ISNG_AccountNumber";
                }
                return iSerialNumberGenerateName;
            }
        }


    }
}
