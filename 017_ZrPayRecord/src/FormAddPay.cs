/*
 * Records a payment against a charge. The dialog either creates a new payment record with its
 * check-item, other and project detail lists, or edits an existing record. The first constructor
 * takes the amount due, three sub-totals and the detail lists, and the second loads a stored
 * record into the controls. Both end with changePage, which shows only the tab page for the
 * checked payment-type radio button, and every radio button's CheckedChanged runs it again. Saving
 * validates the actual amount, copies the control values into a record and passes it to
 * BllPayRecord. Callers open the form through MyShowDialog, which returns the isSuccess flag set
 * by the save handler.
 */
using System;
using System.Windows.Forms;
using BRARITOR.SystemExtendFunction;
using System.Collections.Generic;
using ZrPayRecord.Model;
using ZrPayRecord.Bll;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;

namespace ZrPayRecord
{
    public partial class FormAddPay : ZrUserFormBase.FormEditBase
    {
        /// <summary>
        /// Business-layer object used for both the add call and the update call in btnSave_Click.
        /// </summary>
        BllPayRecord bllPayRecord = new BllPayRecord();
        /// <summary>
        /// Stays null in add mode and holds the record being edited otherwise; btnSave_Click picks
        /// its branch by testing this for null.
        /// </summary>
        Model.T_CHR_PayRecord updateModel = null;
        /// <summary>
        /// Add-mode constructor. The actual-amount box is filled with the amount due, so a full
        /// payment needs no typing: ChargeAmount 150 shows "150" in both boxes. The three lists are
        /// kept by reference, and btnSave_Click later writes a GUID into their items.
        /// </summary>
        public FormAddPay(double ChargeAmount,double CheckPay,double OtherPay,double PorjectPay,
            List<T_CHR_PayCheckItemRecord> ListCheck,
            List<T_CHR_PayOhterRecord> ListOther,
            List<T_CHR_PayProjectRecord> ListProject)
        {
            InitializeComponent();
            chargeAmount = ChargeAmount;
            txbChargeAmount.Text = chargeAmount.ToString();
            txbActualAmount.Text = chargeAmount.ToString();
            checkPay = CheckPay;
            otherPay = OtherPay;
            projectPay = PorjectPay;
            this.listCheck = ListCheck;
            this.listOther = ListOther;
            this.listProject = ListProject;
            // The designer puts all three tab pages into tabControl1, and this call cuts them down
            // to the one that matches the default checked radio button.
            changePage();

        }

        /// <summary>
        /// Edit-mode constructor. The detail lists stay null and chargeAmount stays 0, because the
        /// update path reads the amount due from its text box instead.
        /// </summary>
        public FormAddPay(T_CHR_PayRecord Model)
        {
            this.InitializeComponent();
            this.updateModel = Model;
            this.checkPay = Convert.ToDouble(Model.CheckPay);
            this.otherPay = Convert.ToDouble(Model.OtherPay);
            this.projectPay = Convert.ToDouble(Model.ProjectPay);
            // Loads the controls before changePage, so the radio button set from PayType decides
            // which tab page is shown.
            this.model2Control();
            this.changePage();
        }

