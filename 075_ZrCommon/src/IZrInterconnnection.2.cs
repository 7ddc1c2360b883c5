using System;
using BRARITOR.Model;
using BRARITOR.Model.ZrInterconnection;

namespace ZrCommon
{
    /// <summary>
    /// 对接服务
    /// </summary>
    public interface IZrInterconnnection
    {
        /// <summary>
        /// 生成接口调用数据
        /// </summary>
        /// <param name="fc"></param>
        /// <param name="currentStep"></param>
        /// <param name="ageDay"></param>
        /// <param name="zrCode"></param>
        /// <param name="stepGoType"></param>
        /// <param name="sampleID"></param>
        /// <param name="trustID"></param>
        /// <param name="reportID"></param>
        /// <param name="systemRemark"></param>
        /// <param name="nextStep">下一阶段名称</param>
        /// <param name="nextAgeDay">下一阶段龄期</param>
        string GetWriteInterfaceByStep(string fc, string currentStep, string ageDay, string zrCode, StepGoTypeEnum stepGoType
          , string sampleID, string trustID, string reportID, string systemRemark = "", string nextStep = "", string nextAgeDay = "");
        /// <summary>
        /// 不带ID（委托,样品,报告ID） 生成接口调用数据。
        /// </summary>
        /// <param name="fc"></param>
        /// <param name="currentStep"></param>
        /// <param name="ageDay"></param>
        /// <param name="zrCode"></param>
        /// <param name="stepGoType"></param>
        /// <param name="systemRemark"></param>
        /// <param name="nextStep"></param>
        /// <param name="nextAgeDay"></param>
        /// <returns></returns>
        string GetWriteInterfaceByStepNoID(string fc, string currentStep, string ageDay, string zrCode, StepGoTypeEnum stepGoType, string systemRemark = "", string nextStep = "", string nextAgeDay = "");
        /// <summary>
        /// 请调用 GetWriteInterfaceByStep
        /// </summary>
        /// <param name="fc"></param>
        /// <param name="currentStep"></param>
        /// <param name="ageDay"></param>
        /// <param name="zrCode"></param>
        /// <param name="stepGoType"></param>
        /// <param name="sampleID"></param>
        /// <param name="trustID"></param>
        /// <param name="reportID"></param>
        /// <param name="systemRemark"></param>
        /// <param name="nextStep"></param>
        /// <param name="nextAgeDay"></param>
        /// <returns></returns>
        [Obsolete("请调用 GetWriteInterfaceByStep", false)]
        bool WriteInterfaceByStep(string fc, string currentStep, string ageDay, string zrCode, StepGoTypeEnum stepGoType
    , string sampleID, string trustID, string reportID, string systemRemark = "", string nextStep = "", string nextAgeDay = "");
    }
}
