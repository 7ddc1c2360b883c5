/*
 * Drives the trial-processing dialog for one sample. Initial loads the sample row, builds five
 * embedded sub-forms on tab pages, fills each from the same DataTable, and merges their control
 * maps into _dictAllCustomCtrlItem, which later steps look up by key. Initial has to run before
 * the form is shown, because the Shown handlers and the toolbar buttons read the fields it sets.
 * The save buttons go through saveData. It collects parallel lists of SQL text and parameter lists
 * from the sub-forms and helpers, can copy them for the other samples of the same trust, and runs
 * everything in one transaction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using JalleLor.DataInputService;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Model;
using ZR.Runtime;
using BRARITOR.Sample.Extend;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrCheckParameterTable;
using ZrCHKCommonFrom;
using ZrCHKFormBase;
using ZrCommon;
using ZrCommon.FJJGOperate;
using ZrCurve;
using ZrLog;
using ZrProcessInterface;
using ZrSampleFlowCommon;
using ZrSampleLog;
using ZrSocket;
using ObbeVik.Infrastructure.Models;
using Stopwatch = System.Diagnostics.Stopwatch;
using Exception = System.Exception;
using BaseResult = BRARITOR.Model.BaseResult;

namespace ZrProcess
{
    public class FormProcess : ZrUserFormBase.FormListBase, ZrProcessInterface.IZrProcessRefelection
    {
        #region 变量
        /// <summary>
        /// Created from the window handle in the constructor. It is hidden by the last Shown
        /// handler, by FormClosed, and by hideLoading on each early return from Initial.
        /// </summary>
        private BRARITOR.Base.CommonFunctions.Loading loading;
        /// <summary>
        /// Set once calcAgeDay has attached its change handlers. Later recalculations triggered by
        /// those handlers then do not attach the same handlers again.
        /// </summary>
        bool _isBindEventCalcAgeDay = false;
        bool _isSaveSuccess = false;
        /// <summary>
        /// 修改原因
        /// </summary>
        public string ModifyReason = "";
        /// <summary>
        /// -1 means not yet queried. saveData asks ReportIsLocking only while the value is -1 and
        /// keeps the answer, so later saves reuse it. A value of 1 adds the unlock statement to
        /// every save.
        /// </summary>
        public int LockReportStatus = -1;
        string _currentZrCode;
        string _sampleCode;
        string _sampleID;
        string _trustID;
        string _curveSampeID;
        /// <summary>
        /// Parsed from the sample row's AllFlow column in Initial. It is passed to the
        /// check-process and common sub-forms, to report-ID creation and to the flow records.
        /// </summary>
        string[] _allAgeDay;
        string _nowAgeDay;
        /// <summary>
        /// Compared with "试验" and "收样确认" in btnSave_Click. Passed to flow, log and interface
        /// statements as the step being left.
        /// </summary>
        string _currentStep = "试验";

        BllZrProcess _bllZrProcess = new BllZrProcess();
        BllCheckClassData _bllCheckClassData = new BllCheckClassData();
        BllCreateUISql _bllCreateUISql = new BllCreateUISql();
        OperationTypeEnum _currentOperationType;
        CHKFormBase _ucCheckSampleInfo;
        CHKProessFormBase _ucCheckProcessInfo;
        ProcessCommonInfoForm _ucProcessCommonInfoForm;
        ProjectInfoForm _ucProjectInfoForm;
        AuditCommonInfoForm _ucAuditForm;
        /// <summary>
        /// One dictionary instance, filled by generateDicAllCustomCtrlItem and handed to all five
        /// sub-forms. Adding or replacing an entry is therefore seen by every holder. Keys are
        /// control names; values carry Ctrl, FieldName, FieldText and TableOrder.
        /// </summary>
        Dictionary<string, CtrlItem> _dictAllCustomCtrlItem = new Dictionary<string, CtrlItem>();
        /// <summary>
        /// Set by processReportIDRecordID and never cleared afterwards. Once a trial pass has
        /// needed new IDs, every later saveData call in this form appends the SQL held in
        /// _rrIDInfo.
        /// </summary>
        bool _isNeedSaveReportOrRecordID;
        ReportIDRecordIDInfo _rrIDInfo;
        BllReportIDRecordID _bllReportIDRecordID;
        /// <summary>
        /// Cleared at the start of each saveData and filled from the flow assignment on a Trial
        /// save. btnSave_Click sends its keys, comma-joined, with the refresh notice.
        /// </summary>
        Dictionary<string, string> dictAssignUserInfo;
        /// <summary>
        /// Built lazily on the first config-based fetch, using the trust ID shown at that moment,
        /// and then reused for later fetches.
        /// </summary>
        BllTrialGather bllTrialGather;
        /// <summary>
        /// False for ScatteredDataInput, UnQualifiedWatch and UnQualifiedSignature. Those modes
        /// load no sample row, never fill the ID boxes, skip the sample-table refresh and skip the
        /// silent machine-data fetch.
        /// </summary>
        bool isProcessOpening = false;
        /// <summary>
        /// Set only by SetFormInput, which Initial calls only outside the three non-opening modes.
        /// saveData reads its SQL through IFormInput.
        /// </summary>
        Form formDataInput;
        BllTalmeTor bllTalmeTor;
        /// <summary>
        /// True only when the row's SaveTime equals 1. Together with the Trial mode it triggers the
        /// check-parameter fill and the report-ID rebuild during Initial.
        /// </summary>
        bool _isNewLoad = false;
        /// <summary>
        /// Used only for Debug timing output. Initial, initialUI and saveData stop and restart it
        /// around each stage.
        /// </summary>
        Stopwatch watch = new Stopwatch();

        #endregion

        #region Disposed
        private IContainer components = null;
        private ToolStrip toolStripOperate;
        private ToolStripButton btnMachineData;
        private ToolStripButton btnViewCurve;
        private ToolStripButton btnCheckParameter;
        private ToolStripButton btnSave;
        private ToolStripButton btnTempSave;
        private TabControl tabControl1;
        private TabPage tabPageProject;
        private TabPage tabPageReport;
        private Label labeltxb_规格型号_vch;
        private TextBox txbReportID;
        private Label lblTrustID;
        private Label lblReportID;
        private TextBox txbSampleID;
        private TextBox txbTrustID;
        private TabPage tabPageCheckInfo;
        private TabPage tabPageAuditInfo;
        private ToolStripLabel tslCurrentItem;
        private TextBox txbRecordID;
        private Label lblRecordID;
        private Panel panelID;
        private Label label2;
        private ToolStripButton btnCheckLog;
        private ToolStripButton btnTrustFileAttch;
        private TabPage tabPageOtherAtta;
        private TabControl tcPageOtherAtta;
        private ToolStripButton btnPreviewReport;
        private ToolStripButton btnPreviewRecord;
        private ToolStripButton btnTempSave2;
        private TabPage tpFJJGCheckItems;
        private ToolStripButton btnTalmeTorUpload;

        /// <summary>
        /// Releases the designer container, then lets the base form dispose its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        } 
        #endregion

        #region init
        /// <summary>
        /// Builds the designer controls, then attaches the Shown handlers. They run in the order
        /// added, after the caller shows the form, and read fields that Initial fills.
        /// </summary>
        public FormProcess()
        {
            InitializeComponent();
            this.FormClosed += new FormClosedEventHandler(FormProcess_FormClosed);
            // Reading Handle forces the native window to be created here, before the form is
            // shown, so the loading overlay has a window to attach to.
            this.loading = new Loading(this.Handle);
            tabPageReport.AutoScroll = true;
            btnTalmeTorUpload.Visible = false;

            // The record-ID label and box are visible only when record IDs are in use. txbRecordID
            // is filled in Initial and saveData under the same setting.
            lblRecordID.Visible = ApplicationData.IsUsingRecordID;
            txbRecordID.Visible = ApplicationData.IsUsingRecordID;

            this.InitFormStyle(true);
            this.Shown += (s, e) => calcAgeDay();
            // Decides from the project code whether the trust-attachment button is offered. The
            // check runs on Shown, after Initial has set _currentZrCode.
            this.Shown += (s, e) => btnTrustFileAttch.Visible = BRARITOR.Sample.Extend.Extend.IsUploadTrust(_currentZrCode, ApplicationData.FC1);
            this.Shown += (s, e) =>
            {
                if (!string.IsNullOrEmpty(ApplicationData.AppendixDocumentFtpAddress))
                {
                    addAppendixDocument();
                }
            };
            // This handler runs after the appendix handler above. When report attachments are off,
            // the whole attachment tab is removed, and any appendix page just added to
            // tcPageOtherAtta goes with it.
            this.Shown += (s, e) =>
            {
                if (ApplicationData.IsUsingReportAttachmentUpload)
                {
                    addOtherReportAtta();
                }
                else
                {
                    tabControl1.TabPages.Remove(tabPageOtherAtta);
                }
            };
            this.Shown += (s, e) =>
            {
                // KeyPreview lets the form see key presses before the focused control does. Enter
                // (character 13) is then turned into a Tab, so focus moves to the next field
                // instead of submitting.
                this.KeyPreview=true;
                KeyPress += (s1, e1) =>
                  { 
                      if (Convert.ToInt32( e1.KeyChar) == (char)13) 
                      {
                          SendKeys.Send("{tab}");
                      }
                  };
            };
            this.Shown += (s, e) =>
            {
                // Forwards the Shown notice to each sub-form. The null-conditional calls skip
                // sub-forms that were never created.
                _ucAuditForm?.Shown();
                _ucCheckProcessInfo?.Shown();
                _ucCheckSampleInfo?.Shown();
                _ucProcessCommonInfoForm?.Shown();
                _ucProjectInfoForm?.Shown();
            };
            this.Shown += (s, e) =>
            {
                this.loading?.HideLoading();
            };
        }

        /// <summary>
        /// Null-checked because loading is only assigned in the constructor. FormClosed and every
        /// early exit of Initial call it.
        /// </summary>
        private void hideLoading()
        {
            if (loading != null)
                loading.HideLoading();
        }

        public bool IsModifyReport { get; set; }

        /// <summary>
        /// 获取控件信息，初始化控件等
        /// </summary>
        /// <param name="sampleID">样品编号</param>
        /// <param name="ageDay">当前龄期</param>
        /// <param name="zrCode">项目编码</param>
        /// <param name="operationType">当前操作类型</param>
        /// <param name="currentStep">当前环节</param>
        /// <returns></returns>
        public bool Initial(string sampleID, string ageDay, string zrCode, OperationTypeEnum operationType, string currentStep = "试验")
        {
            // Runs in a fixed order: load the sample row, create the sub-forms, DataInitial each
            // one, share the sample tables and the merged control map, embed the input form,
            // rebuild the report ID on a new load, then layout, button states, ID boxes and a
            // silent machine-data fetch. Any false return leaves the form half-built, and the
            // loading overlay is hidden on every such path.
            watch.Start();
            isProcessOpening = operationType != OperationTypeEnum.ScatteredDataInput
                && operationType != OperationTypeEnum.UnQualifiedWatch
                && operationType != OperationTypeEnum.UnQualifiedSignature;
            
            // The title gets operation, sample, optional age and project name appended. For
            // example Trial, "A-1", "28" and project name P give "(Trial)(A-1)(28)(P)". A blank
            // age drops its brackets entirely.
            tslCurrentItem.Text = zrCode.CKName(ApplicationData.FC1);
            this.Text += string.Format("({0})({1}){2}({3})",
                operationType,
                sampleID,
                ageDay.IsBlank() ? "" : "(" + ageDay + ")",
                tslCurrentItem.Text);
            _currentOperationType = operationType;
            _sampleID = sampleID;
            _currentZrCode = zrCode;
            _nowAgeDay = ageDay;
            _currentStep = currentStep;
            // The trust ID is derived from the sample ID before any data is read.
            // getSampleDataByTrustID and the machine-data paths depend on it.
            _trustID = BRARITOR.Sample.Extend.Extend.SampleID2TrustID(sampleID, zrCode, ApplicationData.FC1, isProcessOpening);
            DataTable dtSample = null;
            if (isProcessOpening)
            {
                // The same row feeds every DataInitial call and the ID boxes. It must carry the
                // SampleCode, SaveTime, AllFlow, ReportID, TrustID, SampleID and RecordID columns.
                // No row is treated as deleted data and aborts with a message.
                dtSample = getSampleData();
                if (dtSample == null || dtSample.Rows.Count == 0)
                {
                    this.hideLoading();
                    MsgShow.MsgError($"未能找到样品编号：{_sampleID} 的数据，可能是项目表的数据已被删除，如有疑问请联系管理员。", "系统消息");
                    return false;
                }
                _sampleCode = dtSample.Rows[0]["SampleCode"].ObjectToString();
                _isNewLoad = dtSample.Rows[0]["SaveTime"].ObjectToInt() == 1;
                _allAgeDay = BRARITOR.Sample.Extend.Extend.AllAgeDayToArray(dtSample.Rows[0]["AllFlow"].ObjectToString());
                if (operationType == OperationTypeEnum.Trial)
                {
                    // With the blind-sample setting equal to "是", a Trial hides the report and
                    // trust ID labels and boxes. The boxes are still filled later and still used
                    // by the save path.
                    var isSetReportAndTaskID = ZrSystemSet.GetValue.Get(ZrSystemSet.ConfigKey.试验盲样开启状态) == "是";
                    if (isSetReportAndTaskID)
                    {
                        lblReportID.Visible = false;
                        lblTrustID.Visible = false;
                        txbReportID.Visible = false;
                        txbTrustID.Visible = false;
                    }
                }
            }
            watch.Stop();
            System.Diagnostics.Debug.WriteLine("耗时145:" + watch.ElapsedMilliseconds);
            watch.Restart();
            // initialUI creates the five sub-forms. Every DataInitial call below dereferences
            // them, so a false result must end Initial at once.
            if (!initialUI(zrCode))
            {
                hideLoading();
                return false;
            }
            watch.Stop();
            System.Diagnostics.Debug.WriteLine("耗时155:" + watch.ElapsedMilliseconds);
            watch.Restart();

            // All five sub-forms receive the same project code, sample ID, age, QuerySavedData
            // mode, operation type and sample table. Only the CHKFromTypeEnum value differs
            // between them.
            _ucAuditForm.DataInitial(CHKFromTypeEnum.AuditInfo,
                _currentZrCode,
                "",
                _sampleID,
                _nowAgeDay,
                SaveTypeEnum.QuerySavedData,
                operationType,
                dtSample);
            watch.Stop();
            System.Diagnostics.Debug.WriteLine("耗时162:" + watch.ElapsedMilliseconds);
            watch.Restart();

            _ucProjectInfoForm.DataInitial(CHKFromTypeEnum.试验公共工程信息控件,
                _currentZrCode,
                "",
                _sampleID,
                _nowAgeDay,
                SaveTypeEnum.QuerySavedData,
                operationType,
                dtSample);
            watch.Stop();
            System.Diagnostics.Debug.WriteLine("耗时167:" + watch.ElapsedMilliseconds);
            watch.Restart();

            _ucCheckSampleInfo.DataInitial(CHKFromTypeEnum.CheckSampleInfo,
                _currentZrCode,
                "",
                    _sampleID,
                    _nowAgeDay,
                    SaveTypeEnum.QuerySavedData,
                    operationType,
                    dtSample);
            watch.Stop();
            System.Diagnostics.Debug.WriteLine("耗时171:" + watch.ElapsedMilliseconds);
            watch.Restart();

            // The operation type, ages and sample code are assigned before DataInitial, so they
            // are already in place while the check-process form loads its data.
            _ucCheckProcessInfo.OperationType = _currentOperationType;
            _ucCheckProcessInfo.NowAgeDay = _nowAgeDay;
            _ucCheckProcessInfo.AllAgeDay = _allAgeDay;
            _ucCheckProcessInfo.SampleCode = _sampleCode;
            _ucCheckProcessInfo.DataInitial(CHKFromTypeEnum.CheckResult,
                _currentZrCode,
                "",
                _sampleID,
                _nowAgeDay,
                SaveTypeEnum.QuerySavedData,
                operationType,
                dtSample);
            watch.Stop();
            System.Diagnostics.Debug.WriteLine("耗时178:" + watch.ElapsedMilliseconds);
            watch.Restart();

            _ucProcessCommonInfoForm.OperationType = _currentOperationType;
            _ucProcessCommonInfoForm.NowAgeDay = _nowAgeDay;
            _ucProcessCommonInfoForm.AllAgeDay = _allAgeDay;
            _ucProcessCommonInfoForm.DataInitial(CHKFromTypeEnum.试验公共控件,
                _currentZrCode,
                "",
                _sampleID,
                _nowAgeDay,
                SaveTypeEnum.QuerySavedData,
                operationType,
                dtSample);
            watch.Stop();
            System.Diagnostics.Debug.WriteLine("耗时184:" + watch.ElapsedMilliseconds);
            watch.Restart();

            // Taken only after both the check-process and common forms are initialised, so the
            // common form starts from the loaded check-item results.
            _ucProcessCommonInfoForm.CheckItemResults = _ucCheckProcessInfo.GetCheckItemResult();
            // The tables are refreshed first and the merged map is built second. Both are in place
            // before the drag sources, the input form and the parameter fill use them.
            refreshTabpageSampleDataTable();
            generateDicAllCustomCtrlItem();
            var isSetFormInput = false;
            // The three non-opening modes make leaf controls drag sources and skip the embedded
            // input form, so formDataInput stays unset in those modes.
            if (operationType == OperationTypeEnum.ScatteredDataInput
                || operationType == OperationTypeEnum.UnQualifiedWatch
                || operationType == OperationTypeEnum.UnQualifiedSignature)
            {
                isSetFormInput = true;
                AddDrop(this);
            }

            _ucCheckProcessInfo.AllDataInitialAddtionAfter();
            // From here on, each conclusion change in the check-process form rebuilds the
            // conclusion in the common form through ucCheckProcessInfo_ConclusionChanged.
            _ucCheckProcessInfo.ConclusionChanged += new CHKProessFormBase.ConclusionChangedHander(ucCheckProcessInfo_ConclusionChanged);
            if (!isSetFormInput)
            {
                FJJGHelper fjjgHelper = FJJGHelper.GetInstance(ApplicationData.CurrentUserCode, ApplicationData.CurrentUserName);
                // Parameters for the embedded input form. ReportId falls back to an empty string
                // when no sample row was loaded.
                OpenInputParams paramData = new OpenInputParams(_currentZrCode,
                    BRARITOR.Sample.Extend.Extend.SampleID2SampleIDs(_sampleID, _currentZrCode, ApplicationData.FC1));
                paramData.ReportId = dtSample == null ? "" : dtSample.Rows[0]["ReportID"].ObjectToString();
                paramData.FC = ApplicationData.FC1;
                paramData.SC = "";
                paramData.ZrCodeName = _currentZrCode.CKName(ZrApplicationMap.ApplicationData.FC1);
                paramData.AgeDay = _nowAgeDay;
                //防止在这个步骤临时修改了检测项进行保存，但检测项UI里面编辑过以后又没有进行传入，导致保存时将之前保存的项给删除了
                paramData.DeleteExistsDataBeforeSave = true;
                // The check-item list is split on both ',' and '、' with empty parts dropped. For
                // example "A,B、C,," becomes ["A","B","C"].
                var checkItem = _sampleID.SampleID2CheckItems(_currentZrCode, ApplicationData.FC1).Split(new char[] { ',', '、' }, StringSplitOptions.RemoveEmptyEntries);
                paramData.CheckItems = checkItem;
                Form f1 = JalleLor.DataInputService.Helper.GetInput(paramData);
                SetFormInput(f1);
            }
            watch.Stop();
            System.Diagnostics.Debug.WriteLine("耗时193:" + watch.ElapsedMilliseconds);
            watch.Restart();

            // A trial opened for the first time fills empty fields from the check-parameter table,
            // then asks for a rebuilt report ID using the opening action.
            if (operationType == OperationTypeEnum.Trial && _isNewLoad)
            {
                if (!string.IsNullOrEmpty(_sampleCode))
                {
                    loadCheckParameter(_sampleCode);
                }

                var input = new BRARITOR.Model.NewReportIDInput
                {
                    ZRCode = _currentZrCode,
                    TrustID = dtSample.Rows[0]["TrustID"].ToString(),
                    SampleID = dtSample.Rows[0]["SampleID"].ToString(),
                    NowReportID = dtSample.Rows[0]["ReportID"].ToString(),
                    FC = ApplicationData.FC1
                };

                // The rebuild SQL runs at once in its own transaction, separate from any later
                // save. A failed run only warns, and Initial continues.
                var output = new BRARITOR.ReportID.Rebuild.Helper().GetNewID(input, BRARITOR.Base.SystemInfo.bratalinEnum.ReportIDRebuildActionEnum.打开试验);
                if (output != null && output.ListSql != null && output.ListSql.Count > 0)
                {
                    // The SQL runs only when the helper returned no message. A message is written
                    // to the log instead, and nothing is executed.
                    if (string.IsNullOrEmpty(output.Message))
                    {
                        if (output.ListSql != null && output.ListSql.Count > 0)
                        {
                            var i = SQLObbeVik.ExecuteSqlTran(output.ListSql);
                            if (i <= 0)
                            {
                                hideLoading();
                                MsgShow.MsgWarm($"报告编号重建失败,{this.GetType().FullName}", "系统消息");
                            }
                        }
                    }
                    else
                        ZrLog4Net.File.WriteLine(output.Message, this.GetType());
                }
            }

            // Layout uses the sub-forms' preferred sizes, so it runs after DataInitial has
            // populated them.
            initialUILocation();
            watch.Stop();
            System.Diagnostics.Debug.WriteLine("耗时209:" + watch.ElapsedMilliseconds);
            // Date-arrangement triggers are bound to the sample-info form's view of the shared
            // map, for the current age.
            if (ApplicationData.IsUsingCheckDateArrangement)
                (new ZrCheckDateArrangementSet.Helper()).SetControlTrigger(this._currentZrCode, ApplicationData.FC1, _ucCheckSampleInfo.DictAllCustomCtrlItem, _nowAgeDay, true);
            
            // Visibility is decided first and enabled state second. setButtonStatus can then hide
            // or rename buttons that setButtonShow left visible.
            setButtonShow();
            setButtonStatus();
            setControlStatus();
            // The same three-mode test as isProcessOpening, so dtSample is loaded whenever these
            // rows are read.
            if (operationType != OperationTypeEnum.ScatteredDataInput
                && operationType != OperationTypeEnum.UnQualifiedWatch
                && operationType != OperationTypeEnum.UnQualifiedSignature)
            {
                txbSampleID.Text = dtSample.Rows[0]["SampleID"].ToString();
                txbTrustID.Text = dtSample.Rows[0]["TrustID"].ToString();
                txbReportID.Text = dtSample.Rows[0]["ReportID"].ToString();
                if (ApplicationData.IsUsingRecordID) txbRecordID.Text = dtSample.Rows[0]["RecordID"].ToString();
            };

            // Passing false makes the fetch silent: missing models or failures show nothing while
            // the form opens.
            if (isProcessOpening) getTrialGatherData(false);
            watch.Stop();
            //点击试验，处理完数据后滚动条调到最上面
            if (_ucCheckProcessInfo is ITrialLoadingDone)
            {
                (_ucCheckProcessInfo as ITrialLoadingDone).LoadingDone();
            };
            System.Diagnostics.Debug.WriteLine("耗时237:" + watch.ElapsedMilliseconds);
            hideLoading();
            return true;
        }

        /// <summary>
        /// Queries by sample ID; the trailing false selects lookup by sample rather than by trust.
        /// </summary>
        private DataTable getSampleData()
        {
            return _bllCheckClassData.GetSampleData(_currentZrCode, _sampleID, ApplicationData.FC1, false);
        }

        /// <summary>
        /// Same query keyed by _trustID with the flag set, returning rows for the whole trust.
        /// </summary>
        private DataTable getSampleDataByTrustID()
        {
            return _bllCheckClassData.GetSampleData(_currentZrCode, _trustID, ApplicationData.FC1, true);
        }

        /// <summary>
        /// Re-reads both tables from the database and gives the same two instances to all five
        /// sub-forms. Initial calls it, and so does the stay-open temporary save, so the sub-forms
        /// see the state just written. It does nothing in the non-opening modes.
        /// </summary>
        private void refreshTabpageSampleDataTable()
        {
            if (!isProcessOpening) return;
            DataTable dtSample = getSampleData();
            DataTable dtTrust = getSampleDataByTrustID();
            _ucAuditForm.CurrentSampleIDData = dtSample;
            _ucCheckProcessInfo.CurrentSampleIDData = dtSample;
            _ucCheckSampleInfo.CurrentSampleIDData = dtSample;
            _ucProcessCommonInfoForm.CurrentSampleIDData = dtSample;
            _ucProjectInfoForm.CurrentSampleIDData = dtSample;

            _ucAuditForm.CurrentTrustIDData = dtTrust;
            _ucCheckProcessInfo.CurrentTrustIDData = dtTrust;
            _ucCheckSampleInfo.CurrentTrustIDData = dtTrust;
            _ucProcessCommonInfoForm.CurrentTrustIDData = dtTrust;
            _ucProjectInfoForm.CurrentTrustIDData = dtTrust;
        }

        /// <summary>
        /// For each field name, colours the control whose FieldName matches and adds a MouseDown
        /// handler that reports the sample and field. SingleOrDefault throws if two map entries
        /// share that FieldName. Each call adds another handler.
        /// </summary>
        public void SetLogFields(List<string> ListFieldName
            , Color BackColor, ShowUpdateLogHandler ShowUpdateLog)
        {
            for (int i = 0; i < ListFieldName.Count; i++)
            {
                var control = _dictAllCustomCtrlItem.Values.SingleOrDefault(p => p.FieldName == ListFieldName[i]);
                if (control != null)
                {
                    control.Ctrl.BackColor = BackColor;
                    control.Ctrl.MouseDown += (object sender, MouseEventArgs e) =>
                    {
                        ShowUpdateLog(_sampleID, control.FieldName);
                    };
                }
            }
        }

        /// <summary>
        /// Walks the whole control tree from the given root.
        /// </summary>
        private void AddDrop(Control fm)
        {
            foreach (Control temp in fm.Controls)
            {
                addDropEvent(temp);
            }
        }
        /// <summary>
        /// Only leaf controls become drag sources; containers are only walked through. A leaf
        /// reacts only when its Name is a key of the shared map.
        /// </summary>
        private void addDropEvent(Control ctls)
        {
            if (ctls.HasChildren)
            {
                foreach (Control temp in ctls.Controls)
                {
                    addDropEvent(temp);
                }
            }
            else
            {
                // The drag payload depends on the mode. ScatteredDataInput sends FieldName.
                // UnQualifiedSignature sends TableOrder plus the bracketed field, for example
                // TableOrder 2 and field C1 give "2.[C1]". Every other mode sends the control
                // name.
                ctls.MouseDown += (object sender, MouseEventArgs e) =>
                {
                    var ct = sender as Control;
                    if (_dictAllCustomCtrlItem.ContainsKey(ct.Name))
                    {
                        if (_currentOperationType == OperationTypeEnum.ScatteredDataInput)
                        {
                            //理论公式-松散试验-表对应输入项，拖控件到常规项目的对应项上，在检测报告上显示的内容应一致
                            var CtrlName = _dictAllCustomCtrlItem[ct.Name].FieldName;
                            (sender as Control).DoDragDrop(CtrlName, DragDropEffects.Copy);
                        }
                        else if (_currentOperationType == OperationTypeEnum.UnQualifiedSignature)
                        {
                            var CtrlName = _dictAllCustomCtrlItem[ct.Name].TableOrder + ".[" + _dictAllCustomCtrlItem[ct.Name].FieldName + "]";
                            (sender as Control).DoDragDrop(CtrlName, DragDropEffects.Copy);
                        }
                        else
                        {
                            var CtrlName = ct.Name;
                            (sender as Control).DoDragDrop(CtrlName, DragDropEffects.Copy);
                        }
                    }
                };
            }
        }

        /// <summary>
        /// Merges the sub-forms' control maps into one dictionary in a fixed order: project, sample
        /// info, common, project, process, audit. On a duplicate key the earliest form keeps the
        /// entry. The finished instance is then assigned to all five sub-forms, so they share it
        /// rather than copies.
        /// </summary>
        private void generateDicAllCustomCtrlItem()
        {
            foreach (var item in _ucProjectInfoForm.DictCurrentCustomCtrlItem.Keys)
            {
                if (!_dictAllCustomCtrlItem.ContainsKey(item))
                {
                    _dictAllCustomCtrlItem.Add(item, _ucProjectInfoForm.DictCurrentCustomCtrlItem[item]);
                }
            }
            foreach (var item in _ucCheckSampleInfo.DictCurrentCustomCtrlItem.Keys)
            {
                if (!_dictAllCustomCtrlItem.ContainsKey(item))
                {
                    _dictAllCustomCtrlItem.Add(item, _ucCheckSampleInfo.DictCurrentCustomCtrlItem[item]);
                }
            }
            foreach (var item in _ucProcessCommonInfoForm.DictCurrentCustomCtrlItem.Keys)
            {
                if (!_dictAllCustomCtrlItem.ContainsKey(item))
                {
                    _dictAllCustomCtrlItem.Add(item, _ucProcessCommonInfoForm.DictCurrentCustomCtrlItem[item]);
                }
            }
            foreach (var item in _ucProjectInfoForm.DictCurrentCustomCtrlItem.Keys)
            {
                if (!_dictAllCustomCtrlItem.ContainsKey(item))
                {
                    _dictAllCustomCtrlItem.Add(item, _ucProjectInfoForm.DictCurrentCustomCtrlItem[item]);
                }
            }
            foreach (var item in _ucCheckProcessInfo.DictCurrentCustomCtrlItem.Keys)
            {
                if (!_dictAllCustomCtrlItem.ContainsKey(item))
                {
                    _dictAllCustomCtrlItem.Add(item, _ucCheckProcessInfo.DictCurrentCustomCtrlItem[item]);
                }
            }
            foreach (var item in _ucAuditForm.DictCurrentCustomCtrlItem.Keys)
            {
                if (!_dictAllCustomCtrlItem.ContainsKey(item))
                {
                    _dictAllCustomCtrlItem.Add(item, _ucAuditForm.DictCurrentCustomCtrlItem[item]);
                }
            }
            _ucCheckProcessInfo.DictAllCustomCtrlItem = _dictAllCustomCtrlItem;
            _ucAuditForm.DictAllCustomCtrlItem = _dictAllCustomCtrlItem;
            _ucCheckSampleInfo.DictAllCustomCtrlItem = _dictAllCustomCtrlItem;
            _ucProcessCommonInfoForm.DictAllCustomCtrlItem = _dictAllCustomCtrlItem;
            _ucProjectInfoForm.DictAllCustomCtrlItem = _dictAllCustomCtrlItem;
        }

        /// <summary>
        /// Hosts a separate Form inside the tab. TopLevel must be false before it is added to the
        /// tab's controls, because WinForms refuses to parent a top-level form. Init runs before
        /// Show.
        /// </summary>
        public void SetFormInput(Form f)
        {
            formDataInput = f;
            f.FormBorderStyle = FormBorderStyle.None;
            f.TopLevel = false;
            this.tpFJJGCheckItems.Controls.Add(f);
            f.Parent = this.tpFJJGCheckItems;
            f.Dock = DockStyle.Fill;
            (f as IFormInput).Init(false);
            f.Show();
            // Mono's ShowDialog disables every open form, this embedded one too (.NET only the
            // other top-level windows): it is enabled again as the dialog loads.
            Load += (s, e) => f.Enabled = true;
        }
        /// <summary>
        /// Project and audit forms are created directly. The sample-info and check-process controls
        /// come from the project's check-class instance, and a missing instance returns false with
        /// an error. UserZrCode is set before GetProcessInfoControl so the process control is built
        /// for this code.
        /// </summary>
        private bool initialUI(string ZrCode)
        {
            _ucProjectInfoForm = new ProjectInfoForm();
            tabPageProject.Controls.Add(_ucProjectInfoForm);
            _ucAuditForm = new AuditCommonInfoForm();
            tabPageAuditInfo.Controls.Add(_ucAuditForm);
            watch.Stop();
            System.Diagnostics.Debug.WriteLine("耗时:" + watch.ElapsedMilliseconds);
            watch.Restart();

            ICheckClassForm checkClass = ZrCHKCommonFrom.CheckClassGetInstance.GetCheckClassUIInstance(_currentZrCode, ZrApplicationMap.ApplicationData.FC1, _sampleID);
            watch.Stop();
            System.Diagnostics.Debug.WriteLine("耗时386:" + watch.ElapsedMilliseconds);
            watch.Restart();
            if (checkClass == null)
            {
                MsgShow.MsgError("未能找到项目编码为:" + _currentZrCode + "的检测项目库!", "系统消息");
                return false;
            }
            _ucCheckSampleInfo = checkClass.GetSampleInfoControl();
            tabPageReport.Controls.Add(_ucCheckSampleInfo);
            watch.Stop();
            System.Diagnostics.Debug.WriteLine("耗时399:" + watch.ElapsedMilliseconds);
            watch.Restart();

            _ucProcessCommonInfoForm = new ProcessCommonInfoForm(ZrCode);
            tabPageReport.Controls.Add(_ucProcessCommonInfoForm);
            watch.Stop();
            System.Diagnostics.Debug.WriteLine("耗时408:" + watch.ElapsedMilliseconds);
            watch.Restart();

            checkClass.UserZrCode = ZrCode;
            _ucCheckProcessInfo = checkClass.GetProcessInfoControl();
            _ucCheckProcessInfo.Dock = DockStyle.Fill;
            tabPageCheckInfo.Controls.Add(_ucCheckProcessInfo);
            watch.Stop();
            System.Diagnostics.Debug.WriteLine("耗时414:" + watch.ElapsedMilliseconds);
            watch.Restart();
            return true;
        }

        /// <summary>
        /// Centres the project and audit forms in their pages, for example (993 - 600) / 2 = 196
        /// with integer division. It stacks the sample-info form under the ID panel and the common
        /// form under that, both at x = 10.
        /// </summary>
        private void initialUILocation()
        {
            this._ucProjectInfoForm.Width = this._ucProjectInfoForm.PreferredSize.Width;
            this._ucProjectInfoForm.Height = this._ucProjectInfoForm.PreferredSize.Height;
            this._ucProjectInfoForm.Left = (this.tabPageProject.Width - this._ucProjectInfoForm.Width) / 2;
            this._ucProjectInfoForm.Top = (this.tabPageProject.Height - this._ucProjectInfoForm.Height) / 2;

            this._ucCheckSampleInfo.Top = this.panelID.Top + panelID.Height;
            this._ucCheckSampleInfo.Left = 10;
            this._ucCheckSampleInfo.Width = this._ucCheckSampleInfo.PreferredSize.Width;
            this._ucCheckSampleInfo.Height = this._ucCheckSampleInfo.PreferredSize.Height;

            this._ucProcessCommonInfoForm.Top = this._ucCheckSampleInfo.Top + _ucCheckSampleInfo.Height;
            this._ucProcessCommonInfoForm.Left = this._ucCheckSampleInfo.Left;
            this._ucProcessCommonInfoForm.Width = this._ucProcessCommonInfoForm.PreferredSize.Width;
            this._ucProcessCommonInfoForm.Height = this._ucProcessCommonInfoForm.PreferredSize.Height;

            this._ucCheckProcessInfo.Top = 0;
            this._ucCheckProcessInfo.Left = 0;

            this._ucAuditForm.Width = this._ucAuditForm.PreferredSize.Width;
            this._ucAuditForm.Height = this._ucAuditForm.PreferredSize.Height;
            this._ucAuditForm.Left = (this.tabPageAuditInfo.Width - this._ucAuditForm.Width) / 2;
            this._ucAuditForm.Top = (this.tabPageAuditInfo.Height - this._ucAuditForm.Height) / 2;

            // In a Trial the project tab is dropped unless the setting asks to show it.
            // tabControl1_SelectedIndexChanged checks for the tab's presence for this reason.
            if (_currentOperationType == OperationTypeEnum.Trial 
                && !ApplicationData.IsShowProjectAtTrialInput)
            {
                this.tabControl1.TabPages.Remove(this.tabPageProject);
            }
        }
        /// <summary>
        /// Receives the check-process form's new item results. The common form rebuilds its
        /// conclusion from them using the shared map.
        /// </summary>
        private void ucCheckProcessInfo_ConclusionChanged(List<CheckItemResult> CheckItemResults)
        {
            _ucProcessCommonInfoForm.CreateConclusion(CheckItemResults, _dictAllCustomCtrlItem);
        }
        #endregion

        #region Click事件
        private void btnMachineData_Click(object sender, EventArgs e)
        {
            getTrialGatherData(true);
        }

        /// <summary>
        /// isAlterError controls all user messages. Initial passes false so failures stay silent,
        /// and the toolbar button passes true. The Xls process control takes the configured-model
        /// path. Every other control uses its own SetAutoMachineData.
        /// </summary>
        private void getTrialGatherData(bool isAlterError)
        {
            if (_ucCheckProcessInfo is ZrCHKCommonXls.UcProcessInfo)
            {
                string modelGuid = (_ucCheckProcessInfo as ZrCHKCommonXls.UcProcessInfo).AutoMachineFileModelGuid;
                // A blank model GUID means the template has no linked trial data, so nothing is
                // fetched.
                if (modelGuid.IsBlank())
                {
                    if (isAlterError)
                    {
                        MsgShow.MsgError("当前模板没有试验数据关联，获取试验数据失败，请手动填写试验数据或者重新加载模板。", "系统消息");
                    }
                    return;
                }
                else
                    getTrialGatherDataByConfig(modelGuid, isAlterError);
                return;
            }

            if (_ucCheckProcessInfo.SetAutoMachineData())
            {
                if (isAlterError)
                    MsgTips.Show("获取试验数据成功", 2, ContentAlignment.MiddleCenter, 300);
                // When the setting is on and a start-date picker exists, the gathered date
                // replaces the start date. Item1 holds an error text that stops this step, and
                // Item3 the optional date.
                if (ApplicationData.IsStartCheckDateEqualsGatherDate && this._dictAllCustomCtrlItem.ContainsKey("dtpCheckDateStart"))
                {
                    var resultData = _ucCheckProcessInfo.GetCheckDataFromMachine();
                    if (resultData.Item1.IsNotBlank())
                    {
                        if (isAlterError)
                            MsgShow.MsgError(resultData.Item1, "系统消息");
                        return;
                    }
                    if (resultData.Item3.HasValue)
                        (this._dictAllCustomCtrlItem["dtpCheckDateStart"].Ctrl as DateTimePicker).Value = resultData.Item3.Value;
                }
            }
            else
            {
                if (isAlterError)
                    MsgShow.MsgError("获取试验数据失败，请核实是否完成试验。", "系统消息");
            }
        }

        /// <summary>
        /// Reads the gather configuration for the model, groups it by sheet, computes the values
        /// and loads them into the Xls process control. An empty configuration returns without
        /// loading anything or showing a message.
        /// </summary>
        private void getTrialGatherDataByConfig(string modelGuid, bool isAlterError)
        {
            if (bllTrialGather == null)
            {
                var sampleIDs = BRARITOR.Sample.Extend.Extend.TrustID2SampleIDs(this.txbTrustID.Text, _currentZrCode, ZrApplicationMap.ApplicationData.FC1).ToArray();
                bllTrialGather = new BllTrialGather(this.txbTrustID.Text, sampleIDs, _nowAgeDay, ApplicationData.FC1, modelGuid);
            }

            var list = bllTrialGather.GetConfig(modelGuid, ApplicationData.FC1);
            if (list.NotHasItem()) return;

            var data = bllTrialGather.GroupBySheetName(list);
            var dataResult = bllTrialGather.GetAndCalc(data);
            _ucCheckProcessInfo.LoadAutoMachineData(dataResult);

            if (isAlterError)
            {
                //分批拆样以后需要sheetNamePre，试验数据抓取到时因为子样抓取不全数据而不自动填充  直接把seethname去除，然后获取样品抓取的数据，如果只有1个区块就可认为数据抓取成功
                if (dataResult.Count > 0 && dataResult[dataResult.Keys.ToArray()[0]].Count > 0 && dataResult[dataResult.Keys.ToArray()[0]][0].Count > 0)
                {
                    MsgTips.Show("获取试验数据成功", 2, ContentAlignment.MiddleCenter, 300);
                }
                else
                    MsgShow.MsgError("获取试验数据失败，请核实是否完成试验。", "系统消息");
            }
        }

        /// <summary>
        /// Shows the curve list for the current sample. A false return means there was no curve
        /// data.
        /// </summary>
        private void btnViewCurve_Click(object sender, EventArgs e)
        {
            _curveSampeID = this._sampleID;
            var boolResult = ZrCurveFactory.ShowFormCurveList(_curveSampeID, _currentZrCode);
            if (!boolResult)
            {
                MsgShow.MsgInfo("没有曲线数据", "系统消息");
            }
        }

        /// <summary>
        /// Item1 of the chosen parameter set is its sample code, and it replaces _sampleCode. Each
        /// parameter whose SetType is not 2 writes its value into the matching controls. A single
        /// field matches FieldName or FieldText, while a comma list matches FieldName only. dict
        /// keeps the first value per ParameterKey.
        /// </summary>
        private void btnCheckParameter_Click(object sender, EventArgs e)
        {
            var valueResult = ZrCheckParameterTableFactory.CreateInstace().SelectCheckParameterValue(this._currentZrCode);
            if (!string.IsNullOrEmpty(valueResult.Item1))
            {
                Dictionary<string, string> dict = new Dictionary<string, string>();
                _sampleCode = valueResult.Item1;
                foreach (var param in valueResult.Item2)
                {
                    if (param.SetType != 2 && !string.IsNullOrEmpty(param.ParameterField))
                    {
                        if (!param.ParameterField.Contains(","))
                        {
                            var customCtrl = this._dictAllCustomCtrlItem.Values.FirstOrDefault(a => a.FieldName == param.ParameterField || a.FieldText == param.ParameterField);
                            if (customCtrl != null && customCtrl.Ctrl != null)
                            {
                                //试验参数表中的值，比如soilmatID和soilmatIDText不能均赋值，否则会自动调用两次，顺序错乱
                                customCtrl.Ctrl.Text = param.InputValue;
                            }
                            if (!dict.ContainsKey(param.ParameterKey))
                            {
                                dict.Add(param.ParameterKey, param.InputValue);
                            }
                        }
                        else
                        {
                            var arrField = param.ParameterField.Split(new char[] { ',' });
                            foreach (var field in arrField)
                            {
                                var customCtrl = this._dictAllCustomCtrlItem.Values.FirstOrDefault(a => a.FieldName == field);
                                if (customCtrl != null && customCtrl.Ctrl != null)
                                {
                                    customCtrl.Ctrl.Text = param.InputValue;
                                }
                            }
                            if (!dict.ContainsKey(param.ParameterKey))
                            {
                                dict.Add(param.ParameterKey, param.InputValue);
                            }
                        }
                    }
                }
                // Both notices go to the check-process form after all controls are written, so it
                // recalculates once with the full parameter set.
                _ucCheckProcessInfo.NoticeValueChange();
                _ucCheckProcessInfo.NoticeParamValueChange(dict);
            }
        }
        /// <summary>
        /// &amp;&amp; binds tighter than ||. The check-result test therefore runs for a Trial, or
        /// for ModifyTrial when the step is neither "试验" nor "收样确认". Then come the date checks,
        /// report-ID creation for a Trial, and the save. A successful save sends a refresh notice
        /// and closes the dialog with OK.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (_currentOperationType == OperationTypeEnum.Trial ||
                _currentStep != "试验" &&
                _currentStep != "收样确认" &&
                _currentOperationType == OperationTypeEnum.ModifyTrial)
            {
                if (_dictAllCustomCtrlItem.ContainsKey("cmbCheckResultValue"))
                {
                    CtrlItem control = _dictAllCustomCtrlItem["cmbCheckResultValue"];
                    if (control.Ctrl != null)
                    {
                        // CheckResultIsCanPass decides whether the chosen check result may pass. A
                        // false result ends the click with nothing saved.
                        if (!ZrCheckClassSetting.Helper.CheckResultIsCanPass(this.txbSampleID.Text
                            , control.Ctrl.Text
                            , _currentZrCode
                            , _currentOperationType == OperationTypeEnum.Trial))
                            return;
                    };
                }
            }

            string errorMsg = checkTrialDateAndTrustDate();
            if (errorMsg.IsNotBlank())
            {
                MsgShow.MsgError(errorMsg, "系统消息");
                return;
            }

            if (_currentOperationType == OperationTypeEnum.Trial)
            {
                // Only a Trial creates report or record IDs. On failure the message is already
                // shown and nothing is saved.
                if (!processReportIDRecordID()) return;
            }
            string msg;
            if (_currentOperationType == OperationTypeEnum.Trial)
            {
                msg = this.saveData(ProcessSaveModeEnum.Trial);
            }
            else
            {
                msg = this.saveData(ProcessSaveModeEnum.Temp);
            }

            if (msg.IsBlank())
            {
                // BaseIsSaved stays false when the assignment step returned "false", so the dialog
                // stays open and no notice is sent.
                if (base.BaseIsSaved)
                {
                    string IDCollection = null;
                    if (dictAssignUserInfo != null)
                    {
                        IDCollection = string.Join(",", dictAssignUserInfo.Select(i => i.Key).ToList());
                    }
                    ZrSocket.Helper.Send(true, (byte)SocketRefreshGridNumber.Process, _currentZrCode, _sampleID, IDCollection, null);
                    this.DialogResult = DialogResult.OK;
                }
            }
            else
            {
                MsgShow.MsgError(msg, "系统消息");
            }
        }

        /// <summary>
        /// Compares calendar dates only. The order required is trust date ≤ start ≤ end ≤ report
        /// date. For example start on the 5th and end on the 3rd fails the first test. Returns null
        /// when every test passes. Each of the four keys must be in the shared map, or the indexer
        /// throws.
        /// </summary>
        private string checkTrialDateAndTrustDate()
        {
            var dtp1 = (this._dictAllCustomCtrlItem["dtpCheckDateEnd"].Ctrl as DateTimePicker);
            var dtp2 = (this._dictAllCustomCtrlItem["dtpCheckDateStart"].Ctrl as DateTimePicker);
            if (dtp1.Value.Date < dtp2.Value.Date)
                return "开始试验日期不能早于结束日期";
            var dtp3 = (this._dictAllCustomCtrlItem["dtpTrustDate"].Ctrl as DateTimePicker);
            if (dtp2.Value.Date < dtp3.Value.Date)
                return "开始试验日期不能早于委托日期";
            var dtp4 = (this._dictAllCustomCtrlItem["dtpReportDate"].Ctrl as DateTimePicker);
            if (dtp4.Value.Date < dtp1.Value.Date)
                return "报告日期不能早于试验结束日期";
            return null;
        }

        /// <summary>
        /// IDs are created only when the project generates them at trial pass and the box is still
        /// empty. The record ID also needs record IDs to be enabled. It returns true with nothing
        /// to do, false after showing an error, and throws when the sample ID box is empty.
        /// </summary>
        private bool processReportIDRecordID()
        {
            if (string.IsNullOrEmpty(txbSampleID.Text))
                throw new Exception("没有样品编号");

            var saveWhenReportIDCreate = _currentZrCode.WhenReportIDCreate(ApplicationData.FC1);
            var saveWhenRecordIDCreate = _currentZrCode.WhenRecordIDCreate(ApplicationData.FC1);
            var isNeedCCreateReportID = saveWhenReportIDCreate == BRARITOR.Base.SystemInfo.bratalinEnum.WhenReportIDCreate.试验通过时生成 && string.IsNullOrEmpty(txbReportID.Text);
            var isNeedCCreateRecordID = saveWhenRecordIDCreate == BRARITOR.Base.SystemInfo.bratalinEnum.WhenRecordIDCreate.试验通过时生成 && ApplicationData.IsUsingRecordID && string.IsNullOrEmpty(txbRecordID.Text);
            if (!isNeedCCreateReportID && !isNeedCCreateRecordID)
                return true;

            // This flag stays set for the rest of the form's life, so later saves keep appending
            // _rrIDInfo.SaveSQL.
            _isNeedSaveReportOrRecordID = true;
            _bllReportIDRecordID = new BllReportIDRecordID(isNeedCCreateReportID, isNeedCCreateRecordID, ApplicationData.FC1);
            // Receives the report and record text boxes together with the ages. The SQL it
            // prepares is run later by saveData, inside the main transaction.
            _rrIDInfo = _bllReportIDRecordID.CreateReportIDInfo(
                _currentZrCode, txbTrustID.Text, txbSampleID.Text, _allAgeDay, _nowAgeDay, txbReportID, txbRecordID, ApplicationData.FC1
                );

            if (string.IsNullOrEmpty(_rrIDInfo.Error))
            {
                var input = new BRARITOR.Model.NewReportIDInput
                {
                    ZRCode = _currentZrCode,
                    SampleID = txbSampleID.Text,
                    TrustID = txbTrustID.Text,
                    OriginalReportID = _rrIDInfo.OriginalReportID,
                    AllAgeDay = _allAgeDay,
                    NowAgeDay = _nowAgeDay,
                    FC = ApplicationData.FC1
                };
                if (input.SampleID.IsBlank() || input.TrustID.IsBlank())
                    throw new Exception(string.Format(" ZR.ReportID.Rebuild.Helper().GetNewID 数据不完整，SampleID:{0},TrustID:{1}", input.SampleID, input.TrustID));
                var output = new BRARITOR.ReportID.Rebuild.Helper().GetNewID(input, BRARITOR.Base.SystemInfo.bratalinEnum.ReportIDRebuildActionEnum.试验通过);
                // The rebuild SQL is appended only on a true Result. A null or failed output still
                // returns true, and the save goes ahead with the original ID SQL.
                if (output != null && output.Result == true)
                {
                    _rrIDInfo.SaveSQL.AddRange(output.ListSql);
                }
                return true;
            }
            else
            {
                MsgShow.MsgError(_rrIDInfo.Error, "系统消息");
                return false;
            }
        }

        private void btnTempSave_Click(object sender, EventArgs e)
        {
            saveTemp(true);
        }

        /// <summary>
        /// Saves without closing, then reloads the sample tables so the sub-forms reflect what was
        /// just written.
        /// </summary>
        private void btnTempSave2_Click(object sender, EventArgs e)
        {
            saveTemp(false);
            refreshTabpageSampleDataTable();
        }

        /// <summary>
        /// For the Xls process control, selects the audit tab and then the check-info tab. The form
        /// ends on check-info either way, and its SelectedIndexChanged handler pushes the latest
        /// field values into the process control before saving.
        /// </summary>
        private void beforeSaveChangeTabPage()
        {
            if (_ucCheckProcessInfo.GetType().FullName == "ZrCHKCommonXls.UcProcessInfo")
            {
                //解决修改试验数据后保存没有带出试验结论的问题
                tabControl1.SelectedTab = this.tabPageAuditInfo;
                tabControl1.SelectedTab = tabPageCheckInfo;
            }
        }
        /// <summary>
        /// Temporary save. It closes with OK only when asked and the save marked the form saved,
        /// and errors are shown instead.
        /// </summary>
        private void saveTemp(bool isCloseForm)
        {
            string msg = this.saveData(ProcessSaveModeEnum.Temp);
            if (msg.IsBlank())
            {
                if (base.BaseIsSaved && isCloseForm)
                    this.DialogResult = DialogResult.OK;
            }
            else
            {
                MsgShow.MsgError(msg, "系统消息");
            }
        }

        /// <summary>
        /// Builds listSql and listSqlParams side by side. Every statement gets a matching parameter
        /// list, empty if it has none, so index i always pairs them. processSqlForSameTrust and the
        /// error dump rely on this pairing. Each BaseResult error is thrown and comes back as the
        /// returned message. null means success.
        /// </summary>
        private string saveData(ProcessSaveModeEnum saveMode)
        {
            // A separate overlay for the save; the finally block hides it on every exit, including
            // early returns.
            var ld = new Loading(Handle);
            this.beforeSaveChangeTabPage();
            dictAssignUserInfo = null;
            string msg = null;
            List<string> listSql = new List<string>();
            List<List<SqlParameter>> listSqlParams = new List<List<SqlParameter>>();
            try
            {
                watch.Stop();
                System.Diagnostics.Debug.WriteLine("耗时:" + watch.ElapsedMilliseconds);
                watch.Restart();

                List<FieldUpdateInfo> modifyChangeField = new List<FieldUpdateInfo>();
                BaseResult br = null;
                // The unqualified-trust statements take the result combo text and the report date.
                // Both keys must be in the shared map.
                br = _bllCreateUISql.AddUnqualifiedTrustInfo(_trustID, _sampleID, _currentZrCode, _allAgeDay, _nowAgeDay,
                    (this._dictAllCustomCtrlItem["cmbCheckResultValue"].Ctrl as ComboBox).Text,
                    (this._dictAllCustomCtrlItem["dtpReportDate"].Ctrl as DateTimePicker).Value.Date, listSql,
                    listSqlParams, ApplicationData.FC1);
                if (br.Error.IsNotBlank()) throw new Exception(br.Error);
                br = _bllCreateUISql.AddProcessCommonInfo(this._sampleID, _currentZrCode, _ucProcessCommonInfoForm,
                    listSql, listSqlParams, modifyChangeField, ApplicationData.FC1);
                if (br.Error.IsNotBlank()) throw new Exception(br.Error);
                // Counting before and after AddProjectInfo shows whether the project info produced
                // any SQL. Only then are the trust-level modification statements appended.
                var count = listSql.Count;
                br = _bllCreateUISql.AddProjectInfo(_ucProjectInfoForm, listSql, listSqlParams, modifyChangeField,
                    ApplicationData.FC1);
                if (br.Error.IsNotBlank()) throw new Exception(br.Error);
                if (listSql.Count > count)
                {
                    ModifyByTrustHelper.AppendWhenProcessModify(_currentZrCode, txbTrustID.Text, _sampleID, ApplicationData.FC1, listSql, listSqlParams);
                }

                br = _bllCreateUISql.AddCheckSampleInfo(_ucCheckSampleInfo, _currentZrCode, this._sampleID, listSql,
                    listSqlParams, modifyChangeField, ApplicationData.FC1);
                if (br.Error.IsNotBlank()) throw new Exception(br.Error);
                br = _bllCreateUISql.AddCheckProcessInfo(_ucCheckProcessInfo, _currentZrCode, this._sampleID, listSql,
                    listSqlParams, modifyChangeField, ApplicationData.FC1);
                if (br.Error.IsNotBlank()) throw new Exception(br.Error);
                br = _bllCreateUISql.AddAuditInfo(_ucAuditForm, listSql, listSqlParams, modifyChangeField, ApplicationData.FC1);
                if (br.Error.IsNotBlank()) throw new Exception(br.Error);

                // The lock status is read once per form and kept. A locked report gets an unlock
                // statement on this and every later save.
                if (LockReportStatus == -1)
                    LockReportStatus = BRARITOR.SystemExtendFunction.Extend.ToInt(BRARITOR.Sample.Extend.Extend.ReportIsLocking(txbTrustID.Text, _currentZrCode, ApplicationData.FC1));

                if (LockReportStatus == 1)
                {
                    listSql.Add(_bllZrProcess.GetRelieveLockingReport(txbTrustID.Text, this._currentZrCode, ApplicationData.CurrentUserName, ApplicationData.MachineInfo, ApplicationData.FC1));
                    listSqlParams.Add(new List<SqlParameter>());
                }

                // When IDs were prepared, their SQL must exist; an empty list aborts the save.
                if (_isNeedSaveReportOrRecordID)
                {
                    if (_rrIDInfo.SaveSQL.NotHasItem())
                        throw new Exception("没有取到报告编号的保存信息");
                    foreach (string s in _rrIDInfo.SaveSQL)
                    {
                        listSql.Add(s);
                        listSqlParams.Add(new List<SqlParameter>());
                    }
                }

                // The Trial mode adds the default machine record, the flow info, the stage
                // assignment and the disposal records. A Temp save skips all of them.
                if (saveMode == ProcessSaveModeEnum.Trial)
                {
                    msg = _ucProcessCommonInfoForm.AddDefaultMachineRecord(listSql, listSqlParams,
                        ApplicationData.FC1);
                    if (msg.IsNotBlank())
                    {
                        return msg;
                    }

                    if (!_bllCreateUISql.AddCheckFlowInfo(_currentZrCode, _allAgeDay.AllAgeDayToString(), _nowAgeDay, _currentStep, _sampleID, listSql, listSqlParams, ApplicationData.FC1))
                    {
                        return "流程信息处理失败。";
                    }

                    #region 实例化任务分配类
                    SampleKeyInfo sampleKeyInfo = new SampleKeyInfo()
                    {
                        ZRCode = _currentZrCode,
                        SampleID = _sampleID,
                        TrustID = this.txbTrustID.Text
                    };

                    SampleFlowInfo sampleFlowInfo = new SampleFlowInfo()
                    {
                        NowAgeDay = _nowAgeDay,
                        Step = _currentStep,
                        AllAgeDay = _allAgeDay
                    };
                    ObbeVik.SampleFlowingReport.Flowing.StepNextGetAssignPersonInfo stepnextGetAssignPersonInfo = new ObbeVik.SampleFlowingReport.Flowing.StepNextGetAssignPersonInfo();
                    ObbeVik.OBVIVAN.Declare.Model.SampleFlowing flowing = new ObbeVik.OBVIVAN.Declare.Model.SampleFlowing
                    {
                        SampleKeyInfo = sampleKeyInfo,
                        SampleFlowInfo = sampleFlowInfo,
                        FC = ApplicationData.FC1
                    };

                    flowing.NextAgeDay = sampleFlowInfo.NowAgeDay;
                    // The next step is read from the @CurrentStep parameter of the last parameter
                    // list. This relies on AddCheckFlowInfo having appended its statement last.
                    flowing.NextStep = listSqlParams[listSqlParams.Count - 1].Find(i => i.ParameterName == "@CurrentStep").SqlValue.ToString();
                    ObbeVik.SampleFlowingReport.Flowing.Helper.SetBaseModel(flowing);

                    // With stage-by-stage assignment open, the overlay is hidden before the
                    // assignment dialog opens. A reply of "false" returns null without running any
                    // SQL and without setting BaseIsSaved. Any other non-empty reply is returned
                    // as the error.
                    if (ApplicationData.ZrTaskAllotClassify == BRARITOR.Base.SystemInfo.bratalinEnum.ZrTaskAllotClassifyEnum.逐个阶段指派)
                    {
                        if (stepnextGetAssignPersonInfo.IsOpen(flowing))
                        {
                            ld.HideLoading();

                            msg = stepnextGetAssignPersonInfo.SetFlowingAssignInfo(flowing);
                            if (!string.IsNullOrEmpty(msg) && msg != "false")
                            {
                                return msg;
                            }

                            if (msg == "false")
                            {
                                return null;
                            }
                        }
                    }

                    // StepNext appends its own statements and parameter lists to the same pair of
                    // lists.
                    msg = processInterface(flowing, listSql, listSqlParams);
                    if (!string.IsNullOrEmpty(msg))
                    {
                        return msg;
                    }
                    dictAssignUserInfo = flowing.AssignUserInfo;
                    #endregion

                    // Disposal records need both keys in the shared map. The values themselves are
                    // read from the common form's own map, and the end-date text is converted to a
                    // date.
                    if (_ucProcessCommonInfoForm.DictAllCustomCtrlItem.ContainsKey("cmbCheckResultValue") && _ucProcessCommonInfoForm.DictAllCustomCtrlItem.ContainsKey("dtpCheckDateEnd"))
                    {
                        var listSQL = new ObraTo.Helper().SaveToSampleDisposal(_currentZrCode, _sampleID,
                            _ucProcessCommonInfoForm.DictCurrentCustomCtrlItem["cmbCheckResultValue"].Ctrl.Text,
                            _ucProcessCommonInfoForm.DictCurrentCustomCtrlItem["dtpCheckDateEnd"].Ctrl.Text.ToString()
                            .ToDateTime(),
                            ApplicationData.FC1);
                        foreach (var item in listSQL)
                        {
                            listSql.Add(item);
                            listSqlParams.Add(new List<SqlParameter>());
                        }
                    }
                }

                // A modification adds the field-change log built from modifyChangeField and
                // ModifyReason.
                if (_currentOperationType == OperationTypeEnum.ModifyTrial)
                {
                    ZrSampleLogFactory.CreateInstace().GetUpdateLogSql(
                        listSql, listSqlParams, modifyChangeField, _sampleID, this.ModifyReason, _currentZrCode, ApplicationData.FC1);
                }
                // Temporary machine data is deleted only when a Trial passes while the
                // machine-data button is visible.
                if (_currentOperationType == OperationTypeEnum.Trial &&
                    btnMachineData.Visible &&
                    saveMode == ProcessSaveModeEnum.Trial)
                {
                    listSql.Add(_bllZrProcess.GetMachineTempDataDelete(_sampleID));
                    listSqlParams.Add(new List<SqlParameter>());
                }

                // ModifyTrial logs the modification text. Otherwise a Temp save logs the enum name
                // "Temp", and a Trial save logs "试验通过".
                string logType = "台帐修改，修改原因：" + ModifyReason;
                string nextStep = _currentStep;
                if (_currentOperationType != OperationTypeEnum.ModifyTrial)
                {
                    logType = (saveMode == ProcessSaveModeEnum.Temp) ? saveMode.ToString() : "试验通过";
                }

                // Only a pass moves on: the next step comes from the check flow, while a temporary
                // save logs the current step as next.
                if (saveMode == ProcessSaveModeEnum.Trial)
                {
                    nextStep = ZrCheckFlow.ZrCheckFlowFactory.CreateInstace().GetNextStep(_currentZrCode, _currentStep, ApplicationData.FC1);
                }

                listSql.Add(ZrLogFactory.GetSaveCheckLog(
                    this._sampleID, this._currentZrCode, "试验处理", logType,
                    _currentStep, nextStep, _nowAgeDay, ApplicationData.CurrentUserCode, ApplicationData.CurrentUserName, ApplicationData.FC1));
                listSqlParams.Add(new List<SqlParameter>());
                // After IDs were prepared without error, the statements that reset the report-ID
                // serial count are appended.
                if (_isNeedSaveReportOrRecordID && string.IsNullOrEmpty(_rrIDInfo.Error) && _bllReportIDRecordID != null)
                {
                    ZrLog4Net.File.WriteLine(string.Format("试验通过，调用去除报告编号的重新计数，中润编码:{0}", _currentZrCode));
                    List<string> list = _bllReportIDRecordID.ResetRestartSerialForReportID(txbReportID.Text, ApplicationData.FC1);
                    if (list.HasItem())
                    {
                        foreach (var str in list)
                        {
                            listSql.Add(str);
                            listSqlParams.Add(new List<SqlParameter>());
                        }
                    }
                }
                // A pass writes the interface record for step "试验" going to the next stage. A
                // temporary save writes the current step staying put. Each branch adds two
                // statements and two empty parameter lists.
                if (saveMode == ProcessSaveModeEnum.Trial)
                {
                    listSql.Add(ZrInterconnectionFactory.CreateInstace().GetWriteInterfaceByStep(ZrApplicationMap.ApplicationData.FC1, "试验", _nowAgeDay, _currentZrCode, StepGoTypeEnum.下一阶段, _sampleID, this.txbTrustID.Text, this.txbReportID.Text, "", "", ""));
                    listSql.Add(ZrLogFactory.GetSaveOperationLog(LogTypeEnum.试验日志, "通过试验" + _sampleID, ZrApplicationMap.ApplicationData.FC1));
                    listSqlParams.Add(new List<SqlParameter>());
                    listSqlParams.Add(new List<SqlParameter>());
                }
                else if (saveMode == ProcessSaveModeEnum.Temp)
                {
                    listSql.Add(ZrInterconnectionFactory.CreateInstace().GetWriteInterfaceByStep(ZrApplicationMap.ApplicationData.FC1, _currentStep, _nowAgeDay, _currentZrCode, StepGoTypeEnum.停留阶段, _sampleID, this.txbTrustID.Text, this.txbReportID.Text, "", "", ""));
                    listSql.Add(ZrLogFactory.GetSaveOperationLog(LogTypeEnum.试验日志, "暂存试验" + _sampleID, ZrApplicationMap.ApplicationData.FC1));
                    listSqlParams.Add(new List<SqlParameter>()); 
                    listSqlParams.Add(new List<SqlParameter>());
                }

                // The embedded input form contributes its own statements. They share the
                // transaction, each with an empty parameter list.
                var listFormInputSql = ((formDataInput as IFormInput).GetSaveSqls());
                if (listFormInputSql != null && listFormInputSql.Count() > 0)
                {
                    foreach (var item in listFormInputSql)
                    {
                        listSql.Add(item);
                        listSqlParams.Add(new List<SqlParameter>());
                    }
                }
                if (listSql.Count == 0)
                    throw new Exception(saveMode.ToString() + " 没有获取的操作脚本，请联系管理员。");

                // The common flow statements are appended last, before the batch copy, so they are
                // copied too.
                List<string> commonFlowSql = _bllZrProcess.GetModifyCommonFlowSql(_sampleID, _currentZrCode, ApplicationData.FC1);
                commonFlowSql.ForEach((item) =>
                {
                    listSql.Add(item);
                    listSqlParams.Add(new List<SqlParameter>());
                });

                // The copies for sibling samples are appended to the same lists, and everything
                // then runs in one transaction. A non-positive result is reported as a failed
                // script.
                processSqlForSameTrust(saveMode, listSql, listSqlParams);
                var insertResult = SQLObbeVik.ExecuteSqlTran(listSql, listSqlParams);
                if (insertResult <= 0)
                {
                    return "脚本执行失败。";
                }

                // These run after the commit and outside the transaction. They queue report work
                // and sync the trust-level common info.
                BRARITOR.Report.Task.Add4AfterTrial(_currentZrCode, _sampleID, _nowAgeDay, txbReportID.Text.Trim(), ApplicationData.FC1, txbTrustID.Text.Trim());

                BRARITOR.Sample.TrustCommonInfo.Sync.ByUpdateProcess(_currentZrCode, txbTrustID.Text.Trim(), _sampleID, ApplicationData.FC1);
                MsgTips.Show("操作成功.", 2, ContentAlignment.MiddleCenter, 300);
                // BaseIsSaved gates closing with OK, the socket notice and the unsaved-exit prompt
                // in FormClosing.
                BaseIsSaved = true;
                return null;
            }
            catch (Exception ex)
            {
                // Logs each statement with its parameter values by index, which relies on the two
                // lists being the same length. The exception is logged too, and its message is
                // returned.
                if (listSql != null)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendFormat("TrialSaveData SampleID:{0},SqlCount:{1}", _sampleID, listSql.Count);
                    for (int i = 0; i < listSql.Count; i++)
                    {
                        sb.Append(Environment.NewLine);
                        sb.AppendFormat("{0}{1}{2}", listSql[i], Environment.NewLine, string.Join(",", listSqlParams[i].Select(x => x.SqlValue).ToArray()));
                    }
                    ZrLog4Net.File.WriteLine(sb.ToString());
                }
                ZrLog4Net.File.WriteException(ex);
                msg = ex.Message;
                return msg;
            }
            finally
            {
                ld.HideLoading();
            }
        }

        /// <summary>
        /// 处理同委托下所有样品一起通过的逻辑
        /// </summary>
        /// <param name="saveMode"></param>
        /// <param name="listSql"></param>
        /// <param name="listSqlParams"></param>
        private void processSqlForSameTrust(ProcessSaveModeEnum saveMode, List<string> listSql,
            List<List<SqlParameter>> listSqlParams)
        {
            // Runs only when the project passes all samples of a trust together and the trust has
            // more than one sample. Each statement is copied for every other sample. With samples
            // A, B, C and current A, "update t_ck_checkflowinfo set … SampleID='A'" gains copies
            // for 'B' and 'C'. The copies are appended after the originals, statement by
            // statement.
            if (!BRARITOR.Sample.Extend.Extend.IsTogetherPassBackSameTrust(this._currentZrCode, ApplicationData.FC1))
                return;

            var arrSampleID = BRARITOR.Sample.Extend.Extend.TrustID2SampleIDArray(txbTrustID.Text, _currentZrCode, ApplicationData.FC1, isProcessOpening);
            if (arrSampleID.NotHasItem() || arrSampleID.Length <= 1) return;

            // One copy per other sample per statement, plus the batch log. Three samples and 20
            // statements give 2 × 20 + 1 = 41.
            var capacity = (arrSampleID.Length - 1) * listSql.Count + 1;
            var listSqlNew = new List<string>(capacity);
            var listSqlParamsNew = new List<List<SqlParameter>>(listSqlNew.Count);


            for (int i = 0; i < listSql.Count; i++)
            {
                for (int s = 0; s < arrSampleID.Length; s++)
                {
                    if (arrSampleID[s] == _sampleID)
                        continue;
                    var sql = listSql[i].ToLower();
                    bool noProcess = false;
                    // These updates are rewritten by replacing the exact text SampleID='current'
                    // with the sibling's ID.
                    if (sql.StartsWith("update t_ck_checkcommoninfo set")
                        || sql.StartsWith("update t_ck_checkflowinfo set")
                        || sql.StartsWith("update t_ck_tasklist")
                        || sql.StartsWith("update t_ck_checkcurrencycommoninfo")
                        )
                    {
                        noProcess = true;
                        listSqlNew.Add(listSql[i].Replace($"SampleID='{_sampleID}'", $"SampleID='{arrSampleID[s]}'"));
                    }
                    else if (sql.StartsWith("delete from t_ck_checkmachineinfo")
                        || sql.StartsWith("insert into t_log_checklog")
                        || sql.StartsWith("insert into t_ifc_interconnection")
                        || sql.StartsWith("if not exists(select 1 from t_rd_machine")
                        || ((sql.StartsWith("insert into t_ck_tasklist")))
                        )
                    {
                        noProcess = true;
                        listSqlNew.Add(listSql[i].Replace($"'{_sampleID}'", $"'{arrSampleID[s]}'"));
                    }
                    else if (sql.StartsWith("insert into t_log_operate"))
                    {
                        noProcess = true;
                        listSqlNew.Add(listSql[i].Replace(_sampleID, arrSampleID[s]));
                    }
                    else if (sql.StartsWith("delete from t_tempdata ")
                        || sql.StartsWith("insert into t_ck_checkmachineinfo")
                        || sql.StartsWith("insert into t_log_sampleinfo")
                        )
                    {
                        noProcess = true;
                        listSqlNew.Add(listSql[i]);
                    }
                    else if (sql.StartsWith("update t_ck_lockreport")
                        || sql.StartsWith("update t_rd_unqualifiedtrust")
                        || sql.StartsWith("insert into t_rd_unqualifiedtrust")
                        || sql.StartsWith("exec p_bratalin_gettsrlockstatus_done")
                        || sql.StartsWith("update t_ck_trustcommoninfo")
                        || sql.StartsWith("insert into t_ck_reportid")
                        || sql.StartsWith("update t_ck_checkclass")
                        || sql.StartsWith("update t_ifc_samplepropertydata")
                        || sql.StartsWith("insert into t_ifc_samplepropertydata")
                        || sql.StartsWith("if exists(select 1 from t_rp_samplereportdataxls")
                        )
                    {
                    }
                    else
                    {
                        // Any statement whose lowercase start matches no list aborts the whole
                        // save. saveData catches the exception and shows its message.
                        ZrLog4Net.File.WriteLine("批量试验未知脚本:" + listSql[i]);
                        throw new Exception("未知错误，请联系管理员。");
                    }

                    if (noProcess)
                    {
                        // New SqlParameter objects are built from name and value, so each copy has
                        // its own parameters. Only @sampleid, compared case-insensitively, takes
                        // the sibling ID.
                        listSqlParamsNew.Add(new List<SqlParameter>(listSqlParams[i].Count));
                        for (int k = 0; k < listSqlParams[i].Count; k++)
                        {
                            var item = new SqlParameter(listSqlParams[i][k].ParameterName, listSqlParams[i][k].Value);
                            if (item.ParameterName.ToLower() == "@sampleid")
                            {
                                item.Value = arrSampleID[s];
                            }
                            listSqlParamsNew[listSqlParamsNew.Count - 1].Add(item);
                        }
                    }
                }
            }
            // One operation log entry lists every sample of the trust, comma-joined.
            listSqlNew.Add(ZrLogFactory.GetSaveOperationLog(LogTypeEnum.试验日志, $"批量试验通过样品：{string.Join(",", arrSampleID)}", ZrApplicationMap.ApplicationData.FC1));
            listSqlParamsNew.Add(new List<SqlParameter>());

            listSql.AddRange(listSqlNew);
            listSqlParams.AddRange(listSqlParamsNew);
        }
        #endregion

        /// <summary>
        /// View-only modes disable every action except the curve view. ModifyTrial hides machine
        /// data and close-on-temp-save, and relabels the pass button "保存".
        /// </summary>
        private void setButtonStatus()
        {
            if (_currentOperationType == OperationTypeEnum.UnKnow
                ||
                _currentOperationType == OperationTypeEnum.ScatteredDataInput
                ||
                _currentOperationType == OperationTypeEnum.UnQualifiedWatch
                ||
                _currentOperationType == OperationTypeEnum.ChangeSample
                )
            {
                btnMachineData.Enabled = false;
                btnViewCurve.Enabled = true;
                btnCheckParameter.Enabled = false;
                btnSave.Enabled = false;
                btnTempSave.Enabled = false;
                btnTempSave2.Enabled = false;
            }
            else if (_currentOperationType == OperationTypeEnum.ModifyTrial)
            {
                btnMachineData.Visible = false;
                btnTempSave.Visible = false;
                btnSave.Text = "保存";
            }
        }

        /// <summary>
        /// UnKnow disables the inputs of four sub-forms; the audit form is left as it is.
        /// </summary>
        private void setControlStatus()
        {
            if (_currentOperationType == OperationTypeEnum.UnKnow)
            {
                _ucCheckProcessInfo.SetCtrlsEnable(_ucCheckProcessInfo, false);
                _ucCheckSampleInfo.SetCtrlsEnable(_ucCheckSampleInfo, false);
                _ucProcessCommonInfoForm.SetCtrlsEnable(_ucProcessCommonInfoForm, false);
                _ucProjectInfoForm.SetCtrlsEnable(_ucProjectInfoForm, false);
            }
            else if (_currentOperationType == OperationTypeEnum.ModifyTrial)
            {

            }
        }

        /// <summary>
        /// The parameter button appears only when the table is open for the project. Curve and
        /// machine-data buttons appear only for projects with data gathering.
        /// </summary>
        private void setButtonShow()
        {
            if (!ZrCheckParameterTableFactory.CreateInstace().GetCheckParameterOpenStatus(_currentZrCode, ApplicationData.FC1))
            {
                btnCheckParameter.Visible = false;
            }
            var gather = _currentZrCode.IsGather(ApplicationData.FC1);
            if (!gather)
            {
                btnViewCurve.Visible = false;
                btnMachineData.Visible = false;
            }
        }

        /// <summary>
        /// Fills a control only when it is empty and is not inside the sample-info form, so loaded
        /// sample values are never overwritten. The lookup uses _sampleCode. dict collects only
        /// comma-list parameters, and the process form is notified after each parameter with the
        /// values gathered so far.
        /// </summary>
        private void loadCheckParameter(string SampleCode)
        {
            List<CheckParameterDTO> listParam = ZrCheckParameterTableFactory
                .CreateInstace()
                .GetCheckParameterValueBySampleCode(_currentZrCode, _sampleCode, ApplicationData.FC1);
            if (listParam != null && listParam.Count > 0)
            {
                Dictionary<string, string> dict = new Dictionary<string, string>();
                foreach (var param in listParam)
                {
                    if (!param.ParameterField.Contains(","))
                    {
                        var customCtrl = this._dictAllCustomCtrlItem.Values.Where(
                                v => v.FieldName == param.ParameterField)
                            .FirstOrDefault();
                        if (customCtrl != null && customCtrl.Ctrl != null
                                               && string.IsNullOrEmpty(customCtrl.Ctrl.Text) &&
                                               this._ucCheckSampleInfo.Controls.Find(customCtrl.Ctrl.Name, true)
                                                   .Length == 0)
                        {
                            customCtrl.Ctrl.Text = param.InputValue;
                        }
                    }
                    else
                    {
                        var arrField = param.ParameterField.Split(new char[] { ',' });
                        foreach (var field in arrField)
                        {
                            var customCtrl = this._dictAllCustomCtrlItem.Values.Where(
                                    v => v.FieldName == field)
                                .FirstOrDefault();
                            if (customCtrl != null && customCtrl.Ctrl != null
                                                   && string.IsNullOrEmpty(customCtrl.Ctrl.Text) &&
                                                   this._ucCheckSampleInfo.Controls.Find(customCtrl.Ctrl.Name, true)
                                                       .Length == 0)
                            {
                                customCtrl.Ctrl.Text = param.InputValue;
                            }
                        }
                        if (!dict.ContainsKey(param.ParameterKey))
                        {
                            dict.Add(param.ParameterKey, param.InputValue);
                        }
                    }
                    _ucCheckProcessInfo.NoticeValueChange(dict);
                }
            }
        }
        #region FormEvnet
        /// <summary>
        /// An unsaved Trial or ModifyTrial asks before closing. Declining sets Cancel, and the form
        /// stays open.
        /// </summary>
        private void FormProcess_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!base.BaseIsSaved
                && (_currentOperationType == OperationTypeEnum.Trial
                || _currentOperationType == OperationTypeEnum.ModifyTrial)
                && !MsgShow.MsgOK("操作未保存，确认直接退出吗？", "系统消息"))
                e.Cancel = true;
        }

        /// <summary>
        /// Hides the overlay and disposes the check-process control. This handler is attached in
        /// the constructor rather than by the designer.
        /// </summary>
        private void FormProcess_FormClosed(object sender, FormClosedEventArgs e)
        {
            hideLoading();
            _ucCheckProcessInfo.Dispose();
        }

        #endregion

        private void btnCheckLog_Click(object sender, EventArgs e)
        {
            ZrLogFactory.ShowCheckLog(this.txbSampleID.Text, this._currentZrCode);
        }

        /// <summary>
        /// StepNext appends its statements to the caller's lists. An empty message becomes null,
        /// meaning success.
        /// </summary>
        private string processInterface(ObbeVik.OBVIVAN.Declare.Model.SampleFlowing flowing, List<string> listExecSql, List<List<SqlParameter>> listSqlParameter)
        {
            int count = listExecSql.Count;

            ObbeVik.OBVIVAN.Declare.ISampleFlowingReport sampleFlowingReport = new ObbeVik.OBVIVAN.Service.Helper();
            string msg = sampleFlowingReport.StepNext(flowing, listExecSql, listSqlParameter);
            if (string.IsNullOrEmpty(msg))
                return null;
            else
            {
                return msg;
            }
        }

        #region #衍生字段auto1
        /// <summary>
        /// #衍生字段auto1
        /// </summary>
        private void calcAgeDay()
        {
            // The age in days is end date minus molding date in whole days, for example molded 1
            // March and ended 29 March gives 28. The first successful run attaches change handlers
            // that call calcAgeDay again, so later edits recompute the age.
            Action<Control, DateTimePicker, DateTimePicker> func = (txbAgeDay, dtp成型日期, dtpCheckDateEnd) =>
            {
                if ((txbAgeDay != null && dtpCheckDateEnd != null) == false || dtp成型日期 == null)
                    return;
                txbAgeDay.Text = (dtpCheckDateEnd.Value.Date - dtp成型日期.Value.Date).Days.ToString();
                if (_isBindEventCalcAgeDay == false)
                {
                    dtpCheckDateEnd.TextChanged += (s, e) => calcAgeDay();
                    dtp成型日期.ValueChanged += (s, e) => calcAgeDay();
                    _isBindEventCalcAgeDay = true;
                }
            };
            // Control names depend on the project code: ZR03003 uses cmb龄期, ZE06008 uses dtp浇筑日期
            // as the molding date, and ZE06006 measures to the start date instead of the end date.
            Func<string> strGetAgeDay = () =>
            {
                if (_currentZrCode == "ZR03003") return "cmb龄期";
                else return "txb龄期";
            };
            Func<string> strGet成型日期 = () =>
            {
                if (_currentZrCode == "ZE06008") return "dtp浇筑日期";
                else return "dtp成型日期";
            };

            Func<string> strGetCheckStart = () =>
            {
                if (_currentZrCode == "ZE06006") return "dtpCheckDateStart";
                else return "dtpCheckDateEnd";
            };

            // Find with false searches direct children only. If any of the three controls is
            // missing, nothing is computed and no handler is attached.
            Control[] c1 = _ucCheckSampleInfo.Controls.Find(strGetAgeDay(), false);
            if (c1.Length == 0) return;
            Control[] c2 = _ucCheckSampleInfo.Controls.Find(strGet成型日期(), false);
            Control[] c3 = this._ucProcessCommonInfoForm.Controls.Find(strGetCheckStart(), false);
            if (c2.Length == 0 || c3.Length == 0) return;
            func(c1[0], c2[0] as DateTimePicker, c3[0] as DateTimePicker);
        }

        #endregion
        #region 委托附件

        private void btnTrustFileAttch_Click(object sender, EventArgs e)
        {
            showSampleFile("委托书附件");
        }

        /// <summary>
        /// An empty list or a blank first entry shows an information message. A first path ending
        /// in "pdf" opens only that file, and any other list opens the picture viewer with every
        /// path.
        /// </summary>
        private void showSampleFile(string classify)
        {
            var listSampleFile = getSampleFile(classify);
            if (listSampleFile == null || listSampleFile.Count == 0 || listSampleFile[0] == "")
            {
                MsgShow.MsgInfo("无数据，请检查是否已经上传或者配置模版。", "系统消息");
            }
            else
            {
                if (listSampleFile[0].ToLower().EndsWith("pdf"))
                {
                    new PdfPreview(listSampleFile[0], ZrApplicationMap.ApplicationData.AppIcon, this.MdiParent);
                }
                else
                {
                    FormViewPicture fm = new FormViewPicture(listSampleFile);
                    fm.MdiParent = this.MdiParent;
                    fm.Show();
                }
            }
        }

        /// <summary>
        /// Resolves the files of the given classify for the current sample through the report
        /// SampleFile getter.
        /// </summary>
        private List<string> getSampleFile(string classify)
        {
            var sampleFile = getSampleFileModel(classify);
            var get = new BRARITOR.Report.SampleFile.Get(sampleFile, true);
            var result = get.GetSampleFile();
            return result;
        }

        /// <summary>
        /// The sample key uses the trust and report IDs as currently shown in the text boxes.
        /// </summary>
        private BRARITOR.Model.SampleFile<BRARITOR.Model.Sample> getSampleFileModel(string classify)
        {
            SampleKeyInfo keyInfo = new SampleKeyInfo() { ZRCode = _currentZrCode, SampleID = _sampleID, TrustID = this.txbTrustID.Text, ReportID = txbReportID.Text };
            SampleFlowInfo flowInfo = new SampleFlowInfo() { NowAgeDay = _nowAgeDay, Step = _currentStep, AllAgeDay = _allAgeDay };
            return new BRARITOR.Model.SampleFile<BRARITOR.Model.Sample>()
            {
                Sample = new BRARITOR.Model.Sample(keyInfo.ZRCode, keyInfo.SampleID, flowInfo.NowAgeDay,
                keyInfo.ReportID, ApplicationData.FC1, keyInfo.TrustID),
                ReportType = classify
            };
        }

        #endregion

        #region 其他附件
        /// <summary>
        /// 添加其他附件界面
        /// </summary>
        private void addOtherReportAtta()
        {
            // Adds one tab per attachment classify. The entry at index 2 gets the office-document
            // upload control, and every other entry gets the image upload control.
            for (int i = 0; i < BRARITOR.Model.ReportAttachment.Classify.Length; i++)
            {
                TabPage tp = new TabPage();
                this.tcPageOtherAtta.TabPages.Add(tp);
                tp.Text = BRARITOR.Model.ReportAttachment.Classify[i];
                UserControl uc;
                if (i == 2)
                {
                    uc = new UCUploadReportAttachmentOffice(tp.Text,
                    _currentZrCode, _sampleID, _nowAgeDay, 2);
                }
                else
                {
                    uc = new UCUploadReportAttachmentImage(tp.Text,
                    _currentZrCode, _sampleID, _nowAgeDay, 2);
                }
                uc.Parent = tp;
                uc.Dock = DockStyle.Fill;
            }
        }

        #endregion

        #region 报告附属文件
        /// <summary>
        /// Adds a single tab for trial-data appendix documents. The Shown handler calls it only
        /// when an appendix FTP address is configured.
        /// </summary>
        private void addAppendixDocument()
        {
            var tp = new TabPage();
            this.tcPageOtherAtta.TabPages.Add(tp);
            tp.Text = ZrAppendixDocument.AppendixDocumentItemType.试验数据附件.ToString();
            UCUploadAppendixDocument uc = new UCUploadAppendixDocument(ZrAppendixDocument.AppendixDocumentItemType.试验数据附件.ToString()
                , _currentZrCode, _sampleID);
            uc.Parent = tp;
            uc.Dock = DockStyle.Fill;
        }
        #endregion

        #region 报告预览
        private void btnPreviewReport_Click(object sender, EventArgs e)
        {

            previewSampleFile(BRARITOR.Model.Enums.SampleFileEnum.报告);
        }

        private void btnPreviewRecord_Click(object sender, EventArgs e)
        {
            previewSampleFile(BRARITOR.Model.Enums.SampleFileEnum.记录表文件);
        }

        /// <summary>
        /// 预览
        /// </summary>
        /// <param name="sampleFile"></param>
        private void previewSampleFile(BRARITOR.Model.Enums.SampleFileEnum sampleFile)
        {
            // A temporary save runs first, so the preview reflects the current input and the form
            // counts as saved afterwards. A report is waited for: 5 s, then up to 10 checks 2 s
            // apart, about 25 s at most, with DoEvents keeping the window painting. A record table
            // is created directly. Errors are logged and shown after the overlay is hidden.
            string msg = this.saveData(ProcessSaveModeEnum.Temp);
            if (msg.IsNotBlank())
            {
                MsgShow.MsgError(msg, "系统消息");
                return;
            }
            Loading ld = new Loading(Handle);
            if (sampleFile == BRARITOR.Model.Enums.SampleFileEnum.报告)
            {
                Thread.Sleep(5000);
                Application.DoEvents();
            }

            string reportFile = null;
            Exception ex = null;
            try
            {
                if (sampleFile == BRARITOR.Model.Enums.SampleFileEnum.报告)
                {
                    for (int i = 0; i < 10; i++)
                    {
                        reportFile = BRARITOR.Report.Get.BySampleIDPdf(_currentZrCode, _nowAgeDay, txbSampleID.Text, sampleFile.ToString(), ZrApplicationMap.ApplicationData.FC1);
                        if (File.Exists(reportFile))
                        {
                            break;
                        }
                        Thread.Sleep(2000);
                        Application.DoEvents();
                    };
                }
                else if (sampleFile == BRARITOR.Model.Enums.SampleFileEnum.记录表文件)
                {
                    var br = BRARITOR.Report.Create.BySampleID(_currentZrCode, txbSampleID.Text, _nowAgeDay, ZrApplicationMap.ApplicationData.FC1, BRARITOR.Model.Enums.SampleFileEnum.记录表文件.ToString());
                    if (br.Error.IsBlank())
                        reportFile = br.Result;
                    else
                        throw new Exception(br.Error);
                }
                else
                {
                    throw new Exception("暂不支持的类型：" + sampleFile.ToString());
                }
            }
            catch (Exception exception)
            {
                ex = exception;
                ZrLog4Net.File.WriteLine(exception.ToString());
            }
            finally
            {
                ld.HideLoading();
            }
            if (ex == null)
            {
                if (File.Exists(reportFile))
                {
                    new PdfPreview(reportFile, this.Icon);
                }
                else
                {
                    MsgShow.MsgError($"未能取得{sampleFile.ToString()}，详情请查看日志或者联系管理员。", "系统消息");
                }
            }
            else
                MsgShow.MsgError($"异常：{ex.Message}", "系统消息");
        }
        #endregion

        /// <summary>
        /// Opening the check-info tab pushes FieldText-to-text pairs from every sub-form into the
        /// process form. The project form is included only while its tab exists. Forms earlier in
        /// the order keep a key over later ones.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tabPageCheckInfo)
            {
                Dictionary<string, string> dicValue = new Dictionary<string, string>();
                if (tabControl1.TabPages.Contains(this.tabPageProject))
                {
                    getNoticeValue(dicValue, this._ucProjectInfoForm.DictCurrentCustomCtrlItem);
                }
                getNoticeValue(dicValue, this._ucProcessCommonInfoForm.DictCurrentCustomCtrlItem);
                getNoticeValue(dicValue, this._ucCheckSampleInfo.DictCurrentCustomCtrlItem);
                getNoticeValue(dicValue, this._ucCheckProcessInfo.DictCurrentCustomCtrlItem);
                getNoticeValue(dicValue, this._ucAuditForm.DictCurrentCustomCtrlItem);
                _ucCheckProcessInfo.NoticeValueChange(dicValue);
            }
        }
        /// <summary>
        /// Keys come from FieldText. Entries with empty FieldText are skipped, and an existing key
        /// is never overwritten.
        /// </summary>
        private void getNoticeValue(Dictionary<string, string> dicValue, Dictionary<string, CtrlItem> dicControl)
        {
            foreach (string item in dicControl.Keys)
            {
                string newKey = dicControl[item].FieldText;
                if (Regex.IsMatch(dicControl[item].FieldName, @"^C\d+$"))
                {
                    newKey = dicControl[item].FieldText;
                }
                if (!string.IsNullOrEmpty(newKey))
                {
                    if (!dicValue.ContainsKey(newKey))
                    {
                        dicValue.Add(newKey, dicControl[item].Ctrl.Text);
                    }
                }
            }
        }

        /// <summary>
        /// Needs a report ID and a confirmation before appending the sample info. The helper is
        /// created on first use. The constructor hides this button.
        /// </summary>
        private void btnTalmeTorUpload_Click(object sender, EventArgs e)
        {
            if (this.txbReportID.Text.IsBlank())
            {
                MsgShow.MsgError("请先生成报告编号.", "系统消息");
                return;
            }

            if (!MsgShow.MsgOK("请注意，是否现在上传海迈数据?", "系统消息"))
                return;
            if (bllTalmeTor == null)
                bllTalmeTor = new BllTalmeTor();
            var msg = bllTalmeTor.AppendSampleInfo(_currentZrCode, _sampleID, _trustID, txbReportID.Text, _nowAgeDay);
            if (msg.IsBlank())
            {
                MsgTips.Show("操作成功.", 2, ContentAlignment.MiddleCenter, 300);
            }
            else
            {
                MsgShow.MsgError(msg, "系统消息");
            }
        }
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Designer layout: a toolbar over a tab control holding project, sample, trial,
        /// attachment, audit and upload pages, with the ID panel docked at the top of the sample
        /// page. It wires button clicks, tab changes and FormClosing, but not FormClosed.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnMachineData = new System.Windows.Forms.ToolStripButton();
            this.btnViewCurve = new System.Windows.Forms.ToolStripButton();
            this.btnCheckParameter = new System.Windows.Forms.ToolStripButton();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnTempSave2 = new System.Windows.Forms.ToolStripButton();
            this.btnTempSave = new System.Windows.Forms.ToolStripButton();
            this.tslCurrentItem = new System.Windows.Forms.ToolStripLabel();
            this.btnCheckLog = new System.Windows.Forms.ToolStripButton();
            this.btnTrustFileAttch = new System.Windows.Forms.ToolStripButton();
            this.btnPreviewReport = new System.Windows.Forms.ToolStripButton();
            this.btnPreviewRecord = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageProject = new System.Windows.Forms.TabPage();
            this.tabPageReport = new System.Windows.Forms.TabPage();
            this.panelID = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.txbRecordID = new System.Windows.Forms.TextBox();
            this.lblRecordID = new System.Windows.Forms.Label();
            this.txbTrustID = new System.Windows.Forms.TextBox();
            this.labeltxb_规格型号_vch = new System.Windows.Forms.Label();
            this.txbSampleID = new System.Windows.Forms.TextBox();
            this.txbReportID = new System.Windows.Forms.TextBox();
            this.lblReportID = new System.Windows.Forms.Label();
            this.lblTrustID = new System.Windows.Forms.Label();
            this.tabPageCheckInfo = new System.Windows.Forms.TabPage();
            this.tabPageOtherAtta = new System.Windows.Forms.TabPage();
            this.tcPageOtherAtta = new System.Windows.Forms.TabControl();
            this.tabPageAuditInfo = new System.Windows.Forms.TabPage();
            this.tpFJJGCheckItems = new System.Windows.Forms.TabPage();
            this.btnTalmeTorUpload = new System.Windows.Forms.ToolStripButton();
            this.toolStripOperate.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageReport.SuspendLayout();
            this.panelID.SuspendLayout();
            this.tabPageOtherAtta.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnMachineData,
            this.btnViewCurve,
            this.btnCheckParameter,
            this.btnSave,
            this.btnTempSave2,
            this.btnTempSave,
            this.tslCurrentItem,
            this.btnCheckLog,
            this.btnTrustFileAttch,
            this.btnPreviewReport,
            this.btnPreviewRecord,
            this.btnTalmeTorUpload});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(1001, 30);
            this.toolStripOperate.TabIndex = 51;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnMachineData
            // 
            this.btnMachineData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMachineData.Name = "btnMachineData";
            this.btnMachineData.Size = new System.Drawing.Size(76, 27);
            this.btnMachineData.Text = "试验数据";
            this.btnMachineData.Click += new System.EventHandler(this.btnMachineData_Click);
            // 
            // btnViewCurve
            // 
            this.btnViewCurve.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnViewCurve.Name = "btnViewCurve";
            this.btnViewCurve.Size = new System.Drawing.Size(76, 27);
            this.btnViewCurve.Text = "查看曲线";
            this.btnViewCurve.Click += new System.EventHandler(this.btnViewCurve_Click);
            // 
            // btnCheckParameter
            // 
            this.btnCheckParameter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCheckParameter.Name = "btnCheckParameter";
            this.btnCheckParameter.Size = new System.Drawing.Size(60, 27);
            this.btnCheckParameter.Text = "参数表";
            this.btnCheckParameter.Click += new System.EventHandler(this.btnCheckParameter_Click);
            // 
            // btnSave
            // 
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(44, 27);
            this.btnSave.Text = "通过";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnTempSave2
            // 
            this.btnTempSave2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTempSave2.Name = "btnTempSave2";
            this.btnTempSave2.Size = new System.Drawing.Size(92, 27);
            this.btnTempSave2.Text = "暂存不关闭";
            this.btnTempSave2.Click += new System.EventHandler(this.btnTempSave2_Click);
            // 
            // btnTempSave
            // 
            this.btnTempSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTempSave.Name = "btnTempSave";
            this.btnTempSave.Size = new System.Drawing.Size(76, 27);
            this.btnTempSave.Text = "暂存关闭";
            this.btnTempSave.Click += new System.EventHandler(this.btnTempSave_Click);
            // 
            // tslCurrentItem
            // 
            this.tslCurrentItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tslCurrentItem.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tslCurrentItem.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.tslCurrentItem.Name = "tslCurrentItem";
            this.tslCurrentItem.Size = new System.Drawing.Size(18, 27);
            this.tslCurrentItem.Text = "空";
            // 
            // btnCheckLog
            // 
            this.btnCheckLog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCheckLog.Name = "btnCheckLog";
            this.btnCheckLog.Size = new System.Drawing.Size(76, 27);
            this.btnCheckLog.Text = "检测日志";
            this.btnCheckLog.Click += new System.EventHandler(this.btnCheckLog_Click);
            // 
            // btnTrustFileAttch
            // 
            this.btnTrustFileAttch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTrustFileAttch.Name = "btnTrustFileAttch";
            this.btnTrustFileAttch.Size = new System.Drawing.Size(124, 27);
            this.btnTrustFileAttch.Text = "查看委托书附件";
            this.btnTrustFileAttch.Click += new System.EventHandler(this.btnTrustFileAttch_Click);
            // 
            // btnPreviewReport
            // 
            this.btnPreviewReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPreviewReport.Name = "btnPreviewReport";
            this.btnPreviewReport.Size = new System.Drawing.Size(76, 27);
            this.btnPreviewReport.Text = "报告预览";
            this.btnPreviewReport.ToolTipText = "报告预览，暂存后可预览报告";
            this.btnPreviewReport.Click += new System.EventHandler(this.btnPreviewReport_Click);
            // 
            // btnPreviewRecord
            // 
            this.btnPreviewRecord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPreviewRecord.Name = "btnPreviewRecord";
            this.btnPreviewRecord.Size = new System.Drawing.Size(92, 27);
            this.btnPreviewRecord.Text = "记录表预览";
            this.btnPreviewRecord.ToolTipText = "报告预览，暂存后可预览报告";
            this.btnPreviewRecord.Click += new System.EventHandler(this.btnPreviewRecord_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageProject);
            this.tabControl1.Controls.Add(this.tabPageReport);
            this.tabControl1.Controls.Add(this.tabPageCheckInfo);
            this.tabControl1.Controls.Add(this.tabPageOtherAtta);
            this.tabControl1.Controls.Add(this.tabPageAuditInfo);
            this.tabControl1.Controls.Add(this.tpFJJGCheckItems);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 30);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1001, 582);
            this.tabControl1.TabIndex = 52;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageProject
            // 
            this.tabPageProject.Location = new System.Drawing.Point(4, 22);
            this.tabPageProject.Name = "tabPageProject";
            this.tabPageProject.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageProject.Size = new System.Drawing.Size(993, 556);
            this.tabPageProject.TabIndex = 0;
            this.tabPageProject.Text = "工程信息";
            this.tabPageProject.UseVisualStyleBackColor = true;
            // 
            // tabPageReport
            // 
            this.tabPageReport.Controls.Add(this.panelID);
            this.tabPageReport.Location = new System.Drawing.Point(4, 22);
            this.tabPageReport.Name = "tabPageReport";
            this.tabPageReport.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageReport.Size = new System.Drawing.Size(993, 556);
            this.tabPageReport.TabIndex = 1;
            this.tabPageReport.Text = "样品信息";
            this.tabPageReport.UseVisualStyleBackColor = true;
            // 
            // panelID
            // 
            this.panelID.Controls.Add(this.label2);
            this.panelID.Controls.Add(this.txbRecordID);
            this.panelID.Controls.Add(this.lblRecordID);
            this.panelID.Controls.Add(this.txbTrustID);
            this.panelID.Controls.Add(this.labeltxb_规格型号_vch);
            this.panelID.Controls.Add(this.txbSampleID);
            this.panelID.Controls.Add(this.txbReportID);
            this.panelID.Controls.Add(this.lblReportID);
            this.panelID.Controls.Add(this.lblTrustID);
            this.panelID.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelID.Location = new System.Drawing.Point(3, 3);
            this.panelID.Name = "panelID";
            this.panelID.Size = new System.Drawing.Size(987, 33);
            this.panelID.TabIndex = 150;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Silver;
            this.label2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label2.Location = new System.Drawing.Point(0, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(987, 1);
            this.label2.TabIndex = 150;
            // 
            // txbRecordID
            // 
            this.txbRecordID.Location = new System.Drawing.Point(804, 6);
            this.txbRecordID.Name = "txbRecordID";
            this.txbRecordID.ReadOnly = true;
            this.txbRecordID.Size = new System.Drawing.Size(180, 21);
            this.txbRecordID.TabIndex = 148;
            // 
            // lblRecordID
            // 
            this.lblRecordID.AutoSize = true;
            this.lblRecordID.Location = new System.Drawing.Point(749, 10);
            this.lblRecordID.Name = "lblRecordID";
            this.lblRecordID.Size = new System.Drawing.Size(53, 12);
            this.lblRecordID.TabIndex = 149;
            this.lblRecordID.Text = "记录编号";
            // 
            // txbTrustID
            // 
            this.txbTrustID.Location = new System.Drawing.Point(308, 6);
            this.txbTrustID.Name = "txbTrustID";
            this.txbTrustID.ReadOnly = true;
            this.txbTrustID.Size = new System.Drawing.Size(180, 21);
            this.txbTrustID.TabIndex = 1;
            // 
            // labeltxb_规格型号_vch
            // 
            this.labeltxb_规格型号_vch.AutoSize = true;
            this.labeltxb_规格型号_vch.Location = new System.Drawing.Point(10, 10);
            this.labeltxb_规格型号_vch.Name = "labeltxb_规格型号_vch";
            this.labeltxb_规格型号_vch.Size = new System.Drawing.Size(53, 12);
            this.labeltxb_规格型号_vch.TabIndex = 143;
            this.labeltxb_规格型号_vch.Text = "样品编号";
            // 
            // txbSampleID
            // 
            this.txbSampleID.Location = new System.Drawing.Point(64, 6);
            this.txbSampleID.Name = "txbSampleID";
            this.txbSampleID.ReadOnly = true;
            this.txbSampleID.Size = new System.Drawing.Size(180, 21);
            this.txbSampleID.TabIndex = 0;
            // 
            // txbReportID
            // 
            this.txbReportID.Location = new System.Drawing.Point(551, 6);
            this.txbReportID.Name = "txbReportID";
            this.txbReportID.ReadOnly = true;
            this.txbReportID.Size = new System.Drawing.Size(180, 21);
            this.txbReportID.TabIndex = 2;
            // 
            // lblReportID
            // 
            this.lblReportID.AutoSize = true;
            this.lblReportID.Location = new System.Drawing.Point(496, 10);
            this.lblReportID.Name = "lblReportID";
            this.lblReportID.Size = new System.Drawing.Size(53, 12);
            this.lblReportID.TabIndex = 147;
            this.lblReportID.Text = "报告编号";
            // 
            // lblTrustID
            // 
            this.lblTrustID.AutoSize = true;
            this.lblTrustID.Location = new System.Drawing.Point(253, 10);
            this.lblTrustID.Name = "lblTrustID";
            this.lblTrustID.Size = new System.Drawing.Size(53, 12);
            this.lblTrustID.TabIndex = 145;
            this.lblTrustID.Text = "委托编号";
            // 
            // tabPageCheckInfo
            // 
            this.tabPageCheckInfo.Location = new System.Drawing.Point(4, 22);
            this.tabPageCheckInfo.Name = "tabPageCheckInfo";
            this.tabPageCheckInfo.Size = new System.Drawing.Size(993, 556);
            this.tabPageCheckInfo.TabIndex = 2;
            this.tabPageCheckInfo.Text = "试验信息";
            this.tabPageCheckInfo.UseVisualStyleBackColor = true;
            // 
            // tabPageOtherAtta
            // 
            this.tabPageOtherAtta.Controls.Add(this.tcPageOtherAtta);
            this.tabPageOtherAtta.Location = new System.Drawing.Point(4, 22);
            this.tabPageOtherAtta.Name = "tabPageOtherAtta";
            this.tabPageOtherAtta.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOtherAtta.Size = new System.Drawing.Size(993, 556);
            this.tabPageOtherAtta.TabIndex = 4;
            this.tabPageOtherAtta.Text = "其他附件";
            this.tabPageOtherAtta.UseVisualStyleBackColor = true;
            // 
            // tcPageOtherAtta
            // 
            this.tcPageOtherAtta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcPageOtherAtta.Location = new System.Drawing.Point(3, 3);
            this.tcPageOtherAtta.Name = "tcPageOtherAtta";
            this.tcPageOtherAtta.SelectedIndex = 0;
            this.tcPageOtherAtta.Size = new System.Drawing.Size(987, 550);
            this.tcPageOtherAtta.TabIndex = 0;
            // 
            // tabPageAuditInfo
            // 
            this.tabPageAuditInfo.Location = new System.Drawing.Point(4, 22);
            this.tabPageAuditInfo.Name = "tabPageAuditInfo";
            this.tabPageAuditInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAuditInfo.Size = new System.Drawing.Size(993, 556);
            this.tabPageAuditInfo.TabIndex = 3;
            this.tabPageAuditInfo.Text = "审核信息";
            this.tabPageAuditInfo.UseVisualStyleBackColor = true;
            // 
            // tpFJJGCheckItems
            // 
            this.tpFJJGCheckItems.Location = new System.Drawing.Point(4, 22);
            this.tpFJJGCheckItems.Name = "tpFJJGCheckItems";
            this.tpFJJGCheckItems.Padding = new System.Windows.Forms.Padding(3);
            this.tpFJJGCheckItems.Size = new System.Drawing.Size(993, 556);
            this.tpFJJGCheckItems.TabIndex = 5;
            this.tpFJJGCheckItems.Text = "监管上传信息";
            this.tpFJJGCheckItems.UseVisualStyleBackColor = true;
            // 
            // btnTalmeTorUpload
            // 
            this.btnTalmeTorUpload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnTalmeTorUpload.Name = "btnTalmeTorUpload";
            this.btnTalmeTorUpload.Size = new System.Drawing.Size(76, 27);
            this.btnTalmeTorUpload.Text = "海迈上传";
            this.btnTalmeTorUpload.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTalmeTorUpload.ToolTipText = "海迈上传";
            this.btnTalmeTorUpload.Click += new System.EventHandler(this.btnTalmeTorUpload_Click);
            // 
            // FormProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1001, 612);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStripOperate);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormProcess";
            this.Text = "处理窗体";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormProcess_FormClosing);
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageReport.ResumeLayout(false);
            this.panelID.ResumeLayout(false);
            this.panelID.PerformLayout();
            this.tabPageOtherAtta.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion
    }
}
