namespace ZrCommon
{
    /// <summary>
    /// 检测系统与工位间的接口
    /// </summary>
    public partial interface IZrInterconnnection
    {
        /// <param name="fc">本系统单位的福彩代码</param>
        /// <param name="currentStep">本系统工位名称（英文）</param>
        /// <param name="ageDay">本次工位处理时间</param>
        /// <param name="zrCode">样品编号</param>
        /// <param name="stepGoType">工位操作类型</param>
        /// <param name="sampleID">学样品登记的T_InstallItem的主键</param>
        /// <param name="trustID">任务书的T_Trust的主键</param>
        /// <param name="reportID">报告书的T_Report的主键</param>
        /// <param name="systemRemark">系统处理备注</param>
        /// <param name="nextStep">下一工位名称（英文）</param>
        /// <param name="nextAgeDay">下工位负责的处理时间</param>
        string GetWriteInterfaceByStep(string fc, string currentStep, string ageDay, string zrCode, StepGoTypeEnum stepGoType, string sampleID, string trustID, string reportID, string systemRemark = "", string nextStep = "", string nextAgeDay = "");
        /// <param name="fc">本系统单位的福彩代码</param>
        /// <param name="currentStep">本系统工位名称（英文）</param>
        /// <param name="ageDay">本次工位处理时间</param>
        /// <param name="zrCode">样品编号</param>
        /// <param name="stepGoType">工位操作类型</param>
        /// <param name="sampleID">学样品登记的T_InstallItem的主键</param>
        /// <param name="trustID">任务书的T_Trust的主键</param>
        /// <param name="reportID">报告书的T_Report的主键</param>
        /// <param name="systemRemark">系统处理备注</param>
        /// <param name="nextStep">下一工位名称（英文）</param>
        /// <param name="nextAgeDay">下工位负责的处理时间</param>
        [System.Obsolete("请调用 GetWriteInterfaceByStep", false)]
        bool WriteInterfaceByStep(string fc, string currentStep, string ageDay, string zrCode, StepGoTypeEnum stepGoType, string sampleID, string trustID, string reportID, string systemRemark = "", string nextStep = "", string nextAgeDay = "");
        /// <summary>
        /// 获得一个写入T_IFC_Interconnection表的sql语句
        /// </summary>
        /// <param name="fc">本系统单位的福彩代码</param>
        /// <param name="currentStep">本系统工位名称（英文）</param>
        /// <param name="ageDay">本次工位处理时间</param>
        /// <param name="zrCode">样品编号</param>
        /// <param name="stepGoType">工位操作类型</param>
        /// <param name="systemRemark">系统处理备注</param>
        /// <param name="nextStep">下一工位名称（英文）</param>
        /// <param name="nextAgeDay">下工位负责的处理时间</param>
        string GetWriteInterfaceByStepNoID(string fc, string currentStep, string ageDay, string zrCode, StepGoTypeEnum stepGoType, string systemRemark = "", string nextStep = "", string nextAgeDay = "");
    }
}
