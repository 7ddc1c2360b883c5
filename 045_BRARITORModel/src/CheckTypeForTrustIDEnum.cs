namespace BRARITOR.Model
{
    /// <summary>
    /// 测试检测 and 抽检检测 share Code "CS", so Code alone cannot tell them apart. 委托检测 has an empty code.
    /// </summary>
    public enum CheckTypeForTrustIDEnum
    {
        /// <summary>
        /// 委托检测
        /// </summary>
        [CheckTypeForTrustID(Code = "", Remark = "委托检测", Enterprise = "")]
        委托检测 = 0,
        /// <summary>
        /// 测试检测
        /// </summary>
        [CheckTypeForTrustID(Code = "CS", Remark = "测试检测", Enterprise = "")]
        测试检测 = 1,
        /// <summary>
        /// 抽检检测
        /// </summary>
        [CheckTypeForTrustID(Code = "CS", Remark = "国家抽检", Enterprise = "")]
        抽检检测 = 2,
        /// <summary>
        /// 老龄化评估
        /// </summary>
        老龄化评估 = 3,
        /// <summary>
        /// 适老化改造
        /// </summary>
        适老化改造 = 4,
        /// <summary>
        /// 长期照护管理
        /// </summary>
        长期照护管理 = 5
    }
}
