using System;
using System.Data;

namespace ObbeVik.Infrastructure.Models
{
    /// <summary>
    /// 宿主程序交给服务的运行参数：数据查询与日志输出由宿主提供
    /// </summary>
    public class InitParamModel
    {
        /// <summary>
        /// 执行查询并返回结果表
        /// </summary>
        public Func<string, DataTable> QueryTable { get; set; }

        /// <summary>
        /// 普通日志输出，为空时写到 SystemTempPath
        /// </summary>
        public Action<string> Logout { get; set; }

        /// <summary>
        /// 错误日志输出，为空时写到 SystemTempPath
        /// </summary>
        public Action<string> LogoutError { get; set; }

        /// <summary>
        /// 临时日志文件所在目录
        /// </summary>
        public string SystemTempPath { get; set; }

        /// <summary>
        /// 为 true 时只按内置的检测类别判断是否需要上传
        /// </summary>
        public bool Is2 { get; set; }
    }
}
