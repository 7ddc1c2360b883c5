/*
 * Lists samples for the check class picked in the tree, with their change status, and opens a
 * chosen sample in the process form with its changed fields marked. A tree click stores the
 * ZrCode, then DataBinding asks BllSampleLog for a PageInfo, initialises the pager and binds the
 * first page. Page changes rebind from the pager. The view button finds the flow to open, creates
 * the process form through reflection and passes it the logged fields and a callback that opens
 * FormUpdateLog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrUserFormBase;
using BRARITOR;
using BRARITOR.Model;
using ZR.Runtime;
using ZrDbComponent;
using ZrProcessInterface;
using ZrApplicationMap;
using ZrCHKFormBase;

namespace ZrSampleLog
{
    public partial class FormFieldLog : FormListBase
    {
        /// <summary>
        /// Empty until a check class is clicked in the tree; DataBinding and the process form both
        /// rely on it.
        /// </summary>
        private string currentZrCode = "";
        private BllSampleLog BllSampleLog = new BllSampleLog();
        public FormFieldLog()
        {
            InitializeComponent();
            lorvoVel1.Init(null, 0, null);
            this.lorvoVel1.CKTreeClickEvent += new LorvoVel.CheckClassTreeForUser.CKTreeClickHandler(this.lorvoVel1_CKTreeClickEvent);
            winFormPager1.PageIndexChanged += new EventHandler(winFormPager1_PageIndexChanged);
            SetDataGridViewBinding(dgvData, null);
        }

        /// <summary>
        /// Nodes that are not check classes are ignored, so the current list stays as it is.
        /// </summary>
        private void lorvoVel1_CKTreeClickEvent(LorvoVel.ClassTreeOut checkClassOut)
        {
            if (checkClassOut.IsCheckClass)
            {
                currentZrCode = checkClassOut.ZrCode;
                DataBinding();
            }
        }
        private void winFormPager1_PageIndexChanged(object sender, EventArgs e)
        {
            DataTable dt = winFormPager1.GetPageData();
            DataGridViewBinding(dgvData,dt, true);
        }
        private void DataBinding()
        {
            // Before a tree selection, searching does nothing.
            if (string.IsNullOrEmpty(currentZrCode)) return;
            PageInfo pageInfo = BllSampleLog.GetPageInfo(currentZrCode, cmbSelectType.Text, txbSampleID.Text, txbTrustID.Text, txbReportID.Text, ApplicationData.FC1);
            // The pager must be initialised with the new PageInfo before GetPageData, or the old
            // query's page would be returned.
            winFormPager1.Initial(pageInfo);
            DataTable dt = winFormPager1.GetPageData();
            DataGridViewBinding(dgvData, dt, true);
            
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgInfo("请选择要查看的行", "系统消息");
            }
            else
            {
                string sampleID = dgvData.SelectedRows[0].Cells["SampleID"].Value.ToString();
                string currentFlow = StringTool.GetNullValueForEmpty(dgvData.SelectedRows[0].Cells["CurrentFlow"].Value);
                string CurrentStep = dgvData.SelectedRows[0].Cells["CurrentStep"].Value.ToString();
                string AllFlow = StringTool.GetNullValueForEmpty(dgvData.SelectedRows[0].Cells["AllFlow"].Value);

                OperationTypeEnum doType = OperationTypeEnum.Look;
                // With no flow history, the row's CurrentFlow is used as it is.
                if (!string.IsNullOrEmpty(AllFlow))
                {
                    // Passes isReport as true, so completion is judged by CurrentStep against the
                    // last configured step.
                    List<string> flows = BllSampleLog.getAlreadyFlow(CurrentStep, currentFlow, AllFlow,true,ApplicationData.FC1);
                    // A single flow opens directly. Otherwise the user chooses, and an empty list
                    // still shows the chooser.
                    if (flows.Count == 1)
                    {
                        currentFlow = flows[0];
                    }
                    else
                    {
                        currentFlow = BllSampleLog.getViewDay(flows);
                    }
                }
                // Null here means the chooser was closed without a choice, so nothing opens.
                if (currentFlow != null)
                {
                    // The object must be both a Form and an IZrProcessRefelection; the casts throw
                    // if it is not.
                    object form = CreataInstance();
                    Form formx = (Form)form;
                    IZrProcessRefelection IProcessReflection = (IZrProcessRefelection)form;
                    bool initialized = IProcessReflection.Initial(sampleID, currentFlow, currentZrCode, doType, "");
                    if (initialized)
                    {

                        List<string> updateFields = this.BllSampleLog.GetUpdateField(sampleID, ApplicationData.FC1);
                        // Gives the process form the logged field names, a colour and
                        // ShowUpdateLog as the callback for showing one field's history.
                        IProcessReflection.SetLogFields(updateFields, Color.FromArgb(255, 238, 153),new ShowUpdateLogHandler(this.ShowUpdateLog));
                        formx.ShowDialog();
                    }
                }
            }
        }

        private void ShowUpdateLog(string SampleID, string FieldName)
        {
            FormUpdateLog formUpdateLog = new FormUpdateLog(SampleID, FieldName);
            formUpdateLog.ShowDialog();
        }
        private object CreataInstance()
        {
            // Loads the ZrProcess assembly by name at run time and creates FormProcess from it.
            System.Reflection.Assembly asm = System.Reflection.Assembly.Load("ZrProcess");
            object o = asm.CreateInstance("ZrProcess.FormProcess");
            return o;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            DataBinding();
        }
    }
}
