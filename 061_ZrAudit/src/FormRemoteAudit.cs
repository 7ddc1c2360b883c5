/*
 * Shows the samples waiting at one workflow step (remote approval by default), lets the user pass
 * or return them, and previews each sample's report PDF. Nothing loads at construction: the Shown
 * handler set up by showFrom calls Init, which fills the site list, and choosing a site runs
 * initSelectedSiteInfo, which builds the class tree, hooks the zoom menu, reads the batch setting,
 * creates the PassBack and binds the grid. Clicking a tree node or a query control rebinds the
 * grid. Clicking a row goes through loadReport to loadPdf and setZoom. Pass and return act on the
 * checked rows or the selected row, then call refresh, which restores the selection from
 * selectIndex. A test menu, shown only to super admins, times report creation and file retrieval,
 * both locally and through the web API.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.SystemInfo;
using BRARITOR.Base.ZrLog;
using BRARITOR.DB;
using BRARITOR.Model;
using BRARITOR.Model.Enums;
using BRARITOR.Report;
using ZR.Runtime;
using BRARITOR.Sample.Extend;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrCheckClassSetting;
using LorvoVel;
using ZrCheckFlow;
using ZrCHKFormBase;
using prireRen.PreviewPdf;
using ZrLog;
using ZrProcess;
using ZrSampleFlowCommon;
using ZrSocket;
using ZrSystemSet;
using ObbeVik.SampleFlowingReport.Flowing;
using ObbeVik.OBVIVAN.Declare.Model;
using ZrUserFormBase;
using ZrWebApi;

namespace ZrAudit
{
    public partial class FormRemoteAudit : FormListBase
    {
        /// <summary>
        /// Class codes whose samples the grid lists; the tree click handler keeps at most one code
        /// here.
        /// </summary>
        private List<string> currentZrCodes = new List<string>();
        /// <summary>
        /// Holds ListSiteInfo once Init has loaded it, and runs the sample and report list queries.
        /// </summary>
        private BllAudit bllAudit = new BllAudit();
        /// <summary>
        /// Name of the site whose remote report list was last requested.
        /// </summary>
        private string currentSiteName;
        /// <summary>
        /// 当前检验步骤：校核 or 审核 or 批准
        /// </summary>
        private string currentStep = "";
        /// <summary>
        /// Grid row index remembered from the last cell click so refresh can reselect it; -1 means
        /// none.
        /// </summary>
        private int selectIndex = -1;
        /// <summary>
        /// True when the batch setting for the current step is "是"; pass and return then act on
        /// every checked row.
        /// </summary>
        private bool isBatchOpen = false;
        /// <summary>
        /// Filter passed to every GetNeedShowSample call; the shown code only reads it.
        /// </summary>
        private StringBuilder where = new StringBuilder();
        /// <summary>
        /// Created again on each site selection, with a flag that is true when the database is
        /// Access.
        /// </summary>
        private PassBack passBack;
        /// <summary>
        /// Path of the report last given to loadPdf; used as the report side of the trust-file and
        /// report view.
        /// </summary>
        private string currentReportPdfFile;
        /// <summary>
        /// Classification byte sent with the ZrSocket notice after a pass; set from currentStep in
        /// initSelectedSiteInfo.
        /// </summary>
        private byte zrSocketDataClassify;
        /// <summary>
        /// Acrobat ActiveX viewer, created on demand when no custom previewer is loaded or the
        /// custom one fails.
        /// </summary>
        private AxAcroPDFLib.AxAcroPDF _axAcroPDF1 = null;
        /// <summary>
        /// Custom previewer loaded from the configured assembly; while it is null, loadPdf uses the
        /// ActiveX viewer.
        /// </summary>
        private IPreviewPdf iPreviewPdf = null;

        /// <summary>
        /// 设置消息接收用户
        /// </summary>
        private Dictionary<string, string> assignUserInfo = null;

        /// <summary>
        /// Default form: remote approval, with the site panel visible.
        /// </summary>
        public FormRemoteAudit()
        {
            InitializeComponent();

            Text = "远程批准";
            currentStep = "批准";
            // Only subscribes to Shown, so a derived constructor can still change currentStep
            // before any data loads.
            showFrom();
        }

        /// <summary>
        /// 校核、审核、批准（FormAudit）：本地样品，阶段由菜单参数给出，没有站点
        /// </summary>
        protected FormRemoteAudit(string step) : this()
        {
            // The chained default constructor set "批准"; this runs afterwards and replaces the step
            // before Shown fires.
            Text = currentStep = step;
            // Hides the site picker, so no site selection triggers initSelectedSiteInfo from this
            // form.
            panel1.Visible = false;
        }

        /// <summary>
        /// 处理自定义预览pdf
        /// </summary>
        private void processIPreviewPdf()
        {
            // Assembly path is relative to the startup folder, taken from
            // UserConfig.PdfPreviewAssembly.
            var pdfPreviewAssembly = Path.Combine(ApplicationData.StartupPath, UserConfig.PdfPreviewAssembly);
            if (File.Exists(pdfPreviewAssembly))
            {
                var ass = Assembly.LoadFile(pdfPreviewAssembly);
                // Takes the first type that implements IPreviewPdf and creates a non-null
                // instance. If none does, iPreviewPdf stays null and loadPdf later creates the
                // ActiveX viewer.
                foreach (Type type in ass.GetTypes())
                {
                    if (type.GetInterfaces().Contains(typeof(IPreviewPdf)))
                    {
                        iPreviewPdf = Activator.CreateInstance(type) as IPreviewPdf;
                        if (iPreviewPdf != null)
                        {
                            var view = iPreviewPdf.GetControl();
                            panPdf.Controls.Add(view);
                            // The control is docked to fill the PDF panel below the zoom toolbar.
                            view.Parent = panPdf;
                            view.Dock = DockStyle.Fill;
                            break;
                        }
                    }
                }
            }
            else
            {
                // No assembly file, so the ActiveX viewer is created now.
                createDefaultPreviewPdf();
            }
        }

        private void showFrom()
        {
            // Deferred to Shown so the grid, site list and previewer are set up once the form is
            // on screen.
            Shown += (s, e) =>
            {
                // The grid must not be read-only as a whole, or the 选择 checkboxes could not be
                // ticked; bindingData re-locks the other columns.
                dgvData.ReadOnly = false;
                dgvData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
                SetDataGridViewBinding(dgvData, null);
                // The test drop-down is shown only to super admins.
                toolStripDropDownButton1.Visible = ApplicationData.IsSuperAdmin;

                // Init runs before the previewer is created; the grid is not filled until a site
                // is chosen.
                Init();

                processIPreviewPdf();
            };
        }

        /// <summary>
        /// Loads all sites for ApplicationData.FC1. On a null result the combo stays empty and gets
        /// no change handler, so the grid never fills.
        /// </summary>
        public override void Init()
        {
            bllAudit.ListSiteInfo = bllAudit.GetAllSite(ApplicationData.FC1);
            if (bllAudit.ListSiteInfo == null) return;

            cmbSite.Items.AddRange(bllAudit.ListSiteInfo.Select(i => i.Name).ToArray());
            // Every change of site runs the full setup in initSelectedSiteInfo again.
            cmbSite.SelectedIndexChanged += (s, e) => initSelectedSiteInfo();
        }

        /// <summary>
        /// Per-site setup; protected, so derived forms can call it. Steps run in order: socket
        /// classification, tree, zoom events, batch mode, PassBack, first binding.
        /// </summary>
        protected void initSelectedSiteInfo()
        {
            // The broadcast names the step passed, as 试验's pass sends 2 (ZrSocket's branches 2-5).
            zrSocketDataClassify = (byte)(Array.IndexOf(new[] { "试验", "校核", "审核", "批准" }, currentStep) + 2);
            // initTree and initEvent add their handlers again on every call.
            initTree();
            initEvent();

            // The config key name is "批量" plus the step, e.g. "批量批准". Enum.Parse throws if
            // ConfigKey has no such member.
            var typekey = (ConfigKey)Enum.Parse(typeof(ConfigKey), "批量" + currentStep);
            var isbatch = GetValue.Get(typekey);
            if (isbatch == "是")
            {
                isBatchOpen = true;
            }
            else
            {
                // Without batch mode the checkbox column is hidden and the actions use only the
                // selected row.
                dgvData.Columns["选择"].Visible = false;
            }

            passBack = new PassBack(BRARITOR.Runtime.DBConnInfo.DBConnClassify == DBConnClassify.Access);

            // bindingData runs with whatever class codes are already chosen, possibly none.
            bindingData();
        }

        private void createDefaultPreviewPdf()
        {
            // The ActiveX control is parented and docked in panPdf and fills it; iPreviewPdf is
            // set to null.
            _axAcroPDF1 = new AxAcroPDFLib.AxAcroPDF();
            _axAcroPDF1.Parent = panPdf;
            _axAcroPDF1.Dock = DockStyle.Fill;
            iPreviewPdf = null;
        }

        /// <summary>
        /// Shows a report. An empty path only warns and keeps the previous currentReportPdfFile.
        /// Otherwise the path is recorded and loaded by the custom previewer, falling back to
        /// Acrobat.
        /// </summary>
        private void loadPdf(string pdfFile)
        {
            Action load_default = () =>
            {
                // Creates the ActiveX viewer lazily, e.g. after a custom previewer loaded but then
                // failed.
                if (_axAcroPDF1 == null) createDefaultPreviewPdf();
                ZrLog4Net.File.WriteLine("load_default:" + pdfFile, GetType());
                try
                {
                    _axAcroPDF1.LoadFile(pdfFile);
                    _axAcroPDF1.Visible = true;
                    tsMain.Visible = true;
                }
                catch (System.Exception ex)
                {
                    // A load failure hides both the viewer and the zoom toolbar instead of showing
                    // an error.
                    ZrLog4Net.File.WriteLine(ex.StackTrace, GetType());
                    _axAcroPDF1.Visible = false;
                    tsMain.Visible = false;
                }
            };
            Action load_costom = () =>
            {
                try
                {
                    // The custom previewer reports failure as a non-empty string, which falls back
                    // to the ActiveX viewer.
                    var result = iPreviewPdf.LoadFile(pdfFile);
                    if (!string.IsNullOrEmpty(result)) load_default();
                }
                catch (System.Exception ex)
                {
                    ZrLog4Net.File.WriteLine(ex.StackTrace, GetType());
                    // Hides the ActiveX viewer and the toolbar first; load_default shows them
                    // again if its own load succeeds.
                    if (_axAcroPDF1 != null) _axAcroPDF1.Visible = false;
                    tsMain.Visible = false;
                    load_default();
                }
            };

            if (string.IsNullOrEmpty(pdfFile))
            {
                MsgShow.MsgWarm("未生成报告文件，请检查报告模板设置或联系管理员。");
            }
            else
            {
                currentReportPdfFile = pdfFile;

                if (iPreviewPdf == null)
                {
                    load_default();
                }
                else
                {
                    load_costom();
                }
            }

        }

        /// <summary>
        /// Limits the tree to class codes the current user may handle at this step, then shows the
        /// codes the flow helper selects for the step.
        /// </summary>
        private void initTree()
        {
            LorvoVel.Extend.FilterZrCode(lorvoVel1, ApplicationData.CurrentUserCode, currentStep, ApplicationData.FC1);
            var showZrCode = ObbeVik.SampleFlowingReport.Flowing.Helper.GetNeedShowTreeZrCode(currentStep, ApplicationData.FC1);
            lorvoVel1.Init(showZrCode);
            // Subscribed on every call, and each site change calls this again.
            lorvoVel1.CKTreeClickEvent += new LorvoVel.CheckClassTreeForUser.CKTreeClickHandler(lorvoVel1_CKTreeClickEvent);
        }

        /// <summary>
        /// Wires each zoom menu entry to setZoom; separators are not ToolStripDropDownItem and are
        /// skipped.
        /// </summary>
        private void initEvent()
        {
            foreach (var item in tsbZoom.DropDownItems)
            {
                if (!(item is ToolStripDropDownItem)) continue;
                (item as ToolStripDropDownItem).Click += new EventHandler((s, e) => setZoom(s));
            }
        }

        /// <summary>
        /// Only class nodes change the list. Clicking the class already shown returns early,
        /// keeping the grid and selectIndex.
        /// </summary>
        void lorvoVel1_CKTreeClickEvent(LorvoVel.ClassTreeOut checkClassOut)
        {
            if (checkClassOut.IsCheckClass)
            {
                if (currentZrCodes.HasItem() && currentZrCodes[0] == checkClassOut.ZrCode) return;
                currentZrCodes.Clear();
                currentZrCodes.Add(checkClassOut.ZrCode);
                // A new class means row indexes from the old list no longer apply.
                selectIndex = -1;
                bindingData();
            }
        }

        /// <summary>
        /// Fills the grid for the current codes, step and filter. A null result leaves the grid as
        /// it was.
        /// </summary>
        private void bindingData()
        {
            var tuple = bllAudit.GetNeedShowSample(currentZrCodes, currentStep, ApplicationData.FC1, where);
            if (tuple == null) return;
            DataGridViewBinding(dgvData, tuple.Item1);
            dgvData.ClearSelection();
            // Starts at 1, so only the first column, the 选择 checkbox in designer order, stays
            // editable.
            for (int i = 1; i < dgvData.Columns.Count; i++)
            {
                dgvData.Columns[i].ReadOnly = true;
            }

        }

        /// <summary>
        /// In batch mode every checked row is returned; with nothing checked, or batch mode off,
        /// the selected row is used. Then the grid is refreshed once.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            if (!MsgShow.MsgOK("是否确定退回所选样品")) return;

            var updateFlag = false;
            if (isBatchOpen)
            {
                for (int i = 0; i < dgvData.Rows.Count; i++)
                {
                    // EditedFormattedValue also counts a checkbox whose edit is not yet committed
                    // to the cell.
                    if ((bool)dgvData.Rows[i].Cells["选择"].EditedFormattedValue)
                    {
                        backData(dgvData.Rows[i]);
                        updateFlag = true;
                    }
                }
            }

            if (updateFlag)
            {
                refresh();
            }
            else
            {
                // Fallback path: reached when batch mode is off or no checkbox is ticked.
                if (dgvData.SelectedRows.Count > 0)
                {
                    backData(dgvData.SelectedRows[0]);
                    updateFlag = true;
                    refresh();
                }

                if (!updateFlag) MsgShow.ShowSelectRowToUpdate();
            }
        }

        /// <summary>
        /// Asks for a reason for each sample, so a batch return shows one dialog per checked row.
        /// An empty reason skips that sample.
        /// </summary>
        private void backData(DataGridViewRow dgvr)
        {
            var sampleID = dgvr.Cells["SampleID"].Value.ToString();
            var fromReason = new FormReason();
            fromReason.Text = fromReason.Text + ":" + sampleID;
            var reason = fromReason.MyShowDialog();
            if (string.IsNullOrEmpty(reason)) return;
            var tuple = getRowData(dgvr);
            var keyInfo = tuple.Item1;
            var flowInfo = tuple.Item2;
            // The flow factory picks the step to return to from the class code and the current
            // step.
            var backStep = ZrCheckFlowFactory.CreateInstace().GetBackStep(keyInfo.ZRCode, flowInfo.Step, ApplicationData.FC1);
            var sampleFlowing = new SampleFlowing()
            {
                SampleKeyInfo = keyInfo,
                SampleFlowInfo = flowInfo,
                PrevAgeDay = flowInfo.NowAgeDay,
                PrevStep = backStep,
                Reason = reason,
                FC = ApplicationData.FC1
            };
            ObbeVik.SampleFlowingReport.Flowing.Helper.SetBaseModel(sampleFlowing);
            // PassBack returns an empty string on success and an error text otherwise.
            var result = passBack.Back(sampleFlowing, null);
            if (!string.IsNullOrEmpty(result))
            {
                MsgShow.MsgError(result);
            }
        }

        /// <summary>
        /// Same row selection rules as btnBack_Click. assignUserInfo is cleared first so the first
        /// sample's assignment choice is reused for the rest of this batch.
        /// </summary>
        private void btnPass_Click(object sender, EventArgs e)
        {
            if (!MsgShow.MsgOK("是否确定通过所选样品")) return;

            var updateFlag = false;
            assignUserInfo = null;
            if (isBatchOpen)
            {
                for (int i = 0; i < dgvData.Rows.Count; i++)
                {
                    if ((bool)dgvData.Rows[i].Cells["选择"].EditedFormattedValue)
                    {
                        passData(dgvData.Rows[i]);
                        updateFlag = true;
                    }
                }
            }

            if (updateFlag)
            {
                refresh();
            }
            else
            {
                if (dgvData.SelectedRows.Count > 0)
                {
                    passData(dgvData.SelectedRows[0]);
                    updateFlag = true;
                    refresh();
                }

                if (!updateFlag) MsgShow.ShowSelectRowToUpdate();
            }
        }

        /// <summary>
        /// Passes one sample on: checks the task is the user's and the result allows passing, fills
        /// the next step and optional sign image and assignees, calls Pass, then sends the socket
        /// notice.
        /// </summary>
        private void passData(DataGridViewRow dgvr)
        {
            var tuple = getRowData(dgvr);
            var keyInfo = tuple.Item1;
            var flowInfo = tuple.Item2;
            var zrCode = dgvr.Cells["ZrCode"].Value.ToString();

            var flag = keyInfo.SampleID.IsMyTask(zrCode, currentStep, flowInfo.NowAgeDay, ApplicationData.FC1);

            // IsMyTask returns 0 when the task is not assigned to the current user; the sample is
            // skipped.
            if (flag == 0)
            {
                MsgShow.MsgError("当前任务未分配给您，暂不能处理。");
                return;
            }

            var checkResult = dgvr.Cells["CheckResultValue"].Value.ToString();
            // The helper decides whether this result value may pass; on false the sample is
            // skipped with no further message here.
            if (!ZrCheckClassSetting.Helper.CheckResultIsCanPass(keyInfo.SampleID, checkResult, zrCode, true)) return;

            // Next age day and step come from the flow definition through out parameters, given
            // all age days, the current age day and the step.
            ZrCheckFlowFactory.CreateInstace().GetNextStep(keyInfo.ZRCode, flowInfo.AllAgeDay, flowInfo.NowAgeDay, flowInfo.Step, out string nextStepAge, out string nextStepName, ApplicationData.FC1);
            var sampleFlowing = new SampleFlowing()
            {
                SampleKeyInfo = keyInfo,
                SampleFlowInfo = flowInfo,
                NextAgeDay = nextStepAge,
                NextStep = nextStepName,
                FC = ApplicationData.FC1
            };


            var stepNextGetAssignPersonInfo = new ObbeVik.SampleFlowingReport.Flowing.StepNextGetAssignPersonInfo();

            ObbeVik.SampleFlowingReport.Flowing.Helper.SetBaseModel(sampleFlowing);
            // A file named approver_sign.png in the startup folder, if present, is attached as a
            // Base64 sign image.
            var signImgPath = Path.Combine(ApplicationData.StartupPath, "approver_sign.png");
            if (File.Exists(signImgPath))
            {
                sampleFlowing.SignImage = FileHelper.GetFileBase64String(signImgPath);
            }

            if (stepNextGetAssignPersonInfo.IsOpen(sampleFlowing))
            {
                if (assignUserInfo == null)
                {
                    // Asks the assignment step once per batch. The result "false" aborts silently,
                    // any other non-empty text is shown as an error, and an empty result keeps the
                    // chosen users.
                    var result_assignUserInfo = stepNextGetAssignPersonInfo.SetFlowingAssignInfo(sampleFlowing);
                    if (!string.IsNullOrEmpty(result_assignUserInfo) && result_assignUserInfo != "false")
                    {
                        MsgShow.MsgError(result_assignUserInfo);
                        return;
                    }
                    if (result_assignUserInfo == "false")
                    {
                        return;
                    }
                    assignUserInfo = sampleFlowing.AssignUserInfo;
                }
                else
                {
                    // Later rows in the same batch reuse the users chosen for the first row.
                    sampleFlowing.AssignUserInfo = assignUserInfo;
                }
            }

            var result = passBack.Pass(sampleFlowing);
            if (!string.IsNullOrEmpty(result))
            {
                MsgShow.MsgError(result);
            }
            string cnOpenIdList = null;
            if (sampleFlowing.AssignUserInfo != null)
            {
                // Joins the assigned user keys with commas, e.g. keys a and b give "a,b"; it stays
                // null when nobody is assigned.
                cnOpenIdList = string.Join(",", sampleFlowing.AssignUserInfo.Select(i => i.Key).ToList());
            }
            ZrSocket.Helper.Send(true, zrSocketDataClassify, sampleFlowing.SampleKeyInfo.ZRCode, sampleFlowing.SampleKeyInfo.SampleID, cnOpenIdList, null);

        }

        /// <summary>
        /// Builds the key and flow models from the grid cells. The step comes from currentStep, and
        /// the hidden AllFlow column gives the age-day array.
        /// </summary>
        private Tuple<SampleKeyInfo, SampleFlowInfo> getRowData(DataGridViewRow dgvr)
        {
            var keyInfo = new SampleKeyInfo()
            {
                ZRCode = dgvr.Cells["ZrCode"].Value.ToString(),
                SampleID = dgvr.Cells["SampleID"].Value.ToString(),
                TrustID = dgvr.Cells["TrustID"].Value.ToString(),
                ReportID = dgvr.Cells["ReportID"].Value.ToString()
            };
            var flowInfo = new SampleFlowInfo()
            {
                NowAgeDay = dgvr.Cells["CurrentFlow"].Value.ObjectToString(),
                Step = currentStep,
                AllAgeDay = dgvr.Cells["AllFlow"].Value.AllAgeDayToArray()
            };
            return new Tuple<SampleKeyInfo, SampleFlowInfo>(keyInfo, flowInfo);
        }

        /// <summary>
        /// Rebinds and then restores the selection. If the list shrank, e.g. selectIndex 5 with 3
        /// rows left, row 2 is selected and selectIndex becomes 2.
        /// </summary>
        private void refresh()
        {
            bindingData();

            if (dgvData.Rows.Count > 0 && selectIndex >= 0)
            {
                for (int i = 0; i < dgvData.Rows.Count; i++)
                {
                    // bindingData already cleared the selection; this loop clears every row's
                    // Selected flag once more.
                    dgvData.Rows[i].Selected = false;
                }

                if (dgvData.Rows.Count > selectIndex)
                {
                    dgvData.Rows[selectIndex].Selected = true;
                }
                else
                {
                    dgvData.Rows[dgvData.Rows.Count - 1].Selected = true;
                    selectIndex = dgvData.Rows.Count - 1;
                }
            }
        }

        /// <summary>
        /// Opens the process form read-only for the selected row; the factory may return null, in
        /// which case nothing opens.
        /// </summary>
        private void btnView_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToView();
                return;
            }

            var sampleID = dgvData.SelectedRows[0].Cells["SampleID"].Value.ToString();
            var zrCode = dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString();
            var currentFlow = dgvData.SelectedRows[0].Cells["CurrentFlow"].Value.ObjectToString();

            var fromProcess = ZrProcessFactory.CreateInstace().ShowProcessForm(sampleID, currentFlow, zrCode, OperationTypeEnum.View);
            if (fromProcess != null) fromProcess.ShowDialog();
        }

        private void btnChangeShow_Click(object sender, EventArgs e)
        {
            // Shows or hides the class tree panel of splitContainer1.
            ZrUserFormBase.Helper.HideShowCKTree(sender, splitContainer1);
        }

        /// <summary>
        /// Regenerates the report locally, reloads it, and writes the elapsed milliseconds to the
        /// debug output.
        /// </summary>
        private void btnCreateReport_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0) return;
            var sw = new Stopwatch();
            sw.Start();
            loadReport(true);
            Debug.WriteLine("CreateReport:{0}ms", sw.ElapsedMilliseconds);
        }

        /// <summary>
        /// Test path: builds the same models as getRowData without FC, creates the report through
        /// the web API, then loads the PDF with the local Get call.
        /// </summary>
        private void loadReport_WebApiTest(bool isReCreate)
        {
            var dgvr = dgvData.SelectedRows[0];
            var keyInfo = new SampleKeyInfo()
            {
                ZRCode = dgvr.Cells["ZrCode"].Value.ToString(),
                SampleID = dgvr.Cells["SampleID"].Value.ToString(),
                TrustID = dgvr.Cells["TrustID"].Value.ToString(),
                ReportID = dgvr.Cells["ReportID"].Value.ToString()
            };
            var flowInfo = new SampleFlowInfo()
            {
                NowAgeDay = dgvr.Cells["CurrentFlow"].Value.ObjectToString(),
                Step = currentStep,
                AllAgeDay = dgvr.Cells["AllFlow"].Value.AllAgeDayToArray()
            };

            var sampleFlowing = new SampleFlowing()
            {
                SampleKeyInfo = keyInfo,
                SampleFlowInfo = flowInfo
            };
            ObbeVik.SampleFlowingReport.Flowing.Helper.SetBaseModel(sampleFlowing);

            if (isReCreate)
            {
                var result = new ZrWebApi.Sample().CreateReport(sampleFlowing);
                if (!string.IsNullOrEmpty(result))
                {
                    MsgShow.MsgError(result);
                }
                else
                {
                    MsgTips.Show("操作成功.");
                }
            }

            var pdfFile = Get.BySampleIDPdf(keyInfo.ZRCode, flowInfo.NowAgeDay, keyInfo.SampleID, SampleFileEnum.报告.ToString(), ApplicationData.FC1);
            loadPdf(pdfFile);
            setZoom(null);
        }

        /// <summary>
        /// Requires a selected row. With isReCreate the report is built again first, then the PDF
        /// path is fetched and shown at the current zoom.
        /// </summary>
        private void loadReport(bool isReCreate)
        {
            var currentFlow = dgvData.SelectedRows[0].Cells["CurrentFlow"].Value.ObjectToString();
            var sampleID = dgvData.SelectedRows[0].Cells["SampleID"].Value.ToString();
            var zrCode = dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString();

            if (isReCreate)
            {
                Create.BySampleID(zrCode, sampleID, currentFlow, ApplicationData.FC1);
            }
            var pdfFile = Get.BySampleIDPdf(zrCode, currentFlow, sampleID, SampleFileEnum.报告.ToString(), ApplicationData.FC1);
            loadPdf(pdfFile);
            setZoom(null);
        }

        /// <summary>
        /// Reads the zoom from the toolbar label, or from the clicked item first. "页宽" maps to 100,
        /// and "125%" or "125％" becomes 125.
        /// </summary>
        private void setZoom(object sender)
        {
            var zoomStr = "";
            if (sender != null)
            {
                var send = sender as ToolStripDropDownItem;
                tsbZoom.Text = send.Text;
            }
            zoomStr = tsbZoom.Text == "页宽" ? "100" : tsbZoom.Text.Trim(new char[] { '%', '％' }).Trim();


            // Only the ActiveX viewer is zoomed; a custom previewer ignores this setting.
            if (_axAcroPDF1 != null)
            {
                _axAcroPDF1.setZoom(zoomStr.ToFloat());
            }
        }

        private void dgvData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0) return;
            // Remembers the row for refresh, then shows its existing report without building it
            // again.
            selectIndex = dgvData.SelectedRows[0].Index;

            if (dgvData.SelectedRows.Count > 0)
                loadReport(false);
        }

        private void dgvData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            btnView_Click(null, null);
        }

        /// <summary>
        /// Edit needs a selected row and a non-empty reason; the process form opens in modify mode
        /// only if Initial returns true.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToUpdate();
                return;
            }
            var updateReason = getUpdateReason();
            if (string.IsNullOrEmpty(updateReason)) return;

            var sampleID = dgvData.SelectedRows[0].Cells["SampleID"].Value.ToString();
            var currentFlow = dgvData.SelectedRows[0].Cells["CurrentFlow"].Value.ObjectToString();
            var zrCode = dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString();
            var fromProcess = new FormProcess();
            fromProcess.ModifyReason = updateReason;
            var flag = fromProcess.Initial(sampleID, currentFlow, zrCode, OperationTypeEnum.Modify, currentStep);
            if (flag)
            {
                fromProcess.ShowDialog();
            }
        }

        /// <summary>
        /// Returns null when no row is selected or the reason dialog gives an empty string.
        /// </summary>
        private string getUpdateReason()
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgInfo("请选择要查看的行");
                return null;
            }
            else
            {
                var fromReason = new FormReason();
                var reason = fromReason.MyShowDialog();
                if (string.IsNullOrEmpty(reason))
                {
                    return null;
                }
                else return reason;
            }
        }

        private void btnCheckLog_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows == null || dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgError("请选择要查看的行。");
                return;
            }
            var sampleID = dgvData.SelectedRows[0].Cells["SampleID"].Value.ToString();
            var zrCode = dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString();
            ZrLogFactory.ShowCheckLog(sampleID, zrCode);
        }

        private void panPdf_Click(object sender, EventArgs e)
        {
            // Shows the panel's width and height in a message box.
            MessageBox.Show(string.Format("{0},{1}", panPdf.Width, panPdf.Height));
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            bindingData();
        }

        /// <summary>
        /// Enter ('\r') runs the same reload as the 查询 button.
        /// </summary>
        private void txtSampleID_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                bindingData();
            }
        }

        /// <summary>
        /// Runs on a worker thread: 50 sequential web API builds of the shared test model, stopping
        /// at the first error. Elapsed time is whole seconds, e.g. 2500 ms gives 2.
        /// </summary>
        private void createReportByWebApiTest()
        {
            bool failed = false;
            Stopwatch sw = new Stopwatch();
            sw.Start();
            for (int i = 0; i < 50; i++)
            {
                var result = new ZrWebApi.Sample().CreateReport(sampleFlowingForWebApiTest);
                if (!string.IsNullOrEmpty(result))
                {
                    MsgShow.MsgError(result);
                    failed = true;
                    break;
                }
                Debug.WriteLine("createReportByWebApiTest,线程ID：{0},i:{1},距离开始耗时：{2} 秒", Thread.CurrentThread.ManagedThreadId, i, (sw.ElapsedMilliseconds / 1000));
            }
            if (!failed)
            {
                Debug.WriteLine("createReportByWebApiTest,线程ID：{0},处理完成，总耗时:{1} 秒", Thread.CurrentThread.ManagedThreadId, (sw.ElapsedMilliseconds / 1000));

            }

        }

        /// <summary>
        /// Set by api1050ToolStripMenuItem_Click and read by all test threads at once.
        /// </summary>
        private SampleFlowing sampleFlowingForWebApiTest;

        private void apiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0) return;
            loadReport_WebApiTest(true);
        }

        /// <summary>
        /// Starts 10 threads of 50 calls each, 500 web API report builds in all, matching the menu
        /// text "10*50".
        /// </summary>
        private void api1050ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var dgvr = dgvData.SelectedRows[0];
            var keyInfo = new SampleKeyInfo()
            {
                ZRCode = dgvr.Cells["ZrCode"].Value.ToString(),
                SampleID = dgvr.Cells["SampleID"].Value.ToString(),
                TrustID = dgvr.Cells["TrustID"].Value.ToString(),
                ReportID = dgvr.Cells["ReportID"].Value.ToString()
            };
            var flowInfo = new SampleFlowInfo()
            {
                NowAgeDay = dgvr.Cells["CurrentFlow"].Value.ObjectToString(),
                Step = currentStep,
                AllAgeDay = dgvr.Cells["AllFlow"].Value.AllAgeDayToArray()
            };

            sampleFlowingForWebApiTest = new SampleFlowing()
            {
                SampleKeyInfo = keyInfo,
                SampleFlowInfo = flowInfo
            };
            ObbeVik.SampleFlowingReport.Flowing.Helper.SetBaseModel(sampleFlowingForWebApiTest);

            for (int i = 0; i < 10; i++)
            {
                new Thread(createReportByWebApiTest).Start();
            }
        }

        /// <summary>
        /// Builds the selected report 20 times in a row and lists each time plus the total and
        /// average. The average is total / n / 1000, e.g. 30000 ms gives 1.5 seconds.
        /// </summary>
        private void 本地生成报告时间测试ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var loading = new Loading();
            var currentFlow = dgvData.SelectedRows[0].Cells["CurrentFlow"].Value.ObjectToString();
            var sampleID = dgvData.SelectedRows[0].Cells["SampleID"].Value.ToString();
            var zrCode = dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString();

            var n = 20;
            List<double> listTimes = new List<double>();

            var sw = new Stopwatch();
            sw.Start();
            for (int i = 0; i < n; i++)
            {
                var swItem = new Stopwatch();
                swItem.Start();
                var result = Create.BySampleID(zrCode, sampleID, currentFlow, ApplicationData.FC1);
                swItem.Stop();
                listTimes.Add(swItem.ElapsedMilliseconds);
            }
            sw.Stop();
            double time = sw.ElapsedMilliseconds;

            List<string> listTimer = new List<string>();
            var no = 1;
            foreach (var timeItem in listTimes)
            {
                listTimer.Add($"第 {no} 次生成报告耗时：{timeItem / 1000.0} 秒");
                no++;
            }
            listTimer.Add($"{n} 次生成报告总耗时：{time / 1000.0} 秒，平均每次耗时：{(time / n / 1000.0)} 秒");

            loading.HideLoading();
            MsgShow.MsgInfo(string.Join(Environment.NewLine, listTimer));
        }

        /// <summary>
        /// Same timing as the build test, but only fetches the existing PDF path each time.
        /// </summary>
        private void 本地获取报告时间测试ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var loading = new Loading();
            var currentFlow = dgvData.SelectedRows[0].Cells["CurrentFlow"].Value.ObjectToString();
            var sampleID = dgvData.SelectedRows[0].Cells["SampleID"].Value.ToString();
            var zrCode = dgvData.SelectedRows[0].Cells["ZrCode"].Value.ToString();

            var n = 20;
            List<double> listTimes = new List<double>();

            var sw = new Stopwatch();
            sw.Start();
            for (int i = 0; i < n; i++)
            {
                var swItem = new Stopwatch();
                swItem.Start();
                var pdfFile = Get.BySampleIDPdf(zrCode, currentFlow, sampleID, SampleFileEnum.报告.ToString(), ApplicationData.FC1);
                swItem.Stop();
                listTimes.Add(swItem.ElapsedMilliseconds);
            }
            sw.Stop();
            double time = sw.ElapsedMilliseconds;

            List<string> listTimer = new List<string>();
            var no = 1;
            foreach (var timeItem in listTimes)
            {
                listTimer.Add($"第 {no} 次获取报告耗时：{timeItem / 1000.0} 秒");
                no++;
            }
            listTimer.Add($"{n} 次获取报告总耗时：{time / 1000.0} 秒，平均每次耗时：{(time / n / 1000.0)} 秒");

            loading.HideLoading();
            MsgShow.MsgInfo(string.Join(Environment.NewLine, listTimer));
        }

        /// <summary>
        /// Opens each non-empty returned path with its associated program through Process.Start.
        /// </summary>
        private void localGetSampleFile(string classify)
        {
            var pdfs = getSampleFile(classify);
            if (pdfs != null && pdfs.Count > 0)
            {
                foreach (var pdf in pdfs)
                {
                    if (string.IsNullOrEmpty(pdf)) continue;
                    Process.Start(pdf);
                }
            }
            else
            {
                MsgShow.MsgError("没有生成" + classify);
            }
        }

        private void webapiGetSampleFile(string classify)
        {
            var model = getSampleFileModel(classify);
            var tuple = new ZrWebApi.Sample().GetSampleFile(model);

            // An empty file list is checked before the error text, so an error with no files shows
            // only the "没有生成" message.
            if (tuple == null || tuple.Item2.NotHasItem())
            {
                MsgShow.MsgError("没有生成" + classify);
            }
            else if (tuple.Item1.IsNotBlank())
            {
                MsgShow.MsgError(tuple.Item1);
            }
            else
            {
                foreach (var pdf in tuple.Item2)
                {
                    if (string.IsNullOrEmpty(pdf)) continue;
                    Process.Start(pdf);
                }
            }
        }

        private void 本地获取委托书ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            localGetSampleFile("委托书附件");
        }

        private void webApi获取委托书ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            webapiGetSampleFile("委托书附件");
        }

        private void 本地获取记录表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            localGetSampleFile("记录表");
        }

        private void webApi获取记录表ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            webapiGetSampleFile("记录表");
        }

        private void 本地获取试验流转单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            localGetSampleFile("试验流转单");
        }

        private void webApi获取试验流转单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            webapiGetSampleFile("试验流转单");
        }

        /// <summary>
        /// Builds the file request for the selected row; the Sample constructor takes class code,
        /// sample ID, age day, report ID, FC and trust ID in that order.
        /// </summary>
        private SampleFile<BRARITOR.Model.Sample> getSampleFileModel(string classify)
        {
            var dgvr = dgvData.SelectedRows[0];

            var keyInfo = new SampleKeyInfo()
            {
                ZRCode = dgvr.Cells["ZrCode"].Value.ToString(),
                SampleID = dgvr.Cells["SampleID"].Value.ToString(),
                TrustID = dgvr.Cells["TrustID"].Value.ToString(),
                ReportID = dgvr.Cells["ReportID"].Value.ToString()
            };
            var flowInfo = new SampleFlowInfo()
            {
                NowAgeDay = dgvr.Cells["CurrentFlow"].Value.ObjectToString(),
                Step = currentStep,
                AllAgeDay = dgvr.Cells["AllFlow"].Value.AllAgeDayToArray()
            };

            return new SampleFile<BRARITOR.Model.Sample>()
            {
                Sample = new BRARITOR.Model.Sample(
                    keyInfo.ZRCode,
                    keyInfo.SampleID,
                    flowInfo.NowAgeDay,
                    keyInfo.ReportID,
                    ApplicationData.FC1,
                    keyInfo.TrustID),
                ReportType = classify
            };
        }

        /// <summary>
        /// The Get call passes true along with the model and returns the list of file paths.
        /// </summary>
        private List<string> getSampleFile(string classify)
        {
            var model = getSampleFileModel(classify);
            var get = new BRARITOR.Report.SampleFile.Get(model, true);
            return get.GetSampleFile();
        }

        /// <summary>
        /// The first path decides the viewer: a path ending in "pdf" (any case) opens that one file
        /// in PdfPreview, otherwise all paths go to the picture viewer.
        /// </summary>
        private void showSampleFile(string classify)
        {
            var pdfs = getSampleFile(classify);
            if (pdfs == null || pdfs.Count == 0 || pdfs[0] == "")
            {
                MsgShow.MsgInfo("无数据，请检查是否已经上传或者配置模版。");
                return;
            }
            if (pdfs[0].ToLower().EndsWith("pdf"))
            {
                new PdfPreview(pdfs[0], ApplicationData.AppIcon, MdiParent);
            }
            else
            {
                var fromViewPicture = new FormViewPicture(pdfs);
                fromViewPicture.MdiParent = MdiParent;
                fromViewPicture.Show();
            }
        }



        private void btnShowTrustFile_Click(object sender, EventArgs e)
        {

        }

        private void btnShowRecord_Click(object sender, EventArgs e)
        {
            showSampleFile("记录表");
        }

        private void 查看委托书与报告ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Fetches the trust files; the report side uses the path last loaded by loadPdf, which
            // is null if no report has been shown yet.
            var trustFiles = getSampleFile("委托书");
            // Only the first trust file is shown next to the report. A null or empty list shows
            // the report alone.
            var form = new FormTwoPdfPreview(currentReportPdfFile, trustFiles == null || trustFiles.Count == 0 ? null : trustFiles[0]);
            form.Show();
        }

        private void 查看委托书ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showSampleFile("委托书");
        }

        /// <summary>
        /// Remote path: loads the chosen site's report list and binds it as the grid's DataSource
        /// directly, hiding the RowID column. An error text is shown and the grid is left
        /// unchanged.
        /// </summary>
        private void btnRefreshSite_Click(object sender, EventArgs e)
        {
            if (cmbSite.SelectedIndex == -1)
            {
                MsgShow.MsgWarm("请选择站点。");
                return;
            }
            var loading = new Loading();

            currentSiteName = cmbSite.Text;
            var jsonTuple = bllAudit.GetReportList(currentSiteName);
            // Item1 carries the error text; on success it is empty and Item2 holds the list.
            if (!string.IsNullOrEmpty(jsonTuple.Item1))
            {
                loading.HideLoading();
                MsgShow.MsgWarm(jsonTuple.Item1);
                return;
            }

            dgvData.DataSource = jsonTuple.Item2;
            ZrUserFormBase.Helper.HideDataGridViewColumns(dgvData, "RowID");

            loading.HideLoading();
        }

        private void FormRemoteAudit_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only the custom previewer is disposed here; the ActiveX control is a child of
            // panPdf.
            if (iPreviewPdf != null) iPreviewPdf.Dispose();
            GC.Collect();
        }
    }
}
