/*
 * Lists the item codes that have their own flow setting and deletes the setting of the selected
 * one. After a successful delete Init reloads the list; on failure the list is left as it was.
 */
using System;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;
using ZrCheckFlow.BLL;
using ZrUserFormBase;

namespace ZrCheckFlow
{
    /// <summary>
    /// 已设置了自己流程的检测项目，可删除其设置（删除后使用默认流程）
    /// </summary>
    public class FormFlowSetZRCode : FormListBase
    {
        internal ListBox lstZRCode = new ListBox();
        internal Button btnDelete = new Button();
        bllCheckItemFlowSet bll = new bllCheckItemFlowSet();

        public FormFlowSetZRCode()
        {
            this.Text = "已设置流程的检测项目";
            lstZRCode.Dock = DockStyle.Fill;
            btnDelete.Text = "删除";
            btnDelete.Dock = DockStyle.Bottom;
            btnDelete.Click += btnDelete_Click;
            this.Controls.Add(lstZRCode);
            this.Controls.Add(btnDelete);
            Init();
        }

        public override void Init()
        {
            // Cleared first because Init also runs after every successful delete.
            lstZRCode.Items.Clear();
            var list = bll.GetAlreadySetZRCode(ApplicationData.FC1);
            if (list != null)
                lstZRCode.Items.AddRange(list.ToArray());
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lstZRCode.SelectedItem == null)
            {
                MsgShow.MsgError("请选择数据");
                return;
            }
            // The selected item's ToString is the code passed for deletion.
            if (bll.DeleteFlowStep(lstZRCode.SelectedItem.ToString(), ApplicationData.FC1))
            {
                MsgShow.ShowOperationSuccess();
                Init();
            }
            else
            {
                MsgShow.ShowOperationFail();
            }
        }
    }
}
