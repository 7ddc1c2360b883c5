/*
 * Lets the user pick, for each print type, a printer, print mode, copy count and optional
 * double-sided page settings, and saves them to Printer.ini in the startup folder. Both
 * constructors build the controls and then fill the lists: installed printers, PrintMode names,
 * and print types taken from the constructor's comma list or from the system setting. The stored
 * values of the selected print type are then loaded through PrinterParams. Changing the print type
 * reloads those values, so unsaved edits for the previous type are lost. MyShowDialog shows the
 * form modally and returns whether a save happened; in that mode a save also closes the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using ZrUserFormBase;
using BRARITOR.Base.CommonFunctions;
using ZrSystemSet;
using ZrApplicationMap;
using BRARITOR.SystemExtendFunction;


namespace ZrPrinter
{
    public partial class FormSet : FormEditBase
    {
        #region 变量
        /// <summary>
        /// Set only after every setting has been written; MyShowDialog returns it.
        /// </summary>
        bool isSave = false;
        /// <summary>
        /// Compared in init; when it equals "默认" the double-sided section is hidden and the form
        /// shrinks.
        /// </summary>
        string printOutType = string.Empty;
        /// <summary>
        /// Set by MyShowDialog so a successful save closes the form; with plain Show or ShowDialog
        /// the form stays open after saving.
        /// </summary>
        bool isMyShowDialog = false;
        #endregion

        #region 构造函数
        public FormSet()
        {
            InitializeComponent();
            // An empty name makes initData read the print types from the system setting instead.
            init("");
        }

        public FormSet(string PrintName)
        {
            InitializeComponent();
            init(PrintName);
        }
        #endregion

        #region 初始化函数
        void init(string PrintName)
        {
            initData(PrintName);
            // Setting SelectedIndex inside initData already fires
            // cmbPrintName_SelectedIndexChanged, which loads the settings; this call runs it
            // again, and it is the only load when the print type list stayed empty.
            initDataSet();

            if (this.printOutType == "默认")
            {
                this.chkDouble.Visible = false;
                this.groupBoxDouble.Visible = false;
                // Both hint labels move up by the group box height and the form shrinks by the
                // same amount, closing the gap the hidden box leaves; with the designer's height
                // of 90, label5 moves from 292 to 202.
                this.label5.Top = this.label5.Top - this.groupBoxDouble.Height;
                this.label6.Top = this.label6.Top - this.groupBoxDouble.Height;
                this.Height = this.Height - this.groupBoxDouble.Height;
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        void initData(string PrintName)
        {
            // Restricts both lists to their items, so only installed printer names and PrintMode
            // names can be chosen.
            this.cmbPrinter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPrintType.DropDownStyle = ComboBoxStyle.DropDownList;

            #region 打印机名称
            foreach (string item in PrinterSettings.InstalledPrinters)
                this.cmbPrinter.Items.Add(item);
            #endregion

            #region 打印方式
            // The items are the enum member names, so the mode can be saved as text and matched
            // back by name.
            this.cmbPrintType.Items.AddRange(Enum.GetNames(typeof(PrintMode)));
            #endregion

            // An empty setting leaves the list empty with nothing selected, and btnSave_Click then
            // stops at "请选择打印类型".
            if (string.IsNullOrEmpty(PrintName))
            {
                #region 可用打印名称
                string value = ZrSystemSet.GetValue.Get(ZrSystemSet.ConfigKey.打印类型, null, null, ApplicationData.FC1);
                if (!string.IsNullOrEmpty(value))
                {
                    string[] values = value.Split(',');
                    foreach (string item in values)
                        this.cmbPrintName.Items.Add(item);

                    this.cmbPrintName.SelectedIndex = 0;
                }
                #endregion
            }
            else
            {
                // The split does no filtering, so "a,,b" adds an empty entry; selecting index 0
                // fires the change handler, which loads that type's settings.
                string[] values = PrintName.Split(',');
                foreach (string item in values)
                    this.cmbPrintName.Items.Add(item);

                this.cmbPrintName.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 初始化打印设置
        /// </summary>
        void initDataSet()
        {
            //业务对象
            PrinterParams myPrinterParams = new PrinterParams(this.cmbPrintName.Text);
            this.cmbPrinter.Text = myPrinterParams.Name;
            this.cmbPrintType.Text = myPrinterParams.Mode.ToString();
            this.nudReportPrintCount.Value = myPrinterParams.ReportCount;

            // The page controls are filled only when double-sided printing is on; otherwise they
            // keep the values they already had.
            if (myPrinterParams.DoubleMode.IsOpenDouble == true)
            {
                this.chkDouble.Checked = true;
                this.groupBoxDouble.Enabled = true;
                this.cmbPageMode1.Text = myPrinterParams.DoubleMode.PageMode1.ToString();
                this.cmbPageMode2.Text = myPrinterParams.DoubleMode.PageMode2.ToString();
                this.cmbPageSelect1.Text = myPrinterParams.DoubleMode.PageSelect1.ToString();
                this.cmbPageSelect2.Text = myPrinterParams.DoubleMode.PageSelect2.ToString();
                this.nudFromPage1.Value = myPrinterParams.DoubleMode.FromPage1;
                this.nudToPage1.Value = myPrinterParams.DoubleMode.ToPage1;
            }
            else
            {
                this.chkDouble.Checked = false;
                this.groupBoxDouble.Enabled = false;
            }
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// Checks the required choices in order and stops at the first empty one with a message; it
        /// then writes each setting under the selected print type's name.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            #region 是否正确选择
            if (string.IsNullOrEmpty(this.cmbPrintName.Text))
            {
                MsgShow.MsgError("请选择打印类型", "系统消息");
                return;
            }
            if (string.IsNullOrEmpty(this.cmbPrinter.Text))
            {
                MsgShow.MsgError("请选择打印机", "系统消息");
                return;
            }
            if (string.IsNullOrEmpty(this.cmbPrintType.Text))
            {
                MsgShow.MsgError("请选择打印方式", "系统消息");
                return;
            }
            // The second row is optional; only the first row's mode and page selection are
            // required when double-sided printing is checked.
            if (this.chkDouble.Checked == true && (string.IsNullOrEmpty(this.cmbPageMode1.Text) || string.IsNullOrEmpty(this.cmbPageSelect1.Text)))
            {
                MsgShow.MsgError("请选择双面打印设置", "系统消息");
                return;
            }
            #endregion

            string fileName = Application.StartupPath + "\\Printer.ini";//文件路径
            InitHelper printHelper = new InitHelper(fileName);

            // Each setting is stored under the print type's name with the SaveKey member name as
            // its key, so every print type keeps its own settings.
            printHelper.WriteKey(this.cmbPrintName.Text, SaveKey.默认打印机.ToString(), this.cmbPrinter.Text);
            printHelper.WriteKey(this.cmbPrintName.Text, SaveKey.报告打印方式.ToString(), this.cmbPrintType.Text);
            printHelper.WriteKey(this.cmbPrintName.Text, SaveKey.报告打印份数.ToString(), this.nudReportPrintCount.Value.ToString());

            if (chkDouble.Checked == true)//双面
            {
                DoubleMode myMode = new DoubleMode();
                myMode.IsOpenDouble = true;
                // Enum.Parse throws when the text is not a member name, so the combo items must
                // match the PageMode and PageSelect member names.
                myMode.PageMode1 = (PageMode)Enum.Parse(typeof(PageMode), this.cmbPageMode1.Text);
                if (!string.IsNullOrEmpty(this.cmbPageMode2.Text))
                    myMode.PageMode2 = (PageMode)Enum.Parse(typeof(PageMode), this.cmbPageMode2.Text);
                myMode.PageSelect1 = (PageSelect)Enum.Parse(typeof(PageSelect), this.cmbPageSelect1.Text);
                if (!string.IsNullOrEmpty(this.cmbPageSelect2.Text))
                    myMode.PageSelect2 = (PageSelect)Enum.Parse(typeof(PageSelect), this.cmbPageSelect2.Text);
                // The decimal spinner values are turned into ints through Extend.ObjectToInt.
                myMode.FromPage1 = Extend.ObjectToInt(this.nudFromPage1.Value);
                myMode.ToPage1 = Extend.ObjectToInt(this.nudToPage1.Value);

                // The whole double-sided configuration is stored as a single JSON value under one
                // key.
                printHelper.WriteKey(this.cmbPrintName.Text, SaveKey.双面打印设置.ToString(), myMode.ObjectToJson());
            }
            else//单面
            {
                // Turning double-sided printing off still writes a record with IsOpenDouble false,
                // which replaces any earlier double-sided setting for this print type.
                DoubleMode myMode = new DoubleMode();
                myMode.IsOpenDouble = false;

                printHelper.WriteKey(this.cmbPrintName.Text, SaveKey.双面打印设置.ToString(), myMode.ObjectToJson());
            }

            ZrUserFormBase.Helper.ShowOperateResult(true);
            isSave = true;
            if (this.isMyShowDialog == true)
                this.Close();
        }

        private void cmbPrintName_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.initDataSet();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Returns true only if a save completed before the form closed; closing with 取消 or the
        /// title bar leaves it false.
        /// </summary>
        public bool MyShowDialog()
        {
            this.isMyShowDialog = true;
            this.ShowDialog();
            return isSave;
        }

        private void chkDouble_Click(object sender, EventArgs e)
        {
            // Checked has already toggled when Click fires. Setting Checked from code does not
            // raise Click, which is why initDataSet sets Enabled itself.
            this.groupBoxDouble.Enabled = this.chkDouble.Checked;
        }

        private void cmbPageSelect1_TextChanged(object sender, EventArgs e)
        {
            // The page range inputs are shown only for "指定页", but their values are saved whether
            // or not they are visible.
            if (this.cmbPageSelect1.Text == "指定页")
            {
                this.nudToPage1.Visible = true;
                this.nudFromPage1.Visible = true;
                this.lblPage.Visible = true;
            }
            else
            {
                this.nudToPage1.Visible = false;
                this.nudFromPage1.Visible = false;
                this.lblPage.Visible = false;
            }
        }
        #endregion
    }
}