        /// <summary>
        /// 将收费记录显示到控件
        /// </summary>
        private void model2Control()
        {
            // When a stored date is null, its date picker keeps the value the designer gave it. A
            // PayType other than 0, 1 or 2 leaves the default cash radio button checked.
            txbActualAmount.Text = updateModel.ActualAmount.ToString();
            txbChargeAmount.Text = updateModel.ChargeAmount.ToString();
            txbCheckAgent.Text = updateModel.CheckAgent;
            if (updateModel.CheckDate.HasValue)
            {
                dtpCheckDate.Value = Convert.ToDateTime(updateModel.CheckDate);
            }
            txbCheckNumber.Text = updateModel.CheckNumber;
            cmbCheckType.Text = updateModel.CheckType;
            if (updateModel.PayDate.HasValue)
            {
                dtpPayDate.Value = Convert.ToDateTime(updateModel.PayDate);
            }
            txbPayee.Text = updateModel.Payee;
            txbPayer.Text = updateModel.Payer;
            txbPayOrg.Text = updateModel.PayOrg;
            txbTrustOrg.Text = updateModel.TrustOrg;
            // Uses the same PayType codes as the save paths: 0 is cash, 1 is transfer and 2 is
            // check.
            if (updateModel.PayType == 0)
            {
                rbtMoney.Checked = true;
            }
            else if (updateModel.PayType == 1)
            {
                rbtTansfer.Checked = true;
            }
            else if (updateModel.PayType == 2)
            {
                rbtCheck.Checked = true;
            }
            txbRemark.Text = updateModel.Remark;
            if (updateModel.TransferDate.HasValue)
            {
                dtpTransferDate.Value = Convert.ToDateTime(updateModel.TransferDate);
            }
            txbTransferFromAccount.Text = updateModel.TransferFromAccount;
            txbTransferPerson.Text = updateModel.TransferPerson;
            txbTransferToAccount.Text = updateModel.TransferToAccount;
        }

        /// <summary>
        /// The amount due and the three sub-totals come from a constructor. Save writes them back
        /// as decimals and does not recompute them.
        /// </summary>
        private double chargeAmount = 0;
        private double checkPay = 0;
        private double otherPay = 0;
        private double projectPay = 0;
        /// <summary>
        /// The detail lists are only set by the add-mode constructor.
        /// </summary>
        private List<T_CHR_PayCheckItemRecord> listCheck = null;
        private List<T_CHR_PayOhterRecord> listOther = null;
        private List<T_CHR_PayProjectRecord> listProject = null;
        /// <summary>
        /// Does nothing when validate fails. Otherwise it builds a new record or updates
        /// updateModel, and it closes the form only when the business call returns true.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!this.validate())
            {
                return;
            }
            if (this.updateModel == null)
            {
                #region 新增收费(包含计量收费和故障收费)
                T_CHR_PayRecord model=new T_CHR_PayRecord();
                // validate has already matched this text against a digits-with-optional-decimals
                // pattern before the conversion.
                model.ActualAmount = txbActualAmount.Text.ObjectToDecimal();
                // The amount due comes from the field, not from the read-only text box.
                model.ChargeAmount = chargeAmount.ObjectToDecimal();
                model.CheckAgent = txbCheckAgent.Text;
                // Fields from all three tab pages are saved whatever payment type is chosen, so a
                // hidden page still gives its pickers' current values.
                model.CheckDate = dtpCheckDate.Value;
                model.CheckNumber = txbCheckNumber.Text;
                model.CheckPay = checkPay.ObjectToDecimal();
                model.CheckType = cmbCheckType.Text;
                model.ProjectPay = projectPay.ObjectToDecimal();
                model.OtherPay = otherPay.ObjectToDecimal();
                model.PayDate = dtpPayDate.Value;
                model.Payee = txbPayee.Text;
                model.Payer = txbPayer.Text;
                model.PayOrg = txbPayOrg.Text;
                model.TrustOrg = txbTrustOrg.Text;
                // A fresh GUID is the key that links this record to every detail row stamped in
                // the loops below.
                model.PayRecordGuid = Guid.NewGuid().ToString();
                model.FC = ApplicationData.FC1;
                // If no radio button is checked, PayType keeps the default value of a new model.
                if (rbtMoney.Checked)
                {
                    model.PayType = 0;
                }
                else if (rbtTansfer.Checked)
                {
                    model.PayType = 1;
                }
                else if(rbtCheck.Checked)
                {
                    model.PayType = 2;
                }
                
                model.Remark = txbRemark.Text;
                model.TransferDate = dtpTransferDate.Value;
                model.TransferFromAccount = txbTransferFromAccount.Text;
                model.TransferPerson = txbTransferPerson.Text;
                model.TransferToAccount = txbTransferToAccount.Text;

                // Each item in all three lists gets the record's GUID before the add call. The
                // lists must not be null, or these loops throw.
                foreach (T_CHR_PayCheckItemRecord _item in this.listCheck)
                {
                    _item.PayRecordGuid = model.PayRecordGuid;
                }
                foreach (T_CHR_PayOhterRecord _item in this.listOther)
                {
                    _item.PayRecordGuid = model.PayRecordGuid;
                }
                foreach (T_CHR_PayProjectRecord _item in this.listProject)
                {
                    _item.PayRecordGuid = model.PayRecordGuid;
                }

                // The record and its three detail lists go to the business layer in one call. On
                // failure the form stays open so the user can retry.
                if (bllPayRecord.AddPayRecord(model, this.listCheck, this.listOther, this.listProject))
                {
                    // The flag is set before Close so that MyShowDialog returns it once ShowDialog
                    // unblocks.
                    this.isSuccess = true;
                    MsgTips.Show("操作成功.");
                    this.Close();
                }
                else
                {
                    MsgShow.ShowOperationFail();
                }
            }
                #endregion
            else
            {
                #region 修改收费
                // Unlike the add path, the amount due is read back from its read-only text box,
                // which model2Control filled.
                updateModel.ActualAmount = txbActualAmount.Text.ToDecimal();
                updateModel.ChargeAmount = txbChargeAmount.Text.ToDecimal();
                updateModel.CheckAgent = txbCheckAgent.Text;
                updateModel.CheckDate = dtpCheckDate.Value;
                updateModel.CheckNumber = txbCheckNumber.Text;
                // These totals are set from the record by the edit constructor, so they are
                // written back unchanged.
                updateModel.CheckPay = Convert.ToDecimal(checkPay);
                updateModel.CheckType = cmbCheckType.Text;
                updateModel.ProjectPay = Convert.ToDecimal(projectPay);
                updateModel.OtherPay = Convert.ToDecimal(otherPay);
                updateModel.PayDate = dtpPayDate.Value;
                updateModel.Payee = txbPayee.Text;
                updateModel.Payer = txbPayer.Text;
                updateModel.PayOrg = txbPayOrg.Text;
                updateModel.TrustOrg = txbTrustOrg.Text;

                if (rbtMoney.Checked)
                {
                    updateModel.PayType = 0;
                }
                else if (rbtTansfer.Checked)
                {
                    updateModel.PayType = 1;
                }
                else if (rbtCheck.Checked)
                {
                    updateModel.PayType = 2;
                }

                updateModel.Remark = txbRemark.Text;
                updateModel.TransferDate = dtpTransferDate.Value;
                updateModel.TransferFromAccount = txbTransferFromAccount.Text;
                updateModel.TransferPerson = txbTransferPerson.Text;
                updateModel.TransferToAccount = txbTransferToAccount.Text;
                // Only the record itself is updated; no detail lists are passed.
                if (bllPayRecord.UpdatePayRecord(updateModel))
                {
                    this.isSuccess = true;
                    MsgTips.Show("操作成功.");
                    this.Close();
                }
                else
                {
                    this.isSuccess = true;
                    MsgShow.ShowOperationFail();
                }
                #endregion
            }
        }



