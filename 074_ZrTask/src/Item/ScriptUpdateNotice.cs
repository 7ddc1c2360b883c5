/*
 * Runs once for every user and opens ScriptUpdateNoticeList as a modal dialog when dynamic-script
 * update notices are pending. Interval is never read, since Helper uses it only for repeating
 * tasks.
 */
using ZrLog4Net;
using ZrScriptUpdateVersion;
using ZrScriptUpdateVersion.Notice;
using ZrScriptUpdateVersion.BLL;

namespace ZrTask.Item
{
    class ScriptUpdateNotice : ITask
    {
        bool ITask.IsAdmin { get => false; }
        bool ITask.IsSuperAdmin { get => false; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get => "运维平台脚本更新通知"; }
        /// <summary>
        /// 单次执行
        /// </summary>
        public bool Once { get => true; }
        /// <summary>
        /// 执行间隔时间（秒）
        /// </summary>
        public int Interval { get => 1; }

        /// <summary>
        /// ShowDialog runs on the thread Helper starts for one-time tasks and blocks it until the
        /// dialog closes.
        /// </summary>
        public void DoTask()
        {
            //有动态脚本待更新提醒  
            BllScriptUpdateVersion bll = new BllScriptUpdateVersion();
            if (!bll.ExistNoticeInfo()) return;

            new ScriptUpdateNoticeList().ShowDialog();
        }
    }
}
