using System;

namespace BRARITOR.Model
{
    /// <summary>
    /// 用于标识委托编号相关检测类型的特性
    /// </summary>
    public class CheckTypeForTrustIDAttribute : Attribute
    {
        /// <summary>
        /// 代号
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 标识名称
        /// </summary>
        public string Remark { get; set; }


        /// <summary>
        /// 企业规范
        /// </summary>
        public string Enterprise { get; set; }
    }
}
