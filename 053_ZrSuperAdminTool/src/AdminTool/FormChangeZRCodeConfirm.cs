/*
 * Lists the facts of a detection-project change in one read-only text box: trust, samples, report,
 * current step, and the old and new project. It then asks for confirmation with OK and Cancel, and
 * the caller reads DialogResult, where OK means confirmed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZrSuperAdminTool.AdminTool
{
    /// <summary>
    /// 变更检测项目前的确认：列出委托编号、样品编号、报告编号、当前阶段及变更前后的项目，确定后返回 OK。
    /// </summary>
    public class FormChangeZRCodeConfirm : Form
    {
        public FormChangeZRCodeConfirm(string trustID, string[] sampleIDs, string reportID, string currentStep, string oldZRCode, string newZRCode)
        {
            Text = "确认变更检测项目";
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(480, 320);
            MinimizeBox = false;
            MaximizeBox = false;

            // A null sampleIDs prints an empty sample line; several IDs are joined with 、, so
            // {"S1","S2"} shows as S1、S2.
            var txbInfo = new TextBox
            {
                Name = "txbInfo",
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Vertical,
                Dock = DockStyle.Fill,
                Text = string.Join(Environment.NewLine, new[]
                {
                    "委托编号：" + trustID,
                    "样品编号：" + string.Join("、", sampleIDs ?? new string[0]),
                    "报告编号：" + reportID,
                    "当前阶段：" + currentStep,
                    "原检测项目：" + oldZRCode,
                    "新检测项目：" + newZRCode,
                    "",
                    "此操作不可撤销，是否确认变更？"
                })
            };
            // A button with a DialogResult closes the modal form with that result, so no Click
            // handler is needed.
            var btnOk = new Button { Name = "btnOk", Text = "确定", DialogResult = DialogResult.OK, Width = 80 };
            var btnCancel = new Button { Name = "btnCancel", Text = "取消", DialogResult = DialogResult.Cancel, Width = 80 };
            // RightToLeft flow puts the first button added, Cancel, at the right edge and OK to
            // its left.
            var panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            panel.Controls.Add(btnCancel);
            panel.Controls.Add(btnOk);
            Controls.Add(txbInfo);
            Controls.Add(panel);
            // Enter triggers OK and Esc triggers Cancel.
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }
    }
}
