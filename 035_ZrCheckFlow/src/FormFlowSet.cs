/*
 * Lets the user edit the ordered list of flow steps and the first step used after moving to the
 * next age-day (the text box), either per sample code chosen in the tree when
 * ApplicationData.SampleStepByZRCode is set, or as one shared "All" set otherwise. Loading goes
 * through getData, which falls back to the "All" set for the current company whenever no rows come
 * back. Saving asks getSaveZRCode for the target codes, which depend on the isBatch flag toggled
 * by the batch button, then turns the grid rows into FlowStepDTO objects and checks them before
 * calling SaveFlowStep.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Model;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using LorvoVel;
using ZrCheckFlow.BLL;
using ZrLog4Net;
using ZrUserFormBase;

namespace ZrCheckFlow
{
    public partial class FormFlowSet : FormListBase
    {
        /// <summary>
        /// Created in Init and shared by getData, setDefaultStep and the save handler.
        /// </summary>
        bllCheckItemFlowSet bllCheckItemFlowSet;
        public FormFlowSet()
        {
            InitializeComponent();
            // Init uses controls built by InitializeComponent, so it must run after it.
            Init();

            // The batch, view-default and per-code buttons only make sense in per-code mode, so
            // they are shown only then.
            btnEditBatch.Visible = ApplicationData.SampleStepByZRCode;
            btnViewDefault.Visible = ApplicationData.SampleStepByZRCode;
            btnStepZRCode.Visible = ApplicationData.SampleStepByZRCode;
        }
        public override void Init()
        {
            bllCheckItemFlowSet = new bllCheckItemFlowSet();
            if (ApplicationData.SampleStepByZRCode)
            {
                checkClassTreeForUser1.Init(null);
                // Each tree click reloads the grid and the text box for the clicked node's ZrCode.
                checkClassTreeForUser1.CKTreeClickEvent += (v) => getData(v.ZrCode);
            }
            else
            {
                //如果不使用样品对应检测项目，则该项设置不应该显示
                checkClassTreeForUser1.Visible = false;
                // The hidden tree's width is removed from the form, and rows can't be added or
                // deleted, because the shared step list is edited in place.
                this.Width = this.Width - checkClassTreeForUser1.Width;
                this.dgvData.AllowUserToDeleteRows = false;
                this.dgvData.AllowUserToAddRows = false;
                this.dgvData.RowHeadersVisible = false;
                // Loading waits until the form is shown; with the flag off the try block loads
                // nothing, so the finally block loads the "All" set.
                this.Shown += (s, e) => getData(null);
            }
        }

        void setDefaultStep()
        {
            dgvData.DataSource = bllCheckItemFlowSet.GetFlowStep("All", ApplicationData.FC1);
            txbNextStep.Text = bllCheckItemFlowSet.GetNextAgeDayFirstStep("All", ApplicationData.FC1);
        }
        private void getData(string zrCode)
        {
            try
            {
                if (ApplicationData.SampleStepByZRCode)//使用样品对应中
                {
                    // Loads the code's own steps and its next-age-day first step for the current
                    // company.
                    dgvData.DataSource = bllCheckItemFlowSet.GetFlowStep(zrCode, ApplicationData.FC1);
                    txbNextStep.Text = bllCheckItemFlowSet.GetNextAgeDayFirstStep(zrCode, ApplicationData.FC1);

                    // Hidden here; the finally block shows it again if the code has no steps of
                    // its own.
                    lblTips.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // The error is only logged; the finally block still runs and falls back to the
                // default set.
                File.WriteLine(ex.Message, this.GetType());
            }
            finally
            {
                // Covers a null or non-table source as well as an empty table. For example, a code
                // with no steps of its own shows the tip and then lists the "All" rows.
                if (!(dgvData.DataSource is DataTable) || 
                    (dgvData.DataSource as DataTable).Rows.Count  == 0)
                {
                    lblTips.Visible = ApplicationData.SampleStepByZRCode;
                    setDefaultStep();
                }
            }
        }

        /// <summary>
        /// Switched by btnEditBatch_Click and read by getSaveZRCode to pick checked codes or the
        /// current code.
        /// </summary>
        bool isBatch = false;


        /// <summary>
        /// Returns null after showing an error, and the caller then stops without saving.
        /// </summary>
        List<string> getSaveZRCode()
        {
            /*1使用样品对应 2非批量   保存当前选中值 */
            if (ApplicationData.SampleStepByZRCode)
            {
                if (isBatch)
                {
                    // Item1 holds an error message and the keys of Item2 are the checked codes.
                    var res = checkClassTreeForUser1.GetCheckedResult(true);
                    if (!string.IsNullOrEmpty(res.Item1))
                    {
                        MsgShow.MsgError(res.Item1);
                        return null;
                    }
                    return res.Item2.Keys.ToList();
                }
                else
                {
                    if (string.IsNullOrEmpty(checkClassTreeForUser1.CurrentZRCode))
                    {
                        MsgShow.MsgError("请选择数据");
                        return null;
                    }
                    return new List<string>() { checkClassTreeForUser1.CurrentZRCode };
                }
            }
            else
            {
                // The same "All" key that setDefaultStep reads.
                return new List<string>() { "All" };
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {

            List<string> allzrCode = getSaveZRCode();
            if (allzrCode == null)
            {
                return;
            }

            // Commits the cell still being edited so its value is read below.
            dgvData.EndEdit();

            List<FlowStepDTO> res = new List<FlowStepDTO>();
            List<string> resAllStep = new List<string>();
            for (int i = 0; i < dgvData.Rows.Count; i++)
            {
                // The grid's empty new-row at the end is skipped; every other row is read.
                if (dgvData.Rows[i].IsNewRow)
                {
                    continue;
                }

                FlowStepDTO dto = new FlowStepDTO();

                dto.StepType = dgvData.Rows[i].Cells["名称"].Value.ObjectToString();
                dto.BackStepType = dgvData.Rows[i].Cells["退回的阶段"].Value.ObjectToString();
                dto.Status = dgvData.Rows[i].Cells["启用"].Value.ObjectToBool();
                // A bad 序号 in any row stops the whole save before SaveFlowStep runs, so nothing is
                // written.
                if (dgvData.Rows[i].Cells["序号"].Value.ObjectToString().IsNumber())
                {
                    dto.StepOrder = dgvData.Rows[i].Cells["序号"].Value.ObjectToInt();
                }
                else
                {
                    MsgShow.MsgError("请输入正确的序号");
                    return;
                }

                if (string.IsNullOrEmpty(dto.StepType))
                {
                    MsgShow.MsgError("请输入正确的流程名称");
                    return;
                }

                dto.FC = ApplicationData.FC1;
                // Step names are collected to check the text box against.
                resAllStep.Add(dto.StepType);
                res.Add(dto);
            }
            // The text must exactly match a step name in the grid. For example, with steps 试验 and
            // 校核, the text 批准 shows the error and nothing is saved.
            if (!resAllStep.Contains(txbNextStep.Text))
            {
                MsgShow.MsgError("下一个天数第一个检测阶段应包含在系统流程列表中，请重新输入");
            }
            else if (bllCheckItemFlowSet.SaveFlowStep(res, txbNextStep.Text, allzrCode, ApplicationData.FC1))
            {
                MsgShow.ShowOperationSuccess();
            }
            else
            {
                MsgShow.ShowOperationFail();
            }
        }

        private void btnEditBatch_Click(object sender, EventArgs e)
        {
            // The flag and the button text flip together, which keeps them in step.
            isBatch = !isBatch;

            if (btnEditBatch.Text == "批量编辑")
            {
                checkClassTreeForUser1.SetCheckBox(true);
                btnEditBatch.Text = "取消";
            }
            else
            {
                checkClassTreeForUser1.SetCheckBox(false);
                btnEditBatch.Text = "批量编辑";
            }
        }


        private void btnStepZRCode_Click(object sender, EventArgs e)
        {
            var form = new FormFlowSetZRCode();
            // If this form has no MDI parent, the new form opens as a separate top-level window.
            form.MdiParent = this.MdiParent;
            form.Show();
        }
        private void btnViewDefault_Click(object sender, EventArgs e)
        {
            var form = new FormFlowSetDefault();
            form.MdiParent = this.MdiParent;
            form.Show();
        }
    }



    /// <summary>
    /// 流程阶段
    /// </summary>
    public class FlowStepDTO
    {
        /// <summary>
        /// Backing fields for the properties below; FC is filled from ApplicationData.FC1 when
        /// saving.
        /// </summary>
        private string _StepType;
        private bool _Status;
        private int _StepOrder;
        private string _BackStepType;
        /// <summary>
        /// 流程类型
        /// </summary>
        public string StepType
        {
            set { _StepType = value; }
            get { return _StepType; }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public bool Status
        {
            set { _Status = value; }
            get { return _Status; }
        }

        /// <summary>
        /// 序号
        /// </summary>
        public int StepOrder
        {
            set { _StepOrder = value; }
            get { return _StepOrder; }
        }

        /// <summary>
        /// 退回的阶段
        /// </summary>
        public string BackStepType
        {
            set { _BackStepType = value; }
            get { return _BackStepType; }
        }
        /// <summary>
        /// 房次
        /// </summary>
        public string FC { get; set; }
    }
}
