/*
 * Implements IZrCheckFlow by passing each call, with its arguments unchanged, to one
 * bllCheckItemFlowSet. The one exception is GetAllStep, which reads the step list from the
 * configuration returned by Extend.GetAllStepConfig.
 */
using System;
using System.Collections.Generic;
using ZrCheckFlow.BLL;
using BRARITOR.Model;
using BRARITOR.Sample.Extend;

namespace ZrCheckFlow
{
    public class ZrCheckFlow : IZrCheckFlow
    {
        /*获取某样品某日期下的第一个阶段*/
        public string GetFirstStep(string zrCode, string fc)
        {
            return bll.GetFirstStep(zrCode, fc);
        }


        /*获取下一个检测阶段*/
        public void GetNextStep(string zrCode, string[] allAgeDay, string nowAgeDay, string nowStep, out string nextAgeDay, out string nextStep, string fc)
        {
            // Both out values come straight from the business layer call.
            bll.GetNextStep(zrCode, allAgeDay, nowAgeDay, nowStep, out nextAgeDay, out nextStep, fc);
        }

        /// <summary>
        /// 获取下一个检测阶段
        /// </summary>
        public string GetNextStep(string zrCode, string nowStep, string fc)
        {
            return bll.GetNextStep(zrCode, nowStep, fc);
        }
        /// <summary>
        /// 获取返回的步骤
        /// </summary>
        public string GetBackStep(string zrCode, string nowStep, string fc)
        {
            return bll.GetBackStep(zrCode, nowStep, fc);
        }
        /// <summary>
        /// 获取返回的阶段
        /// </summary>
        public Tuple<string, string, string> GetBackStep(string zrCode, string allDay, string currentDay, string currentStep, string fc)
        {
            return bll.GetBackStep(zrCode, allDay, currentDay, currentStep, fc);
        }

        public string[] GetAllStep(string zrCode, string fc)
        {
            // Loads the step configuration for this code and company; its AllStep array is
            // returned as it is, without a copy.
            SampleStepConfig config = BRARITOR.Sample.Extend.Extend.GetAllStepConfig(zrCode,fc);
            return config.AllStep;
        }

        public List<string> GetAllFrontStep(string zrCode, string nowStep, string fc)
        {
            return bll.GetAllFrontStep(zrCode, nowStep, fc);
        }

        /// <summary>
        /// A field initializer, so the instance exists before any method runs; each ZrCheckFlow has
        /// its own.
        /// </summary>
        BLL.bllCheckItemFlowSet bll= new bllCheckItemFlowSet();

    }
}
