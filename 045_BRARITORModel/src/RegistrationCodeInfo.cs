using System;

namespace BRARITOR.Model
{
    /// <summary>
    /// 软件注册码
    /// </summary>
    [Serializable]
    public class RegistrationCodeInfo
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
        /// 注册码
        /// </summary>
        public string RegistrationCode { set; get; }

        /// <summary>
        /// 到期时间
        /// </summary>
        public string DueDate { set; get; }

        /// <summary>
        /// 软件类型(SQLService,MachineControl,TestUnion...)
        /// </summary>
        public string SoftType { get; set; }
    }
}
