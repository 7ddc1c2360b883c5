using System;
using System.Collections.Generic;

namespace ZrCheckFlow
{
    /// <summary>
    /// Step lookup for test items. Steps come from an ordered list per item and fc, and age-day
    /// moves are reported through out values or tuples.
    /// </summary>
    public interface IZrCheckFlow
    {
        /// <summary>
        /// 根据检测工程获取第一个检测流程
        /// </summary>
        /// <param name="zrCode">检测工程工程编码</param>
        /// <returns>第一个流程</returns>
        string GetFirstStep(string zrCode, string fc);

        /// <summary>
        /// 根据当前流程获取下一个流程
        /// </summary>
        /// <param name="zrCode">检测工程工程编码</param>
        /// <param name="AllFlows">当前样品的所有流程的天数</param>
        /// <param name="CurrentFlow">当前流程</param>
        /// <param name="CurrentStep">当前步骤</param>
        /// <param name="ageDay">输出：下一个步骤的流程</param>
        /// <param name="NextStep">输出：下一个步骤</param>
        void GetNextStep(string zrCode, string[] AllFlows, string CurrentFlow, string CurrentStep, out string ageDay, out string NextStep, string fc);

        /// <summary>
        /// 根据当前流程获取下一个流程
        /// 普通
        /// </summary>
        /// <param name="zrCode">检测工程工程编码</param>
        /// <param name="CurrentStep">当前步骤</param>
        /// <returns>返回下一个Flow</returns>
        string GetNextStep(string zrCode, string CurrentStep, string fc);

        /// <summary>
        /// 根据当前流程获取退回的流程
        /// </summary>
        /// <param name="zrCode">检测工程工程编码</param>
        /// <param name="CurrentStep">当前步骤</param>
        string GetBackStep(string zrCode, string CurrentStep, string fc);

        /// <summary>
        /// 根据当前天数，以及检测步骤，退回流程
        /// 如果为初始化、备样、制样流程进行退回，不做任何操作
        /// </summary>
        /// <param name="zrCode">检测项目的zrcode</param>
        /// <param name="allDay">处理样品在所有流程中的天数</param>
        /// <param name="currentDay">处理样品在当前的天数</param>
        /// <param name="currentStep">样品要退回的流程</param>
        /// <returns>退回的天数，退回的流程</returns>
        Tuple<string, string, string> GetBackStep(string zrCode, string allDay, string currentDay, string currentStep, string fc);

        /// <summary>
        /// 获取步骤前边的所有步骤
        /// </summary>
        /// <param name="zrCode">检测项目的zrcode</param>
        /// <param name="CurrentStep">当前步骤，不包含</param>
        /// <returns>该指标包含的步骤</returns>
        List<string> GetAllFrontStep(string zrCode, string CurrentStep, string fc);
    }
}
