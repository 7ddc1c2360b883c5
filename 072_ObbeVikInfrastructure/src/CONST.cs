using System;

namespace ObbeVik.Infrastructure
{
    /// <summary>
    /// 公共常量
    /// </summary>
    public static class CONST
    {
        /// <summary>
        /// 2000-01-01，表示“没有日期”
        /// </summary>
        public static readonly DateTime Date2000 = new DateTime(2000, 1, 1);
    }
}
