namespace ZrCheckClassAutoMachineSet.NewGatherConfig
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using BRARITOR.Base.CommonFunctions;
    using BRARITOR.Model;
    using BRARITOR.SystemExtendFunction;
    using ZrApplicationMap;

    /// <summary>
    /// 新增或修改一条采集配置；保存成功后 DialogResult 为 OK
    /// </summary>
    public partial class FormConfigEdit : ZrUserFormBase.FormEditBase
    {
        /// <summary>
        /// 采集配置业务层对象
        /// </summary>
        BllNewGatherConfig bllNewGatherConfig = new BllNewGatherConfig();
        /// <summary>
        /// 正在编辑的配置，新增时 RowID 为 0
        /// </summary>
        private T_CM_AutoGatherConfig config;

        /// <param name="modelGuid">所属模板</param>
        /// <param name="config">要修改的配置；为 null 时新增</param>
        public FormConfigEdit(string modelGuid, T_CM_AutoGatherConfig config)
        {
            InitializeComponent();
            List<string> sheetNames = bllNewGatherConfig.GetSheetNames(modelGuid, ApplicationData.FC1);
            if (sheetNames != null)
            {
                this.cmbSheetName.Items.AddRange(sheetNames.ToArray());
            }
            if (config == null)
            {
                this.config = new T_CM_AutoGatherConfig { FC = ApplicationData.FC1, ModelGuid = modelGuid, Status = true };
                this.Text = "新增采集配置";
            }
            else
            {
                this.config = config;
                this.Text = "修改采集配置";
            }
            this.cmbSheetName.Text = this.config.SheetName;
            this.txbCell.Text = this.config.Cell;
            this.txbAgeDay.Text = this.config.AgeDay;
            this.txbGatherWhere.Text = this.config.GatherWhere;
            this.txbRound1.Text = this.config.Round1;
            this.txbFormula.Text = this.config.Formula;
            this.txbRound2.Text = this.config.Round2;
            this.chkStatus.Checked = this.config.Status;
            this.txbRemark.Text = this.config.Remark;
        }
        /// <summary>
        /// 保存采集配置
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cmbSheetName.Text))
            {
                MsgShow.MsgError("表格页名不能为空", "系统消息");
                return;
            }
            if (string.IsNullOrEmpty(txbCell.Text))
            {
                MsgShow.MsgError("表格位置不能为空", "系统消息");
                return;
            }
            config.SheetName = cmbSheetName.Text;
            config.Cell = txbCell.Text;
            config.AgeDay = txbAgeDay.Text;
            config.GatherWhere = txbGatherWhere.Text;
            config.Round1 = txbRound1.Text;
            config.Formula = txbFormula.Text;
            config.Round2 = txbRound2.Text;
            config.Status = chkStatus.Checked;
            config.Remark = txbRemark.Text;
            BaseResult result = bllNewGatherConfig.SaveConfig(config);
            if (result.Error.IsNotBlank())
            {
                MsgShow.MsgError(result.Error, "系统消息");
                return;
            }
            MsgShow.ShowOperationSuccess();
            this.DialogResult = DialogResult.OK;
        }
    }
}
