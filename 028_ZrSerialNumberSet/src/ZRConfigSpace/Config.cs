/*
 * Parses a system setting that maps qualification types to commission-number prefixes, caching the
 * dictionary in a static field on first read. Later changes to the setting are not seen while the
 * process keeps running.
 */
using System;
using System.Collections.Generic;
using ZrApplicationMap;
using ZrSystemSet;

namespace ZRConfigSpace
{
    /// <summary>
    /// 编号生成用到的系统参数
    /// </summary>
    public static class Config
    {
        private static Dictionary<string, string> trustIDPrfixByQualificationClassify;

        /// <summary>
        /// 委托编号按资质类型分别计数时各资质类型的委托编号前缀，
        /// 读自系统参数“委托编号按资质类型分别计数前缀配置”，格式如 市政=C;水运=CC
        /// </summary>
        public static Dictionary<string, string> TrustIDPrfixByQualificationClassify
        {
            get
            {
                if (trustIDPrfixByQualificationClassify == null)
                {
                    var dict = new Dictionary<string, string>();
                    string value = GetValue.Get(ConfigKey.委托编号按资质类型分别计数前缀配置, null, null, ApplicationData.FC1);
                    // Splits on ';' and drops empty items. Items with no '=' or starting with '='
                    // are skipped, keys and values are trimmed, and a repeated key keeps its last
                    // value. For example, "市政=C;水运=CC" gives 市政→C and 水运→CC.
                    foreach (string item in value.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        // 没有等号的项（如默认值“否”）不是前缀配置
                        int i = item.IndexOf('=');
                        if (i > 0) dict[item.Substring(0, i).Trim()] = item.Substring(i + 1).Trim();
                    }
                    trustIDPrfixByQualificationClassify = dict;
                }
                return trustIDPrfixByQualificationClassify;
            }
        }
    }
}
