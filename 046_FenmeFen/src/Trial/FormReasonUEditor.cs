/*
 * Sets the caption of the reason dialog: a non-empty title is used as given, otherwise classify 1
 * gives the return-reason caption.
 */
namespace FenmeFen.Trial
{
    /// <summary>
    /// 填写退回原因；MyShowDialog 返回填写的原因，取消返回空字符串
    /// </summary>
    public class FormReasonUEditor : ZrSampleFlowCommon.FormReason
    {
        /// <param name="classify">原因类别（1：退回）</param>
        /// <param name="title">标题，为空时用默认标题</param>
        /// <param name="reason">不用</param>
        public FormReasonUEditor(int classify, string title, string reason)
        {
            // A null title with classify 1 gives 退回原因; any other classify keeps the caption the
            // base form set.
            if (!string.IsNullOrEmpty(title)) this.Text = title;
            else if (classify == 1) this.Text = "退回原因";
        }
    }
}
