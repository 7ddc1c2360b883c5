/*
 * Lists report templates for a chosen check-class code and model type, then lists the gather
 * configs of the selected template, and lets the user add, edit or delete those configs. A tree
 * click or a model-type change runs BindingModel, which refills the template grid and then always
 * calls BindingConfig. A change of template selection runs only BindingConfig. currentZrCode holds
 * the last check-class code picked in the tree and starts empty, so template queries made before
 * any tree click pass an empty code. Each dialog or delete that succeeds refreshes only the config
 * grid.
 */
namespace ZrCheckClassAutoMachineSet.NewGatherConfig
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using BRARITOR.Base.CommonFunctions;
    using BRARITOR.Model;
    using BRARITOR.SystemExtendFunction;
    using ZrApplicationMap;

    /// <summary>
    /// 自动采集设置：按检测项目、模板类型列出模板，再列出所选模板下的采集配置
    /// </summary>
    public partial class FormConfigList : ZrUserFormBase.FormListBase
    {
        /// <summary>
        /// 当前试验项目编号
        /// </summary>
        private string currentZrCode = "";
        /// <summary>
        /// 采集配置业务层对象
        /// </summary>
        BllNewGatherConfig bllNewGatherConfig = new BllNewGatherConfig();

        /// <summary>
        /// 窗体构造函数
        /// </summary>
        public FormConfigList()
        {
            // The designer-built controls must exist before the tree and combo below are set up.
            InitializeComponent();
            // The tree shows only the codes that GetNeedShowZrCode returns for
            // ApplicationData.FC1.
            this.lorvoVel1.Init(bllNewGatherConfig.GetNeedShowZrCode(ApplicationData.FC1), 0, null);
            this.lorvoVel1.CKTreeClickEvent += new LorvoVel.CheckClassTreeForUser.CKTreeClickHandler(lorvoVel1_CKTreeClickEvent);
            // The first item is selected before the handler is attached on the next line, so this
            // does not trigger a template query with the still-empty code.
            this.cmbModelType.SelectedIndex = 0;
            this.cmbModelType.SelectedIndexChanged += new EventHandler(cmbModelType_SelectedIndexChanged);

            // Both grids start with no data until a tree node is chosen.
            this.SetDataGridViewBinding(this.dgvModel, null);
            this.SetDataGridViewBinding(this.dgvConfig, null);
        }
        /// <summary>
        /// 树状结构，选择项目显示模板
        /// </summary>
        private void lorvoVel1_CKTreeClickEvent(LorvoVel.ClassTreeOut checkClassOut)
        {
            // Nodes not flagged IsCheckClass are ignored, so the previous code and template list
            // stay as they were.
            if (checkClassOut.IsCheckClass)
            {
                currentZrCode = checkClassOut.ZrCode;
                this.lblCheckClass.Text = checkClassOut.Name;
                this.BindingModel();
            }
        }
        private void cmbModelType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.BindingModel();
        }
        /// <summary>
        /// 显示模板列表
        /// </summary>
        private void BindingModel()
        {
            // The filter uses the combo's displayed text, not its index, together with the current
            // code.
            DataTable table = bllNewGatherConfig.GetReportModelByZrCode(currentZrCode, ApplicationData.FC1, this.cmbModelType.Text);
            this.DataGridViewBinding(this.dgvModel, table, true);
            // After a rebind the current template row may have changed or gone, so the config grid
            // is reloaded to match it.
            this.BindingConfig();
        }
        /// <summary>
        /// 显示所选模板的采集配置
        /// </summary>
        private void BindingConfig()
        {
            string modelGuid = this.GetModelGuid();
            // With no current template row the config grid is bound to null and shows nothing.
            DataTable table = modelGuid == null ? null : bllNewGatherConfig.GetConfigsByModelGuid(modelGuid, ApplicationData.FC1);
            this.DataGridViewBinding(this.dgvConfig, table, true);
        }
        private string GetModelGuid()
        {
            // Returns null when the template grid is empty or has no current row; callers rely on
            // that null.
            if (this.dgvModel.CurrentRow == null)
                return null;
            return this.dgvModel.CurrentRow.Cells["ModelGuid"].Value.ObjectToString();
        }
        private void dgvModel_SelectionChanged(object sender, EventArgs e)
        {
            // Keeps the config grid in step with whichever template row is current.
            this.BindingConfig();
        }
        /// <summary>
        /// 新增采集配置
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            string modelGuid = this.GetModelGuid();
            if (modelGuid == null)
            {
                MsgShow.MsgError("请选择模板", "系统消息");
                return;
            }
            // A null config asks the edit dialog to create a new config under this template.
            FormConfigEdit frm = new FormConfigEdit(modelGuid, null);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The list is reloaded only when the dialog returns OK; a cancel leaves it as it
                // was.
                this.BindingConfig();
            }
        }
        /// <summary>
        /// 修改采集配置
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (this.dgvConfig.CurrentRow == null)
            {
                MsgShow.ShowSelectRowToUpdate();
                return;
            }
            // The config is read again by its RowID from the data layer instead of from the grid
            // cells, and its own ModelGuid is handed to the dialog.
            T_CM_AutoGatherConfig config = bllNewGatherConfig.GetConfig(this.dgvConfig.CurrentRow.Cells["RowID"].Value.ObjectToInt());
            FormConfigEdit frm = new FormConfigEdit(config.ModelGuid, config);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                this.BindingConfig();
            }
        }
        /// <summary>
        /// 删除采集配置
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.dgvConfig.CurrentRow == null)
            {
                MsgShow.ShowSelectRowToDelete();
                return;
            }
            // Nothing is deleted unless the user confirms.
            if (!MsgShow.ShowComfirmToDelete())
                return;
            BaseResult result = bllNewGatherConfig.DeleteConfig(this.dgvConfig.CurrentRow.Cells["RowID"].Value.ObjectToInt(), ApplicationData.FC1);
            // A non-blank Error means the delete failed; the message is shown and the list is not
            // reloaded.
            if (result.Error.IsNotBlank())
            {
                MsgShow.MsgError(result.Error, "系统消息");
                return;
            }
            MsgShow.ShowOperationSuccess();
            this.BindingConfig();
        }
        /// <summary>
        /// 试验设置显示隐藏按钮点击事件
        /// </summary>
        private void btnChangeShow_Click(object sender, EventArgs e)
        {
            // Each click collapses or restores the left panel.
            this.splitContainer1.Panel1Collapsed = !this.splitContainer1.Panel1Collapsed;
            // The caption flips on each click in step with the panel, so it stays right only if
            // caption and panel start out matching.
            this.btnChangeShow.Text = this.btnChangeShow.Text == "显示" ? "隐藏" : "显示";
        }
    }
}
