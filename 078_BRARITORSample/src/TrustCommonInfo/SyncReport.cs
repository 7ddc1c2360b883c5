namespace BRARITOR.Sample.TrustCommonInfo
{
    /// <summary>
    /// 同步报告参数
    /// </summary>
    public class SyncReport
    {
        /// <summary>
        /// 同步委托报告字段
        /// </summary>
        /// <param name="fc"></param>
        /// <param name="zrCode"></param>
        /// <param name="ageDay"></param>
        /// <param name="reportID"></param>
        /// <param name="sampleid"></param>
        /// <param name="trustID"></param>
        static void update(string fc, string zrCode, string ageDay, string reportID, string sampleid, string trustID)
        {
           
        }

        /// <summary>
        /// 依据委托ID更新整个条目
        /// </summary>
        /// <param name="trustGuid"></param>
        static void updateByTrustGuid(string trustGuid)
        {
          
        }
    }
}
