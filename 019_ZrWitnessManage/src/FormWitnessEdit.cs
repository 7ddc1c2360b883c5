/*
 * Edit dialog for one T_SYS_Witness row, opened either for a new entry of a given type or for an
 * existing model with its type locked. Whenever the form is shown or the type changes, the
 * per-type entry in ApplicationData.DicWitnessSet decides whether the number or the name is
 * required and shows a matching tip. Saving validates the fields, copies the trimmed control text
 * into the shared model field and calls BllWitness to add or update. MyShowDialog then returns
 * that model only if the save succeeded.
 */
using System;
using System.Windows.Forms;
using ZrUserFormBase;
using ZrDbComponent;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;

namespace ZrWitnessManage
{
    public partial class FormWitnessEdit : FormEditBase
    {
        public FormWitnessEdit()
        {
            InitializeComponent();
            Shown += FormWitnessEdit_Shown;
            // Reruns the required-field refresh on every type change, so the rule follows the
            // currently selected type and not only the one present at first show.
            cmbUserType.SelectedIndexChanged += (s,e)=>FormWitnessEdit_Shown(null, null);
        }

        private void FormWitnessEdit_Shown(object sender, EventArgs e)
        {
            this.Text = cmbUserType.Text + "编辑";
            // Clears both flags first, so a type with no DicWitnessSet entry, or with another
            // setting, leaves neither field required and hides the tip; this also overrides the
            // designer's required name.
            txbWitnessName.ZrIsNotNull = false;
            txbWitnessNO.ZrIsNotNull = false;
            lblTips.Visible = false;
            if (ApplicationData.DicWitnessSet.ContainsKey(cmbUserType.Text))
            {
                if (ApplicationData.DicWitnessSet[cmbUserType.Text] == WitnessSettingState.LoadByNO)
                {
                    txbWitnessNO.ZrIsNotNull = true;
                    lblTips.Text = " 注：当前配置了按编号搜人员，因此编号不能为空";
                    lblTips.Visible = true;
                }
                else if (ApplicationData.DicWitnessSet[cmbUserType.Text] == WitnessSettingState.LoadByName)
                {
                    txbWitnessName.ZrIsNotNull = true;
                    lblTips.Text = " 注：当前配置了按姓名搜人员，因此姓名不能为空";
                    lblTips.Visible = true;
                }
            }
        }
        /// <summary>
        /// 指定人员类型
        /// </summary>
        /// <param name="UserType"></param>
        public FormWitnessEdit(string UserType)
            : this()
        {
            // The setting is a comma-separated list, e.g. "A,B" yields two items; a null or empty
            // value leaves the list empty.
            string userTypes = ZrSystemSet.GetValue.Get("辅助人员类型");
            if (!string.IsNullOrEmpty(userTypes))
            {
                string[] uts = userTypes.Split(',');
                foreach (string item in uts)
                {
                    cmbUserType.Items.Add(item);
                }
            }
            // Setting Text on this DropDownList selects the matching item if it is listed, which
            // raises SelectedIndexChanged and refreshes the rules.
            cmbUserType.Text = UserType;
            isAdd = true;
        }

        /// <summary>
        /// 编辑，锁定类型
        /// </summary>
        /// <param name="Model"></param>
        public FormWitnessEdit(T_SYS_Witness Model)
            : this()
        {
            this.isAdd = false;
            cmbUserType.Enabled = false;
            // Keeps the passed instance so its RowID reaches UpdateWitness; the list holds only
            // the model's own type, and the combo is disabled.
            model = Model;
            cmbUserType.Items.Add(model.UserType);
            cmbUserType.Text =  model.UserType;
            txbWitnessName.Text = model.WitnessName;
            txbWitnessNO.Text = model.WitnessNO;
            txbWitnessTel.Text = model.WitnessTel;
            txbWitnessUnit.Text = model.WitnessUnit;
            this.txbZipCode.Text = model.ZipCode;
        }

        BllWitness BllWitness = new BllWitness();
        bool isAdd = false;
        T_SYS_Witness model=new T_SYS_Witness();
        /// <summary>
        /// Set only after a successful save; MyShowDialog reads it to decide between returning the
        /// model and returning null.
        /// </summary>
        bool saveSuccess = false;
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The number and name are checked only when the type rule made them required; the unit
            // is always required.
            if (txbWitnessNO.ZrIsNotNull && string.IsNullOrEmpty(txbWitnessNO.Text))
            {
                MsgShow.MsgError("请输入" + cmbUserType.Text + "编号", "系统消息");
                return;
            }
            if (txbWitnessName.ZrIsNotNull && string.IsNullOrEmpty(txbWitnessName.Text))
            {
                MsgShow.MsgError("请输入" + cmbUserType.Text + "姓名", "系统消息");
                return;
            }
            if (string.IsNullOrEmpty(txbWitnessUnit.Text))
            {
                MsgShow.MsgError("请输入" + cmbUserType.Text + "单位", "系统消息");
                return;
            }
            model.UserType = cmbUserType.Text.Trim();
            model.WitnessName = txbWitnessName.Text.Trim();
            model.WitnessNO = txbWitnessNO.Text.Trim();
            model.WitnessTel = txbWitnessTel.Text.Trim();
            model.WitnessUnit = txbWitnessUnit.Text.Trim();
            model.ZipCode = txbZipCode.Text.Trim();
            // FC is taken from the application data, not from the form.
            model.FC = ApplicationData.FC1;
            if (isAdd)
            {
                if (BllWitness.AddWitness(model))
                {
                    saveSuccess = true;
                    this.Close();
                }
                else
                {
                    MsgShow.ShowOperationFail();
                }
            }
            else
            {

                if (BllWitness.UpdateWitness(model))
                {
                    saveSuccess = true;
                    this.Close();
                }
                else
                {
                    MsgShow.ShowOperationFail();
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public T_SYS_Witness MyShowDialog(string WitnessNO, string WitnessName)
        {
            txbWitnessNO.Text = WitnessNO;
            txbWitnessName.Text = WitnessName;
            // Blocks until the dialog closes; the prefills above overwrite any number or name set
            // by the constructors.
            this.ShowDialog();
            if (saveSuccess)
            {
                return model;
            }
            return null;
        }
    }
}
