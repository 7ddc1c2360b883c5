/*
 * Edits one partner company record. The six text boxes are filled from the model. On save, the
 * code checks that the trimmed name is not blank and that no other record has it within FC1. It
 * then copies the boxes into the model, calls SaveData, and sets DialogResult to OK only when no
 * error text comes back. Callers rely on that result to refresh.
 */
using System;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;

namespace ZrProjectManage
{
    /// <summary>
    /// 对接单位编辑；保存成功后 DialogResult 为 OK
    /// </summary>
    public class FormButtCompanyEdit : Form
    {
        T_CHR_ButtCompany model;
        BllButtCompany bllButtCompany = new BllButtCompany();
        TextBox txbCompanyName = new TextBox { Name = "txbCompanyName" }, txbContactPerson = new TextBox { Name = "txbContactPerson" }, txbContactPhone = new TextBox { Name = "txbContactPhone" },
            txbEmail = new TextBox { Name = "txbEmail" }, txbContactAddr = new TextBox { Name = "txbContactAddr" }, txbRemarks = new TextBox { Name = "txbRemarks" };
        Button btnSave = new Button { Name = "btnSave", Text = "保存" }, btnClose = new Button { Text = "关闭" };

        public FormButtCompanyEdit(T_CHR_ButtCompany model, bool isAdd)
        {
            // Adding, or editing without a model, starts from an empty record; otherwise the given
            // model is the one that gets written.
            this.model = isAdd || model == null ? new T_CHR_ButtCompany() : model;
            Text = isAdd ? "新增对接单位" : "修改对接单位";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(400, 250);
            // Rows are spaced 30 px apart. Six rows take y from 12 to 192, so the buttons sit at
            // y=200.
            int y = 12;
            foreach (var t in new[] { Tuple.Create("对接单位", txbCompanyName), Tuple.Create("联系人", txbContactPerson), Tuple.Create("联系电话", txbContactPhone),
                Tuple.Create("邮箱", txbEmail), Tuple.Create("联系地址", txbContactAddr), Tuple.Create("备注", txbRemarks) })
            {
                Controls.Add(new Label { Text = t.Item1, Left = 12, Top = y + 3, Width = 70 });
                t.Item2.SetBounds(90, y, 290, 21);
                Controls.Add(t.Item2);
                y += 30;
            }
            btnSave.SetBounds(210, y + 8, 80, 26);
            btnClose.SetBounds(300, y + 8, 80, 26);
            Controls.Add(btnSave);
            Controls.Add(btnClose);
            btnSave.Click += btnSave_Click;
            btnClose.Click += (s, e) => Close();

            txbCompanyName.Text = this.model.CompanyName;
            txbContactPerson.Text = this.model.ContactPerson;
            txbContactPhone.Text = this.model.ContactPhone;
            txbEmail.Text = this.model.Email;
            txbContactAddr.Text = this.model.ContactAddr;
            txbRemarks.Text = this.model.Remarks;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string name = txbCompanyName.Text.Trim();
            if (name.IsBlank())
            {
                MsgShow.MsgError("对接单位不能为空");
                txbCompanyName.Focus();
                return;
            }
            // The duplicate check is scoped to FC1 and receives the current RowID together with
            // the name.
            if (bllButtCompany.Exists(model.RowID, name, ApplicationData.FC1))
            {
                MsgShow.MsgError("对接单位已存在");
                return;
            }
            // Fields are copied only after both checks pass, so a rejected name leaves the model
            // unchanged.
            model.CompanyName = name;
            model.ContactPerson = txbContactPerson.Text;
            model.ContactPhone = txbContactPhone.Text;
            model.Email = txbEmail.Text;
            model.ContactAddr = txbContactAddr.Text;
            model.Remarks = txbRemarks.Text;
            model.FC = ApplicationData.FC1;
            // A blank RowID marks a new record, and only then is the creator stamped.
            if (model.RowID.IsBlank()) model.CreateUser = ApplicationData.CurrentUserName;
            // A null return is treated as success; any other text is shown as the error.
            string err = bllButtCompany.SaveData(model);
            if (err != null)
            {
                MsgShow.MsgError(err);
                return;
            }
            // Setting DialogResult closes the modal form; every failure path above leaves it open.
            DialogResult = DialogResult.OK;
        }
    }
}
