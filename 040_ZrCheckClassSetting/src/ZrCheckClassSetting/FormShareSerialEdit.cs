using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;
using bratalinEnum = BRARITOR.Base.SystemInfo.bratalinEnum;

namespace ZrCheckClassSetting
{
    /// <summary>
    /// 共用流水号配置的新增/修改：选中几个检测种类，让它们使用同一套流水号设置
    /// </summary>
    public class FormShareSerialEdit : Form
    {
        private readonly BllCheckClass bllCheckClass = new BllCheckClass();
        private readonly int rowID;
        private readonly long configId;
        private readonly ShareSerialClassify classify;
        CheckedListBox clbItems = new CheckedListBox { Name = "clbItems", Left = 12, Top = 30, Width = 300, Height = 260, CheckOnClick = true };
        ComboBox cmbModal = new ComboBox { Name = "cmbModal", Left = 410, Top = 30, Width = 120, DropDownStyle = ComboBoxStyle.DropDownList };
        NumericUpDown nudLength = new NumericUpDown { Name = "nudLength", Left = 410, Top = 62, Width = 120, Minimum = 1, Maximum = 10, Value = 4 };
        NumericUpDown nudStart = new NumericUpDown { Name = "nudStart", Left = 410, Top = 94, Width = 120, Minimum = 0, Maximum = 999999, Value = 1 };
        CheckBox ckbReset = new CheckBox { Name = "ckbReset", Text = "重新计数", Left = 410, Top = 126, Width = 120 };
        Button btnSave = new Button { Name = "btnSave", Text = "保存", Left = 360, Top = 264, Width = 80, Height = 26 };
        Button btnCancel = new Button { Name = "btnCancel", Text = "取消", DialogResult = DialogResult.Cancel, Left = 450, Top = 264, Width = 80, Height = 26 };

        /// <summary>
        /// rowID 为 0 时新增；items 为列表中显示的"编码:名称,编码:名称"
        /// </summary>
        public FormShareSerialEdit(int rowID, long configId, string items, ShareSerialClassify classify)
        {
            this.rowID = rowID;
            this.configId = configId;
            this.classify = classify;
            Text = classify + "共用设置";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(545, 302);
            Controls.AddRange(new Control[] {
                new Label { Text = "共用的检测种类：", Left = 12, Top = 8, Width = 200 }, clbItems,
                new Label { Text = "流水方式", Left = 330, Top = 33, Width = 78 }, cmbModal,
                new Label { Text = "流水号长度", Left = 330, Top = 65, Width = 78 }, nudLength,
                new Label { Text = "起始值", Left = 330, Top = 97, Width = 78 }, nudStart,
                ckbReset, btnSave, btnCancel });
            CancelButton = btnCancel;
            cmbModal.Items.AddRange(Enum.GetNames(typeof(bratalinEnum.SerialModal)));
            cmbModal.SelectedIndex = 0;
            List<string> selected = (items ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Split(':')[0]).ToList();
            foreach (var kv in bllCheckClass.GetCheckClassInfo(ApplicationData.FC1))
                clbItems.Items.Add(kv.Key + ":" + kv.Value, selected.Contains(kv.Key));
            btnSave.Click += btnSave_Click;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            List<string> listItem = clbItems.CheckedItems.Cast<string>().Select(x => x.Split(':')[0]).ToList();
            if (listItem.Count < 2)
            {
                MsgShow.MsgWarm("请至少选择两个检测种类！");
                return;
            }
            foreach (string code in listItem)
            {
                if (bllCheckClass.IsExistsShareSerialConfig(code, rowID, classify.ToString(), ApplicationData.FC1))
                {
                    MsgShow.MsgWarm(code + "已经在其他共用设置中！");
                    return;
                }
            }
            long id = configId;
            if (id <= 0)
            {
                id = DateTime.Now.Ticks;
                while (bllCheckClass.ExistsConfigId(id)) id++;
            }
            SampleIDSerialInfo model = new SampleIDSerialInfo { ConfigID = id, Modal = cmbModal.Text, Length = (int)nudLength.Value, Start = (int)nudStart.Value, Reset = ckbReset.Checked, FC = ApplicationData.FC1 };
            bool result = rowID == 0
                ? bllCheckClass.AddShareSerialConfig(listItem, model, classify.ToString(), id)
                : bllCheckClass.UpdateShareSerialConfig(rowID, listItem, model, classify.ToString(), configId <= 0, id);
            ZrUserFormBase.Helper.ShowOperateResult(result);
            if (result)
                DialogResult = DialogResult.OK;
        }
    }
}
