/*
 * Edits one contract record: a null model passed to the constructor means adding a new contract,
 * and a non-null one means editing it. Init fills the detection-type list from configuration and
 * the district and safety-station lists from BllProject, then copies the model into the first tab.
 * In add mode it also asks ContractIDSettingBLL for the next automatic contract ID. Saving checks
 * the input in validate and beforeSave, copies the controls back into the model, writes it through
 * ModelSave in saveData, and then resets the yearly restart serial. The attachment tab keys every
 * upload, download and delete on the contract ID text, the 合同附件 item type and FC1. LableFileName's
 * text "未上传文件" stands for "no file", and AppendixDocumentControlSet reads it to enable or disable
 * the buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZrUserFormBase;
using lorvoVo;
using ZrDbComponent;
using ZrApplicationMap;
using ZrSystemSet;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZrProjectManage.Bll;
using ZrAppendixDocument;
using ZrAppendixDocument.Model;
using ZrProjectManage.Setting;

namespace ZrProjectManage
{
    /// <summary>
    /// 合同编辑
    /// </summary>
    public partial class FormContractEdit : FormEditBase
    {
        /// <summary>
        /// Add when the constructor got a null model, Edit otherwise. It controls whether the
        /// contract ID is read-only, whether beforeSave checks for duplicates, and IsAdd in
        /// saveData.
        /// </summary>
        OperateType _ot;
        /// <summary>
        /// Stays null in add mode until btnSave_Click creates a new instance with a fresh
        /// CompactGuid.
        /// </summary>
        T_SYS_Contract _model;
        BllProject _bll;
        lorvoVoHelper<T_SYS_Contract> _modelHelper;
        CommonFunctions _cf;
        readonly ContractIDSettingBLL contractIDSettingBLL = new ContractIDSettingBLL();
        /// <summary>
        /// Item1 is the generated contract ID that goes into txbCompactID, and Item2 is the serial
        /// stored in ContractIDSerialNum on save. It stays null in edit mode or when no numbering
        /// setting exists.
        /// </summary>
        Tuple<string, int> contractIDSettinginfo;//编号设置信息
        /// <summary>
        /// Full lists from GetDistrict. The Enter-key filter in initData rebuilds the combo items
        /// from these.
        /// </summary>
        string[] cmbDistrictCodeItems;
        string[] cmbSafetyCodeItems;
        private AppendixDocumentModel appendixDocumentModel = new AppendixDocumentModel();
        private ZrAppendixDocument.Helper zrAppendixDocumentHelper = new ZrAppendixDocument.Helper();

        /// <summary>
        /// Initializes a new instance of the FormContractEdit class.
        /// </summary>
        /// <param name="model"></param>
        public FormContractEdit(T_SYS_Contract model)
        {
            InitializeComponent();
            _modelHelper = new lorvoVoHelper<T_SYS_Contract>();
            _cf = new CommonFunctions();
            _model = model;
            _ot = model == null ? OperateType.Add : OperateType.Edit;
            Init();
        }
        public override void Init()
        {
            _bll = new BllProject();
            // The configured value is a comma-separated list; for example "a,b" gives the two
            // items "a" and "b".
            string[] controlsItems = ZrSystemSet.GetValue.Get(ConfigKey.DetectTypeAll, fc: ApplicationData.FC1).Split(',');
            if (controlsItems != null)
                cmbDetectionType.Items.AddRange(controlsItems);
            // Runs before initModel so the district and safety combos already hold their items
            // when the model's codes are selected in them.
            initData();
            initModel();
            if (_ot == OperateType.Edit) txbCompactID.ReadOnly = true;

            if (string.IsNullOrEmpty(ApplicationData.AppendixDocumentFtpAddress))
            {
                // Without a configured attachment address the attachment tab is removed, so its
                // upload, download and delete buttons cannot be reached.
                if (tabControl1.TabPages.Contains(tabPage合同附件)) tabControl1.TabPages.Remove(tabPage合同附件);
            }
            else
            {
                if (_ot == OperateType.Edit)
                {
                    // In edit mode txbCompactID already holds the model's ID from initModel, so
                    // the stored attachment name is looked up by that ID, the item type and FC1.
                    var fileName = zrAppendixDocumentHelper.GetDocumentFileName(new AppendixDocumentModel
                    {
                        CorrelationInfoID = txbCompactID.Text,
                        AppendixDocumentItemType = AppendixDocumentItemType.合同附件.ToString(),
                        FC = ApplicationData.FC1
                    });
                    // If no name comes back, the designer text "未上传文件" stays and the download and
                    // delete buttons end up disabled.
                    if (!string.IsNullOrEmpty(fileName))
                    { LableFileName.Text = fileName; }
                }
                AppendixDocumentControlSet();
            }
            if (_ot == OperateType.Add) //获取并且自动填入合同编号
            {
                contractIDSettinginfo = contractIDSettingBLL.GetNextContractID(ApplicationData.FC1);
                if (contractIDSettinginfo == null)
                {
                    // Without a numbering setting the user types the ID by hand, starting from the
                    // designer's default text "HT".
                    txbCompactID.ReadOnly = false;
                }
                else
                {
                    txbCompactID.Text = contractIDSettinginfo.Item1;
                    // A generated ID is locked so the saved serial in Item2 still matches the ID
                    // text.
                    txbCompactID.ReadOnly = true;
                }
            }
        }
        /// <summary>
        /// 附件按钮控制设置
        /// </summary>
        private void AppendixDocumentControlSet()
        {
            // Any text other than the "no file" sentinel counts as an uploaded file. Upload stays
            // enabled in both branches, so a file can always be replaced.
            if (LableFileName.Text != "未上传文件")
            {
                btnDelete.Enabled = true;
                btnDownLoad.Enabled = true;
                btnUpload.Enabled = true;
            }
            else
            {
                btnDelete.Enabled = false;
                btnDownLoad.Enabled = false;
                btnUpload.Enabled = true;
            }
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        void initData()
        {
            // Fills a combo, turns on suggest-append completion and attaches a KeyDown filter. On
            // Enter it replaces the items with those containing the typed text, ignoring case; for
            // example, typing "东" keeps only entries containing "东". Blank text restores the full
            // list. It then opens the drop-down. On Delete or Backspace it adds the full list back
            // once the text is blank.
            Action<ComboBox, string[]> setComoBoxAutocomplete = (control, items) =>
            {
                //1.0 加载地区信息
                control.Items.AddRange(items);
                control.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                control.AutoCompleteSource = AutoCompleteSource.ListItems;
                control.KeyDown += (s, e) =>
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        string input = control.Text;
                        control.Items.Clear();

                        if (string.IsNullOrWhiteSpace(input))
                        {
                            control.Items.AddRange(items);
                        }
                        else
                        {
                            var newItems = items.Where(x => x.IndexOf(input, StringComparison.CurrentCultureIgnoreCase) != -1).ToArray();
                            control.Items.AddRange(newItems);
                        }

                        // Puts the caret after the typed text so typing can continue while the
                        // filtered list is open.
                        control.Select(control.Text.Length, 0);
                        control.DroppedDown = true;
                    }
                    else if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
                    {
                        if (control.Text.IsBlank())
                        {
                            control.Items.AddRange(items);
                        }
                    }
                };
            };

            // Item1 is the district list and Item2 the safety-station list for FC1.
            var tupleDistrict = _bll.GetDistrict(ApplicationData.FC1);
            cmbDistrictCodeItems = tupleDistrict.Item1;
            cmbSafetyCodeItems = tupleDistrict.Item2;
            setComoBoxAutocomplete(cmbDistrictCode, cmbDistrictCodeItems);
            setComoBoxAutocomplete(cmbSafetyCode, cmbSafetyCodeItems);
        }

        /// <summary>
        /// 初始化界面数据
        /// </summary>
        void initModel()
        {
            if (_model == null) return;
            // Fills the first tab's controls from the model, except DistrictCode and SafetyCode.
            // Those two are chosen in their combos through _cf on the next lines.
            var listExcludeField = _modelHelper.SetModel(_model, new List<Control>() { this.tabPage1 },
                new List<string>
                {
                    "DistrictCode",
                    "SafetyCode"
                });
            _cf.SelectDistrictSafetyCode(cmbDistrictCode, _model.DistrictCode);
            _cf.SelectDistrictSafetyCode(cmbSafetyCode, _model.SafetyCode);
        }
        #region 数据校验
        private void btnSave_Click(object sender, EventArgs e)
        {
            // validate runs first and stops on the first problem with its own message. beforeSave
            // then gathers its remaining messages into one error.
            if (!validate()) return;
            var beforeMsg = beforeSave();
            if (!string.IsNullOrEmpty(beforeMsg))
            {
                MsgShow.MsgError(beforeMsg);
                return;
            }
            if (_model == null)
            {
                _model = new T_SYS_Contract();
                _model.CompactGuid = Guid.NewGuid().ToString();
            }
            // Reads the first tab back into the model. The explicit assignments that follow set
            // each edited field again from its control, and FC, DistrictCode and SafetyCode come
            // only from those assignments.
            var listExcludeField = _modelHelper.GetModel(_model, new List<Control>() { this.tabPage1 }, new List<string>() { "DistrictCode", "SafetyCode", "FC" });

            _model.CompactID = txbCompactID.Text;
            _model.SignDate = dtpSignDate.Value;
            _model.DetectionType = cmbDetectionType.Text;
            _model.ProjectCode = txbProjectCode.Text;
            _model.ProjectID = txbProjectID.Text;
            _model.ProjectName = txbProjectName.Text;
            _model.EntrustOrgPersonCode = txbEntrustOrgPersonCode.Text;
            _model.EntrustOrg = txbEntrustOrg.Text;
            _model.EntrustTel = txbEntrustTel.Text;
            _model.FC = ApplicationData.FC1;
            _model.DistrictCode = _cf.GetDistrictSafetyCode(cmbDistrictCode);
            _model.SafetyCode = _cf.GetDistrictSafetyCode(cmbSafetyCode);
            // The serial is stored only when the ID was generated automatically in add mode.
            if (contractIDSettinginfo != null) _model.ContractIDSerialNum = contractIDSettinginfo.Item2;
            saveData();
            // Runs after saveData, whatever the save result was.
            updateContractIDSetRestartSerial();
        }
        //更新合同自动编号中次年重新初始化的流水号
        private void updateContractIDSetRestartSerial()
        {
            // Resets only when FC1 has a contract-ID settings table and the BLL reports
            // IsRestartSerial.
            if (contractIDSettingBLL.IsExistContractIDSetTable(ApplicationData.FC1) && contractIDSettingBLL.IsRestartSerial)
                contractIDSettingBLL.ResetRestartSerial(ApplicationData.FC1);
        }
        /// <summary>
        /// Returns null when there are no problems, otherwise the messages joined with commas. For
        /// example, a duplicate ID in add mode plus no chosen category gives "合同编号已存在,检测类别不能为空".
        /// </summary>
        string beforeSave()
        {
            List<string> listMsg = new List<string>();
            if (string.IsNullOrEmpty(txbCompactID.Text))
            {
                listMsg.Add("合同编号不能为空");
            }
            else
            {
                if (_ot == OperateType.Add)
                {
                    if (_bll.IsExistsContractID(txbCompactID.Text, ApplicationData.FC1))
                    {
                        listMsg.Add("合同编号已存在");
                    }
                }
            }

            // The combo is a DropDownList, so -1 means no category has been picked.
            if (cmbDetectionType.SelectedIndex == -1)
            {
                listMsg.Add("检测类别不能为空");
            }
            return listMsg.Count == 0 ? null : string.Join(",", listMsg);
        }

        bool validate()
        {
            if (string.IsNullOrEmpty(txbCompactID.Text))
            {
                MsgShow.MsgError("请输入合同编号");
                return false;
            }
            // Passes RowID 0 when there is no model yet, otherwise the model's RowID, along with
            // the ID text and FC1.
            if (contractIDSettingBLL.CheckExistContractID(txbCompactID.Text, ApplicationData.FC1, _model == null ? 0 : _model.RowID))
            {
                MsgShow.MsgError("合同编号已经存在");
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Lets a caller learn whether saveData succeeded.
        /// </summary>
        public delegate void SetSaveResultHandler(bool result);
        public event SetSaveResultHandler SetSaveResultEvent;
        public void saveData()
        {
            ModelSave<T_SYS_Contract> modelSave = new ModelSave<T_SYS_Contract>();
            _model.FC = ApplicationData.FC1;
            modelSave.modelSaveInfo = new ModelSaveInfo<T_SYS_Contract>()
            {
                Table = "T_SYS_Contract",
                NoReturnIDForAddOneRow = true,
                IsAdd = _ot == OperateType.Add,
                Model = _model,
                KeyField = "RowID",
                KeyValue = _model.RowID.ToString(),
                listField = new List<string>() { "RowID", "IsDel", "CreateDateTime" },
                listFieldNoContain = true
            };
            var saveRes = modelSave.Save();
            // Subscribers are told the result before the error box appears or the form closes.
            if (SetSaveResultEvent != null)
            {
                SetSaveResultEvent(saveRes.Item1);
            }
            if (saveRes.Item1 == false)
            {
                MsgShow.MsgError(saveRes.Item2);
            }
            else
            {
                ZrUserFormBase.Helper.ShowOperateResult(true);
                // The form closes only on success, so after a failure the user can still correct
                // the fields and save again.
                this.Close();
            }
        }
        private void btnSelectProject_Click(object sender, EventArgs e)
        {
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            // Attachments are keyed by the contract ID text, so an empty ID cannot be used for an
            // upload.
            if(string.IsNullOrEmpty(txbCompactID.Text))
            {
                MsgShow.MsgWarm("请填写正确的合同编号");
                return;
            }
            var appendixDocumentModel = new AppendixDocumentModel
            {
                CorrelationInfoID = txbCompactID.Text,
                AppendixDocumentItemType = AppendixDocumentItemType.合同附件.ToString(),
                FC = ApplicationData.FC1
            };
            if (zrAppendixDocumentHelper.ExistData(appendixDocumentModel))
            {
                // When an attachment already exists, uploading replaces it, so the user must
                // confirm first.
                if (!MsgShow.MsgOK("重新上传文件将覆盖原来文件，确定重新上传？")) return;
            }
            OpenFileDialog s = new OpenFileDialog();
            s.Title = "请选择文件";
            s.Multiselect = false;
            //设置文件类型
            s.Filter = "所有文件(*.*)|*.*";
            if (s.ShowDialog() != DialogResult.OK) return;
            if (string.IsNullOrEmpty(s.FileName)) return;
            // A file held open elsewhere is rejected before any upload starts.
            if (FileHelper.IsFileOccupied(Path.GetFullPath(s.FileName)))//检测文件是否被占用
            {
                MsgShow.MsgWarm("所选文件被占用，未能读取文件，请先释放后再试。");
                return;
            }

            string fileFullPath = Path.GetFullPath(s.FileName);
            string fileName = s.SafeFileName;

            appendixDocumentModel.AppendixDocumentFileName = fileName;
            // The loading overlay is hidden in finally, so it goes away even if UploadDocument
            // throws.
            Loading loading = new Loading(this.Handle);
            try
            {
                string operateResult = zrAppendixDocumentHelper.UploadDocument(fileFullPath, appendixDocumentModel);
                // A null result means success; any other string is the error text to show.
                if (operateResult == null)
                {
                    LableFileName.Text = fileName;
                    ZrUserFormBase.Helper.ShowOperateResult(true);
                }
                else
                {
                    MsgShow.MsgError($"操作错误：{operateResult.ToString()}");
                }
            }
            finally
            {
                loading.HideLoading();
            }
            // Re-evaluates the buttons from the label, which changes only after a successful
            // upload.
            AppendixDocumentControlSet();
        }

        private void btnview_Click(object sender, EventArgs e)
        {
        }

        private void btnDownLoad_Click(object sender, EventArgs e)
        {
            // With no known file name the user is warned but may still confirm and try the
            // download.
            if (LableFileName.Text=="未上传文件")
            {
                if (!MsgShow.MsgOK("没有获取到文件，请确认已经上传过文件，否则请联系管理员。")) return;
            }
            string fileTempPath = string.Empty;
            Loading loading = new Loading(this.Handle);
            try
            {
                fileTempPath = zrAppendixDocumentHelper.DownloadDocument(new AppendixDocumentModel
                {
                    CorrelationInfoID = txbCompactID.Text,
                    AppendixDocumentFileName = LableFileName.Text,
                    AppendixDocumentItemType = AppendixDocumentItemType.合同附件.ToString(),
                    FC = ApplicationData.FC1
                });
            }
            finally
            {
                loading.HideLoading();
            }
            // An empty path means nothing could be downloaded, so the save dialog is skipped.
            if (string.IsNullOrEmpty(fileTempPath))
            {
                MsgShow.MsgWarm("没有获取到文件，请确认已经上传过文件，否则请联系管理员。");
                return;
            }
            SaveFileDialog s = new SaveFileDialog();
            s.RestoreDirectory = true;
            s.FileName = Path.GetFileName(fileTempPath);
            // The save dialog filter offers only the extension of the downloaded file.
            s.Filter = "所有文件|" + Path.GetExtension(fileTempPath);
            if (s.ShowDialog() == DialogResult.OK)
            {
                loading = new Loading(this.Handle);
                try
                {
                    // Overwrites an existing file at the chosen path.
                    File.Copy(fileTempPath, s.FileName, true);
                }
                finally
                {
                    loading.HideLoading();
                }
                ZrUserFormBase.Helper.ExportDoneAndOpenFolder(s.FileName);
            }
            AppendixDocumentControlSet();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (MsgShow.MsgOK("确定要删除附件？"))
            {
                // Deletes using the file name shown in the label. The label returns to the
                // sentinel only when DelDocument reports success.
                if (zrAppendixDocumentHelper.DelDocument(new AppendixDocumentModel
                {
                    CorrelationInfoID = txbCompactID.Text,
                    AppendixDocumentFileName = LableFileName.Text,
                    AppendixDocumentItemType = AppendixDocumentItemType.合同附件.ToString(),
                    FC = ApplicationData.FC1
                }))
                {
                    LableFileName.Text = "未上传文件";
                    MsgShow.ShowOperationSuccess();
                }
                else
                {
                    MsgShow.ShowOperationFail();
                }
                AppendixDocumentControlSet();//设置按钮
            }
        }

        /// <summary>
        /// The settings dialog is modal. An ID already placed in txbCompactID is not recomputed
        /// after it closes.
        /// </summary>
        private void btnSetContractID_Click(object sender, EventArgs e)
        {
            FormContractIDSetting formContractIDSetting = new FormContractIDSetting();
            formContractIDSetting.ShowDialog();
        }
    }
}
