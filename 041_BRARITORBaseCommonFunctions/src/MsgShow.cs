using System;
using BRARITOR.Base.CommonFunctions.ZrMessageBox;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace BRARITOR.Base.CommonFunctions
{
    /// <summary>
    /// 系统提示消息公共类
    /// </summary>
    public class MsgShow
    {
        public MsgShow()
        {

        }

        /// <summary>
        /// 操作成功提示
        /// </summary>
        public static void ShowOperationSuccess()
        {
            MessageBox.Show("操作成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 操作失败提示
        /// </summary>
        public static void ShowOperationFail()
        {
            MessageBox.Show("操作失败！", "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 删除之前未选择数据提示
        /// </summary>
        public static void ShowSelectRowToDelete()
        {
            MessageBox.Show("请选择要删除的行！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 未选择数据提示
        /// </summary>
        public static void ShowSelectRow()
        {
            MessageBox.Show("请勾选要选择的行！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 修改之前未选择数据提示
        /// </summary>
        public static void ShowSelectRowToUpdate()
        {
            MessageBox.Show("请选择要操作的行！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 修改之前未勾选数据提示
        /// </summary>
        public static void ShowCheckRowToUpdate()
        {
            MessageBox.Show("请勾选要操作的行！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 查看之前未选择数据提示
        /// </summary>
        public static void ShowSelectRowToView()
        {
            MessageBox.Show("请选择要查看的行！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Returns true only for OK. Closing the box with the window's close button counts as
        /// Cancel.
        /// </summary>
        public static bool ShowComfirmToDelete()
        {
            DialogResult dr = MessageBox.Show("确认要删除该数据？", "提示信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            if (dr == DialogResult.OK)
            {
                return true;
            }
            return false;
        }

        public static bool ShowComfirmToOpenFile()
        {
            DialogResult dr = MessageBox.Show("下载成功！打开所在文件夹？", "提示信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            if (dr == DialogResult.OK)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// msg is joined directly before the question, so the caller supplies any ending
        /// punctuation.
        /// </summary>
        public static bool ShowComfirmToOpenFile(string msg)
        {
            DialogResult dr = MessageBox.Show(msg + "打开所在文件夹？", "提示信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            if (dr == DialogResult.OK)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 自定义确认
        /// </summary>
        /// <param name="ComfirmContent"></param>
        /// <returns></returns>
        public static bool ShowComfirm(string ComfirmContent)
        {
            // ShowComfirm("保存") shows "确认要保存？".
            DialogResult dr = MessageBox.Show(string.Format("确认要{0}？", ComfirmContent), "提示信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            if (dr == DialogResult.OK)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 自定义确认,加入Title
        /// </summary>
        /// <param name="ComfirmTitle"></param>
        /// <param name="ComfirmContent"></param>
        /// <returns></returns>
        public static bool ShowComfirm(string ComfirmTitle, string ComfirmContent)
        {
            // ShowComfirm("订单", "删除") shows "订单,确认要删除？".
            DialogResult dr = MessageBox.Show(string.Format("{0},确认要{1}？", ComfirmTitle, ComfirmContent), "提示信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            if (dr == DialogResult.OK)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 模态窗口
        /// </summary>
        /// <param name="strShow"></param>
        public static void MsgDialog(string strShow, string strTitle = "系统消息")
        {
            //显示信息
            Form frmMain = new Form();

            frmMain.Text = strTitle;
            frmMain.Width = 200;
            frmMain.Height = 150;
            frmMain.StartPosition = FormStartPosition.CenterScreen;
            Button btn = new Button();
            btn.Text = "确认";
            // The handler sets DialogResult on the form, which ends the modal ShowDialog below.
            btn.Click += new EventHandler(BtnClickEvent);
            btn.Top = 70;
            btn.Left = 60;
            Label lbl = new Label();
            lbl.Text = strShow;
            lbl.Top = 20;
            lbl.Left = 50;
            lbl.AutoSize = true;
            frmMain.Controls.Add(lbl);
            frmMain.Controls.Add(btn);

            // The result is not used; the call only blocks until the form closes.
            if (frmMain.ShowDialog() == DialogResult.OK)
            {

            }
        }

        /// <summary>
        /// Casts the button's Parent to Form, so the button must be added directly to the form's
        /// Controls, not to a panel inside it.
        /// </summary>
        private static void BtnClickEvent(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            Form frm = (Form)btn.Parent;
            frm.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Same parent rule as BtnClickEvent. Setting Cancel closes the modal form with a false
        /// result.
        /// </summary>
        private static void BtnClickEvent_exit(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            Form frm = (Form)btn.Parent;
            frm.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 信息框，是\不是\取消
        /// </summary>
        /// <returns></returns>
        public static DialogResult MsgYesNoCancel(string strShow, string strTitle = "系统消息")
        {
            // Closing the box with the window's close button returns DialogResult.Cancel.
            return MessageBox.Show(strShow, strTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        /// <summary>
        /// 信息框
        /// </summary>
        /// <param name="strShow"></param>
        public static void MsgInfo(string strShow, string strTitle = "系统消息")
        {
            MessageBox.Show(strShow, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 错误框
        /// </summary>
        /// <param name="strShow"></param>
        /// <param name="strTitle"></param>
        public static void MsgError(string strShow, string strTitle = "系统消息")
        {
            MessageBox.Show(strShow, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 警告框
        /// </summary>
        /// <param name="strShow"></param>
        public static void MsgWarm(string strShow, string strTitle = "系统消息")
        {
            MessageBox.Show(strShow, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 弹出框
        /// </summary>
        /// <param name="strShow"></param>
        /// <returns></returns>
        public static bool MsgOK(string strShow, string strTitle = "系统消息")
        {
            DialogResult dr = MessageBox.Show(strShow, strTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            if (dr == DialogResult.OK)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 自定义提示框
        /// </summary>
        /// <param name="strShow"></param>
        /// <param name="strTitle"></param>
        public static void ZrMsgInfo(string strShow, string strTitle = "系统消息")
        {
            FormMessageBox f = new FormMessageBox(strShow, IconClassifyEnum.Info, strTitle);
            f.ShowDialog();
        }
        public static void ZrMsgError(string strShow, string strTitle = "系统消息")
        {
            FormMessageBox f = new FormMessageBox(strShow, IconClassifyEnum.Error, strTitle);
            f.ShowDialog();
        }
        public static void ZrMsgWarm(string strShow, string strTitle = "系统消息")
        {
            FormMessageBox f = new FormMessageBox(strShow, IconClassifyEnum.Waring, strTitle);
            f.ShowDialog();
        }
        /// <summary>
        /// True only when FormMessageBox ends with DialogResult.OK.
        /// </summary>
        public static bool ZrMsgOK(string strShow, string strTitle = "系统消息")
        {
            FormMessageBox f = new FormMessageBox(strShow, IconClassifyEnum.Ask, strTitle);
            if (f.ShowDialog() == DialogResult.OK)
                return true;
            else
                return false;
        }
        /// <summary>
        /// 消息无边框
        /// </summary>
        /// <param name="strShow"></param>
        /// <param name="parent">父窗口</param>
        /// <param name="strTitle"></param>
        public static void ZrMsgErrorNoTop(string strShow, Form parent, string strTitle = "系统消息")
        {
            // Non-modal, so it returns at once. Setting MdiParent throws ArgumentException unless
            // parent is an MDI container.
            FormMessageBox f = new FormMessageBox(strShow, IconClassifyEnum.Error, strTitle);
            f.MdiParent = parent;
            // Puts the box 10 px inside the parent's bottom-right corner. A parent with Left 0 and
            // Width 1024 and a box 300 wide gives Left 714.
            f.Left = parent.Left + parent.Width - f.Width - 10;
            f.Top = parent.Top + parent.Height - f.Height - 10;
            // Manual start position keeps the Left and Top set above when the form is shown.
            f.StartPosition = FormStartPosition.Manual;
            f.Show();
        }
        /// <summary>
        /// 模态窗口:确认删除功能
        /// </summary>
        /// <param name="strShow"></param>
        public static bool MsgDialog_del(string strShow, string strTitle = "系统消息")
        {
            //显示信息
            Form frmMain = new Form();

            frmMain.Text = strTitle;
            frmMain.Width = 370;
            frmMain.Height = 150;
            frmMain.StartPosition = FormStartPosition.CenterScreen;
            Button btn = new Button();
            btn.Text = "确认";
            btn.Click += new EventHandler(BtnClickEvent);
            btn.Top = 70;
            btn.Left = 60;
            Button btnex = new Button();
            btnex.Text = "取消";
            btnex.Click += new EventHandler(BtnClickEvent_exit);
            btnex.Top = 70;
            btnex.Left = 220;
            Label lbl = new Label();
            lbl.Text = strShow;
            lbl.ForeColor = Color.Red;
            lbl.Font = new Font("华文新魏", 12, FontStyle.Bold);
            lbl.Top = 20;
            lbl.Left = 30;
            lbl.AutoSize = true;
            frmMain.Controls.Add(lbl);
            frmMain.Controls.Add(btn);
            frmMain.Controls.Add(btnex);

            if (frmMain.ShowDialog() == DialogResult.OK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #region 从文本中获取错误代码
        /// <summary>
        /// TipsText.ini is also read from the executable's folder. It is used only for codes of
        /// 100000 and above.
        /// </summary>
        static string iniFileName = Path.Combine(Application.StartupPath, "TipsText.ini");

        private static string[] _TipsText;
        /// <summary>
        /// Built lazily on first use: 100000 slots, with only 0–4 holding text and the rest null.
        /// </summary>
        public static string[] TipsText
        {
            get
            {
                if (_TipsText == null)
                {
                    _TipsText = new string[100000];
                    _TipsText[0] = "操作成功.";
                    _TipsText[1] = "操作失败.";
                    _TipsText[2] = "操作受限.";
                    _TipsText[3] = "样品(组)录入完毕.";
                    _TipsText[4] = "导出成功，是否打开所在文件夹？";
                }
                return _TipsText;
            }
        }

        /// <summary>
        /// 信息框
        /// </summary>
        /// <param name="lineNo"></param>
        public static void MsgInfo(int lineNo, string strTitle = "系统消息")
        {
            // Codes below 100000 index TipsText. Higher codes are read from section SYSTEM with
            // the number as key, so 100001 reads key "100001".
            string str = lineNo < 100000 ? TipsText[lineNo] : new InitHelper(iniFileName).ReadKey("SYSTEM", lineNo.ToString());
            MessageBox.Show(str, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 错误框
        /// </summary>
        /// <param name="lineNo"></param>
        /// <param name="strTitle"></param>
        public static void MsgError(int lineNo, string strTitle = "系统消息")
        {
            // Same code lookup as MsgInfo(int).
            string str = lineNo < 100000 ? TipsText[lineNo] : new InitHelper(iniFileName).ReadKey("SYSTEM", lineNo.ToString());
            MessageBox.Show(str, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 弹出框
        /// </summary>
        /// <param name="lineNo"></param>
        /// <returns></returns>
        public static bool MsgOK(int lineNo, string strTitle = "系统消息")
        {
            string txt = lineNo < 100000 ? TipsText[lineNo] : new InitHelper(iniFileName).ReadKey("SYSTEM", lineNo.ToString());
            // "[NewLine]" markers become blank-line breaks and empty pieces are dropped.
            // "A[NewLine]B" becomes "A\r\n\r\nB\r\n\r\n".
            if (txt != null && txt.Contains("[NewLine]"))
            {
                string[] t = txt.Split(new string[] { "[NewLine]" }, StringSplitOptions.None);
                txt = "";
                foreach (string item in t)
                {
                    txt += (item.ToString() == "" ? "" : item.ToString() + "\r\n\r\n");
                }
            }
            DialogResult dr = MessageBox.Show(txt, strTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            if (dr == DialogResult.OK)
            {
                return true;
            }
            return false;
        }

        #endregion
    }
}
