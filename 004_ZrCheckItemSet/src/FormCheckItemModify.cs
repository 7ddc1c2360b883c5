using System;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZR.Runtime;
using ZrApplicationMap;
using ZrCheckItemSet.BLL;
using ZrUserFormBase;

namespace ZrCheckItemSet
{
    /// <summary>
    /// 检测参数 新增/修改
    /// </summary>
    public class FormCheckItemModify : FormEditBase
    {
        bllCheckItem bllCheckItem = new bllCheckItem();
        bool isAdd;
        string zrCode;
        T_CK_CheckItem model;
        bool isSaved = false;

        ToolStrip toolStripOperate = new ToolStrip() { Name = "toolStripOperate", Dock = DockStyle.Top };
        TableLayoutPanel panel = new TableLayoutPanel() { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
        TextBox txbCheckItemName = new TextBox() { Name = "txbCheckItemName", Width = 260 };
        TextBox txbCheckItemAlias = new TextBox() { Name = "txbCheckItemAlias", Width = 260 };
        TextBox txbCheckItemCode = new TextBox() { Name = "txbCheckItemCode", Width = 260 };
        TextBox txbCheckItemFlow = new TextBox() { Name = "txbCheckItemFlow", Width = 260 };
        TextBox txbMachineIDs = new TextBox() { Name = "txbMachineIDs", Width = 260 };
        TextBox txbMachineIdsAlways = new TextBox() { Name = "txbMachineIdsAlways", Width = 260 };
        CheckBox chkStatus = new CheckBox() { Name = "chkStatus", Text = "可用" };
        CheckBox chkIsAuto = new CheckBox() { Name = "chkIsAuto", Text = "软件判定" };
        CheckBox chkIsSend = new CheckBox() { Name = "chkIsSend", Text = "试验机下发参数" };

        public FormCheckItemModify()
        {
            this.Width = 460;
            this.Height = 380;
            toolStripOperate.Items.Add(new ToolStripButton("保存", null, btnSave_Click, "btnSave"));
            addRow("检测参数名称", txbCheckItemName);
            addRow("自定义名称", txbCheckItemAlias);
            addRow("检测参数代码", txbCheckItemCode);
            addRow("涉及的流程", txbCheckItemFlow);
            addRow("仪器IDs", txbMachineIDs);
            addRow("总是推送仪器IDs", txbMachineIdsAlways);
            addRow("状态", chkStatus);
            addRow("判定方式", chkIsAuto);
            addRow("", chkIsSend);
            this.Controls.Add(panel);
            this.Controls.Add(toolStripOperate);
        }

        void addRow(string text, Control control)
        {
            panel.Controls.Add(new Label() { Text = text, AutoSize = true, Anchor = AnchorStyles.Left });
            panel.Controls.Add(control);
        }

        /// <summary>
        /// 显示界面；Item1 为是否保存成功，Item2 为保存后的检测参数
        /// </summary>
        public Tuple<bool, T_CK_CheckItem> MyShowDialog(bool IsAdd, string ZrCode, T_CK_CheckItem checkItem, string name)
        {
            isAdd = IsAdd;
            zrCode = ZrCode;
            model = checkItem;
            this.Text = name + (isAdd ? "-新增检测参数" : "-修改检测参数");
            txbCheckItemName.Text = model.CheckItemName;
            txbCheckItemAlias.Text = model.CheckItemAlias;
            txbCheckItemCode.Text = model.CheckItemCode;
            txbCheckItemFlow.Text = model.CheckItemFlow;
            txbMachineIDs.Text = model.MachineIDs;
            txbMachineIdsAlways.Text = model.MachineIdsAlways;
            chkStatus.Checked = isAdd || model.Status;
            chkIsAuto.Checked = model.IsAuto;
            chkIsSend.Checked = model.IsSend;
            this.ShowDialog();
            return new Tuple<bool, T_CK_CheckItem>(isSaved, model);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string name = txbCheckItemName.Text.Trim();
            if (name.IsBlank())
            {
                MsgShow.MsgError("请输入检测参数名称");
                return;
            }
            // 同一检测项目下参数名称不能重复（修改时名称未变不算重复）
            if ((isAdd || name != model.CheckItemName) && bllCheckItem.ExistCheckItem(zrCode, name, ApplicationData.FC1))
            {
                MsgShow.MsgError("检测参数名称已存在");
                return;
            }
            model.CheckItemName = name;
            model.CheckItemAlias = txbCheckItemAlias.Text.IsBlank() ? name : txbCheckItemAlias.Text.Trim();
            model.CheckItemCode = txbCheckItemCode.Text.Trim();
            model.CheckItemFlow = txbCheckItemFlow.Text.Trim();
            model.MachineIDs = txbMachineIDs.Text.Trim();
            model.MachineIdsAlways = txbMachineIdsAlways.Text.Trim();
            model.Status = chkStatus.Checked;
            model.IsAuto = chkIsAuto.Checked;
            model.IsSend = chkIsSend.Checked;
            model.ZrCode = zrCode;
            model.FC = ApplicationData.FC1;
            model.UpdateTime = SQLObbeVik.GetServerDateTime();
            bool ok;
            if (isAdd)
            {
                model.IsDel = false;
                model.CheckItemGuid = Guid.NewGuid().ToString();
                ok = bllCheckItem.AddCheckItem(model) > 0;
            }
            else
            {
                ok = bllCheckItem.UpdateCheckItem(model);
            }
            if (ok)
            {
                // 下发参数的仪器汇总到检测项目仪器
                bllCheckItem.SaveCheckClassMachine(zrCode, ApplicationData.FC1);
                isSaved = true;
                MsgShow.ShowOperationSuccess();
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MsgShow.ShowOperationFail();
            }
        }
    }
}
