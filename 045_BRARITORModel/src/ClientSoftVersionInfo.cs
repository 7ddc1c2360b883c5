using System;

namespace BRARITOR.Model
{
    /// <summary>
    /// 终端软件版本号
    /// </summary>
    [Serializable]
    public class ClientSoftVersionInfo
    {
        /// <summary>
        /// 机构代码
        /// </summary>
        public string OrgCode { get; set; }
        /// <summary>
        /// 机构名称
        /// </summary>
        public string OrgName { get; set; }

        /// <summary>
        /// 软件类型(SQLService,MachineControl,TestUnion...)
        /// </summary>
        public string SoftType { get; set; }

        /// <summary>
        /// 版本号
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// 机器详细信息
        /// </summary>
        public string MachineInfo { get; set; }
    }
}
