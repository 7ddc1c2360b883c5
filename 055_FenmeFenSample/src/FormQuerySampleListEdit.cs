/*
 * Dialog that builds its input controls in code and adds or edits one T_CM_QuerySampleList row.
 * The constructor picks the mode: add starts a new model with the given ZrCode, and edit shows the
 * caller's model in the controls. Save checks the name, copies the control values back into that
 * same model object, then calls Add or Update. MyShowDialog returns the model only after a
 * successful save. The values are copied before the save call, so in edit mode a failed update
 * still leaves the caller's object changed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;
using ZrUserFormBase;

namespace FenmeFenSample
{
    /// <summary>
    /// 样品查询定义的新增/编辑（T_CM_QuerySampleList 一行）
    /// </summary>
    public partial class FormQuerySampleListEdit : FormEditBase
    {
        private readonly bool isAdd;
        private readonly T_CM_QuerySampleList model;
        private readonly BllQuerySample bllQuerySample = new BllQuerySample();
        private bool saveSuccess = false;

        /// <summary>
        /// Range 1–999. The edit constructor writes the stored QueryNO straight into Value, so a
        /// stored number outside this range makes that assignment throw.
        /// </summary>
        private readonly NumericUpDown nudQueryNO = new NumericUpDown { Name = "nudQueryNO", Minimum = 1, Maximum = 999, Value = 1 };
        private readonly TextBox txbQueryName = new TextBox { Name = "txbQueryName" };
        private readonly TextBox txbSelectZrCodes = new TextBox { Name = "txbSelectZrCodes" };
        private readonly TextBox txbQueryWhere = new TextBox { Name = "txbQueryWhere", Multiline = true, Height = 60 };
        private readonly CheckBox chkStatus = new CheckBox { Name = "chkStatus", Text = "启用", Checked = true };
        private readonly Button btnSave = new Button { Name = "btnSave", Text = "保存" };

        /// <summary>
        /// 新增：所属项目为当前项目
        /// </summary>
        public FormQuerySampleListEdit(string ZrCode)
        {
            isAdd = true;
            model = new T_CM_QuerySampleList { ZrCode = ZrCode };
            initControls();
        }

        /// <summary>
        /// 编辑已有的查询定义
        /// </summary>
        public FormQuerySampleListEdit(string ZrCode, T_CM_QuerySampleList Model)
        {
            isAdd = false;
            model = Model;
            initControls();
            // A null QueryNO is shown as 1 and is saved as 1 unless the user changes it.
            nudQueryNO.Value = Model.QueryNO ?? 1;
            txbQueryName.Text = Model.QueryName;
            txbSelectZrCodes.Text = Model.SelectZrCodes;
            txbQueryWhere.Text = Model.QueryWhere;
            chkStatus.Checked = Model.Status;
        }

        /// <summary>
        /// Stacks one label and input per row. Each row starts at the previous top plus that
        /// input's height plus 8. For example, the 60-high condition box moves the next row down by
        /// 68.
        /// </summary>
        private void initControls()
        {
            Text = "样品查询定义";
            ClientSize = new Size(420, 240);
            // labels and inputs are paired by index, so both arrays must keep the same length and
            // order.
            string[] labels = { "查询序号", "查询名称", "查询项目", "查询条件" };
            Control[] inputs = { nudQueryNO, txbQueryName, txbSelectZrCodes, txbQueryWhere };
            int top = 12;
            for (int i = 0; i < inputs.Length; i++)
            {
                // The +3 offset lines the label text up with the text inside the input.
                Controls.Add(new Label { Text = labels[i], Left = 12, Top = top + 3, Width = 70 });
                inputs[i].Left = 90;
                inputs[i].Top = top;
                inputs[i].Width = 310;
                Controls.Add(inputs[i]);
                top += inputs[i].Height + 8;
            }
            // The status check box and the Save button share the last row, just below the
            // condition box.
            chkStatus.Left = 90;
            chkStatus.Top = top;
            btnSave.Left = 325;
            btnSave.Top = top;
            btnSave.Click += btnSave_Click;
            Controls.Add(chkStatus);
            Controls.Add(btnSave);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only the name is required, and a name of only spaces is rejected. The other fields
            // may be empty.
            if (string.IsNullOrEmpty(txbQueryName.Text.Trim()))
            {
                MsgShow.MsgError("请输入查询名称", "系统消息");
                return;
            }
            model.QueryNO = (int)nudQueryNO.Value;
            model.QueryName = txbQueryName.Text.Trim();
            model.SelectZrCodes = txbSelectZrCodes.Text.Trim();
            // The condition is stored untrimmed, unlike the other text fields.
            model.QueryWhere = txbQueryWhere.Text;
            model.Status = chkStatus.Checked;
            model.FC = ApplicationData.FC1;
            bool ok;
            if (isAdd)
            {
                // A new GUID is made only when adding. Editing keeps the row's existing QueryGuid.
                model.QueryGuid = Guid.NewGuid().ToString();
                ok = bllQuerySample.AddQuerySampleList(model);
            }
            else
            {
                ok = bllQuerySample.UpdateQuerySampleList(model);
            }
            if (ok)
            {
                // MyShowDialog reads this flag after ShowDialog returns.
                saveSuccess = true;
                Close();
            }
            else
            {
                // On failure the dialog stays open, so the user can retry or close it.
                MsgShow.ShowOperationFail();
            }
        }

        /// <summary>
        /// 保存成功返回保存的定义，取消返回 null
        /// </summary>
        public T_CM_QuerySampleList MyShowDialog()
        {
            // Closing the dialog without a successful save leaves saveSuccess false, so the caller
            // gets null.
            ShowDialog();
            return saveSuccess ? model : null;
        }
    }
}
