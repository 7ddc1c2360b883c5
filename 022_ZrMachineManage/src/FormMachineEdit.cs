/*
 * Shows a modal dialog that creates or edits one machine parameter record. The parameterless
 * constructor opens it in add mode with an empty model, and the other constructor loads the given
 * record into the controls in edit mode. On save, the ID must be numeric, and in add mode it must
 * not already exist for the current FC1. The control values are then copied into the model and
 * either added or updated. MyShowDialog blocks until the form closes and returns the model only
 * when a save succeeded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.ZrLog;
using ZrApplicationMap;
using ZrControl;
using ZrSystemManage.Helpers;
using ZrUserFormBase;

namespace ZrMachineManage
{
	public class FormMachineEdit : FormEditBase
	{
		/// <summary>
		/// Business-layer object that handles the existence check and the add and update calls.
		/// </summary>
		private BllMachine BllMachine = new BllMachine();

		private bool isAdd = false;

		/// <summary>
		/// In edit mode this holds the caller's own object rather than a copy, so controls2model
		/// writes into it directly.
		/// </summary>
		private T_MachineParams model = new T_MachineParams();

		/// <summary>
		/// Set only after a successful add or update, and read by MyShowDialog once the dialog has
		/// closed.
		/// </summary>
		private bool saveSuccess = false;

		private IContainer components = null;

		private Label labelSampleID;

		private Label label7;

		private Label label6;

		private Label label5;

		private DateTimePicker dtpAvailabilityDate;

		private Label label4;

		private DateTimePicker dtpVerificationDate;

		private Label label3;

		private Label label2;

		private Label label1;

		private Label label8;

		private ToolStrip toolStripOperate;

		private ToolStripButton btnSave;

		private ZrDynamicTextBox txbMachineID;

		private ZrDynamicTextBox txbMachineName;

		private ZrDynamicTextBox txbMachineType;

		private ZrDynamicTextBox txbMachineNumber;

		private ZrDynamicTextBox txbMachinePrecision;

		private ZrDynamicTextBox txbCertificationNum;

		private ZrDynamicTextBox txbDepartment;

		private Label label9;

		private PictureBox picSearch;

		private ZrDynamicTextBox txbManufacturer;

		private Label label10;

		private ZrDynamicTextBox txbRemark;

		private Label label11;

		public FormMachineEdit()
		{
			InitializeComponent();
			isAdd = true;
			AboutFormControls.AddTextBoxLength(txbRemark, 500);
		}

		/// <summary>
		/// InitializeComponent must run first because model2controls and AddTextBoxLength work on
		/// the controls it creates.
		/// </summary>
		public FormMachineEdit(T_MachineParams Model)
		{
			InitializeComponent();
			isAdd = false;
			txbMachineID.ReadOnly = true;
			model = Model;
			model2controls();
			AboutFormControls.AddTextBoxLength(txbRemark, 500);
		}

		private void controls2model()
		{
			model.CertificationNum = txbCertificationNum.Text;
			model.MachineName = txbMachineName.Text;
			model.MachineType = txbMachineType.Text;
			model.MachineNumber = txbMachineNumber.Text;
			model.VerificationDate = dtpVerificationDate.Value;
			model.AvailabilityDate = dtpAvailabilityDate.Value;
			model.MachinePrecision = txbMachinePrecision.Text;
			// This parses with Convert.ToInt32 and is only called from btnSave_Click after the
			// IsNumber check on the same text.
			model.MachineID = Convert.ToInt32(txbMachineID.Text);
			model.Department = txbDepartment.Text;
			// FC comes from ApplicationData rather than from a control, so the saved record is
			// tied to the current FC1.
			model.FC = ApplicationData.FC1;
			model.Manufacturer = txbManufacturer.Text.Trim();
			model.Remark = txbRemark.Text;
		}

		private void model2controls()
		{
			txbCertificationNum.Text = model.CertificationNum;
			txbMachineName.Text = model.MachineName;
			txbMachineType.Text = model.MachineType;
			txbMachineNumber.Text = model.MachineNumber;
			dtpVerificationDate.Value = Convert.ToDateTime(model.VerificationDate);
			dtpAvailabilityDate.Value = Convert.ToDateTime(model.AvailabilityDate);
			txbMachinePrecision.Text = model.MachinePrecision;
			txbDepartment.Text = model.Department;
			txbMachineID.Text = Convert.ToString(model.MachineID);
			txbManufacturer.Text = model.Manufacturer;
			txbRemark.Text = model.Remark;
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			if (!RegexValidTool.IsNumber(txbMachineID.Text, false))
			{
				MsgShow.MsgError("请输入数值型机器编号", "系统消息");
			}
			else if (isAdd)
			{
				// The duplicate check runs only when adding, because the ID box is read-only in
				// edit mode.
				if (BllMachine.ExistMachineID(Convert.ToInt32(txbMachineID.Text), ApplicationData.FC1))
				{
					MsgShow.MsgError("已存在相同的设备号，请重新输入！", "系统消息");
				}
				else
				{
					controls2model();
					if (BllMachine.AddMachine(model))
					{
						saveSuccess = true;
						Close();
					}
					else
					{
						MsgShow.ShowOperationFail();
					}
				}
			}
			else
			{
				controls2model();
				if (BllMachine.UpdateMachine(model))
				{
					saveSuccess = true;
					Close();
				}
				else
				{
					MsgShow.ShowOperationFail();
				}
			}
		}

		/// <summary>
		/// Returns the edited model after a save, or null if the form closed without one (for
		/// example, an add whose ID already existed).
		/// </summary>
		public T_MachineParams MyShowDialog()
		{
			ShowDialog();
			if (saveSuccess)
			{
				return model;
			}
			return null;
		}

		private void FormMachineEdit_Load(object sender, EventArgs e)
		{
			// The search icon is loaded when the form loads, not in InitializeComponent.
			picSearch.Image = SystemIconControl.GetSearchImage();
		}

		private void picSearch_Click(object sender, EventArgs e)
		{
			Department department = new Department();
			ZrSystemManage.T_SYS_Department t_SYS_Department = department.SelectDepartmentModel();
			// An empty DeptCode means no department was picked, and the current department is kept.
			if (string.IsNullOrEmpty(t_SYS_Department.DeptCode)) return;
			txbDepartment.Text = t_SYS_Department.DeptName;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				// components owns the ZrDynamicTextBox instances, which were all constructed with
				// it.
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			label8 = new System.Windows.Forms.Label();
			label7 = new System.Windows.Forms.Label();
			label6 = new System.Windows.Forms.Label();
			label5 = new System.Windows.Forms.Label();
			dtpAvailabilityDate = new System.Windows.Forms.DateTimePicker();
			label4 = new System.Windows.Forms.Label();
			dtpVerificationDate = new System.Windows.Forms.DateTimePicker();
			label3 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			labelSampleID = new System.Windows.Forms.Label();
			toolStripOperate = new System.Windows.Forms.ToolStrip();
			btnSave = new System.Windows.Forms.ToolStripButton();
			txbMachineID = new ZrControl.ZrDynamicTextBox(components);
			txbMachineName = new ZrControl.ZrDynamicTextBox(components);
			txbMachineType = new ZrControl.ZrDynamicTextBox(components);
			txbMachineNumber = new ZrControl.ZrDynamicTextBox(components);
			txbMachinePrecision = new ZrControl.ZrDynamicTextBox(components);
			txbCertificationNum = new ZrControl.ZrDynamicTextBox(components);
			txbDepartment = new ZrControl.ZrDynamicTextBox(components);
			label9 = new System.Windows.Forms.Label();
			picSearch = new System.Windows.Forms.PictureBox();
			txbManufacturer = new ZrControl.ZrDynamicTextBox(components);
			label10 = new System.Windows.Forms.Label();
			txbRemark = new ZrControl.ZrDynamicTextBox(components);
			label11 = new System.Windows.Forms.Label();
			toolStripOperate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)picSearch).BeginInit();
			base.SuspendLayout();
			label8.AutoSize = true;
			label8.ForeColor = System.Drawing.Color.Red;
			label8.Location = new System.Drawing.Point(32, 44);
			label8.Name = "label8";
			label8.Size = new System.Drawing.Size(11, 12);
			label8.TabIndex = 37;
			label8.Text = "*";
			label7.AutoSize = true;
			label7.Location = new System.Drawing.Point(292, 149);
			label7.Name = "label7";
			label7.Size = new System.Drawing.Size(29, 12);
			label7.TabIndex = 36;
			label7.Text = "精度";
			label6.AutoSize = true;
			label6.Location = new System.Drawing.Point(31, 115);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(53, 12);
			label6.TabIndex = 34;
			label6.Text = "管理编号";
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point(7, 150);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(77, 12);
			label5.TabIndex = 32;
			label5.Text = "检定证书编号";
			dtpAvailabilityDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			dtpAvailabilityDate.Location = new System.Drawing.Point(325, 74);
			dtpAvailabilityDate.Name = "dtpAvailabilityDate";
			dtpAvailabilityDate.Size = new System.Drawing.Size(147, 21);
			dtpAvailabilityDate.TabIndex = 30;
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(268, 78);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(53, 12);
			label4.TabIndex = 29;
			label4.Text = "有效日期";
			dtpVerificationDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			dtpVerificationDate.Location = new System.Drawing.Point(325, 39);
			dtpVerificationDate.Name = "dtpVerificationDate";
			dtpVerificationDate.Size = new System.Drawing.Size(147, 21);
			dtpVerificationDate.TabIndex = 28;
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(268, 44);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(53, 12);
			label3.TabIndex = 15;
			label3.Text = "检定日期";
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(268, 114);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(53, 12);
			label2.TabIndex = 14;
			label2.Text = "规格型号";
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(31, 79);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(53, 12);
			label1.TabIndex = 12;
			label1.Text = "仪器名称";
			labelSampleID.AutoSize = true;
			labelSampleID.Location = new System.Drawing.Point(43, 45);
			labelSampleID.Name = "labelSampleID";
			labelSampleID.Size = new System.Drawing.Size(41, 12);
			labelSampleID.TabIndex = 10;
			labelSampleID.Text = "设备号";
			toolStripOperate.AutoSize = false;
			toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[1]
			{
				btnSave
			});
			toolStripOperate.Location = new System.Drawing.Point(0, 0);
			toolStripOperate.Name = "toolStripOperate";
			toolStripOperate.Size = new System.Drawing.Size(498, 30);
			toolStripOperate.TabIndex = 51;
			toolStripOperate.Text = "toolStrip1";
			btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			btnSave.Name = "btnSave";
			btnSave.Size = new System.Drawing.Size(36, 27);
			btnSave.Text = "保存";
			btnSave.Click += new System.EventHandler(btnSave_Click);
			txbMachineID.BorderColor = System.Drawing.Color.Red;
			txbMachineID.Location = new System.Drawing.Point(86, 42);
			txbMachineID.Name = "txbMachineID";
			txbMachineID.Size = new System.Drawing.Size(147, 21);
			txbMachineID.TabIndex = 52;
			txbMachineID.ZrDescription = null;
			txbMachineID.ZrEnumType = 0;
			txbMachineID.ZrExplain = null;
			txbMachineID.ZrField = null;
			txbMachineID.ZrFieldLength = 0;
			txbMachineID.ZrFormat = null;
			txbMachineID.ZrIsNotNull = false;
			txbMachineID.ZrIsReadOnly = false;
			txbMachineID.ZrShowLabelName = null;
			txbMachineID.ZrShowMode = 0;
			txbMachineID.ZrTable = null;
			txbMachineID.ZrVerify = null;
			txbMachineName.BorderColor = System.Drawing.Color.Red;
			txbMachineName.Location = new System.Drawing.Point(86, 76);
			txbMachineName.Name = "txbMachineName";
			txbMachineName.Size = new System.Drawing.Size(147, 21);
			txbMachineName.TabIndex = 53;
			txbMachineName.ZrDescription = null;
			txbMachineName.ZrEnumType = 0;
			txbMachineName.ZrExplain = null;
			txbMachineName.ZrField = null;
			txbMachineName.ZrFieldLength = 0;
			txbMachineName.ZrFormat = null;
			txbMachineName.ZrIsNotNull = false;
			txbMachineName.ZrIsReadOnly = false;
			txbMachineName.ZrShowLabelName = null;
			txbMachineName.ZrShowMode = 0;
			txbMachineName.ZrTable = null;
			txbMachineName.ZrVerify = null;
			txbMachineType.BorderColor = System.Drawing.Color.Red;
			txbMachineType.Location = new System.Drawing.Point(325, 111);
			txbMachineType.Name = "txbMachineType";
			txbMachineType.Size = new System.Drawing.Size(147, 21);
			txbMachineType.TabIndex = 54;
			txbMachineType.ZrDescription = null;
			txbMachineType.ZrEnumType = 0;
			txbMachineType.ZrExplain = null;
			txbMachineType.ZrField = null;
			txbMachineType.ZrFieldLength = 0;
			txbMachineType.ZrFormat = null;
			txbMachineType.ZrIsNotNull = false;
			txbMachineType.ZrIsReadOnly = false;
			txbMachineType.ZrShowLabelName = null;
			txbMachineType.ZrShowMode = 0;
			txbMachineType.ZrTable = null;
			txbMachineType.ZrVerify = null;
			txbMachineNumber.BorderColor = System.Drawing.Color.Red;
			txbMachineNumber.Location = new System.Drawing.Point(86, 111);
			txbMachineNumber.Name = "txbMachineNumber";
			txbMachineNumber.Size = new System.Drawing.Size(147, 21);
			txbMachineNumber.TabIndex = 55;
			txbMachineNumber.ZrDescription = null;
			txbMachineNumber.ZrEnumType = 0;
			txbMachineNumber.ZrExplain = null;
			txbMachineNumber.ZrField = null;
			txbMachineNumber.ZrFieldLength = 0;
			txbMachineNumber.ZrFormat = null;
			txbMachineNumber.ZrIsNotNull = false;
			txbMachineNumber.ZrIsReadOnly = false;
			txbMachineNumber.ZrShowLabelName = null;
			txbMachineNumber.ZrShowMode = 0;
			txbMachineNumber.ZrTable = null;
			txbMachineNumber.ZrVerify = null;
			txbMachinePrecision.BorderColor = System.Drawing.Color.Red;
			txbMachinePrecision.Location = new System.Drawing.Point(325, 146);
			txbMachinePrecision.Name = "txbMachinePrecision";
			txbMachinePrecision.Size = new System.Drawing.Size(147, 21);
			txbMachinePrecision.TabIndex = 56;
			txbMachinePrecision.ZrDescription = null;
			txbMachinePrecision.ZrEnumType = 0;
			txbMachinePrecision.ZrExplain = null;
			txbMachinePrecision.ZrField = null;
			txbMachinePrecision.ZrFieldLength = 0;
			txbMachinePrecision.ZrFormat = null;
			txbMachinePrecision.ZrIsNotNull = false;
			txbMachinePrecision.ZrIsReadOnly = false;
			txbMachinePrecision.ZrShowLabelName = null;
			txbMachinePrecision.ZrShowMode = 0;
			txbMachinePrecision.ZrTable = null;
			txbMachinePrecision.ZrVerify = null;
			txbCertificationNum.BorderColor = System.Drawing.Color.Red;
			txbCertificationNum.Location = new System.Drawing.Point(86, 146);
			txbCertificationNum.Name = "txbCertificationNum";
			txbCertificationNum.Size = new System.Drawing.Size(147, 21);
			txbCertificationNum.TabIndex = 57;
			txbCertificationNum.ZrDescription = null;
			txbCertificationNum.ZrEnumType = 0;
			txbCertificationNum.ZrExplain = null;
			txbCertificationNum.ZrField = null;
			txbCertificationNum.ZrFieldLength = 0;
			txbCertificationNum.ZrFormat = null;
			txbCertificationNum.ZrIsNotNull = false;
			txbCertificationNum.ZrIsReadOnly = false;
			txbCertificationNum.ZrShowLabelName = null;
			txbCertificationNum.ZrShowMode = 0;
			txbCertificationNum.ZrTable = null;
			txbCertificationNum.ZrVerify = null;
			txbDepartment.BorderColor = System.Drawing.Color.Red;
			txbDepartment.Location = new System.Drawing.Point(86, 181);
			txbDepartment.Name = "txbDepartment";
			txbDepartment.Size = new System.Drawing.Size(147, 21);
			txbDepartment.TabIndex = 59;
			txbDepartment.ZrDescription = null;
			txbDepartment.ZrEnumType = 0;
			txbDepartment.ZrExplain = null;
			txbDepartment.ZrField = null;
			txbDepartment.ZrFieldLength = 0;
			txbDepartment.ZrFormat = null;
			txbDepartment.ZrIsNotNull = false;
			txbDepartment.ZrIsReadOnly = false;
			txbDepartment.ZrShowLabelName = null;
			txbDepartment.ZrShowMode = 0;
			txbDepartment.ZrTable = null;
			txbDepartment.ZrVerify = null;
			label9.AutoSize = true;
			label9.Location = new System.Drawing.Point(31, 185);
			label9.Name = "label9";
			label9.Size = new System.Drawing.Size(53, 12);
			label9.TabIndex = 58;
			label9.Text = "使用部门";
			picSearch.Location = new System.Drawing.Point(236, 181);
			picSearch.Margin = new System.Windows.Forms.Padding(4);
			picSearch.Name = "picSearch";
			picSearch.Size = new System.Drawing.Size(22, 23);
			picSearch.TabIndex = 127;
			picSearch.TabStop = false;
			picSearch.Click += new System.EventHandler(picSearch_Click);
			txbManufacturer.BorderColor = System.Drawing.Color.Red;
			txbManufacturer.Location = new System.Drawing.Point(325, 182);
			txbManufacturer.Name = "txbManufacturer";
			txbManufacturer.Size = new System.Drawing.Size(147, 21);
			txbManufacturer.TabIndex = 129;
			txbManufacturer.ZrDescription = null;
			txbManufacturer.ZrEnumType = 0;
			txbManufacturer.ZrExplain = null;
			txbManufacturer.ZrField = null;
			txbManufacturer.ZrFieldLength = 0;
			txbManufacturer.ZrFormat = null;
			txbManufacturer.ZrIsNotNull = false;
			txbManufacturer.ZrIsReadOnly = false;
			txbManufacturer.ZrShowLabelName = null;
			txbManufacturer.ZrShowMode = 0;
			txbManufacturer.ZrTable = null;
			txbManufacturer.ZrVerify = null;
			label10.AutoSize = true;
			label10.Location = new System.Drawing.Point(292, 186);
			label10.Name = "label10";
			label10.Size = new System.Drawing.Size(29, 12);
			label10.TabIndex = 128;
			label10.Text = "厂家";
			txbRemark.BorderColor = System.Drawing.Color.Red;
			txbRemark.Location = new System.Drawing.Point(86, 211);
			txbRemark.Multiline = true;
			txbRemark.Name = "txbRemark";
			txbRemark.Size = new System.Drawing.Size(386, 86);
			txbRemark.TabIndex = 131;
			txbRemark.ZrDescription = null;
			txbRemark.ZrEnumType = 0;
			txbRemark.ZrExplain = null;
			txbRemark.ZrField = null;
			txbRemark.ZrFieldLength = 0;
			txbRemark.ZrFormat = null;
			txbRemark.ZrIsNotNull = false;
			txbRemark.ZrIsReadOnly = false;
			txbRemark.ZrShowLabelName = null;
			txbRemark.ZrShowMode = 0;
			txbRemark.ZrTable = null;
			txbRemark.ZrVerify = null;
			label11.AutoSize = true;
			label11.Location = new System.Drawing.Point(53, 215);
			label11.Name = "label11";
			label11.Size = new System.Drawing.Size(29, 12);
			label11.TabIndex = 130;
			label11.Text = "备注";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(498, 323);
			base.Controls.Add(txbRemark);
			base.Controls.Add(label11);
			base.Controls.Add(txbManufacturer);
			base.Controls.Add(label10);
			base.Controls.Add(picSearch);
			base.Controls.Add(txbDepartment);
			base.Controls.Add(label9);
			base.Controls.Add(txbCertificationNum);
			base.Controls.Add(txbMachinePrecision);
			base.Controls.Add(txbMachineNumber);
			base.Controls.Add(txbMachineType);
			base.Controls.Add(txbMachineName);
			base.Controls.Add(txbMachineID);
			base.Controls.Add(toolStripOperate);
			base.Controls.Add(label8);
			base.Controls.Add(label7);
			base.Controls.Add(labelSampleID);
			base.Controls.Add(label6);
			base.Controls.Add(label1);
			base.Controls.Add(label5);
			base.Controls.Add(label2);
			base.Controls.Add(dtpAvailabilityDate);
			base.Controls.Add(label3);
			base.Controls.Add(label4);
			base.Controls.Add(dtpVerificationDate);
			base.Location = new System.Drawing.Point(0, 0);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FormMachineEdit";
			Text = "试验机参数设置";
			base.Load += new System.EventHandler(FormMachineEdit_Load);
			toolStripOperate.ResumeLayout(false);
			toolStripOperate.PerformLayout();
			((System.ComponentModel.ISupportInitialize)picSearch).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
