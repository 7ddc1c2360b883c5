/*
 * Shows, read-only, the flow steps stored under "All" for FC1 and the value of
 * GetNextAgeDayFirstStep above the grid. Both are loaded once, from the constructor.
 */
using System;
using System.Windows.Forms;
using ZrApplicationMap;
using ZrCheckFlow.BLL;
using ZrUserFormBase;

namespace ZrCheckFlow
{
    /// <summary>
    /// 查看默认流程（"All" 下保存的流程，检测项目没有自己的设置时使用）
    /// </summary>
    public class FormFlowSetDefault : FormListBase
    {
        internal DataGridView dgvData = new DataGridView();
        internal Label lblNextStep = new Label();

        public FormFlowSetDefault()
        {
            this.Text = "默认流程";
            dgvData.Dock = DockStyle.Fill;
            dgvData.ReadOnly = true;
            dgvData.AllowUserToAddRows = false;
            lblNextStep.Dock = DockStyle.Top;
            this.Controls.Add(dgvData);
            // The label is added after the grid, so it docks to the top first and the grid fills
            // the rest.
            this.Controls.Add(lblNextStep);
            Init();
        }

        public override void Init()
        {
            var bll = new bllCheckItemFlowSet();
            dgvData.DataSource = bll.GetFlowStep("All", ApplicationData.FC1);
            lblNextStep.Text = "跨天数第一个检测阶段：" + bll.GetNextAgeDayFirstStep("All", ApplicationData.FC1);
        }
    }
}