        /// <summary>
        /// Shared CheckedChanged handler for all three radio buttons. It fires for the button being
        /// cleared and for the one being checked, so changePage runs twice for each switch. That is
        /// harmless because it rebuilds the pages from scratch each time.
        /// </summary>
        private void rbtTansfer_CheckedChanged(object sender, EventArgs e)
        {
            changePage();
        }
        /// <summary>
        /// 验证实收金额
        /// </summary>
        /// <returns></returns>
        private bool validate()
        {
            // Accepts "12" and "12.50". Rejects an empty string, "-5", ".5", "12." and "1,000",
            // because it needs at least one digit and at most one dot that has digits on both
            // sides.
            if (!System.Text.RegularExpressions.Regex.IsMatch(txbActualAmount.Text, @"^[0-9]+([.]{1}[0-9]+){0,1}$"))
            {
                MsgShow.MsgError("请输入正确的实收金额", "系统消息");
                return false;
            }
            return true;
        }
        /// <summary>
        /// 切换付款方式
        /// </summary>
        private void changePage()
        {
            // Removing pages does not dispose them; they stay in fields and can be added again on
            // the next switch.
            tabControl1.TabPages.Clear();
            if (rbtMoney.Checked)
            {
                tabControl1.TabPages.Add(tpMoney);
            }
            else if (rbtTansfer.Checked)
            {
                tabControl1.TabPages.Add(tpTransfer);
            }
            else if (rbtCheck.Checked)
            {
                tabControl1.TabPages.Add(tpCheck);
            }
        }

