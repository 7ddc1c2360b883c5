using System.Collections.Generic;

namespace ZrTrialTaskManage
{
	/// <summary>
	/// 流转任务分配接口
	/// </summary>
	public interface ITrialTask
    {
                       /// <summary>
                       /// 试验完成时，生成相关任务.
                       /// </summary>
                       /// <returns></returns>
                       List<string> TaskEnd(string zrCode, string sampleID, string ageDay, string tag, string fc);
        /// <summary>
        /// 作废任务时--撤销与此关联的任务，如指定下一步审核，下一步审核应当作废。
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="sampleID"></param>
        /// <param name="ageDay"></param>
        /// <returns></returns>
        List<string> TaskCancel(string zrCode, string sampleID, string ageDay, string tag, string reason, string fc);
    }
}
