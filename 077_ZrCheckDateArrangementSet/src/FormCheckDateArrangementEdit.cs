/*
 * Edits one date-arrangement config record. The constructor picks its mode: State 1 builds a fresh
 * model, and any other state loads the record at rowid into the controls. btnSave_Click validates
 * with SaveCheck, copies every control back into the shared model and calls Add or Update. Any of
 * the select buttons opens a process form loaded by reflection beside this form, and field names
 * dragged from it are written into the text boxes. Every change to the four field boxes rebuilds
 * the hidden table-name box used by middleware triggers.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ZrUserFormBase;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Sample.Extend;
using ZrApplicationMap;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Reflection;
using ZrProcessInterface;
using ZrCHKFormBase;

namespace ZrCheckDateArrangementSet
{
    public partial class FormCheckDateArrangementEdit : FormEditBase
    {
        /// <summary>
        /// Code key of the item being configured; it selects the sample name, is stamped on a new
        /// model and is passed to the process form.
        /// </summary>
        string crrentZrCode;
        private string currentName = "";
        /// <summary>
        /// 1 means create (Add on save); any other value means edit the record at rowid (load now,
        /// Update on save).
        /// </summary>
        private int operationState = 0;
        private int rowid = 0;
        string tablename = string.Empty;
        /// <summary>
        /// InitializeComponent must run before Controlinitial, which fills the controls it creates.
        /// The form is pinned to the working area's top-left so the process form can take the space
        /// to its right.
        /// </summary>
        public FormCheckDateArrangementEdit(string ZrCode, string Name, int rowid, int State)
        {
            InitializeComponent();

            this.crrentZrCode = ZrCode;
            this.currentName = Name;
            this.operationState = State;
            this.rowid = rowid;
            userWorkRectangle = new ScreenFontSize().GetWorkingAreaRect();
            this.StartPosition = FormStartPosition.Manual;
            this.Left = userWorkRectangle.Left;
            this.Top = userWorkRectangle.Top;
            Controlinitial();
            addDropEvent();
        }
        Rectangle userWorkRectangle;
        void Controlinitial()
        {
            tablename = crrentZrCode.TableNameFirst(ApplicationData.FC1);
            // A blank item is inserted at index 0 so an empty stored value maps back to index 0
            // and shows no selection.
            this.cmbAgeDay.Items.AddRange(ApplicationData.SystemUsingAgeDay);
            this.cmbAgeDay.Items.Insert(0, string.Empty);

            this.cmbCurrentStep.Items.AddRange(ApplicationData.SystemUsingStep);
            this.cmbCurrentStep.Items.Insert(0, string.Empty);


            this.txbSampleName.Text = crrentZrCode.CKName(ApplicationData.FC1);
            bllCheckDateArrangement = new BllCheckDateArrangement();
            // A new record starts with only ZrCode and FC; every other property is filled from the
            // controls at save time.
            if (this.operationState == 1)
            {
                model = new T_CK_CheckDateArrangementConfig() { ZrCode = this.crrentZrCode, FC = ApplicationData.FC1 };
            }
            else
            {
                model = bllCheckDateArrangement.GetConfig(rowid, ApplicationData.FC1);
                cmbTriggerType.Text = model.TriggerType;
                // true maps to index 1 ("是") and false to index 0 ("否"), matching the designer's
                // item order.
                cmbDisabled.SelectedIndex = model.Disabled?1:0;
                txbTriggerDescription.Text = model.TriggerDescription;
                txbTriggerControlOrField.Text = model.TriggerControlOrField; 
                txbCalculatedControlOrField.Text = model.CalculatedControlOrField;
                // Assigning the compute and condition boxes below fires
                // txbTriggerControlOrField_TextChanged, so this box is rebuilt from the four field
                // boxes after it is set.
                txbTriggerScriptTableNames.Text = model.TriggerScriptTableNames;
                txbUsedToComputeControlOrField.Text = model.UsedToComputeControlOrField;
                cmbCalculationFormula.Text = model.CalculationFormula;
                // A stored value not in the list gives IndexOf -1, which leaves the combo
                // unselected.
                cmbCurrentStep.SelectedIndex = cmbCurrentStep.Items.IndexOf(model.CurrentStep);
                cmbAgeDay.SelectedIndex=cmbAgeDay.Items.IndexOf(model.AgeDay);
                // The designer limits the control to 0–200, so the stored TimeValue must lie in
                // that range when assigned.
                numTimeValue.Value = Convert.ToDecimal(model.TimeValue);
                txbTriggerCondition.Text = model.TriggerCondition;
            }
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            // If validation fails, the method returns before touching the model, so a cancelled
            // save changes nothing.
            if (!SaveCheck())
                return;
    
            model.TriggerType = cmbTriggerType.Text;
            // Both -1 (nothing chosen) and 0 ("否") store false; only index 1 stores true.
            model.Disabled = cmbDisabled.SelectedIndex == 0 || cmbDisabled.SelectedIndex == -1 ? false : true;
            model.TriggerDescription = this.txbTriggerDescription.Text;
            model.TriggerControlOrField = this.txbTriggerControlOrField.Text;
            model.CalculatedControlOrField = this.txbCalculatedControlOrField.Text;
            model.TriggerScriptTableNames = this.txbTriggerScriptTableNames.Text;
            model.UsedToComputeControlOrField = this.txbUsedToComputeControlOrField.Text;
            model.CalculationFormula = this.cmbCalculationFormula.Text;
            model.CurrentStep = this.cmbCurrentStep.Text;
            model.AgeDay = this.cmbAgeDay.Text;
            // The control shows no decimal places, so the conversion yields the whole number
            // displayed, 0 to 200.
            model.TimeValue = Convert.ToInt32(this.numTimeValue.Value);
            model.TriggerCondition = this.txbTriggerCondition.Text;

            var r = false;
            if (this.operationState == 1)
            {
                r = bllCheckDateArrangement.Add(model);
            }
            else
            {
                r = bllCheckDateArrangement.Update(model, rowid);
            }
            Helper.ShowOperateResult(r);

            // Setting DialogResult closes a modal dialog only on success; on failure the form
            // stays open with the user's input.
            if (r)
                DialogResult = DialogResult.OK;
        }
        BllCheckDateArrangement bllCheckDateArrangement;
        T_CK_CheckDateArrangementConfig model;
        /// <summary>
        /// Shared by all four select buttons. The trigger type is required first because it decides
        /// which operation type the process form opens with.
        /// </summary>
        private void btnTriggerControlOrField_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cmbTriggerType.Text))
            {
                MsgShow.MsgError("请选择触发类型!","系统消息");
                return;
            }

            showProcessFormInfo();
        }
        private bool SaveCheck()
        {

            // The pattern matches one bracketed segment with no nested brackets. "T.[A]" gives one
            // match, "[A][B]" gives two and is rejected, and text without brackets gives none and
            // passes if it is not empty.
            string regText = @"\[[^\[\]]*?\]";
            List<string> triggerControlOrField = Helper.GetRegexStr(regText, txbTriggerControlOrField.Text);
            List<string> calculatedControlOrField= Helper.GetRegexStr(regText,this.txbCalculatedControlOrField.Text);
            List<string> UsedTOPCalculateControlOrField = Helper.GetRegexStr(regText, this.txbUsedToComputeControlOrField.Text);
            if (string.IsNullOrEmpty(cmbTriggerType.Text))
            {
                MsgShow.MsgError("请选择触发类型!","系统消息");
                return false;
            }
            if (string.IsNullOrEmpty(cmbCalculationFormula.Text))
            {
                MsgShow.MsgError("请选择计算公式！", "系统消息");
                return false;
            }
            if (string.IsNullOrEmpty(this.txbTriggerControlOrField.Text) || triggerControlOrField!=null&& triggerControlOrField.Count>1)
            {
                MsgShow.MsgError("请选择或输入一个触发计算控件/字段!","系统消息");
                return false;
            }

            // A compute field is demanded only for the subtraction formula; the other formulas
            // don't read it.
            if (cmbCalculationFormula.Text== "被计算控件=触发计算控件-计算控件")
            {
                if (string.IsNullOrEmpty(this.txbUsedToComputeControlOrField.Text) ||UsedTOPCalculateControlOrField != null && UsedTOPCalculateControlOrField.Count > 1)
                {
                    MsgShow.MsgError("请选择或输入一个计算控件/字段!", "系统消息");
                    return false;
                }
            }
            if (string.IsNullOrEmpty(this.txbCalculatedControlOrField.Text) || calculatedControlOrField != null && calculatedControlOrField.Count > 1)
            {
                MsgShow.MsgError("请选择或输入一个被计算控件/字段!", "系统消息");
                return false;
            }
            // The table-name box is hidden and filled only by the TextChanged handler, so this
            // check passes only when some field box holds a "name." prefix.
            if (cmbTriggerType.Text=="中间件触发")
            {
                if (string.IsNullOrEmpty(this.txbTriggerScriptTableNames.Text) )
                {
                    MsgShow.MsgError("中间件触发模式，请选择或输入正确格式的字段，格式样式：表名.[字段]", "系统消息");
                    return false;
                }
            }
            return true;
        }
        #region 显示流程窗体
        private void showProcessFormInfo()
        {
            // The "ZrProcess" assembly is loaded by name, and its FormProcess instance is used
            // both as a Form and through IZrProcessRefelection.
            object newobj = CreataInstance();
            Form processForm = (Form)newobj;
            var formobj = (IZrProcessRefelection)newobj;
            // Middleware triggers open the process form in EditElement mode; control triggers open
            // it in EditIndicator mode.
            if (formobj.Initial("", "", crrentZrCode, cmbTriggerType.Text=="中间件触发"? OperationTypeEnum.EditElement:OperationTypeEnum.EditIndicator, ""))
            {
                // The process form fills the working-area width left over to the right of this
                // form, spanning the full height, so fields can be dragged across.
                processForm.Show();
                processForm.Owner = this;
                processForm.Top = userWorkRectangle.Top;
                processForm.Height = Screen.GetWorkingArea(this).Height;
                processForm.Left = this.Left + this.Width;
                processForm.Width = Screen.GetWorkingArea(this).Width - this.Width;
                processForm.BringToFront();
                processForm.TopLevel = true;
                // Each successful open adds another handler, so every process form opened from
                // here closes when this form closes.
                this.FormClosed += (sender1, e1) =>
                {
                    if (processForm != null)
                        processForm.Close();
                };
            }
            else
            {
                MsgShow.MsgError("窗体未修改！","系统消息");
            }
          
        }
        public object CreataInstance()
        {
            Assembly assembly = Assembly.Load("ZrProcess");
            return assembly.CreateInstance("ZrProcess.FormProcess");
        }
        #endregion
        private void addDropEvent()
        {
            txbTriggerControlOrField.DragDrop += dgv_DragDrop_ClearAdd;
            txbTriggerControlOrField.DragEnter += dgv_DragEnter;
            this.txbCalculatedControlOrField.DragDrop += dgv_DragDrop_ClearAdd;
            this.txbCalculatedControlOrField.DragEnter += dgv_DragEnter;
            txbUsedToComputeControlOrField.DragDrop += dgv_DragDrop_ClearAdd;
            txbUsedToComputeControlOrField.DragEnter += dgv_DragEnter;
            this.txbTriggerCondition.DragDrop += dgv_DragDrop;
            this.txbTriggerCondition.DragEnter += dgv_DragEnter;
        }

        /// <summary>
        /// Any dragged data is accepted as a copy; its content is checked only on drop.
        /// </summary>
        private void dgv_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        private void dgv_DragDrop(object sender, DragEventArgs e)
        {
            // The data is read in its first listed format and converted with ToString.
            string fieldName = e.Data.GetData(e.Data.GetFormats()[0]).ToString();
            Control dgv = sender as Control;
            // Appends rather than replaces, so a condition can combine several fields. A dropped
            // "Date" becomes "[Date]", or stays "Date" for middleware triggers.
            dgv.Text += cmbTriggerType.Text == "中间件触发"?fieldName: "["+ fieldName + "]";
        }
        /// <summary>
        /// 先清空内容，再添加
        /// </summary>
        void dgv_DragDrop_ClearAdd(object sender, DragEventArgs e)
        {
            string fieldName = e.Data.GetData(e.Data.GetFormats()[0]).ToString();
            Control dgv = sender as Control;
            // Replaces the whole text, matching the one-field rule in SaveCheck.
            dgv.Text = cmbTriggerType.Text == "中间件触发" ? fieldName: "[" + fieldName + "]";
        }

        Helper Helper = new Helper();
        /// <summary>
        /// Builds the table list from all four boxes. "\w+\.+" captures each name followed by dots,
        /// so "T1.[A]" and "T1.[B]" with "T2.[C]" give "T1.", "T1.", "T2.". These are deduplicated
        /// and joined to "T1.T2.", then the trailing dot is trimmed to give "T1.T2".
        /// </summary>
        private void txbTriggerControlOrField_TextChanged(object sender, EventArgs e)
        {
            string inputText = txbTriggerControlOrField.Text + txbCalculatedControlOrField.Text+ txbTriggerCondition.Text+
                this.txbUsedToComputeControlOrField.Text;
            string regText = @"\w+\.+";
            var tables = Helper.GetRegexStr(regText, inputText);
            if (tables == null || tables.Count == 0)
            {
                // With no prefixes found, the box is cleared, and a middleware-trigger save then
                // fails SaveCheck.
                this.txbTriggerScriptTableNames.Text = string.Empty;
                return;
            }
            var tablenames = tables.Distinct().ToList();
            StringBuilder sb = new StringBuilder();
            foreach (var item in tablenames)
            {
                sb.Append(item);
            }
            this.txbTriggerScriptTableNames.Text = sb.ToString().TrimEnd('.');
        }
    }
}
