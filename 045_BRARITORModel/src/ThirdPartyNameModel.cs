using BRARITOR.Base.SystemInfo.bratalinEnum;

namespace BRARITOR.Model
{
    /// <summary>
    /// This type only holds the rule data. It evaluates nothing itself, and Status false marks the
    /// rule as unusable.
    /// </summary>
    public class ThirdPartyNameModel
    {
        /// <summary>
        /// 第三方标准GUID
        /// </summary>
        public string TPNGuid { get; set; }

        /// <summary>
        /// 依赖的检验项目Code
        /// </summary>
        public string CheckItemGuid { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public bool Status { get; set; }

        /// <summary>
        /// 指定的检验项目
        /// </summary>
        public string ThirdPartyName { get; set; }

        /// <summary>
        /// 触发依据
        /// </summary>
        public TriggerGistEnum TriggerGist { get; set; }

        /// <summary>
        /// 条件分类
        /// </summary>
        public ExpressionEnum ConditionClassify { get; set; }

        /// <summary>
        /// 条件内容
        /// </summary>
        public string ConditionText { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
    }
}
