using System.Collections.Generic;

namespace ObbeVik.OBVIVAN.Declare.Model
{
    public partial class BaseModel
    {
        /// <summary>
        /// 分公司代码
        /// </summary>
        public string FC { get; set; }
    }

    public partial class SampleFlowing
    {
        /// <summary>
        /// 操作人代码
        /// </summary>
        public string UserCode { get; set; }

        /// <summary>
        /// 操作人姓名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 是否启用任务指派
        /// </summary>
        public bool IsUsingAssignTask { get; set; }

        /// <summary>
        /// 流转后是否生成报告
        /// </summary>
        public bool IsCreateReport { get; set; } = true;

        /// <summary>
        /// 下一阶段
        /// </summary>
        public string NextStep { get; set; }

        /// <summary>
        /// 下一龄期
        /// </summary>
        public string NextAgeDay { get; set; }

        /// <summary>
        /// 退回到的龄期
        /// </summary>
        public string PrevAgeDay { get; set; }

        /// <summary>
        /// 退回到的阶段
        /// </summary>
        public string PrevStep { get; set; }

        /// <summary>
        /// 退回原因
        /// </summary>
        public string Reason { get; set; }

        /// <summary>
        /// 下一阶段指派的人员：用户代码 - 用户姓名
        /// </summary>
        public Dictionary<string, string> AssignUserInfo { get; set; }

        /// <summary>
        /// 签名图片（Base64）
        /// </summary>
        public string SignImage { get; set; }
    }

    public partial class SampleFile
    {
        /// <summary>
        /// 文件类型（报告、记录表等）
        /// </summary>
        public string ReportType { get; set; }
    }
}
