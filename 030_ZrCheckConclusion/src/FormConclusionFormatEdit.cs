/*
 * A dialog for adding or editing one conclusion-format record under a given code. The first
 * constructor opens it in add mode with a suggested order number; the second opens it in edit mode
 * and fills the controls from the passed model. Dragging text onto the custom-condition or format
 * box appends it in square brackets. Saving checks three required fields, copies the controls into
 * the model, calls the add or update method of BllConclusion, and on success closes. MyShowDialog
 * then hands back the saved model, or null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;
using BRARITOR.SystemExtendFunction;


namespace ZrCheckConclusion
{
    public partial class FormConclusionFormatEdit : ZrUserFormBase.FormEditBase
    {
        private ZrControl.ZrDynamicTextBox txbCustomWhere;
        private ZrControl.ZrDynamicTextBox txbResultFormat;
        private ZrControl.ZrDynamicTextBox txbResultName;
        private ZrControl.ZrDynamicTextBox txbCustomName;
        private Label label7;
        private Label labelSampleID;
        private Label label6;
        private Label label1;
        private Label label5;
        private Label label2;
        private Label label3;
        private ToolStripButton btnSave;
        private ZrControl.ToolStripEx toolStripOperate;
        private BllConclusion BllConclusion = new BllConclusion();
        /// <summary>
        /// Set only by the constructors; btnSave_Click uses it to choose between adding and
        /// updating.
        /// </summary>
        bool isAdd = false;
        /// <summary>
        /// A fresh instance in add mode; replaced by the passed model in edit mode. controls2model
        /// writes into whichever one is held.
        /// </summary>
        T_CK_CheckConclusionFormatSet model = new T_CK_CheckConclusionFormatSet();
        string zrCode = "";
        /// <summary>
        /// Becomes true only after a successful add or update. MyShowDialog reads it to decide what
        /// to return.
        /// </summary>
        public bool saveSuccess = false;
        private ZrControl.ZrDynamicNumericUpDown nudOrderNumber;
        private ZrControl.ZrDynamicComboBox cmbResultWhere;
        private Label label4;
        private Label label8;
        private ZrControl.ZrDynamicComboBox cmbFlowWhere;
        public FormConclusionFormatEdit(string ZrCode, string CheckClassName, int Index)
        {
            InitializeComponent();
            isAdd = true;
            zrCode = ZrCode;
            this.txbCustomName.Text = CheckClassName;
            // The control's Maximum is int.MaxValue, so the next order number fits however long
            // the list grows; the same holds for OrderNumber on edit.
            nudOrderNumber.Value = Index;
            // Appended after the designer's blank and "全部" items, so the blank choice stays first.
            cmbFlowWhere.Items.AddRange(ApplicationData.SystemUsingAgeDay);
            addDropEvent();
            
        }

        public FormConclusionFormatEdit(string ZrCode, string CheckClassName,T_CK_CheckConclusionFormatSet Model)
        {
            InitializeComponent();
            isAdd = false;
            model = Model;
            zrCode = ZrCode;
            this.txbCustomName.Text = CheckClassName;
            cmbFlowWhere.Items.AddRange(ApplicationData.SystemUsingAgeDay);
            addDropEvent();
            // Must run after the AddRange above, so that a saved FlowWhere matching one of the
            // added items can be selected in the drop-down list.
            model2controls();
        }

        private void addDropEvent()
        {
            txbCustomWhere.DragDrop += new DragEventHandler(dgv_DragDrop);
            txbCustomWhere.DragEnter += new DragEventHandler(dgv_DragEnter);
            txbResultFormat.DragDrop += new DragEventHandler(dgv_DragDrop);
            txbResultFormat.DragEnter += new DragEventHandler(dgv_DragEnter);
        }        

        void dgv_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts any dragged data as a copy, so the drop is always allowed.
            e.Effect = DragDropEffects.Copy;
        }

        void dgv_DragDrop(object sender, DragEventArgs e)
        {
            // Uses the string form of whatever the first offered format holds. Dropping X onto a
            // box holding "abc" leaves "abc[X]", the same bracket form as the system variables in
            // label4.
            string strText = e.Data.GetData(e.Data.GetFormats()[0]).ToString();
            Control ctl = sender as Control;
            ctl.Text += "[" + strText + "]";
        }

        void controls2model()
        {
            model.CustomWhere = txbCustomWhere.Text;
            model.FlowWhere = cmbFlowWhere.Text;
            model.OrderNumber = System.Convert.ToInt32(nudOrderNumber.Value);
            model.ResultFormat = txbResultFormat.Text;
            model.ResultName = txbResultName.Text;
            model.ResultWhere = cmbResultWhere.Text;
            model.ZrCode = zrCode;
            // Every save, whether add or update, marks the record as not deleted and stamps FC
            // from application data.
            model.IsDel = false;
            model.FC = ApplicationData.FC1;
            
        }

        void model2controls()
        {
            txbCustomWhere.Text = model.CustomWhere;
            cmbFlowWhere.Text = model.FlowWhere;
            nudOrderNumber.Value = System.Convert.ToInt32(model.OrderNumber);
            txbResultFormat.Text = model.ResultFormat;
            txbResultName.Text = model.ResultName;
            cmbResultWhere.Text = model.ResultWhere;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only name, result condition and format are required; the flow condition may stay
            // blank.
            if (string.IsNullOrEmpty(txbResultName.Text))
            {
                MsgShow.MsgError("请输入结论名称!", "系统消息");
                return;
            }
            if (string.IsNullOrEmpty(cmbResultWhere.Text))
            {
                MsgShow.MsgError("请输入结果条件!", "系统消息");
                return;
            }
            if (string.IsNullOrEmpty(txbResultFormat.Text))
            {
                MsgShow.MsgError("请输入结论格式!", "系统消息");
                return;
            }

            // Done before branching, so both add and update send the current control values.
            controls2model();
            if (isAdd)
            {
                if (BllConclusion.AddConclusionFormat(model))
                {
                    saveSuccess = true;
                    Close();
                }
                else
                    MsgShow.ShowOperationFail();
            }
            else
            {
                if (BllConclusion.UpdateConclusionFormat(model))
                {
                    saveSuccess = true;
                    Close();
                }
                else
                    MsgShow.ShowOperationFail();
            }
        }

        private void btnValid_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Blocks until the form closes. Closing without a successful save returns null.
        /// </summary>
        public T_CK_CheckConclusionFormatSet MyShowDialog()
        {
            this.ShowDialog();
            if (saveSuccess)
                return model;
            else
                return null;
        }
    }
}
