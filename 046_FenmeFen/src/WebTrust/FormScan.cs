/*
 * A small dialog that turns a scanned or typed trust serial number into its online-trust rows.
 * Pressing Enter (AcceptButton) or clicking 确定 runs find. find asks BllWebTrust.GetCUSRowInfo for
 * the current factory. CUSRowInfo is filled only when rows are found, and the dialog then closes
 * with OK. A blank entry or a miss keeps the dialog open.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;

namespace FenmeFen.WebTrust
{
    /// <summary>
    /// 扫码审批：扫入在线委托的委托流水号（送检单二维码），确定后 CUSRowInfo 为对应的在线委托行
    /// </summary>
    public class FormScan : Form
    {
        /// <summary>
        /// 扫到的在线委托行（T_CUS_CheckCommonInfo）
        /// </summary>
        public DataTable CUSRowInfo { get; private set; }

        private readonly BllWebTrust bllWebTrust = new BllWebTrust();
        private readonly TextBox txbCode = new TextBox { Name = "txbCode", Left = 100, Top = 20, Width = 260 };
        private readonly Button btnOK = new Button { Text = "确定", Left = 190, Top = 60, Width = 80, Height = 26 };
        private readonly Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Left = 280, Top = 60, Width = 80, Height = 26 };

        public FormScan()
        {
            Text = "扫码审批";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(380, 100);
            Controls.AddRange(new Control[] { new Label { Text = "委托流水号", Left = 12, Top = 23, Width = 86 }, txbCode, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            btnOK.Click += (s, e) => find();
        }

        private void find()
        {
            string code = txbCode.Text.Trim();
            if (code.IsBlank())
            {
                MsgShow.MsgWarm("请扫描或输入委托流水号。", "系统消息");
                return;
            }
            DataTable dt = bllWebTrust.GetCUSRowInfo(code, ZrApplicationMap.ApplicationData.FC1);
            if (dt.NotHasRows())
            {
                MsgShow.MsgWarm(string.Format("没有找到在线委托：{0}", code), "系统消息");
                // The text is selected so the next scan replaces it instead of being appended.
                txbCode.SelectAll();
                return;
            }
            // Setting DialogResult on a modal dialog closes it, so the caller reads CUSRowInfo
            // only after OK.
            CUSRowInfo = dt;
            DialogResult = DialogResult.OK;
        }
    }
}
