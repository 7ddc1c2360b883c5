namespace BRARITOR.Model
{
    /// <summary>
    /// AllAgeDay lists the age sequence, and NowAgeDay is expected to be one of its entries.
    /// </summary>
    [System.Serializable]
    public class SampleFlowInfo
    {
        /// <summary>
        /// 当前龄期
        /// </summary>
        public string NowAgeDay { get; set; }
        /// <summary>
        /// 当前步骤
        /// </summary>
        public string Step { get; set; }
        /// <summary>
        /// 龄期序列
        /// </summary>
        public string[] AllAgeDay { get; set; }
    }
}
