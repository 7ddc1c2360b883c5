/*
 * Holds one process-wide InitParamModel, which stays null until assigned.
 */
using ObbeVik.Infrastructure.Models;

namespace ObbeVik.Infrastructure
{
    /// <summary>
    /// 服务运行时的全局参数，由宿主程序在使用前设置
    /// </summary>
    public static class Runtime
    {
        public static InitParamModel InitParam { get; set; }
    }
}
