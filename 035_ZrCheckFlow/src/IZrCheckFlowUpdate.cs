namespace ZrCheckFlow
{
    /// <summary>
    /// 检测阶段流程变化
    /// </summary>
    public interface IZrCheckFlowUpdate
    {
        /// <summary>
        /// 获取下一个阶段定型
        /// </summary>
        /// <param name="zrCode">检测项目编号</param>
        /// <param name="sampleID">样品逻辑ID</param>
        /// <param name="currentStep">当前阶段名称</param>
        string GetNextStepSql(string zrCode, string sampleID, string currentStep, string fc);

        /// <summary>
        /// 获取更改阶段pid的sql
        /// </summary>
        /// <param name="zrCode">检测试验编号</param>
        /// <param name="sampleID">逻辑ID</param>
        /// <param name="newDay">新阶段的天数</param>
        /// <param name="newStep">新阶段阶段名称</param>
        string GetUpdateSql(string zrCode, string sampleID, string newDay, string newStep, string fc);

        /// <summary>
        /// 获取不改变天数，只更改阶段的sql
        /// 主要用于阶段退回
        /// </summary>
        /// <param name="newStep">新阶段的名称</param>
        string GetUpdateSql(string zrCode, string sampleID, string newStep, string fc);

        /// <summary>
        /// 完成并清除远程签名以及远程打印的报告的唯一标识
        /// </summary>
        string GetClearRemoteSign(string zrCode, string sampleID, string reportID, string ageDay, string classify, string fc);
    }
}
