namespace ZrTrialTaskManage
{
    public interface ITrialAlert
    {
        /// <summary>
        /// 结束试验消息预警
        /// </summary>
        /// <param name="fc">组合ID</param>
        /// <param name="zrCode">试验编号</param>
        /// <param name="sampleID">供试品ID</param>
        /// <param name="day">结束时天龄</param>
        string EndTrialAlert(string zrCode, string sampleID, string day,string fc);

        /// <summary>
        /// Same parameters as EndTrialAlert, returning a string for the cancelled alert.
        /// </summary>
        string EndTrialAlertCancel(string zrCode, string sampleID, string day, string fc);
    }
}
