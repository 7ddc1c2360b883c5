/*
 * Each setting is a per-fc yes/no flag whose raw text is cached for 86400 under the setting name
 * plus fc. Only "是" reads as true, and the default is "否".
 */
using ZrCache;
using ZrSystemSet;
using Helper = ZrCache.Helper;
using BRARITOR.SystemExtendFunction;

namespace ZrReportCommon
{
    public static class Config
    {
        public static bool IsDataConformTalmeTorAfterTrial(string fc)
        {
            var key = "IsDataConformTalmeTorAfterTrial" + fc;
            // A cached value skips the settings lookup entirely.
            if (Helper.Exists(key)) return (Helper.Get(key).ObjectToString() == "是");
            else
            {
                var v = GetValue.Get(ConfigKey.IsDataConformTalmeTorAfterTrial, "否", null, fc);
                Helper.Set(key, v, 24*3600);
                return (v == "是");
            }
           
        }

        /// <summary>
        /// 检测完成再审核通过后，签章是否添加带时间戳的自定义二维码
        /// </summary>
        public static bool IsAfterApproveShowQRCode(string fc)
        {
            var key = "IsAfterApproveShowQRCode" + fc;
            if (Helper.Exists(key)) return (Helper.Get(key).ObjectToString() == "是");
            else
            {
                var v = GetValue.Get(ConfigKey.批准后显示二维码, "否", null, fc);
                Helper.Set(key, v, 24*3600);
                return v == "是";
            }
        }
    }
}
