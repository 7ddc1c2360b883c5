/*
 * Modal editor for T_DC_DefaultValue entries, run in one of three modes fixed by the constructor:
 * edit an existing row by RowID, add one value, or add many values one per line. btnSave_Click
 * writes through BllDictionary and stamps new rows with ApplicationData.FC1. It then sets
 * saveSuccess and closes the form. MyShowDialog returns that flag once the dialog ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;

namespace ZrCommon
{
    /// <summary>
    /// 域的默认值管理
    /// </summary>
    public class FormDefaultValueEdit : ZrUserFormBase.FormEditBase
    {
        private BllDictionary BllDictionary = new BllDictionary();
        private string zrCode = string.Empty;
        private string fieldName = string.Empty;
        private int rowID = 0;
        private bool isEdit = false;

        private bool isMulti = false;
        private string oldValue = "";
        /// <summary>
        /// Stays false if the dialog closes without a completed save, and the caller reads that as
        /// no change.
        /// </summary>
        private bool saveSuccess = false;
        private ZrControl.ZrDynamicRichTextBox rtxbDefaultValue;
        private NumericUpDown nudOrder;
        private Label label1;
        private ToolStrip toolStripOperate;
        private ToolStripButton btnSave;
        private Label lblTip;

        /// <summary>
        /// Edit mode: fills in the text and order from the selected row.
        /// </summary>
        public FormDefaultValueEdit(int RowID, string ZrCode, string FieldName, string OldValue, int OrderValue)
        {
            InitializeComponent();
            this.zrCode = ZrCode;
            this.fieldName = FieldName;
            this.oldValue = OldValue;
            this.rowID = RowID;
            this.isEdit = true;
            // OrderValue must lie between 0 and int.MaxValue, the control's range, or
            // NumericUpDown throws.
            this.nudOrder.Value = Convert.ToDecimal(OrderValue);
            this.rtxbDefaultValue.Text = this.oldValue;
            lblTip.Visible = false;
        }

        public FormDefaultValueEdit(string ZrCode, string FieldName, bool IsMulti, int OrderValue)
        {
            InitializeComponent();
            this.zrCode = ZrCode;
            this.fieldName = FieldName;
            this.isEdit = false;
            this.isMulti = IsMulti;

            // The batch-input hint is shown only in batch mode.
            lblTip.Visible = IsMulti;

            this.nudOrder.Value = Convert.ToDecimal(OrderValue);
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Trimming is used only for this emptiness check; the saved text keeps its surrounding
            // whitespace and line breaks.
            if (string.IsNullOrEmpty(this.rtxbDefaultValue.Text.Trim()))
            {
                MsgShow.MsgWarm("请输入内容", "系统消息");
            }
            else
            {
                // Edit mode updates the text and order of the one row; if the update fails, the
                // form stays open so the user can try again.
                if (isEdit)
                {
                    //编辑，修改一条记录
                    if (BllDictionary.UpdateDefaultValue(rowID, this.rtxbDefaultValue.Text, Convert.ToInt32(nudOrder.Value)) == true)
                    {
                        MsgShow.ShowOperationSuccess();
                        saveSuccess = true;
                        this.Close();
                    }
                    else
                    {
                        MsgShow.ShowOperationFail();
                        saveSuccess = false;
                    }
                }
                else
                {
                    if (isMulti)
                    {
                        // Lines get consecutive order numbers from the chosen start. For example,
                        // a start of 5 with lines "a", "", "b" stores a as 5 and b as 6. Empty
                        // lines are skipped, but lines holding only whitespace are stored.
                        int OrderValue = Convert.ToInt32(nudOrder.Value);
                        string[] strs = this.rtxbDefaultValue.Lines;
                        foreach (string item in strs)
                        {
                            if (!string.IsNullOrEmpty(item))
                            {
                                BllDictionary.AddDefaultValue(zrCode, fieldName, item, OrderValue, ZrApplicationMap.ApplicationData.FC1);
                                OrderValue++;
                            }
                        }
                        saveSuccess = true;
                        this.Close();
                    }
                    else
                    {
                        // Single mode stores the whole text, line breaks included, as one value.
                        BllDictionary.AddDefaultValue(zrCode, fieldName, this.rtxbDefaultValue.Text, Convert.ToInt32(nudOrder.Value), ZrApplicationMap.ApplicationData.FC1);
                        saveSuccess = true;
                        this.Close();
                    }
                }
            }
        }

        public bool MyShowDialog()
        {
            this.ShowDialog();
            return saveSuccess;
        }



        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            this.rtxbDefaultValue = new ZrControl.ZrDynamicRichTextBox(this.components);
            this.nudOrder = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.lblTip = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudOrder)).BeginInit();
            this.toolStripOperate.SuspendLayout();
            this.SuspendLayout();
            // 
            // rtxbDefaultValue
            // 
            this.rtxbDefaultValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtxbDefaultValue.Location = new System.Drawing.Point(16, 91);
            this.rtxbDefaultValue.Margin = new System.Windows.Forms.Padding(4);
            this.rtxbDefaultValue.Name = "rtxbDefaultValue";
            this.rtxbDefaultValue.Size = new System.Drawing.Size(492, 223);
            this.rtxbDefaultValue.TabIndex = 0;
            this.rtxbDefaultValue.Text = "";
            this.rtxbDefaultValue.ZrDescription = null;
            this.rtxbDefaultValue.ZrField = null;
            this.rtxbDefaultValue.ZrFieldLength = 0;
            this.rtxbDefaultValue.ZrFormat = null;
            this.rtxbDefaultValue.ZrEnumType = 0;
            this.rtxbDefaultValue.ZrIsNotNull = false;
            this.rtxbDefaultValue.ZrIsReadOnly = false;
            this.rtxbDefaultValue.ZrTable = null;
            this.rtxbDefaultValue.ZrVerify = null;
            // 
            // nudOrder
            // 
            this.nudOrder.Location = new System.Drawing.Point(80, 55);
            this.nudOrder.Margin = new System.Windows.Forms.Padding(4);
            this.nudOrder.Name = "nudOrder";
            this.nudOrder.Size = new System.Drawing.Size(103, 26);
            this.nudOrder.TabIndex = 88;
            this.nudOrder.Maximum = new decimal(int.MaxValue);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 59);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 16);
            this.label1.TabIndex = 89;
            this.label1.Text = "顺序号";
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSave});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(525, 51);
            this.toolStripOperate.TabIndex = 90;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnSave
            // 
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(36, 48);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.ForeColor = System.Drawing.Color.Red;
            this.lblTip.Location = new System.Drawing.Point(200, 60);
            this.lblTip.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(216, 16);
            this.lblTip.TabIndex = 91;
            this.lblTip.Text = "提示：使用换行批量输入数据";
            // 
            // FormDefaultValueEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(525, 349);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.toolStripOperate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nudOrder);
            this.Controls.Add(this.rtxbDefaultValue);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.Name = "FormDefaultValueEdit";
            this.Text = "域默认值管理";
            ((System.ComponentModel.ISupportInitialize)(this.nudOrder)).EndInit();
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
