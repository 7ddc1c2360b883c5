/*
 * Dialog for adding or editing one account-number row through BllAccountNumber. The constructor's
 * id picks the mode: 0 starts a blank entry with State set to enabled, and any other value loads
 * that row and locks the number box. On save it checks the number is non-blank and passes
 * IsValidFileName, looks for duplicates only when adding, then calls SaveAN and closes with OK
 * only when that returns no message.
 */
namespace ZrCommon
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using BRARITOR.Base.CommonFunctions;
    using BRARITOR.SystemExtendFunction;
    using ZrApplicationMap;

    public class FormAccountNumberEdit : ZrUserFormBase.FormEditBase
    {
        /// <summary>
        /// 0 for a new row, otherwise the RowID that is loaded and later updated.
        /// </summary>
        private readonly int rowid;
        private ToolStrip toolStripOperate;
        private ToolStripButton btnSave;
        private ToolStripButton btnCancel;
        private Label label7;
        private TextBox txbAbstract;
        private Label label1;
        private TextBox txbAN;
        private Label label2;
        private TextBox txbRemark;
        private ComboBox cmbState;
        private Label label3;

        /// <summary>
        /// 业务层
        /// </summary>
        private readonly BllAccountNumber bllAN = new BllAccountNumber();
        private IContainer components = null;

        public FormAccountNumberEdit()
            : this(0) { }

        public FormAccountNumberEdit(int id)
        {
            InitializeComponent();
            this.rowid = id;
            AboutFormControls.AddTextBoxLength(this.txbRemark, 500);
            initData();
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void initData()
        {
            if (rowid == 0)
            {
                // Index 1 is 启用 in cmbState, so new rows default to enabled.
                cmbState.SelectedIndex = 1;
                return;
            }
            DataTable dt = bllAN.GetANOne(rowid);
            if (dt.NotHasRows())
            {
                // The boxes stay empty, so a later Save stops at the blank account-number check.
                MsgShow.MsgError("没有找到该帐套信息，RowID：" + rowid.ToString() + "，请联系客服。", "系统消息");
                return;
            }
            txbAN.Text = dt.Rows[0]["AccountNumber"].ToString();
            txbAbstract.Text = dt.Rows[0]["Abstract"].ToString();
            txbRemark.Text = dt.Rows[0]["Remark"].ToString();
            // State converts to a bool and then an int, so 1 selects 启用 at index 1 and 0 selects
            // 禁用 at index 0.
            cmbState.SelectedIndex = dt.Rows[0]["State"].ObjectToBool().ToInt();
            txbAN.SetReadOnly(true);
        }

        /// <summary>
        /// 取消
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txbAN.Text.IsBlank())
            {
                MsgShow.MsgError("帐套号不能为空。", "系统消息");
                return;
            }
            if (!txbAN.Text.IsValidFileName())
            {
                MsgShow.MsgError("帐套号不合法。", "系统消息");
                return;
            }
            // Duplicates are checked only when adding; an edit can't change the number, since the
            // box is read-only and SaveAN's update leaves it out.
            if (rowid <= 0)
                if (bllAN.ExistsAN(txbAN.Text, ApplicationData.FC1))
                {
                    MsgShow.MsgError(string.Format("帐套号：{0} 已存在请重新输入。", txbAN.Text), "系统消息");
                    return;
                }
            // The enabled flag comes from the combo index, where 1 is 启用.
            string msg = bllAN.SaveAN(rowid, txbAN.Text, txbAbstract.Text, txbRemark.Text,
                cmbState.SelectedIndex == 1, ApplicationData.FC1);
            // SaveAN returns null on success, so a blank message closes the dialog with OK;
            // otherwise the error text is shown and the form stays open for another try.
            if (msg.IsBlank())
            {
                this.DialogResult = DialogResult.OK;
                return;
            }
            MsgShow.MsgError(msg, "系统消息");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.toolStripOperate = new ToolStrip();
            this.btnSave = new ToolStripButton();
            this.btnCancel = new ToolStripButton();
            this.label7 = new Label();
            this.txbAbstract = new TextBox();
            this.label1 = new Label();
            this.txbAN = new TextBox();
            this.label2 = new Label();
            this.txbRemark = new TextBox();
            this.cmbState = new ComboBox();
            this.label3 = new Label();
            this.toolStripOperate.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStripOperate.Items.AddRange(new ToolStripItem[] {
            this.btnSave,
            this.btnCancel});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Padding = new Padding(4, 0, 1, 0);
            this.toolStripOperate.Size = new System.Drawing.Size(417, 30);
            this.toolStripOperate.TabIndex = 5;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnSave
            // 
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(44, 27);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(44, 27);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(203, 58);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 16);
            this.label7.TabIndex = 89;
            this.label7.Text = "摘要";
            // 
            // txbAbstract
            // 
            this.txbAbstract.Location = new System.Drawing.Point(249, 55);
            this.txbAbstract.MaxLength = 20;
            this.txbAbstract.Name = "txbAbstract";
            this.txbAbstract.Size = new System.Drawing.Size(133, 26);
            this.txbAbstract.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 16);
            this.label1.TabIndex = 91;
            this.label1.Text = "帐套号";
            // 
            // txbAN
            // 
            this.txbAN.Location = new System.Drawing.Point(81, 53);
            this.txbAN.MaxLength = 5;
            this.txbAN.Name = "txbAN";
            this.txbAN.Size = new System.Drawing.Size(98, 26);
            this.txbAN.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(35, 103);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 16);
            this.label2.TabIndex = 93;
            this.label2.Text = "备注";
            // 
            // txbRemark
            // 
            this.txbRemark.Location = new System.Drawing.Point(81, 99);
            this.txbRemark.Multiline = true;
            this.txbRemark.Name = "txbRemark";
            this.txbRemark.Size = new System.Drawing.Size(301, 261);
            this.txbRemark.TabIndex = 2;
            // 
            // cmbState
            // 
            this.cmbState.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbState.FormattingEnabled = true;
            this.cmbState.Items.AddRange(new object[] {
            "禁用",
            "启用"});
            this.cmbState.Location = new System.Drawing.Point(81, 379);
            this.cmbState.Name = "cmbState";
            this.cmbState.Size = new System.Drawing.Size(121, 24);
            this.cmbState.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(35, 382);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 16);
            this.label3.TabIndex = 96;
            this.label3.Text = "状态";
            // 
            // FormAccountNumberEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(417, 413);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbState);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txbRemark);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txbAN);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txbAbstract);
            this.Controls.Add(this.toolStripOperate);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAccountNumberEdit";
            this.Text = "帐套号编辑";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
