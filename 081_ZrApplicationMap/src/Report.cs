using System.Collections.Generic;

namespace ZrApplicationMap
{
    /// <summary>
    /// 报告相关的全局设置
    /// </summary>
    public static class Report
    {
        /// <summary>
        /// 网页委托公共信息字段与检测公共信息字段的对应（系统设置 KVWebCommonInfoAndTBMCommonInfo，启动时读入）
        /// </summary>
        public static Dictionary<string, string> KVWebCommonInfoAndTBMCommonInfo = new Dictionary<string, string>();
    }
}