        /// <summary>
        /// Only set to true in btnSave_Click; it stays false if the user cancels or closes the
        /// window.
        /// </summary>
        private bool isSuccess = false;
        /// <summary>
        /// ShowDialog blocks until the form closes, so the flag read afterwards shows what the save
        /// handler did.
        /// </summary>
        public bool MyShowDialog()
        {
            this.ShowDialog();
            return isSuccess;
        }

        /// <summary>
        /// Closes without touching isSuccess, so MyShowDialog returns false unless an earlier save
        /// set it.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Disposes the designer's component container when it exists, then lets the base form
        /// dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.rbtMoney = new System.Windows.Forms.RadioButton();
            this.rbtTansfer = new System.Windows.Forms.RadioButton();
            this.rbtCheck = new System.Windows.Forms.RadioButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpMoney = new System.Windows.Forms.TabPage();
            this.label11 = new System.Windows.Forms.Label();
            this.tpTransfer = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.dtpTransferDate = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.txbTransferToAccount = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txbTransferFromAccount = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txbTransferPerson = new System.Windows.Forms.TextBox();
            this.tpCheck = new System.Windows.Forms.TabPage();
            this.cmbCheckType = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.dtpCheckDate = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.txbCheckAgent = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txbCheckNumber = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txbChargeAmount = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txbPayee = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txbPayOrg = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txbPayer = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txbActualAmount = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txbRemark = new System.Windows.Forms.TextBox();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnCancel = new System.Windows.Forms.ToolStripButton();
            this.dtpPayDate = new System.Windows.Forms.DateTimePicker();
            this.label19 = new System.Windows.Forms.Label();
            this.txbTrustOrg = new System.Windows.Forms.TextBox();
            this.tabControl1.SuspendLayout();
            this.tpMoney.SuspendLayout();
            this.tpTransfer.SuspendLayout();
            this.tpCheck.SuspendLayout();
            this.toolStripOperate.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbtMoney
            // 
            this.rbtMoney.AutoSize = true;
            this.rbtMoney.Checked = true;
            this.rbtMoney.Location = new System.Drawing.Point(31, 50);
            this.rbtMoney.Name = "rbtMoney";
            this.rbtMoney.Size = new System.Drawing.Size(71, 16);
            this.rbtMoney.TabIndex = 0;
            this.rbtMoney.TabStop = true;
            this.rbtMoney.Text = "现金收费";
            this.rbtMoney.UseVisualStyleBackColor = true;
            this.rbtMoney.CheckedChanged += new System.EventHandler(this.rbtTansfer_CheckedChanged);
            // 
            // rbtTansfer
            // 
            this.rbtTansfer.AutoSize = true;
            this.rbtTansfer.Location = new System.Drawing.Point(31, 78);
            this.rbtTansfer.Name = "rbtTansfer";
            this.rbtTansfer.Size = new System.Drawing.Size(47, 16);
            this.rbtTansfer.TabIndex = 1;
            this.rbtTansfer.Text = "转账";
            this.rbtTansfer.UseVisualStyleBackColor = true;
            this.rbtTansfer.CheckedChanged += new System.EventHandler(this.rbtTansfer_CheckedChanged);
            // 
            // rbtCheck
            // 
            this.rbtCheck.AutoSize = true;
            this.rbtCheck.Location = new System.Drawing.Point(31, 105);
            this.rbtCheck.Name = "rbtCheck";
            this.rbtCheck.Size = new System.Drawing.Size(47, 16);
            this.rbtCheck.TabIndex = 2;
            this.rbtCheck.Text = "支票";
            this.rbtCheck.UseVisualStyleBackColor = true;
            this.rbtCheck.CheckedChanged += new System.EventHandler(this.rbtTansfer_CheckedChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpMoney);
            this.tabControl1.Controls.Add(this.tpTransfer);
            this.tabControl1.Controls.Add(this.tpCheck);
            this.tabControl1.Location = new System.Drawing.Point(112, 50);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(467, 177);
            this.tabControl1.TabIndex = 3;
            // 
            // tpMoney
            // 
            this.tpMoney.Controls.Add(this.label11);
            this.tpMoney.Location = new System.Drawing.Point(4, 22);
            this.tpMoney.Name = "tpMoney";
            this.tpMoney.Padding = new System.Windows.Forms.Padding(3);
            this.tpMoney.Size = new System.Drawing.Size(459, 178);
            this.tpMoney.TabIndex = 0;
            this.tpMoney.Text = "现金收费";
            this.tpMoney.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(20, 25);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(257, 12);
            this.label11.TabIndex = 19;
            this.label11.Text = "通过现金方式缴纳检测费用,在此进行信息登记.";
            // 
            // tpTransfer
            // 
            this.tpTransfer.Controls.Add(this.label5);
            this.tpTransfer.Controls.Add(this.dtpTransferDate);
            this.tpTransfer.Controls.Add(this.label4);
            this.tpTransfer.Controls.Add(this.txbTransferToAccount);
            this.tpTransfer.Controls.Add(this.label3);
            this.tpTransfer.Controls.Add(this.txbTransferFromAccount);
            this.tpTransfer.Controls.Add(this.label2);
            this.tpTransfer.Controls.Add(this.label1);
            this.tpTransfer.Controls.Add(this.txbTransferPerson);
            this.tpTransfer.Location = new System.Drawing.Point(4, 22);
            this.tpTransfer.Name = "tpTransfer";
            this.tpTransfer.Padding = new System.Windows.Forms.Padding(3);
            this.tpTransfer.Size = new System.Drawing.Size(459, 151);
            this.tpTransfer.TabIndex = 1;
            this.tpTransfer.Text = "转账";
            this.tpTransfer.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(22, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(329, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "通过银行账户转账的形式缴纳检测费用，在此进行信息登记。";
            // 
            // dtpTransferDate
            // 
            this.dtpTransferDate.Location = new System.Drawing.Point(85, 64);
            this.dtpTransferDate.Name = "dtpTransferDate";
            this.dtpTransferDate.Size = new System.Drawing.Size(231, 21);
            this.dtpTransferDate.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 127);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "转入账户：";
            // 
            // txbTransferToAccount
            // 
            this.txbTransferToAccount.Location = new System.Drawing.Point(85, 124);
            this.txbTransferToAccount.Name = "txbTransferToAccount";
            this.txbTransferToAccount.Size = new System.Drawing.Size(231, 21);
            this.txbTransferToAccount.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 98);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "转出账户：";
            // 
            // txbTransferFromAccount
            // 
            this.txbTransferFromAccount.Location = new System.Drawing.Point(85, 95);
            this.txbTransferFromAccount.Name = "txbTransferFromAccount";
            this.txbTransferFromAccount.Size = new System.Drawing.Size(231, 21);
            this.txbTransferFromAccount.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "转账时间：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "转账人：";
            // 
            // txbTransferPerson
            // 
            this.txbTransferPerson.Location = new System.Drawing.Point(85, 37);
            this.txbTransferPerson.Name = "txbTransferPerson";
            this.txbTransferPerson.Size = new System.Drawing.Size(231, 21);
            this.txbTransferPerson.TabIndex = 0;
            // 
            // tpCheck
            // 
            this.tpCheck.Controls.Add(this.cmbCheckType);
            this.tpCheck.Controls.Add(this.label6);
            this.tpCheck.Controls.Add(this.dtpCheckDate);
            this.tpCheck.Controls.Add(this.label7);
            this.tpCheck.Controls.Add(this.txbCheckAgent);
            this.tpCheck.Controls.Add(this.label8);
            this.tpCheck.Controls.Add(this.label9);
            this.tpCheck.Controls.Add(this.label10);
            this.tpCheck.Controls.Add(this.txbCheckNumber);
            this.tpCheck.Location = new System.Drawing.Point(4, 22);
            this.tpCheck.Name = "tpCheck";
            this.tpCheck.Padding = new System.Windows.Forms.Padding(3);
            this.tpCheck.Size = new System.Drawing.Size(459, 166);
            this.tpCheck.TabIndex = 2;
            this.tpCheck.Text = "支票";
            this.tpCheck.UseVisualStyleBackColor = true;
            // 
            // cmbCheckType
            // 
            this.cmbCheckType.FormattingEnabled = true;
            this.cmbCheckType.Items.AddRange(new object[] {
            "",
            "现金支票功能",
            "转账支票功能",
            "汇兑功能",
            "银行汇票申请功能",
            "银行本票申请功能"});
            this.cmbCheckType.Location = new System.Drawing.Point(93, 95);
            this.cmbCheckType.Name = "cmbCheckType";
            this.cmbCheckType.Size = new System.Drawing.Size(231, 20);
            this.cmbCheckType.TabIndex = 19;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(30, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(281, 12);
            this.label6.TabIndex = 18;
            this.label6.Text = "通过支票的形式缴纳检测费用，在此进行信息登记。";
            // 
            // dtpCheckDate
            // 
            this.dtpCheckDate.Location = new System.Drawing.Point(93, 64);
            this.dtpCheckDate.Name = "dtpCheckDate";
            this.dtpCheckDate.Size = new System.Drawing.Size(231, 21);
            this.dtpCheckDate.TabIndex = 17;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(34, 127);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 16;
            this.label7.Text = "经办人：";
            // 
            // txbCheckAgent
            // 
            this.txbCheckAgent.Location = new System.Drawing.Point(93, 124);
            this.txbCheckAgent.Name = "txbCheckAgent";
            this.txbCheckAgent.Size = new System.Drawing.Size(231, 21);
            this.txbCheckAgent.TabIndex = 15;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(22, 98);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 14;
            this.label8.Text = "支票类型：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(22, 69);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 12;
            this.label9.Text = "支票日期：";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(34, 40);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 11;
            this.label10.Text = "支票号：";
            // 
            // txbCheckNumber
            // 
            this.txbCheckNumber.Location = new System.Drawing.Point(93, 37);
            this.txbCheckNumber.Name = "txbCheckNumber";
            this.txbCheckNumber.Size = new System.Drawing.Size(231, 21);
            this.txbCheckNumber.TabIndex = 10;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(44, 246);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 12);
            this.label12.TabIndex = 11;
            this.label12.Text = "应收金额：";
            // 
            // txbChargeAmount
            // 
            this.txbChargeAmount.Location = new System.Drawing.Point(112, 243);
            this.txbChargeAmount.Name = "txbChargeAmount";
            this.txbChargeAmount.ReadOnly = true;
            this.txbChargeAmount.Size = new System.Drawing.Size(148, 21);
            this.txbChargeAmount.TabIndex = 10;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(56, 273);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 13;
            this.label13.Text = "收款人：";
            // 
            // txbPayee
            // 
            this.txbPayee.Location = new System.Drawing.Point(112, 270);
            this.txbPayee.Name = "txbPayee";
            this.txbPayee.Size = new System.Drawing.Size(148, 21);
            this.txbPayee.TabIndex = 12;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(44, 300);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 12);
            this.label14.TabIndex = 15;
            this.label14.Text = "收款日期：";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(42, 361);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 12);
            this.label15.TabIndex = 21;
            this.label15.Text = "缴费单位：";
            // 
            // txbPayOrg
            // 
            this.txbPayOrg.Location = new System.Drawing.Point(112, 358);
            this.txbPayOrg.Name = "txbPayOrg";
            this.txbPayOrg.Size = new System.Drawing.Size(416, 21);
            this.txbPayOrg.TabIndex = 20;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(322, 273);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 19;
            this.label16.Text = "付款人：";
            // 
            // txbPayer
            // 
            this.txbPayer.Location = new System.Drawing.Point(380, 270);
            this.txbPayer.Name = "txbPayer";
            this.txbPayer.Size = new System.Drawing.Size(148, 21);
            this.txbPayer.TabIndex = 18;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(310, 246);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(65, 12);
            this.label17.TabIndex = 17;
            this.label17.Text = "实收金额：";
            // 
            // txbActualAmount
            // 
            this.txbActualAmount.Location = new System.Drawing.Point(380, 243);
            this.txbActualAmount.Name = "txbActualAmount";
            this.txbActualAmount.Size = new System.Drawing.Size(148, 21);
            this.txbActualAmount.TabIndex = 16;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(68, 385);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(41, 12);
            this.label18.TabIndex = 23;
            this.label18.Text = "备注：";
            // 
            // txbRemark
            // 
            this.txbRemark.Location = new System.Drawing.Point(112, 385);
            this.txbRemark.Multiline = true;
            this.txbRemark.Name = "txbRemark";
            this.txbRemark.Size = new System.Drawing.Size(416, 59);
            this.txbRemark.TabIndex = 22;
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSave,
            this.btnCancel});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(602, 30);
            this.toolStripOperate.TabIndex = 58;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnSave
            // 
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(36, 27);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(36, 27);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dtpPayDate
            // 
            this.dtpPayDate.Location = new System.Drawing.Point(112, 297);
            this.dtpPayDate.Name = "dtpPayDate";
            this.dtpPayDate.Size = new System.Drawing.Size(148, 21);
            this.dtpPayDate.TabIndex = 10;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(42, 330);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(65, 12);
            this.label19.TabIndex = 60;
            this.label19.Text = "委托单位：";
            // 
            // txbTrustOrg
            // 
            this.txbTrustOrg.Location = new System.Drawing.Point(112, 327);
            this.txbTrustOrg.Name = "txbTrustOrg";
            this.txbTrustOrg.Size = new System.Drawing.Size(416, 21);
            this.txbTrustOrg.TabIndex = 59;
            // 
            // FormAddPay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(602, 456);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.txbTrustOrg);
            this.Controls.Add(this.dtpPayDate);
            this.Controls.Add(this.toolStripOperate);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.txbRemark);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txbPayOrg);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.txbPayer);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.txbActualAmount);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txbPayee);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.txbChargeAmount);
            this.Controls.Add(this.rbtCheck);
            this.Controls.Add(this.rbtTansfer);
            this.Controls.Add(this.rbtMoney);
            this.Name = "FormAddPay";
            this.Text = "收费";
            this.tabControl1.ResumeLayout(false);
            this.tpMoney.ResumeLayout(false);
            this.tpMoney.PerformLayout();
            this.tpTransfer.ResumeLayout(false);
            this.tpTransfer.PerformLayout();
            this.tpCheck.ResumeLayout(false);
            this.tpCheck.PerformLayout();
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Controls created and laid out in InitializeComponent. The three tab pages are kept here
        /// so changePage can add them to tabControl1 again.
        /// </summary>
        private System.Windows.Forms.RadioButton rbtMoney;
        private System.Windows.Forms.RadioButton rbtTansfer;
        private System.Windows.Forms.RadioButton rbtCheck;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpMoney;
        private System.Windows.Forms.TabPage tpTransfer;
        private System.Windows.Forms.TabPage tpCheck;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dtpTransferDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txbTransferToAccount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txbTransferFromAccount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txbTransferPerson;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dtpCheckDate;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txbCheckAgent;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txbCheckNumber;
        private System.Windows.Forms.ComboBox cmbCheckType;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txbChargeAmount;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txbPayee;
        private System.Windows.Forms.Label label14;        
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txbPayOrg;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txbPayer;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txbActualAmount;
        private System.Windows.Forms.Label label18;        
        private System.Windows.Forms.TextBox txbRemark;
        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripButton btnCancel;
        private System.Windows.Forms.DateTimePicker dtpPayDate;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txbTrustOrg;
        /// <summary>
        /// Stays null unless components are added to it; Dispose checks for null before using it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
