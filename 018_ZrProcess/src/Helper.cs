/*
 * Gives other modules one call that opens the trial process form for a sample at a chosen flow and
 * reports whether it both initialised and closed with OK.
 */
using ZrCHKFormBase;
using ZrUserFormBase;

namespace ZrProcess
{
    /// <summary>
    /// 试验过程-帮助类，其它系统可通过调用此类中的方法来实现与试验过程表单交互。
    /// </summary>
    public class Helper
    {
        /// <summary>
        /// 打开试验过程详细并选中指定的流程
        /// </summary>
        /// <param name="zrCode">样品的检验编号</param>
        /// <param name="sampleId">试验对象ID</param>
        /// <param name="currentFlow">当前流程名称</param>
        /// <returns>返回试验过程的ShowDialog结果</returns>
        public bool OpenFormProcess(string zrCode, string sampleId, string currentFlow)
        {
            FormProcess frm= new FormProcess();
            // Initial runs first and && short-circuits it: if Initial returns false the dialog is
            // never shown and false is returned.
            return frm.Initial(sampleId, currentFlow, zrCode, OperationTypeEnum.OperationP, "试验") && frm.ShowDialog() == System.Windows.Forms.DialogResult.OK;
        }
    }
}
