using System;

namespace BRARITOR.Model
{
    /// <summary>
    /// 加班或扣款申请管理
    /// </summary>
    public class WorkOutItemApply : WorkOutItem
    {
        /// <summary>
        /// 申请人代码
        /// </summary>
        public string ApplyUserCode { set; get; }

        /// <summary>
        /// 申请人名称
        /// </summary>
        public string ApplyUserName { set; get; }

        /// <summary>
        /// 申请时间
        /// </summary>
        public DateTime ApplyDateTime { set; get; }

        /// <summary>
        /// 天数
        /// </summary>
        public decimal Days { get; set; }

        /// <summary>
        /// 金额
        /// </summary>
        public decimal Amount { get; set; }

        /// <summary>
        /// 状态 0-未通过 1-已通过 2-审核中
        /// </summary>
        public WorkOutItemStatusEnum Status { get; set; }
    }
}
