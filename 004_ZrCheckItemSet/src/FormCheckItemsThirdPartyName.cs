using System;
using System.Data;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.Model;
using BRARITOR.SystemExtendFunction;
using LorvoVel;
using ZrApplicationMap;
using ZrCheckItemSet.BLL;
using ZrUserFormBase;

namespace ZrCheckItemSet
{
    /// <summary>
    /// 检测参数三方名称设置：检查标准满足条件时，检测参数显示为三方名称
    /// </summary>
    public class FormCheckItemsThirdPartyName : FormListBase
    {
        BllCheckItemThirdPartyName bll = new BllCheckItemThirdPartyName();
        CheckClassTreeForUser tree = new CheckClassTreeForUser() { Dock = DockStyle.Left, Width = 220 };
        DataGridView dgvCheckItem = new DataGridView() { Name = "dgvCheckItem", Dock = DockStyle.Top, Height = 200, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
        DataGridView dgvThirdPartyName = new DataGridView() { Name = "dgvThirdPartyName", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
        ToolStrip toolStripOperate = new ToolStrip() { Name = "toolStripOperate" };
        ComboBox cmbCondition = new ComboBox() { Name = "cmbCondition", DropDownStyle = ComboBoxStyle.DropDownList };
        ToolStripTextBox txbThirdPartyName = new ToolStripTextBox("txbThirdPartyName");
        ToolStripTextBox txbConditionText = new ToolStripTextBox("txbConditionText");

        public FormCheckItemsThirdPartyName()
        {
            this.Text = "三方名称设置";
            this.Size = new System.Drawing.Size(1000, 600);
            cmbCondition.DataSource = Enum.GetValues(typeof(ExpressionEnum));
            toolStripOperate.Items.Add(new ToolStripLabel("三方名称"));
            toolStripOperate.Items.Add(txbThirdPartyName);
            toolStripOperate.Items.Add(new ToolStripLabel("检查标准"));
            toolStripOperate.Items.Add(new ToolStripControlHost(cmbCondition));
            toolStripOperate.Items.Add(txbConditionText);
            toolStripOperate.Items.Add(new ToolStripButton("增加", null, btnAdd_Click, "btnAdd"));
            toolStripOperate.Items.Add(new ToolStripButton("删除", null, btnDelete_Click, "btnDelete"));
            this.Controls.Add(dgvThirdPartyName);
            this.Controls.Add(dgvCheckItem);
            this.Controls.Add(tree);
            this.Controls.Add(toolStripOperate);
            tree.Init(null);
            tree.CKTreeClickEvent += (v) => { if (v.IsCheckClass) dgvCheckItem.DataSource = bll.GetCheckItems(v.ZrCode, ApplicationData.FC1); };
            dgvCheckItem.SelectionChanged += (s, e) => bindThirdPartyName();
        }

        string currentCheckItemGuid()
        {
            return dgvCheckItem.CurrentRow == null ? null : dgvCheckItem.CurrentRow.Cells["CheckItemGuid"].Value.ObjectToString();
        }

        void bindThirdPartyName()
        {
            string guid = currentCheckItemGuid();
            dgvThirdPartyName.DataSource = guid.IsBlank() ? null : bll.GetCheckItemsThirdPartyName(guid, ApplicationData.FC1);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string guid = currentCheckItemGuid();
            if (guid.IsBlank())
            {
                MsgShow.MsgError("请选择检测参数");
                return;
            }
            if (txbThirdPartyName.Text.IsBlank())
            {
                MsgShow.MsgError("请输入三方名称");
                return;
            }
            var model = new ThirdPartyNameModel()
            {
                CheckItemGuid = guid,
                Status = true,
                ThirdPartyName = txbThirdPartyName.Text.Trim(),
                TriggerGist = TriggerGistEnum.检测依据,
                ConditionClassify = (ExpressionEnum)cmbCondition.SelectedItem,
                ConditionText = txbConditionText.Text,
            };
            showResult(bll.Save(model, ApplicationData.FC1, ApplicationData.CurrentUserCode));
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvThirdPartyName.CurrentRow == null)
            {
                MsgShow.ShowSelectRowToDelete();
                return;
            }
            showResult(bll.Delete(dgvThirdPartyName.CurrentRow.Cells["TPNGuid"].Value.ObjectToString(), ApplicationData.FC1));
        }

        void showResult(string error)
        {
            if (error == null)
            {
                MsgShow.ShowOperationSuccess();
                bindThirdPartyName();
            }
            else
            {
                MsgShow.MsgError(error);
            }
        }
    }
}
