/*
 * Backs a project-information panel whose data-bound boxes take part in the base form's save
 * cycle. DataInitialAddtionAfter links the witness controls and may lock the whole panel. SaveData
 * first calls the base class's SaveData to collect field data, then builds the sample SQL and its
 * parameters from that data. The "…" link fills every box from a project the user picks.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZrCHKFormBase;
using ZrControl;
using ZrWitnessManage;
using System.Data.SqlClient;
using BRARITOR.SystemExtendFunction;
using ZrProjectManage;
using ZrSampleManage;
using ZrSystemSet;
namespace ZrCHKCommonFrom
{
    /// <summary>
    /// 工程资料界面
    /// </summary>
    public partial class ProjectInfoForm : CHKFormBase
    {
        private BllCheckClassData BllCheckClassData = new BllCheckClassData();
        ZrWitnessManage.Helper witness = new ZrWitnessManage.Helper();
        public ProjectInfoForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化附加数据
        /// </summary>      
        public override void DataInitialAddtionAfter()
        {
            //绑定见证关联信息
            witness.SetWitnessLink("见证人员", txbJZNo, txbJZName, cmbJZDep);
            // The panel is disabled for ModifyAll, or for New when the application's
            // IsForbidModifyProjectAtTrial flag is true. For example, New with the flag false
            // leaves it editable.
            if (this.OperationType == ZrCHKFormBase.OperationTypeEnum.ModifyAll || (this.OperationType == ZrCHKFormBase.OperationTypeEnum.New && ZrApplicationMap.ApplicationData.IsForbidModifyProjectAtTrial == true))
            {
                this.Enabled = false;
            }
        }

        /// <summary>
        /// 保存界面业务数据
        /// </summary>

        public bool SaveData( out List<string> SbSqlFront, out List<List<SqlParameter>> ListSqlParam, out List<FieldUpdateInfo> ListFieldUpdateInfo, string fc)
        {
            Dictionary<string, StringBuilder> DSqlField = new Dictionary<string, StringBuilder>();
            Dictionary<string, StringBuilder> DSqlFieldFormat = new Dictionary<string, StringBuilder>();
            Dictionary<string, List<SqlParameter>> DictBatchSqlParam = new Dictionary<string, List<SqlParameter>>();
            // ListFieldUpdateInfo comes straight from the base call, so it is set on both the
            // success and failure paths.
            bool rs = this.SaveData(out DSqlField, out DSqlFieldFormat, out DictBatchSqlParam, out ListFieldUpdateInfo);//基类的SaveData
            if (rs)
            {
                // DictBatchSqlParam is passed by ref, so the generator may change it. The
                // parameter list must therefore be read only after this call.
                SbSqlFront = BllCheckClassData.GetCheckSampleSql(ZrCode, DSqlField, ref DictBatchSqlParam, SampleID, fc);
                ListSqlParam = DictBatchSqlParam.Values.ToList();
                return true;
            }
            else
            {
                // Out parameters must be assigned on every path, so failure returns nulls that
                // callers need to handle.
                SbSqlFront = null;
                ListSqlParam = null;
                return false;
            }
        }
        /// <summary>
        /// 导入工程信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void llbImpPrj_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ZrProjectManage.Helper project = new ZrProjectManage.Helper();
            T_SYS_Project Project = project.SelectProjectModel();
            // A null result, meaning nothing was picked, leaves all boxes unchanged.
            if (Project != null)
            {
                this.txbTrustDepartmentName.Text = Project.EntrustOrg; 
                this.txbConstructDepartmentName.Text = Project.ConstructOrg;
                // ProjectCode and the hidden ProjectGuid box are read-only, so only this import
                // fills them.
                this.txbProjectCode.Text = Project.ProjectCode;
                this.txbProjectName.Text = Project.ProjectName;
                this.txbBuildDepartmentName.Text = Project.ConstructionOrg;
                this.txbTrustDepartmentName.Text = Project.EntrustOrg;
                this.txbTrustDepartmentAddress.Text = Project.EntrustAddress;
                this.cmbCheckKind.Text = Project.DetectionType;
                this.txbTel.Text = Project.EntrustTel;
                this.txbProjectGuid.Text = Project.ProjectGuid;
                this.txbProjectAddress.Text = Project.ProjectAddress;
                this.txb委托人.Text = Project.委托人;
                this.txb设计单位.Text = Project.设计单位;
                this.txb监理单位.Text = Project.监理单位;
                this.txbJZNo.Text = Project.JZNo;
                this.txbJZName.Text = Project.JZName;
                this.cmbJZDep.Text = Project.JZOrg;
            }
        }

    }
}
