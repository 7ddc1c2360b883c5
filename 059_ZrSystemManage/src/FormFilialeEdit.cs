/*
 * Dialog that adds a company when given null and edits the given company otherwise. In edit mode
 * lorvoVoHelper fills the controls from the model, skipping Guid and Parent, and makes FC
 * read-only. On save the form checks the required fields and, on add only, FC uniqueness. It then
 * copies the controls back into an entity and writes it through ModelSave. The caller learns the
 * outcome from ShowDialogResult, which reads isSave after the modal loop ends.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using lorvoVo;
using ZrDbComponent;
using ZrSystemManage.BLL;
using ZrSystemManage.Model;
using ZrUserFormBase;

namespace ZrSystemManage
{
    /// <summary>
    /// 公司编辑：新增（null）或修改
    /// </summary>
    public class FormFilialeEdit : FormEditBase
    {
        private BllFiliale bllFiliale = new BllFiliale();
        private lorvoVoHelper<T_SYS_Filiale> lorvoVoHelper = new lorvoVoHelper<T_SYS_Filiale>();
        private T_SYS_Filiale model;
        /// <summary>
        /// Set to true only after Save succeeds, just before Close. Closing the window any other
        /// way leaves it false.
        /// </summary>
        private bool isSave = false;
        private ToolStrip toolStripOperate;
        private ToolStripButton btnSave;
        private TextBox txbName;
        private TextBox txbCode;
        private TextBox txbFC;
        private TextBox txbAddress;
        private TextBox txbLeader;
        private TextBox txbContacts;
        private TextBox txbTel;
        private CheckBox ckbStatus;

        public FormFilialeEdit(T_SYS_Filiale model)
        {
            InitializeComponent();
            this.model = model;
            if (model == null)
            {
                this.Text = "添加公司";
                // New companies start as valid.
                ckbStatus.Checked = true;
                return;
            }
            this.Text = "修改公司";
            lorvoVoHelper.SetModel(model, new List<Control> { this }, new List<string> { "Guid", "Parent" });
            // FC 是公司数据的标识，修改时不可改
            txbFC.ReadOnly = true;
        }

        /// <summary>
        /// ShowDialog 返回操作中成功保存数据则返回true
        /// </summary>
        public bool ShowDialogResult()
        {
            this.ShowDialog();
            return isSave;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Trim makes whitespace-only input count as empty.
            if (string.IsNullOrEmpty(txbName.Text.Trim()) || string.IsNullOrEmpty(txbCode.Text.Trim()) || string.IsNullOrEmpty(txbFC.Text.Trim()))
            {
                MsgShow.MsgWarm("单位名称、单位代码、FC不能为空。", "系统消息");
                return;
            }
            bool isAdd = model == null;
            // FC is checked for duplicates only when adding, because in edit mode the FC box
            // cannot be changed.
            if (isAdd && bllFiliale.CheckExistFC(txbFC.Text.Trim()))
            {
                MsgShow.MsgError("FC已存在，请重新输入。", "系统消息");
                return;
            }
            // A new entity gets a fresh Guid and an empty Parent. GetModel is told to skip those
            // two names, so it leaves these values alone. On edit, the caller's own model instance
            // is the target.
            T_SYS_Filiale m = isAdd ? new T_SYS_Filiale { Guid = Guid.NewGuid().ToString(), Parent = "" } : model;
            lorvoVoHelper.GetModel(m, new List<Control> { this }, new List<string> { "Guid", "Parent" });
            ModelSave<T_SYS_Filiale> save = new ModelSave<T_SYS_Filiale>();
            save.modelSaveInfo = new ModelSaveInfo<T_SYS_Filiale>()
            {
                Table = "T_SYS_Filiale",
                NoReturnIDForAddOneRow = true,
                IsAdd = isAdd,
                Model = m,
                KeyField = "RowID",
                KeyValue = m.RowID.ToString(),
                listField = new List<string>() { "RowID", "IsDel", "CreateDateTime" },
                listFieldNoContain = true
            };
            Tuple<bool, string> result = save.Save();
            if (!result.Item1)
            {
                MsgShow.MsgError(result.Item2);
                return;
            }
            // isSave is set before Close so ShowDialogResult sees it once ShowDialog returns.
            isSave = true;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.toolStripOperate = new ToolStrip();
            this.btnSave = new ToolStripButton();
            this.txbName = new TextBox();
            this.txbCode = new TextBox();
            this.txbFC = new TextBox();
            this.txbAddress = new TextBox();
            this.txbLeader = new TextBox();
            this.txbContacts = new TextBox();
            this.txbTel = new TextBox();
            this.ckbStatus = new CheckBox();
            this.toolStripOperate.SuspendLayout();
            this.SuspendLayout();
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new Font("宋体", 12F);
            this.toolStripOperate.Items.AddRange(new ToolStripItem[] { this.btnSave });
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new Size(460, 36);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 控件名以实体属性名结尾，由 lorvoVoHelper 绑定
            Control[] inputs = { txbName, txbCode, txbFC, txbAddress, txbLeader, txbContacts, txbTel };
            string[] captions = { "单位名称", "单位代码", "FC", "地址", "负责人", "联系人", "联系电话" };
            string[] names = { "txbName", "txbCode", "txbFC", "txbAddress", "txbLeader", "txbContacts", "txbTel" };
            for (int i = 0; i < inputs.Length; i++)
            {
                int y = 50 + i * 36;
                this.Controls.Add(new Label { Text = captions[i], TextAlign = ContentAlignment.MiddleRight, Location = new Point(20, y), Size = new Size(80, 24) });
                inputs[i].Name = names[i];
                inputs[i].Location = new Point(106, y);
                inputs[i].Size = new Size(320, 24);
                this.Controls.Add(inputs[i]);
            }
            this.ckbStatus.Name = "ckbStatus";
            this.ckbStatus.Text = "有效";
            this.ckbStatus.AutoSize = true;
            this.ckbStatus.Location = new Point(106, 50 + 7 * 36);
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(460, 340);
            this.Controls.Add(this.ckbStatus);
            this.Controls.Add(this.toolStripOperate);
            this.Font = new Font("宋体", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Name = "FormFilialeEdit";
            this.Text = "公司信息";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
