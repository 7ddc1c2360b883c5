using System;

namespace BRARITOR.Model
{
    /// <summary>
    /// SameTrust_SampleID is a public field, not a property, so code that reflects over properties
    /// only will skip it. Every member starts null.
    /// </summary>
    [Serializable]
    public class NewReportIDInput
    {
        public string ZRCode { get; set; }
        /// <summary>
        /// 委托编号
        /// </summary>
        public string TrustID { get; set; }
        /// <summary>
        /// 样品编号
        /// </summary>
        public string SampleID { get; set; }
        /// <summary>
        /// 包含当前龄期的所有龄期 推荐使用 SampleCollection.GetAgeDays 方法获取
        /// </summary>
        public string[] AllAgeDay { get; set; }
        /// <summary>
        /// 当前龄期 空或null=default 
        /// </summary>
        public string NowAgeDay { get; set; }
        /// <summary>
        /// 来自于管理系统 非开发人员不需要管
        /// </summary>
        public string OriginalReportID { get; set; }
        /// <summary>
        /// 当前报告编号 如果没有默认生成一个
        /// </summary>
        public string NowReportID { get; set; }
        /// <summary>
        /// 分厂
        /// </summary>
        public string FC { get; set; }
        /// <summary>
        /// 同一委托书中selected的所有样品 可以先使用 R.SampleRowID 查询出第一条sampleid等于给定的一条 可通过此方式获取同一委托书同一试验类型的样品集合 主要是需要当前生成报告编号的样品同一试验类型(不是同一试验项)的样品之前是否已经有了报告编号
        /// </summary>
        public string[] SameTrust_SampleID;
    }
}
