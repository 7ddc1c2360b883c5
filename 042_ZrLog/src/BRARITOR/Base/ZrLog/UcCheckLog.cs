/*
 * Fills one check-log card from the values passed in. The title is shown as "title(flowInfo)", and
 * the time is formatted to the second. Whether the time and its caption show depends on
 * IsShowLogOperationTime.
 */
using System;
using System.Windows.Forms;

namespace BRARITOR.Base.ZrLog
{
    /// <summary>
    /// 检测日志单项展示控件
    /// </summary>
    public partial class UcCheckLog : UserControl
    {
        /// <summary>
        /// 检测日志单项展示控件
        /// </summary>
        public UcCheckLog(int index, string title, string flowInfo, string userName, string content, DateTime createTime)
        {
            InitializeComponent();

            lblIndex.Text = index.ToString();
            lblTitle.Text = title + "(" + flowInfo + ")";

            lblTime.Visible = ZrApplicationMap.ApplicationData.IsShowLogOperationTime;
            lblTime_lbl.Visible = lblTime.Visible;
            lblTime.Text = createTime.ToString("yyyy-MM-dd HH:mm:ss");
            lblUserName.Text = userName;
            lblContent.Text = content;
        }
    }
}
