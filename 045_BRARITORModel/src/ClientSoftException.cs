using System;

namespace BRARITOR.Model
{
    /// <summary>
    /// 终端发生错误之后 类型化的错误信息
    /// </summary>
    [Serializable]
    public class ClientSoftException
    {
        /// <summary>
        /// 机构代码
        /// </summary>
        public string OrgCode { set; get; }

        /// <summary>
        /// 机构名称
        /// </summary>
        public string OrgName { set; get; }

        /// <summary>
        /// 版本标记
        /// </summary>
        public string VersionTag { set; get; }

        /// <summary>
        /// 错误信息md5
        /// </summary>
        public string MessageMD5 { set; get; }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string Message { set; get; }

        /// <summary>
        /// 堆栈信息
        /// </summary>
        public string StackTrace { set; get; }

        /// <summary>
        /// 机器详细信息
        /// </summary>
        public string MachineInfo { get; set; }
    }
}
