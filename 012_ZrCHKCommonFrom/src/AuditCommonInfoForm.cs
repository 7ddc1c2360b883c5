/*
 * Shows the sample's trust, prove, audit, approve and report dates and the matching person fields,
 * each bound to a database column through its ZrTable and ZrField settings. SaveData first lets
 * the CHKFormBase base collect insert columns, values and parameters from those bindings. It then
 * hands them to BllCheckClassData with ZrCode, SampleID and fc to build the SQL statements.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using ZrCHKFormBase;

namespace ZrCHKCommonFrom
{
    public class AuditCommonInfoForm : CHKFormBase
    {
        private ZrControl.ZrDynamicTextBox txbApprovePerson;
        private ZrControl.ZrDateTimePicker dtpApproveDate;
        private System.Windows.Forms.Label label13;
        private ZrControl.ZrDynamicTextBox txbAuditPerson;
        private System.Windows.Forms.Label label14;
        private ZrControl.ZrDateTimePicker dtpAuditDate;
        private System.Windows.Forms.Label label15;
        private ZrControl.ZrDynamicTextBox txbProvePerson;
        private System.Windows.Forms.Label label16;
        private ZrControl.ZrDateTimePicker dtpProveDate;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private ZrControl.ZrDateTimePicker dtpReportDate;
        private System.Windows.Forms.Label label1;
        private ZrControl.ZrDateTimePicker dtpTrustDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private ZrControl.ZrDynamicTextBox txbRegistPerson;

        /// <summary>
        /// Created with each form instance and used only by SaveData to build the SQL.
        /// </summary>
        private BllCheckClassData BllCheckClassData = new BllCheckClassData();

        private System.ComponentModel.IContainer components = null;

        public AuditCommonInfoForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns false with both SQL outputs set to null when the base save fails;
        /// ListFieldUpdateInfo is whatever the base returned in either case.
        /// </summary>
        public bool SaveData(out List<string> SbSqlFront, out List<List<SqlParameter>> ListSqlParam, out List<ZrCHKFormBase.FieldUpdateInfo> ListFieldUpdateInfo, string fc)
        {
            Dictionary<string, StringBuilder> dictionarySbInsFieldsCol = new Dictionary<string, StringBuilder>(); //存放Insert字段部分的列的Sb数组
            Dictionary<string, StringBuilder> dictionarySbInsFieldsVal = new Dictionary<string, StringBuilder>(); //存放Insert字段部分的值的Sb数组
            Dictionary<string, List<SqlParameter>> dictionarySqlParam = new Dictionary<string, List<SqlParameter>>(); //存放Insert字段部分的参数数组

            //保存信息
            bool blSave = base.SaveData(out dictionarySbInsFieldsCol, out dictionarySbInsFieldsVal, out dictionarySqlParam, out ListFieldUpdateInfo);

            if (blSave)
            {
                // dictionarySqlParam is passed by ref, so GetCheckSampleSql may change it before
                // the next line copies its values into ListSqlParam.
                SbSqlFront = BllCheckClassData.GetCheckSampleSql(ZrCode, dictionarySbInsFieldsCol, ref dictionarySqlParam, this.SampleID, fc);
                ListSqlParam = dictionarySqlParam.Values.ToList();
                return true;
            }
            else
            {
                SbSqlFront = null;
                ListSqlParam = null;
                return false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txbApprovePerson = new ZrControl.ZrDynamicTextBox(this.components);
            this.dtpApproveDate = new ZrControl.ZrDateTimePicker();
            this.label13 = new System.Windows.Forms.Label();
            this.txbAuditPerson = new ZrControl.ZrDynamicTextBox(this.components);
            this.label14 = new System.Windows.Forms.Label();
            this.dtpAuditDate = new ZrControl.ZrDateTimePicker();
            this.label15 = new System.Windows.Forms.Label();
            this.txbProvePerson = new ZrControl.ZrDynamicTextBox(this.components);
            this.label16 = new System.Windows.Forms.Label();
            this.dtpProveDate = new ZrControl.ZrDateTimePicker();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.dtpReportDate = new ZrControl.ZrDateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpTrustDate = new ZrControl.ZrDateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txbRegistPerson = new ZrControl.ZrDynamicTextBox(this.components);
            this.SuspendLayout();
            // 
            // txbApprovePerson
            // 
            this.txbApprovePerson.BorderColor = System.Drawing.Color.Red;
            this.txbApprovePerson.Location = new System.Drawing.Point(282, 122);
            this.txbApprovePerson.Name = "txbApprovePerson";
            this.txbApprovePerson.ReadOnly = true;
            this.txbApprovePerson.Size = new System.Drawing.Size(101, 21);
            this.txbApprovePerson.TabIndex = 3583;
            this.txbApprovePerson.ZrDescription = "批准人员";
            this.txbApprovePerson.ZrEnumType = 0;
            this.txbApprovePerson.ZrExplain = null;
            this.txbApprovePerson.ZrField = "ApprovePerson@Day";
            this.txbApprovePerson.ZrFieldLength = 10;
            this.txbApprovePerson.ZrFormat = null;
            this.txbApprovePerson.ZrIsNotNull = false;
            this.txbApprovePerson.ZrIsReadOnly = false;
            this.txbApprovePerson.ZrShowLabelName = null;
            this.txbApprovePerson.ZrShowMode = 0;
            this.txbApprovePerson.ZrTable = "T_CK_CheckFlowInfo";
            this.txbApprovePerson.ZrVerify = null;
            // 
            // dtpApproveDate
            // 
            this.dtpApproveDate.BackDisabledColor = System.Drawing.SystemColors.Control;
            this.dtpApproveDate.CustomFormat = "yyyy-MM-dd";
            this.dtpApproveDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpApproveDate.Location = new System.Drawing.Point(71, 122);
            this.dtpApproveDate.Name = "dtpApproveDate";
            this.dtpApproveDate.Size = new System.Drawing.Size(101, 21);
            this.dtpApproveDate.TabIndex = 3581;
            this.dtpApproveDate.ZrAlreadySet = false;
            this.dtpApproveDate.ZrDescription = "批准日期";
            this.dtpApproveDate.ZrDisplayModeOfEmpty = 0;
            this.dtpApproveDate.ZrEnumType = 0;
            this.dtpApproveDate.ZrExplain = null;
            this.dtpApproveDate.ZrField = "ApproveDate@Day";
            this.dtpApproveDate.ZrFieldLength = 0;
            this.dtpApproveDate.ZrFormat = null;
            this.dtpApproveDate.ZrIsNotNull = false;
            this.dtpApproveDate.ZrIsReadOnly = false;
            this.dtpApproveDate.ZrTable = "T_CK_CheckFlowInfo";
            this.dtpApproveDate.ZrVerify = null;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(11, 60);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 3620;
            this.label13.Text = "校核日期";
            // 
            // txbAuditPerson
            // 
            this.txbAuditPerson.BorderColor = System.Drawing.Color.Red;
            this.txbAuditPerson.Location = new System.Drawing.Point(282, 89);
            this.txbAuditPerson.Name = "txbAuditPerson";
            this.txbAuditPerson.ReadOnly = true;
            this.txbAuditPerson.Size = new System.Drawing.Size(101, 21);
            this.txbAuditPerson.TabIndex = 3577;
            this.txbAuditPerson.ZrDescription = "审核人员";
            this.txbAuditPerson.ZrEnumType = 0;
            this.txbAuditPerson.ZrExplain = null;
            this.txbAuditPerson.ZrField = "AuditPerson@Day";
            this.txbAuditPerson.ZrFieldLength = 10;
            this.txbAuditPerson.ZrFormat = null;
            this.txbAuditPerson.ZrIsNotNull = false;
            this.txbAuditPerson.ZrIsReadOnly = false;
            this.txbAuditPerson.ZrShowLabelName = null;
            this.txbAuditPerson.ZrShowMode = 0;
            this.txbAuditPerson.ZrTable = "T_CK_CheckFlowInfo";
            this.txbAuditPerson.ZrVerify = null;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(223, 60);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 3621;
            this.label14.Text = "校核人员";
            // 
            // dtpAuditDate
            // 
            this.dtpAuditDate.BackDisabledColor = System.Drawing.SystemColors.Control;
            this.dtpAuditDate.CustomFormat = "yyyy-MM-dd";
            this.dtpAuditDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpAuditDate.Location = new System.Drawing.Point(71, 89);
            this.dtpAuditDate.Name = "dtpAuditDate";
            this.dtpAuditDate.Size = new System.Drawing.Size(101, 21);
            this.dtpAuditDate.TabIndex = 3575;
            this.dtpAuditDate.ZrAlreadySet = false;
            this.dtpAuditDate.ZrDescription = "审核日期";
            this.dtpAuditDate.ZrDisplayModeOfEmpty = 0;
            this.dtpAuditDate.ZrEnumType = 0;
            this.dtpAuditDate.ZrExplain = null;
            this.dtpAuditDate.ZrField = "AuditDate@Day";
            this.dtpAuditDate.ZrFieldLength = 0;
            this.dtpAuditDate.ZrFormat = null;
            this.dtpAuditDate.ZrIsNotNull = false;
            this.dtpAuditDate.ZrIsReadOnly = false;
            this.dtpAuditDate.ZrTable = "T_CK_CheckFlowInfo";
            this.dtpAuditDate.ZrVerify = null;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 94);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 3622;
            this.label15.Text = "审核日期";
            // 
            // txbProvePerson
            // 
            this.txbProvePerson.BorderColor = System.Drawing.Color.Red;
            this.txbProvePerson.Location = new System.Drawing.Point(282, 56);
            this.txbProvePerson.Name = "txbProvePerson";
            this.txbProvePerson.ReadOnly = true;
            this.txbProvePerson.Size = new System.Drawing.Size(101, 21);
            this.txbProvePerson.TabIndex = 3571;
            this.txbProvePerson.ZrDescription = "校核人员";
            this.txbProvePerson.ZrEnumType = 0;
            this.txbProvePerson.ZrExplain = null;
            this.txbProvePerson.ZrField = "ProvePerson@Day";
            this.txbProvePerson.ZrFieldLength = 10;
            this.txbProvePerson.ZrFormat = null;
            this.txbProvePerson.ZrIsNotNull = false;
            this.txbProvePerson.ZrIsReadOnly = false;
            this.txbProvePerson.ZrShowLabelName = null;
            this.txbProvePerson.ZrShowMode = 0;
            this.txbProvePerson.ZrTable = "T_CK_CheckFlowInfo";
            this.txbProvePerson.ZrVerify = null;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(223, 94);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 3623;
            this.label16.Text = "审核人员";
            // 
            // dtpProveDate
            // 
            this.dtpProveDate.BackDisabledColor = System.Drawing.SystemColors.Control;
            this.dtpProveDate.CustomFormat = "yyyy-MM-dd";
            this.dtpProveDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpProveDate.Location = new System.Drawing.Point(70, 56);
            this.dtpProveDate.Name = "dtpProveDate";
            this.dtpProveDate.Size = new System.Drawing.Size(101, 21);
            this.dtpProveDate.TabIndex = 3569;
            this.dtpProveDate.ZrAlreadySet = false;
            this.dtpProveDate.ZrDescription = "校核日期";
            this.dtpProveDate.ZrDisplayModeOfEmpty = 0;
            this.dtpProveDate.ZrEnumType = 0;
            this.dtpProveDate.ZrExplain = null;
            this.dtpProveDate.ZrField = "ProveDate@Day";
            this.dtpProveDate.ZrFieldLength = 0;
            this.dtpProveDate.ZrFormat = null;
            this.dtpProveDate.ZrIsNotNull = false;
            this.dtpProveDate.ZrIsReadOnly = false;
            this.dtpProveDate.ZrTable = "T_CK_CheckFlowInfo";
            this.dtpProveDate.ZrVerify = null;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(12, 126);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 3624;
            this.label17.Text = "批准日期";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(223, 126);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 3625;
            this.label18.Text = "批准人员";
            // 
            // dtpReportDate
            // 
            this.dtpReportDate.BackDisabledColor = System.Drawing.SystemColors.Control;
            this.dtpReportDate.CustomFormat = "yyyy-MM-dd";
            this.dtpReportDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpReportDate.Location = new System.Drawing.Point(71, 155);
            this.dtpReportDate.Name = "dtpReportDate";
            this.dtpReportDate.Size = new System.Drawing.Size(101, 21);
            this.dtpReportDate.TabIndex = 3585;
            this.dtpReportDate.ZrAlreadySet = false;
            this.dtpReportDate.ZrDescription = "报告日期";
            this.dtpReportDate.ZrDisplayModeOfEmpty = 0;
            this.dtpReportDate.ZrEnumType = 0;
            this.dtpReportDate.ZrExplain = null;
            this.dtpReportDate.ZrField = "ReportDate@Day";
            this.dtpReportDate.ZrFieldLength = 0;
            this.dtpReportDate.ZrFormat = null;
            this.dtpReportDate.ZrIsNotNull = false;
            this.dtpReportDate.ZrIsReadOnly = false;
            this.dtpReportDate.ZrTable = "T_CK_CheckFlowInfo";
            this.dtpReportDate.ZrVerify = null;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 3627;
            this.label1.Text = "委托日期";
            // 
            // dtpTrustDate
            // 
            this.dtpTrustDate.BackDisabledColor = System.Drawing.SystemColors.Control;
            this.dtpTrustDate.CustomFormat = "yyyy-MM-dd";
            this.dtpTrustDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTrustDate.Location = new System.Drawing.Point(70, 23);
            this.dtpTrustDate.Name = "dtpTrustDate";
            this.dtpTrustDate.Size = new System.Drawing.Size(101, 21);
            this.dtpTrustDate.TabIndex = 3628;
            this.dtpTrustDate.ZrAlreadySet = false;
            this.dtpTrustDate.ZrDescription = "委托日期";
            this.dtpTrustDate.ZrDisplayModeOfEmpty = 0;
            this.dtpTrustDate.ZrEnumType = 0;
            this.dtpTrustDate.ZrExplain = null;
            this.dtpTrustDate.ZrField = "TrustDate";
            this.dtpTrustDate.ZrFieldLength = 0;
            this.dtpTrustDate.ZrFormat = null;
            this.dtpTrustDate.ZrIsNotNull = false;
            this.dtpTrustDate.ZrIsReadOnly = false;
            this.dtpTrustDate.ZrTable = "T_CK_CheckCommonInfo";
            this.dtpTrustDate.ZrVerify = null;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 159);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 3629;
            this.label2.Text = "报告日期";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(223, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 3631;
            this.label3.Text = "收样人员";
            // 
            // txbRegistPerson
            // 
            this.txbRegistPerson.BorderColor = System.Drawing.Color.Red;
            this.txbRegistPerson.Location = new System.Drawing.Point(282, 23);
            this.txbRegistPerson.Name = "txbRegistPerson";
            this.txbRegistPerson.ReadOnly = true;
            this.txbRegistPerson.Size = new System.Drawing.Size(101, 21);
            this.txbRegistPerson.TabIndex = 3630;
            this.txbRegistPerson.ZrDescription = "校核人员";
            this.txbRegistPerson.ZrEnumType = 0;
            this.txbRegistPerson.ZrExplain = null;
            this.txbRegistPerson.ZrField = "RegistPerson";
            this.txbRegistPerson.ZrFieldLength = 20;
            this.txbRegistPerson.ZrFormat = null;
            this.txbRegistPerson.ZrIsNotNull = false;
            this.txbRegistPerson.ZrIsReadOnly = false;
            this.txbRegistPerson.ZrShowLabelName = null;
            this.txbRegistPerson.ZrShowMode = 0;
            this.txbRegistPerson.ZrTable = "T_CK_CheckFlowInfo";
            this.txbRegistPerson.ZrVerify = null;
            // 
            // AuditCommonInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txbRegistPerson);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtpTrustDate);
            this.Controls.Add(this.dtpReportDate);
            this.Controls.Add(this.txbApprovePerson);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.dtpApproveDate);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.dtpProveDate);
            this.Controls.Add(this.txbAuditPerson);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txbProvePerson);
            this.Controls.Add(this.dtpAuditDate);
            this.Controls.Add(this.label15);
            this.Name = "AuditCommonInfo";
            this.Size = new System.Drawing.Size(387, 212);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
