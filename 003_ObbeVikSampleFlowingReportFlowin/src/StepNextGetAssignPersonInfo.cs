/*
 * Decides whether the next-step assignee dialog applies to a sample; if it does, shows the dialog
 * and stores the chosen user on the flowing object. IsOpen must be called first and must return
 * true, because it caches the model in FlowingInfo. SetFlowingAssignInfo reads the code, sample
 * and current step from that cached model. BeforeSaveVerify performs no check and returns null.
 */
using System;
using System.Windows.Forms;
using BRARITOR.Base.SystemInfo;
using BRARITOR.Sample.Extend;
using ZrApplicationMap;
using ZrCheckFlow;
using BRARITOR.Model;
using ObbeVik.OBVIVAN.Declare.Model;

namespace ObbeVik.SampleFlowingReport.Flowing
{
    /// <summary>
    /// 设置指定的时
    /// </summary>
    public class StepNextGetAssignPersonInfo
    {
        /// <summary>
        /// Set only by an IsOpen call that returns true; otherwise it stays null.
        /// </summary>
        private SampleFlowing FlowingInfo;


        public bool IsOpen(SampleFlowing model)
        {
            // Returns false without caching anything when task assignment is off globally or is
            // not opened for this code and factory.
            if (!ApplicationData.IsUsingAssignTrialTasks 
                || !Extend.IsOpenAssignPerson(model.SampleKeyInfo.ZRCode,model.FC))
            {
                return false;
            }

            FlowingInfo = model;
            return true;
        }

        #region Member---

        public string Name => "流程指派";

        /// <summary>
        /// 流转之前的验证操作
        /// </summary>
        /// <returns></returns>
        public string BeforeSaveVerify()
        {
            return null;
        }

        /// <summary>
        /// 设置流程指派人员信息
        /// </summary>
        /// <returns></returns>
        public string SetFlowingAssignInfo(SampleFlowing flowing)
        {
            try
            {
                // Approval steps, and codes without assignment, return null, meaning there is
                // nothing to assign.
                if (Extend.StepIsApprove(FlowingInfo.SampleFlowInfo.Step) ||
                    !Extend.IsOpenAssignPerson(FlowingInfo.SampleKeyInfo.ZRCode, flowing.FC))
                {
                    return null;
                }

                // The dialog is for the step after the current one, as given by the flow
                // definition for this code and factory.
                var nextStep = ZrCheckFlowFactory.CreateInstace().GetNextStep(FlowingInfo.SampleKeyInfo.ZRCode, FlowingInfo.SampleFlowInfo.Step, flowing.FC);
                var form = new ZrTrialTaskManage.Audit.FormAssignPerson(FlowingInfo.SampleKeyInfo.ZRCode,
                    FlowingInfo.SampleKeyInfo.SampleID, nextStep, flowing.NextAgeDay);
                form.Text += $" - {nextStep}";
                // The handler writes the selected user directly onto the passed object, so
                // AssignUserInfo is set only if the dialog raises the event.
                form.SelectedUserInfoEvent += userinfo => flowing.AssignUserInfo = userinfo;
                return form.ShowForm();
            }
            catch (Exception ex)
            {
                // Any exception, including one caused by FlowingInfo still being null, is returned
                // as its message text.
                return ex.Message;
            }
        }
        #endregion
    }
}
