namespace BRARITOR.Model
{
    /// <summary>
    /// 委托书保存动作详情
    /// </summary>
    public class TrustSaveAction
    {
        /// <summary>
        /// IsCreateIds is not set here and starts false. Callers must set it when IDs should be
        /// created or changed.
        /// </summary>
        public TrustSaveAction(bool isTemp, bool isAlreadyPost)
        {
            this.IsTemp = isTemp;
            this.IsAlreadyPost = isAlreadyPost;
        }

        /// <summary>
        /// 标识保存是否是临时保存
        /// </summary>
        public bool IsTemp { set; get; }

        /// <summary>
        /// 标识委托书已提交
        /// </summary>
        public bool IsAlreadyPost { set; get; }

        /// <summary>
        /// 是否对id编号进行创建或修改 如果有前台单位传递 这个是为 true 的
        /// </summary>
        public bool IsCreateIds { set; get; }
    }
}
