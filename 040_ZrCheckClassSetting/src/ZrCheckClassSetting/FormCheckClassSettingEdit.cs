/*
 * Edits the settings of one check item, or applies selected settings to many items at once. The
 * two-argument constructor loads the item's row through _bll into the controls and remembers the
 * report-ID and record-ID timing that were loaded. Saving runs beforeSave, then getModel builds a
 * T_CK_CheckClass from every control, and _bll persists it together with a before/after record of
 * the table names and DLL. The parameterless constructor opens batch mode. There, each hidden ckbX
 * checkbox marks its matching cmbX or txbX control as a setting to copy onto the items the user
 * picks. Certification checkboxes are built at runtime from the AuthClassify enum and stored as a
 * comma-joined string of their texts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using mibeFen;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.SystemInfo;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrAuthentication;
using LorvoVel;
using ZrControl;
using ZrSystemSet;
using ZrUserFormBase;
using ZrMachineManage;
using BRARITOR.Model.TalmeTor;
using bratalinEnum = BRARITOR.Base.SystemInfo.bratalinEnum;

namespace ZrCheckClassSetting
{
    public class FormCheckClassSettingEdit : FormEditBase
    {
        /// <summary>
        /// Data access used for loading the row, the sample-count guards, the common-template flag
        /// and both save paths.
        /// </summary>
        private BllCheckClass _bll = new BllCheckClass();
        /// <summary>
        /// Snapshot of table names, DLL name and classify index taken right after loading.
        /// beforeSave fills its New values and the single save passes it on. It stays null in batch
        /// mode, which is why beforeSave checks for null.
        /// </summary>
        private readonly ModifyCheckClass _modifyCheckClass;
        /// <summary>
        /// Set only by the two-argument constructor and passed to the detection-test picker; it is
        /// null in batch mode.
        /// </summary>
        private readonly string zrCode;
        /// <summary>
        /// Report-ID timing index as loaded: -1 when the stored column was empty, so beforeSave
        /// skips its change guard. It keeps its default of 0 when showBaseInfo does not run or
        /// finds no row.
        /// </summary>
        private int originalWhenReportIDCreate;
        private int originalWhenRecordIDCreate;

        /// <summary>
        /// Designer container that owns contextMenuStrip1; it is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Label lblDllFileName;
        private ToolStrip toolStripOperate;
        private ToolStripButton btnSave;
        private TextBox txbTables;
        private TextBox txbZRCode;
        private ComboBox cmbIsShowSeal;
        private Label label36;
        private Label lblTables;
        private ComboBox cmbIsReportAlert;
        private ComboBox cmbTestPersonCount;
        private Label label35;
        private Label label38;
        private TextBox txbStandradCode;
        private ComboBox cmbIsGather;
        private Label label14;
        private Label lblStandradCode;
        private Label label1;
        private ComboBox cmbisPaidReport;

        private ComboBox cmbCheckClassType;
        private Label lblName;
        private ComboBox cmbChargeMode;
        private Label label37;
        private Label label41;
        private TextBox txbName;
        private Label label3;
        private ComboBox cmbisRecheck;
        private Label lblZRCode;

        private mibeFen.TextBoxButton txbDllFileName;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem2;

        private ComboBox cmbIsAutoResult;
        private Label label5;
        private CheckBox ckbIsCommon;
        private ToolStripLabel toolStripLabel1;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel1;
        private ComboBox cmbIsShowQRCode;
        private Label label6;
        private ComboBox cmbIsAddReportIdByTrust;
        private Label label7;
        private ComboBox cmbIsAddReportIdByDay;
        private Label label8;
        private Label label9;
        private ComboBox cmbIsTrialAlert;
        private Label label10;
        private ComboBox cmbWhenReportIDCreate;
        private ComboBox cmbWhenRecordIDCreate;
        private Label label11;
        private Label label12;
        private ComboBox cmbIsOpenTempReport;
        private ToolStripButton btnBatchSave;
        private CheckBox ckbIsOpenTempReport;
        private CheckBox ckbIsTrialAlert;
        private CheckBox ckbCheckClassType;
        private CheckBox ckbChargeMode;
        private CheckBox ckbIsShowSeal;
        private CheckBox ckbWhenRecordIDCreate;
        private CheckBox ckbIsAddReportIdByDay;
        private CheckBox ckbIsGather;
        private CheckBox ckbTestPersonCount;
        private CheckBox ckbWhenReportIDCreate;
        private CheckBox ckbIsAddReportIdByTrust;
        private CheckBox ckbIsReportAlert;
        private CheckBox ckbIsShowQRCode;
        private ToolStripLabel tslBatchInfo;
        private CheckBox ckbAuthentication;
        private CheckBox ckbIsComponentPosition;
        private ComboBox cmbIsComponentPosition;
        private Label label2;
        private CheckBox ckbIsAssignAuditPerson;
        private ComboBox cmbIsAssignAuditPerson;
        private Label label4;
        private TextBox txbMoreAgeDayReportIDSuffix;
        private Label label15;
        private CheckBox ckbMoreAgeDayReportIDSuffix;
        private Label label13;
        private ComboBox cmbIsUploadTrust;
        private Label label16;
        private ComboBox cmbIsUploadRecord;
        private CheckBox ckbIsUploadTrust;
        private CheckBox ckbIsUploadRecord;
        private Label label17;
        private ComboBox cmbNoNewLine_MachInfo;
        private CheckBox ckbNoNewLine_MachInfo;
        private CheckBox ckbIsFileToFtp;
        private Label label18;
        private ComboBox cmbIsFileToFtp;
        private CheckBox ckbIsTogetherPassBackSameTrust;
        private Label label19;
        private ComboBox cmbIsTogetherPassBackSameTrust;
        private Label label20;
        private mibeFen.TextBoxButton txbMachineIds;
        private CheckBox ckbMachineIds;
        private Button btnMachineDetails;
        private CheckBox ckbIsUseQty;
        private Label label21;
        private ComboBox cmbIsUseQty;
        private CheckBox ckbCheckClassify;
        private Label lblCheckClassify;
        private ComboBox cmbCheckClassify;
        private ComboBox cmbIsOpenRecord;
        private CheckBox ckbIsOpenRecord;
        private Label label23;
        private Label label56;
        private TextBox txbHaiMaidetectionTestParentId;
        private Button btnHaiMaidetectionTestId;
        private Label label55;
        private TextBox txbHaiMaidetectionTestId;

        /// <summary>
        /// Batch-mode constructor: no item is loaded and _modifyCheckClass stays null, so btnSave
        /// is hidden and only btnBatchSave remains useful.
        /// </summary>
        public FormCheckClassSettingEdit()
        {
            InitializeComponent();
            Init();
            hideOnBatchEdit();
        }

        /// <summary>
        /// zrCode is assigned before Init so that every later handler sees it. Init must run before
        /// showBaseInfo, because setting SelectedIndex needs the combo items already added.
        /// </summary>
        public FormCheckClassSettingEdit(string Name, string ZrCode)
        {
            InitializeComponent();
            zrCode = ZrCode;
            Init();
            showBaseInfo(Name, ZrCode, ApplicationData.FC1);
            btnBatchSave.Visible = false;
            // The snapshot is taken after showBaseInfo, so it captures the stored table names, DLL
            // name and classify index rather than empty defaults.
            _modifyCheckClass = new ModifyCheckClass(ZrCode, txbTables.Text, txbDllFileName.TextBox.Text, cmbCheckClassify.SelectedIndex);
            // The handler is attached only after loading, so the SelectedIndex assignment in
            // showBaseInfo does not overwrite the stored DLL and table names. Indexes 1 and 3 pick
            // the common CHK DLL and index 2 the common Excel DLL. Any other index restores the
            // loaded values, so going from 0 to 2 and back to 0 gives the original text back.
            cmbCheckClassify.SelectedIndexChanged += (s, e) =>
            {
                if (cmbCheckClassify.SelectedIndex == 1 || cmbCheckClassify.SelectedIndex == 3)//常用通用CHK文件
                {
                    txbDllFileName.TextBox.Text = "CHK_Currency.dll";
                    txbTables.Text = "T_CK_CheckCurrencyCommonInfo";
                }
                else if (cmbCheckClassify.SelectedIndex == 2)//通用Excel
                {
                    txbDllFileName.TextBox.Text = "ZrCHKCommonXls.dll";
                    txbTables.Text = "T_CK_CheckCurrencyCommonInfo";
                }
                else
                {
                    txbDllFileName.TextBox.Text = _modifyCheckClass.DllFileNameBefore;
                    txbTables.Text = _modifyCheckClass.TableNamesBefore;
                }
            };
        }

        /// <summary>
        /// base.Init runs first, then the combos are filled, then the certification checkboxes are
        /// built into tableLayoutPanel1.
        /// </summary>
        public override void Init()
        {
            base.Init();
            initControlsAndData();
            initAuthList();
        }

        /// <summary>
        /// Reveals every CheckBox that is a direct child of the form; these are the per-setting
        /// selectors that start hidden. It then hides ckbIsCommon and the classify controls again,
        /// so classify cannot be batch-set. Checkboxes inside tableLayoutPanel1 are not direct
        /// children and are untouched.
        /// </summary>
        private void hideOnBatchEdit()
        {
            tslBatchInfo.Visible = true;
            btnSave.Visible = false;
            txbDllFileName.Visible = false;
            txbTables.Visible = false;
            txbZRCode.Visible = false;
            txbStandradCode.Visible = false;
            txbName.Visible = false;
            lblDllFileName.Visible = false;
            lblTables.Visible = false;
            lblZRCode.Visible = false;
            lblStandradCode.Visible = false;
            lblName.Visible = false;
            for (int i = 0; i < Controls.Count; i++)
            {
                if (Controls[i] is CheckBox)
                    Controls[i].Visible = true;
            }
            ckbIsCommon.Visible = false;
            lblCheckClassify.Visible = false;
            cmbCheckClassify.Visible = false;
            ckbCheckClassify.Visible = false;
        }

        /// <summary>
        /// In every yes/no combo, index 0 is 否 and 1 is 是, which matches showBaseInfo mapping
        /// "False" to 0 and "True" to 1. Enum-backed combos list names in declaration order, so the
        /// stored value is the item's position in that list.
        /// </summary>
        private void initControlsAndData()
        {
            cmbIsGather.Items.AddRange(new string[] { "否", "是" });
            cmbIsReportAlert.Items.AddRange(new string[] { "否", "是" });
            cmbIsTrialAlert.Items.AddRange(new string[] { "否", "是" });
            cmbIsShowSeal.Items.AddRange(new string[] { "否", "是" });
            cmbisPaidReport.Items.AddRange(new string[] { "否", "是" });
            cmbIsShowQRCode.Items.AddRange(new string[] { "否", "是" });
            cmbIsComponentPosition.Items.AddRange(new string[] { "否", "是" });
            cmbisRecheck.Items.AddRange(new string[] { "否", "是" });
            cmbIsAddReportIdByTrust.Items.AddRange(new string[] { "否", "是" });
            cmbIsAddReportIdByDay.Items.AddRange(new string[] { "否", "是" });
            cmbIsOpenTempReport.Items.AddRange(new string[] { "否", "是" });
            cmbIsAssignAuditPerson.Items.AddRange(new string[] { "否", "是" });
            cmbIsUploadTrust.Items.AddRange(new string[] { "否", "是" });
            cmbIsUploadRecord.Items.AddRange(new string[] { "否", "是" });
            cmbNoNewLine_MachInfo.Items.AddRange(new string[] { "否", "是" });
            cmbIsFileToFtp.Items.AddRange(new string[] { "否", "是" });
            cmbIsTogetherPassBackSameTrust.Items.AddRange(new string[] { "否", "是" });
            cmbIsUseQty.Items.AddRange(new string[] { "否", "是" });
            cmbIsOpenRecord.Items.AddRange(new string[] { "否", "是" });
            // Index + 1 is the person count, so index 2 means 3 people; getModel and showBaseInfo
            // both apply this offset.
            cmbTestPersonCount.Items.AddRange(new string[] { "1", "2", "3" });
            cmbCheckClassType.Items.AddRange(Enum.GetNames(typeof(bratalinEnum.TestItemClassify)));
            cmbChargeMode.Items.AddRange(Enum.GetNames(typeof(bratalinEnum.ChargeModal)));
            cmbWhenReportIDCreate.Items.AddRange(Enum.GetNames(typeof(bratalinEnum.WhenReportIDCreate)));
            cmbWhenRecordIDCreate.Items.AddRange(Enum.GetNames(typeof(bratalinEnum.WhenRecordIDCreate)));
            cmbCheckClassify.Items.AddRange(Enum.GetNames(typeof(BRARITOR.Model.CheckClassifyEnum)));

            // Copies the chosen DLL into the startup folder, overwriting any file of the same
            // name, and shows only the file name. beforeSave resolves that name against the
            // startup folder again. If the copy throws, the text box keeps its old value.
            txbDllFileName.Button.Click += (s, e) =>
            {
                OpenFileDialog openfile = new OpenFileDialog();
                openfile.Filter = "动态链接库|*.dll;";
                if (openfile.ShowDialog(this) == DialogResult.OK)
                {
                    string nowFileName = Path.GetFileName(openfile.FileName);
                    string newFileName = Path.Combine(ApplicationData.StartupPath, nowFileName);
                    try
                    {
                        new ChinhDo.Transactions.TxFileManager().Copy(openfile.FileName, newFileName, true);

                        txbDllFileName.TextBox.Text = nowFileName;
                    }
                    catch (Exception ex)
                    {
                        MsgShow.MsgError(ex.Message);
                    }
                }
            };
            // The current comma-separated IDs are passed in as preselection. The text is replaced
            // only when the picker returns at least one ID, so cancelling keeps the old list.
            txbMachineIds.Button.Click += (s, e) =>
            {
                FormMachineSelect fms = new FormMachineSelect(true, txbMachineIds.TextBox.Text.SplitComma(), false);
                string[] ids = fms.MyShowDialogCheckBox();
                if (ids.HasItem())
                    txbMachineIds.TextBox.Text = string.Join(",", ids);
            };
            txbMachineIds.TextBox.SetAcceptIntAnd44();

        }


        /// <summary>
        /// Returns false to abort the save; a message has been shown on each false path.
        /// </summary>
        private bool beforeSave()
        {
            //基本属性设置，以第一个选择的检测项目为准
            if (string.IsNullOrEmpty(txbZRCode.Text))
            {
                MsgShow.MsgError("请选择检测项目.");
                return false;
            }

            // Guards a change of report-ID timing. The check runs only when the loaded value was
            // known and differs from the current choice, and the config switch is off. For
            // example, loaded index 0 changed to 1 while _bll reports 3 samples without a report
            // ID gives an error and false.
            if (originalWhenReportIDCreate > -1 && originalWhenReportIDCreate != cmbWhenReportIDCreate.SelectedIndex)
            {
                if (!ZrSystemSet.GetValue.GetBool(ConfigKey.admin允许任何时候切换报告编号生成时机, null, ApplicationData.FC1))
                {
                    if (_bll.GetSampleCountForNullReportID(txbZRCode.Text, ApplicationData.FC1) > 0)
                    {
                        MsgShow.MsgError("系统检测到更换了报告编号的生成时候，当前项目仍有未处理的报告编号，暂不允许变更方式。如果仍然需要操作，请修改参数：允许任何时候切换报告编号生成时候");
                        return false;
                    }
                }
            }

            // Same guard as above, applied to record-ID timing and the count of samples without a
            // record ID.
            if (originalWhenRecordIDCreate > -1 && originalWhenRecordIDCreate != cmbWhenRecordIDCreate.SelectedIndex)
            {
                if (!ZrSystemSet.GetValue.GetBool(ConfigKey.admin允许任何时候切换记录编号生成时机, null, ApplicationData.FC1))
                {
                    if (_bll.GetSampleCountForNullRecordID(txbZRCode.Text, ApplicationData.FC1) > 0)
                    {
                        MsgShow.MsgError("系统检测到更换了记录编号的生成时候，当前项目仍有未处理的记录编号，暂不允许变更方式。如果仍然需要操作，请修改参数：允许任何时候切换记录编号生成时候");
                        return false;
                    }
                }
            }

            //检查设置的表名能否正确读取。
            if (txbTables.Text.IsNotBlank())
            {
                // Validates the table names only when some are given. It loads the DLL from the
                // startup folder and creates its UcSampleInfo type, whose namespace is assumed to
                // equal the file name.
                string newFileName = Path.Combine(ApplicationData.StartupPath, txbDllFileName.TextBox.Text);
                string className = "";
                if (File.Exists(newFileName))
                {
                    string[] names = txbTables.Text.Split(',');
                    Assembly ass = Assembly.LoadFrom(newFileName);
                    // Every ".dll" in the name is replaced; for example, CHK_Currency.dll gives
                    // the class name CHK_Currency.UcSampleInfo.
                    className = txbDllFileName.TextBox.Text.Replace(".dll", ".UcSampleInfo");
                    var o = ass.CreateInstance(className);

                    UserControl uc = o as UserControl;
                    // Only the first child control implementing IZrControl is consulted, because
                    // of the break. Each comma-split name must start with its ZrTableName. With
                    // ZrTableName "T_CK_A", the list "T_CK_A1,T_CK_B" fails on T_CK_B.
                    for (int i = 0; i < uc.Controls.Count; i++)
                    {
                        if (uc.Controls[i] is IZrControl)
                        {
                            IZrControl iinfo = uc.Controls[i] as IZrControl;
                            foreach (string item in names)
                            {
                                // Names are not trimmed after Split, so a space after a comma
                                // makes the prefix test fail.
                                if (!item.StartsWith(iinfo.ZrTableName))
                                {
                                    MsgShow.MsgError("表名设置有误，请按规范设置！如有疑问，请联系管理员。");
                                    return false;
                                }
                            }
                            break;
                        }
                    }
                }
                else
                {
                    // When the DLL is not in the startup folder, confirming the prompt lets the
                    // save go ahead; declining aborts it.
                    if (MsgShow.MsgOK("文件不存在，是否忽略此错误?"))
                        return true;
                    return false;
                }
            }
            //保存修改记录，以便修改表名和程序集文件记录写入项目表，
            if (_modifyCheckClass != null)
            {
                // Records the after-values so that SaveBaseInfoSet receives both the loaded and
                // the edited table names, DLL and classify index.
                _modifyCheckClass.TableNamesNew = txbTables.Text;
                _modifyCheckClass.DllFileNameNew = txbDllFileName.TextBox.Text;
                _modifyCheckClass.CheckClassifyNew = cmbCheckClassify.SelectedIndex;
            }
            return true;
        }
        /// <summary>
        /// Reads every control, in single and batch mode alike; batch save then writes only the
        /// attributes it names. An unselected combo has index -1, so TestPersonCount becomes 0.
        /// IsAutoResult is true only for the text 软件判定. Authentication is null when no
        /// certification box is ticked.
        /// </summary>
        private T_CK_CheckClass getModel()
        {

            T_CK_CheckClass model = new T_CK_CheckClass()
            {
                FC = ApplicationData.FC1,
                CheckClassType = cmbCheckClassType.SelectedIndex,
                ChargeMode = cmbChargeMode.SelectedIndex,
                IsGather = cmbIsGather.SelectedIndex.ToBool(),
                TestPersonCount = cmbTestPersonCount.SelectedIndex + 1,
                IsReportAlert = cmbIsReportAlert.SelectedIndex.ToBool(),
                IsTrialAlert = cmbIsTrialAlert.SelectedIndex.ToBool(),
                IsShowSeal = cmbIsShowSeal.SelectedIndex.ToBool(),
                IsPaidReport = cmbisPaidReport.SelectedIndex.ToBool(),
                IsRecheck = cmbisRecheck.SelectedIndex.ToBool(),
                IsAddReportIdByDay = cmbIsAddReportIdByDay.SelectedIndex.ToBool(),
                IsAddReportIdByTrust = cmbIsAddReportIdByTrust.SelectedIndex.ToBool(),
                TableNames = txbTables.Text.Trim(),
                ZRCode = txbZRCode.Text,
                DllFileName = txbDllFileName.TextBox.Text,
                IsAutoResult = cmbIsAutoResult.Text == "软件判定" ? true : false,
                Authentication = getAuth(),
                IsShowQRCode = cmbIsShowQRCode.SelectedIndex.ToBool(),
                IsComponentPosition = cmbIsComponentPosition.SelectedIndex.ToBool(),
                IsUploadTrust = cmbIsUploadTrust.SelectedIndex.ToBool(),
                IsUploadRecord = cmbIsUploadRecord.SelectedIndex.ToBool(),
                NoNewLine_MachInfo = cmbNoNewLine_MachInfo.SelectedIndex.ToBool(),
                WhenReportIDCreate = cmbWhenReportIDCreate.SelectedIndex,
                WhenRecordIDCreate = cmbWhenRecordIDCreate.SelectedIndex,
                IsOpenTempReport = cmbIsOpenTempReport.SelectedIndex.ToBool(),
                IsAssignAuditPerson = cmbIsAssignAuditPerson.SelectedIndex.ToBool(),
                MoreAgeDayReportIDSuffix = txbMoreAgeDayReportIDSuffix.Text.Trim(),
                IsFileToFtp = cmbIsFileToFtp.SelectedIndex.ToBool(),
                IsTogetherPassBackSameTrust = cmbIsTogetherPassBackSameTrust.SelectedIndex.ToBool(),
                MachineIds = txbMachineIds.TextBox.Text,
                IsUseQty = cmbIsUseQty.SelectedIndex.ToBool(),
                IsOpenRecord = cmbIsOpenRecord.SelectedIndex.ToBool(),
                CheckClassify = cmbCheckClassify.SelectedIndex,
                HaiMaidetectionTestId = txbHaiMaidetectionTestId.Text,
                HaiMaidetectionTestParentId = txbHaiMaidetectionTestParentId.Text
            };
            return model;
        }

        /// <summary>
        /// Fills the controls from the first row returned for the code and FC. With no rows, the
        /// combos stay unselected and the original timing fields keep their defaults.
        /// </summary>
        private void showBaseInfo(string name, string code, string fc)
        {
            txbZRCode.Text = code;
            txbName.Text = name;
            DataTable dt = _bll.GetList(code, fc);
            if (dt.Rows.Count == 0)
                return;

            // Turns stored text into a combo index: "True" gives 1, "False" gives 0, numeric text
            // gives its value, and empty or unparseable text gives 0.
            Func<string, int> getBool = new Func<string, int>((value) =>
              {
                  if (value.ToLower() == "true")
                  {
                      return 1;
                  }
                  else if (value.ToLower() == "false")
                  {
                      return 0;
                  }
                  else
                  {
                      int num = 0;
                      int.TryParse(value, out num);
                      return num;
                  }
              });
            txbStandradCode.Text = dt.Rows[0]["StandradCode"].ToString();
            cmbCheckClassType.SelectedIndex = getBool(dt.Rows[0]["CheckClassType"].ToString());
            cmbChargeMode.SelectedIndex = getBool(dt.Rows[0]["ChargeMode"].ToString());
            cmbIsGather.SelectedIndex = getBool(dt.Rows[0]["isGather"].ToString());
            cmbIsAutoResult.SelectedIndex = getBool(dt.Rows[0]["IsAutoResult"].ToString());
            // The stored count minus one is the index, so "3" selects index 2. An empty value
            // gives 0 - 1 = -1, which leaves the combo unselected.
            cmbTestPersonCount.SelectedIndex = getBool(dt.Rows[0]["TestPersonCount"].ToString()) - 1;
            cmbIsShowSeal.SelectedIndex = getBool(dt.Rows[0]["isShowSeal"].ToString());
            cmbisPaidReport.SelectedIndex = getBool(dt.Rows[0]["isPaidReport"].ToString());
            cmbisRecheck.SelectedIndex = getBool(dt.Rows[0]["isRecheck"].ToString());
            cmbIsReportAlert.SelectedIndex = getBool(dt.Rows[0]["isReportAlert"].ToString());
            cmbIsTrialAlert.SelectedIndex = getBool(dt.Rows[0]["isTrialAlert"].ToString());
            cmbIsAddReportIdByDay.SelectedIndex = getBool(dt.Rows[0]["IsAddReportIdByDay"].ToString());
            cmbIsAddReportIdByTrust.SelectedIndex = getBool(dt.Rows[0]["IsAddReportIdByTrust"].ToString());
            txbDllFileName.TextBox.Text = dt.Rows[0]["DllFileName"].ToString();
            txbTables.Text = dt.Rows[0]["TableNames"].ToString();
            cmbIsShowQRCode.SelectedIndex = getBool(dt.Rows[0]["IsShowQRCode"].ToString());
            cmbIsComponentPosition.SelectedIndex = getBool(dt.Rows[0]["IsComponentPosition"].ToString());
            cmbIsAssignAuditPerson.SelectedIndex = getBool(dt.Rows[0]["IsAssignAuditPerson"].ToString());
            txbMoreAgeDayReportIDSuffix.Text = dt.Rows[0]["MoreAgeDayReportIDSuffix"].ToString();
            cmbIsOpenTempReport.SelectedIndex = getBool(dt.Rows[0]["IsOpenTempReport"].ToString());
            cmbWhenReportIDCreate.SelectedIndex = getBool(dt.Rows[0]["WhenReportIDCreate"].ToString());
            cmbWhenRecordIDCreate.SelectedIndex = getBool(dt.Rows[0]["WhenRecordIDCreate"].ToString());
            cmbIsFileToFtp.SelectedIndex = getBool(dt.Rows[0]["IsFileToFtp"].ToString());

            // The common-template flag comes from a separate _bll call, not from the loaded row.
            ckbIsCommon.Checked = _bll.GetCheckClassIsCommon(txbZRCode.Text, fc);
            setAuth(dt.Rows[0]["Authentication"].ToString());
            // An empty column is recorded as -1 rather than the index 0 that getBool produced, so
            // a previously unset timing never triggers the guard in beforeSave.
            if (string.IsNullOrEmpty(dt.Rows[0]["WhenReportIDCreate"].ToString()))
                originalWhenReportIDCreate = -1;
            else
                originalWhenReportIDCreate = cmbWhenReportIDCreate.SelectedIndex;
            if (string.IsNullOrEmpty(dt.Rows[0]["WhenRecordIDCreate"].ToString()))
                originalWhenRecordIDCreate = -1;
            else
                originalWhenRecordIDCreate = cmbWhenRecordIDCreate.SelectedIndex;
            cmbIsUploadRecord.SelectedIndex = getBool(dt.Rows[0]["IsUploadRecord"].ToString());
            cmbIsUploadTrust.SelectedIndex = getBool(dt.Rows[0]["IsUploadTrust"].ToString());
            cmbNoNewLine_MachInfo.SelectedIndex = getBool(dt.Rows[0]["NoNewLine_MachInfo"].ToString());
            cmbIsTogetherPassBackSameTrust.SelectedIndex = getBool(dt.Rows[0]["IsTogetherPassBackSameTrust"].ToString());
            txbMachineIds.TextBox.Text = dt.Rows[0]["MachineIds"].ToString();
            // No classify handler is attached yet at this point, so this assignment leaves the DLL
            // and table text boxes as loaded.
            cmbCheckClassify.SelectedIndex = getBool(dt.Rows[0]["CheckClassify"].ToString());
            cmbIsUseQty.SelectedIndex = getBool(dt.Rows[0]["IsUseQty"].ToString());
            cmbIsOpenRecord.SelectedIndex = getBool(dt.Rows[0]["IsOpenRecord"].ToString());
            txbHaiMaidetectionTestId.Text = dt.Rows[0]["HaiMaidetectionTestId"].ToString();
            txbHaiMaidetectionTestParentId.Text = dt.Rows[0]["HaiMaidetectionTestParentId"].ToString();
        }


        /// <summary>
        /// An empty result string means success: setting DialogResult closes the modal form. Any
        /// other text is shown as the error.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!beforeSave())
                return;
            T_CK_CheckClass model = getModel();
            string result = _bll.SaveBaseInfoSet(model, _modifyCheckClass);
            if (result.IsBlank())
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                MsgShow.MsgError(result);
            }
        }
        #region 认证情况
        /// <summary>
        /// Builds one CheckBox per AuthClassify name, with the name as its text; setAuth and
        /// getAuth match the boxes by that text. Ticking any box also ticks ckbAuthentication, so
        /// batch save includes certification. Unticking does not clear it.
        /// </summary>
        private void initAuthList()
        {
            string[] authList = Enum.GetNames(typeof(AuthClassify));
            if (authList.Length == 0)
                return;
            List<Control> controls = new List<Control>(authList.Length);
            foreach (var item in authList)
            {
                CheckBox cb = new CheckBox();
                cb.Text = item;
                controls.Add(cb);
                cb.CheckedChanged += (s, e) =>
                 {
                     if ((s as CheckBox).Checked)
                     {
                         ckbAuthentication.Checked = true;
                     }
                 };
            }
            TableLayoutPanelHelper th = new TableLayoutPanelHelper(this.tableLayoutPanel1);
            th.TableInsertControlByList(controls, false);
        }
        /// <summary>
        /// Ticks each panel checkbox whose text appears in the comma list and unticks all others.
        /// For "A,B", only boxes A and B end up checked.
        /// </summary>
        private void setAuth(string auths)
        {
            string[] authArr = auths.Split(',');
            if (authArr.Length == 0)
                return;
            foreach (var item in tableLayoutPanel1.Controls)
            {
                if (item is CheckBox)
                {
                    (item as CheckBox).Checked = Array.IndexOf(authArr, (item as Control).Text) > -1;

                }
            }
        }
        /// <summary>
        /// Joins the texts of the checked boxes in panel order, for example "A,B". It returns null
        /// instead of an empty string when none are checked.
        /// </summary>
        private string getAuth()
        {
            var list = tableLayoutPanel1.Controls.OfType<CheckBox>().Where(i => i.Checked);
            if (list.Count() == 0)
                return null;

            List<string> auths = new List<string>(list.Count());
            foreach (var item in list)
            {
                auths.Add((item as Control).Text);
            }

            return string.Join(",", auths);
        }
        #endregion


        /// <summary>
        /// Collects the settings to copy. Each checked checkbox directly on the form, except
        /// ckbIsCommon, is paired with the cmb or txb control that has the same suffix. The first
        /// problem found stops the scan with one message.
        /// </summary>
        private void btnBatchSave_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> dict = null;
            //得到被勾选的，保存的是下拉框
            T_CK_CheckClass model = getModel();
            List<string> attributes = new List<string>();
            string errInfo = null;
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (Controls[i] is CheckBox && Controls[i].Name != "ckbIsCommon" && (Controls[i] as CheckBox).Checked == true)
                {
                    if (Controls[i].Name == "ckbAuthentication")
                    {
                        // Certification has no single source control, so the built model's comma
                        // string is checked instead.
                        if (string.IsNullOrEmpty(model.Authentication))
                        {
                            errInfo = $"请选择项目的认证情况。";
                            break;
                        }
                    }
                    else
                    {
                        //源几乎都是下拉
                        Control con = this.Controls.OfType<Control>().FirstOrDefault(c => c.Name == Controls[i].Name.Replace("ckb", "cmb"));
                        if (con == null)
                        {
                            con = this.Controls.OfType<Control>().FirstOrDefault(c => c.Name == Controls[i].Name.Replace("ckb", "txb"));
                            if (con == null)
                            {
                                errInfo = $"未能找到对应的设置控件，请联系管理员。";
                                break;
                            }
                            else if (string.IsNullOrEmpty(con.Text))
                            {
                                errInfo = $"请设置勾选的值，如您无需设置请取消选中。";
                                break;
                            }
                        }
                        else if ((con as ComboBox).SelectedIndex == -1)
                        {
                            errInfo = $"请设置勾选的值，如您无需设置请取消选中。";
                            break;
                        }
                    }
                    // The attribute name is the checkbox name without "ckb", so ckbIsGather
                    // contributes "IsGather".
                    attributes.Add(Controls[i].Name.Replace("ckb", ""));
                }
            }

            if (!string.IsNullOrEmpty(errInfo))
            {
                MsgShow.MsgError(errInfo);
                return;
            }
            if (attributes.Count == 0)
            {
                MsgShow.MsgWarm($"请勾选需要设置的属性。");
                return;
            }
            //选择检测项
            FormTreeForUser ftu = new FormTreeForUser(true);
            // The picker reports its selection through this event. If the event never fires, dict
            // stays null and nothing is saved.
            ftu.GetSelectEvent += (result) =>
            {
                dict = result;
            };
            if (ftu.ShowDialog() == DialogResult.OK && dict != null)
            {
                if (dict.Count == 0)
                    return;
                // Writes only the listed attributes of the model to each selected key. A count
                // above zero means success and closes the form.
                int count = _bll.SaveBaseInfoSet(model, dict.Keys.ToList(), attributes);
                if (count > 0)
                {
                    DialogResult = DialogResult.OK;
                    MsgTips.Show("操作成功.");
                    this.Close();
                }
                else
                {
                    MsgShow.ShowOperationFail();
                }
            }
        }

        /// <summary>
        /// Shows the listed machines read-only. RemoveEmptyEntries means "1,,2" is passed as the
        /// two IDs 1 and 2.
        /// </summary>
        private void btnMachineDetails_Click(object sender, EventArgs e)
        {
            if (txbMachineIds.TextBox.Text.IsBlank())
            {
                MsgShow.MsgWarm("没有数据。");
                return;
            }
            FormMachineSelect fms = new FormMachineSelect(false, txbMachineIds.TextBox.Text.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries), true);
            fms.ShowDialog();
        }

        /// <summary>
        /// Sends the current ID pair as preselection only when an ID is present. A null result
        /// leaves both text boxes unchanged.
        /// </summary>
        private void btnHaiMaidetectionTestId_Click(object sender, EventArgs e)
        {
            detectionTestData arg = null;
            if (txbHaiMaidetectionTestId.Text.IsNotBlank())
            {
                arg = new detectionTestData { id = txbHaiMaidetectionTestId.Text, parentId = txbHaiMaidetectionTestParentId.Text };
            }
            var data = FormDetectionTestTalmeTor.BindTalmeTorDetectionTest(zrCode, arg, null);
            if (data != null)
            {
                txbHaiMaidetectionTestId.Text = data.id.ObjectToString();
                txbHaiMaidetectionTestParentId.Text = data.parentId.ObjectToString();
            }
        }

        /// <summary>
        /// Disposes the designer container before the base form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The per-setting ckb checkboxes and tslBatchInfo start hidden until
        /// hideOnBatchEdit reveals them. btnBatchSave depends on the ckb/cmb/txb naming pairs set
        /// here. tableLayoutPanel1 has 5 columns and 2 rows for the certification boxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblDllFileName = new Label();
            this.toolStripOperate = new ToolStrip();
            this.btnSave = new ToolStripButton();
            this.toolStripLabel1 = new ToolStripLabel();
            this.btnBatchSave = new ToolStripButton();
            this.tslBatchInfo = new ToolStripLabel();
            this.txbTables = new TextBox();
            this.txbZRCode = new TextBox();
            this.cmbIsShowSeal = new ComboBox();
            this.label36 = new Label();
            this.lblTables = new Label();
            this.cmbIsReportAlert = new ComboBox();
            this.cmbTestPersonCount = new ComboBox();
            this.label35 = new Label();
            this.label38 = new Label();
            this.txbStandradCode = new TextBox();
            this.cmbIsGather = new ComboBox();
            this.label14 = new Label();
            this.lblStandradCode = new Label();
            this.label1 = new Label();
            this.cmbisPaidReport = new ComboBox();
            this.cmbCheckClassType = new ComboBox();
            this.lblName = new Label();
            this.cmbChargeMode = new ComboBox();
            this.label37 = new Label();
            this.label41 = new Label();
            this.txbName = new TextBox();
            this.label3 = new Label();
            this.cmbisRecheck = new ComboBox();
            this.lblZRCode = new Label();
            this.txbDllFileName = new mibeFen.TextBoxButton();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.toolStripMenuItem2 = new ToolStripMenuItem();
            this.cmbIsAutoResult = new ComboBox();
            this.label5 = new Label();
            this.ckbIsCommon = new CheckBox();
            this.groupBox1 = new GroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.cmbIsShowQRCode = new ComboBox();
            this.label6 = new Label();
            this.cmbIsAddReportIdByTrust = new ComboBox();
            this.label7 = new Label();
            this.cmbIsAddReportIdByDay = new ComboBox();
            this.label8 = new Label();
            this.label9 = new Label();
            this.cmbIsTrialAlert = new ComboBox();
            this.label10 = new Label();
            this.cmbWhenReportIDCreate = new ComboBox();
            this.cmbWhenRecordIDCreate = new ComboBox();
            this.label11 = new Label();
            this.label12 = new Label();
            this.cmbIsOpenTempReport = new ComboBox();
            this.ckbIsOpenTempReport = new CheckBox();
            this.ckbIsTrialAlert = new CheckBox();
            this.ckbCheckClassType = new CheckBox();
            this.ckbChargeMode = new CheckBox();
            this.ckbIsShowSeal = new CheckBox();
            this.ckbWhenRecordIDCreate = new CheckBox();
            this.ckbIsAddReportIdByDay = new CheckBox();
            this.ckbIsGather = new CheckBox();
            this.ckbTestPersonCount = new CheckBox();
            this.ckbWhenReportIDCreate = new CheckBox();
            this.ckbIsAddReportIdByTrust = new CheckBox();
            this.ckbIsReportAlert = new CheckBox();
            this.ckbIsShowQRCode = new CheckBox();
            this.ckbAuthentication = new CheckBox();
            this.ckbIsComponentPosition = new CheckBox();
            this.cmbIsComponentPosition = new ComboBox();
            this.label2 = new Label();
            this.ckbIsAssignAuditPerson = new CheckBox();
            this.cmbIsAssignAuditPerson = new ComboBox();
            this.label4 = new Label();
            this.txbMoreAgeDayReportIDSuffix = new TextBox();
            this.label15 = new Label();
            this.ckbMoreAgeDayReportIDSuffix = new CheckBox();
            this.label13 = new Label();
            this.cmbIsUploadTrust = new ComboBox();
            this.label16 = new Label();
            this.cmbIsUploadRecord = new ComboBox();
            this.ckbIsUploadTrust = new CheckBox();
            this.ckbIsUploadRecord = new CheckBox();
            this.label17 = new Label();
            this.cmbNoNewLine_MachInfo = new ComboBox();
            this.ckbNoNewLine_MachInfo = new CheckBox();
            this.ckbIsFileToFtp = new CheckBox();
            this.label18 = new Label();
            this.cmbIsFileToFtp = new ComboBox();
            this.ckbIsTogetherPassBackSameTrust = new CheckBox();
            this.label19 = new Label();
            this.cmbIsTogetherPassBackSameTrust = new ComboBox();
            this.label20 = new Label();
            this.txbMachineIds = new mibeFen.TextBoxButton();
            this.ckbMachineIds = new CheckBox();
            this.btnMachineDetails = new Button();
            this.ckbIsUseQty = new CheckBox();
            this.label21 = new Label();
            this.cmbIsUseQty = new ComboBox();
            this.ckbCheckClassify = new CheckBox();
            this.lblCheckClassify = new Label();
            this.cmbCheckClassify = new ComboBox();
            this.cmbIsOpenRecord = new ComboBox();
            this.ckbIsOpenRecord = new CheckBox();
            this.label23 = new Label();
            this.label56 = new Label();
            this.txbHaiMaidetectionTestParentId = new TextBox();
            this.btnHaiMaidetectionTestId = new Button();
            this.label55 = new Label();
            this.txbHaiMaidetectionTestId = new TextBox();
            this.toolStripOperate.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDllFileName
            // 
            this.lblDllFileName.AutoSize = true;
            this.lblDllFileName.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblDllFileName.Location = new Point(60, 431);
            this.lblDllFileName.Margin = new Padding(4, 0, 4, 0);
            this.lblDllFileName.Name = "lblDllFileName";
            this.lblDllFileName.Size = new Size(72, 16);
            this.lblDllFileName.TabIndex = 62;
            this.lblDllFileName.Text = "程序文件";
            this.lblDllFileName.TextAlign = ContentAlignment.MiddleRight;
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new ToolStripItem[] {
            this.btnSave,
            this.toolStripLabel1,
            this.btnBatchSave,
            this.tslBatchInfo});
            this.toolStripOperate.Location = new Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new Size(1093, 30);
            this.toolStripOperate.TabIndex = 90;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnSave
            // 
            this.btnSave.ImageTransparentColor = Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(44, 27);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = ToolStripItemAlignment.Right;
            this.toolStripLabel1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.toolStripLabel1.ForeColor = Color.Red;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new Size(221, 27);
            this.toolStripLabel1.Text = "保存后需要清除缓存或者重新登录才生效";
            // 
            // btnBatchSave
            // 
            this.btnBatchSave.ImageTransparentColor = Color.Magenta;
            this.btnBatchSave.Name = "btnBatchSave";
            this.btnBatchSave.Size = new Size(76, 27);
            this.btnBatchSave.Text = "批量保存";
            this.btnBatchSave.Click += new EventHandler(this.btnBatchSave_Click);
            // 
            // tslBatchInfo
            // 
            this.tslBatchInfo.Alignment = ToolStripItemAlignment.Right;
            this.tslBatchInfo.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.tslBatchInfo.ForeColor = Color.Red;
            this.tslBatchInfo.Name = "tslBatchInfo";
            this.tslBatchInfo.Size = new Size(137, 27);
            this.tslBatchInfo.Text = "请勾选需要设置的属性，";
            this.tslBatchInfo.Visible = false;
            // 
            // txbTables
            // 
            this.txbTables.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txbTables.Location = new Point(133, 385);
            this.txbTables.Margin = new Padding(4);
            this.txbTables.Name = "txbTables";
            this.txbTables.Size = new Size(496, 26);
            this.txbTables.TabIndex = 86;
            // 
            // txbZRCode
            // 
            this.txbZRCode.BackColor = SystemColors.Info;
            this.txbZRCode.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txbZRCode.Location = new Point(133, 40);
            this.txbZRCode.Margin = new Padding(4);
            this.txbZRCode.Name = "txbZRCode";
            this.txbZRCode.ReadOnly = true;
            this.txbZRCode.Size = new Size(175, 26);
            this.txbZRCode.TabIndex = 82;
            // 
            // cmbIsShowSeal
            // 
            this.cmbIsShowSeal.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbIsShowSeal.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmbIsShowSeal.FormattingEnabled = true;
            this.cmbIsShowSeal.Location = new Point(133, 80);
            this.cmbIsShowSeal.Margin = new Padding(4);
            this.cmbIsShowSeal.Name = "cmbIsShowSeal";
            this.cmbIsShowSeal.Size = new Size(175, 24);
            this.cmbIsShowSeal.TabIndex = 73;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label36.Location = new Point(433, 124);
            this.label36.Margin = new Padding(4, 0, 4, 0);
            this.label36.Name = "label36";
            this.label36.Size = new Size(72, 16);
            this.label36.TabIndex = 68;
            this.label36.Text = "报告提醒";
            this.label36.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblTables
            // 
            this.lblTables.AutoSize = true;
            this.lblTables.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblTables.Location = new Point(92, 390);
            this.lblTables.Margin = new Padding(4, 0, 4, 0);
            this.lblTables.Name = "lblTables";
            this.lblTables.Size = new Size(40, 16);
            this.lblTables.TabIndex = 84;
            this.lblTables.Text = "表名";
            this.lblTables.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbIsReportAlert
            // 
            this.cmbIsReportAlert.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbIsReportAlert.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmbIsReportAlert.FormattingEnabled = true;
            this.cmbIsReportAlert.Location = new Point(508, 120);
            this.cmbIsReportAlert.Margin = new Padding(4);
            this.cmbIsReportAlert.Name = "cmbIsReportAlert";
            this.cmbIsReportAlert.Size = new Size(175, 24);
            this.cmbIsReportAlert.TabIndex = 69;
            // 
            // cmbTestPersonCount
            // 
            this.cmbTestPersonCount.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTestPersonCount.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmbTestPersonCount.FormattingEnabled = true;
            this.cmbTestPersonCount.Location = new Point(862, 80);
            this.cmbTestPersonCount.Margin = new Padding(4);
            this.cmbTestPersonCount.Name = "cmbTestPersonCount";
            this.cmbTestPersonCount.Size = new Size(175, 24);
            this.cmbTestPersonCount.TabIndex = 67;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label35.Location = new Point(787, 85);
            this.label35.Margin = new Padding(4, 0, 4, 0);
            this.label35.Name = "label35";
            this.label35.Size = new Size(72, 16);
            this.label35.TabIndex = 66;
            this.label35.Text = "试验人数";
            this.label35.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label38.Location = new Point(44, 85);
            this.label38.Margin = new Padding(4, 0, 4, 0);
            this.label38.Name = "label38";
            this.label38.Size = new Size(88, 16);
            this.label38.TabIndex = 72;
            this.label38.Text = "显示资质章";
            this.label38.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txbStandradCode
            // 
            this.txbStandradCode.BackColor = SystemColors.Info;
            this.txbStandradCode.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txbStandradCode.Location = new Point(508, 40);
            this.txbStandradCode.Margin = new Padding(4);
            this.txbStandradCode.Name = "txbStandradCode";
            this.txbStandradCode.ReadOnly = true;
            this.txbStandradCode.Size = new Size(175, 26);
            this.txbStandradCode.TabIndex = 89;
            // 
            // cmbIsGather
            // 
            this.cmbIsGather.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbIsGather.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmbIsGather.FormattingEnabled = true;
            this.cmbIsGather.Location = new Point(862, 120);
            this.cmbIsGather.Margin = new Padding(4);
            this.cmbIsGather.Name = "cmbIsGather";
            this.cmbIsGather.Size = new Size(175, 24);
            this.cmbIsGather.TabIndex = 65;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new Point(679, 548);
            this.label14.Margin = new Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new Size(88, 16);
            this.label14.TabIndex = 76;
            this.label14.Text = "缴费出报告";
            this.label14.TextAlign = ContentAlignment.MiddleRight;
            this.label14.Visible = false;
            // 
            // lblStandradCode
            // 
            this.lblStandradCode.AutoSize = true;
            this.lblStandradCode.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblStandradCode.Location = new Point(433, 44);
            this.lblStandradCode.Margin = new Padding(4, 0, 4, 0);
            this.lblStandradCode.Name = "lblStandradCode";
            this.lblStandradCode.Size = new Size(72, 16);
            this.lblStandradCode.TabIndex = 88;
            this.lblStandradCode.Text = "标准编码";
            this.lblStandradCode.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new Point(787, 124);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(72, 16);
            this.label1.TabIndex = 63;
            this.label1.Text = "试验采集";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbisPaidReport
            // 
            this.cmbisPaidReport.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbisPaidReport.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmbisPaidReport.FormattingEnabled = true;
            this.cmbisPaidReport.Location = new Point(774, 542);
            this.cmbisPaidReport.Margin = new Padding(4);
            this.cmbisPaidReport.Name = "cmbisPaidReport";
            this.cmbisPaidReport.Size = new Size(96, 24);
            this.cmbisPaidReport.TabIndex = 77;
            this.cmbisPaidReport.Visible = false;
            // 
            // cmbCheckClassType
            // 
            this.cmbCheckClassType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCheckClassType.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmbCheckClassType.FormattingEnabled = true;
            this.cmbCheckClassType.Location = new Point(133, 160);
            this.cmbCheckClassType.Margin = new Padding(4);
            this.cmbCheckClassType.Name = "cmbCheckClassType";
            this.cmbCheckClassType.Size = new Size(175, 24);
            this.cmbCheckClassType.TabIndex = 85;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblName.Location = new Point(787, 44);
            this.lblName.Margin = new Padding(4, 0, 4, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(72, 16);
            this.lblName.TabIndex = 80;
            this.lblName.Text = "项目名称";
            this.lblName.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbChargeMode
            // 
            this.cmbChargeMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbChargeMode.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmbChargeMode.FormattingEnabled = true;
            this.cmbChargeMode.Location = new Point(133, 120);
            this.cmbChargeMode.Margin = new Padding(4);
            this.cmbChargeMode.Name = "cmbChargeMode";
            this.cmbChargeMode.Size = new Size(175, 24);
            this.cmbChargeMode.TabIndex = 64;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label37.Location = new Point(695, 580);
            this.label37.Margin = new Padding(4, 0, 4, 0);
            this.label37.Name = "label37";
            this.label37.Size = new Size(72, 16);
            this.label37.TabIndex = 71;
            this.label37.Text = "需要复检";
            this.label37.TextAlign = ContentAlignment.MiddleRight;
            this.label37.Visible = false;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label41.Location = new Point(60, 164);
            this.label41.Margin = new Padding(4, 0, 4, 0);
            this.label41.Name = "label41";
            this.label41.Size = new Size(72, 16);
            this.label41.TabIndex = 83;
            this.label41.Text = "检测类别";
            this.label41.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txbName
            // 
            this.txbName.BackColor = SystemColors.Info;
            this.txbName.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txbName.Location = new Point(862, 40);
            this.txbName.Margin = new Padding(4);
            this.txbName.Name = "txbName";
            this.txbName.ReadOnly = true;
            this.txbName.Size = new Size(175, 26);
            this.txbName.TabIndex = 87;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new Point(28, 124);
            this.label3.Margin = new Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(104, 16);
            this.label3.TabIndex = 61;
            this.label3.Text = "收费计算方式";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbisRecheck
            // 
            this.cmbisRecheck.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbisRecheck.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmbisRecheck.FormattingEnabled = true;
            this.cmbisRecheck.Location = new Point(774, 576);
            this.cmbisRecheck.Margin = new Padding(4);
            this.cmbisRecheck.Name = "cmbisRecheck";
            this.cmbisRecheck.Size = new Size(98, 24);
            this.cmbisRecheck.TabIndex = 70;
            this.cmbisRecheck.Visible = false;
            // 
            // lblZRCode
            // 
            this.lblZRCode.AutoSize = true;
            this.lblZRCode.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblZRCode.Location = new Point(60, 44);
            this.lblZRCode.Margin = new Padding(4, 0, 4, 0);
            this.lblZRCode.Name = "lblZRCode";
            this.lblZRCode.Size = new Size(72, 16);
            this.lblZRCode.TabIndex = 60;
            this.lblZRCode.Text = "内部编码";
            this.lblZRCode.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txbDllFileName
            // 
            this.txbDllFileName.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txbDllFileName.Location = new Point(133, 423);
            this.txbDllFileName.Margin = new Padding(4, 4, 4, 4);
            this.txbDllFileName.Name = "txbDllFileName";
            this.txbDllFileName.Size = new Size(532, 33);
            this.txbDllFileName.TabIndex = 91;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem2});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(98, 26);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Font = new Font("Microsoft YaHei UI", 9F, FontStyle.Bold);
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new Size(97, 22);
            this.toolStripMenuItem2.Text = "111";
            // 
            // cmbIsAutoResult
            // 
            this.cmbIsAutoResult.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbIsAutoResult.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmbIsAutoResult.FormattingEnabled = true;
            this.cmbIsAutoResult.Items.AddRange(new object[] {
            "人工判定",
            "软件判定"});
            this.cmbIsAutoResult.Location = new Point(774, 605);
            this.cmbIsAutoResult.Margin = new Padding(4);
            this.cmbIsAutoResult.Name = "cmbIsAutoResult";
            this.cmbIsAutoResult.Size = new Size(98, 24);
            this.cmbIsAutoResult.TabIndex = 93;
            this.cmbIsAutoResult.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new Point(695, 609);
            this.label5.Margin = new Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(72, 16);
            this.label5.TabIndex = 92;
            this.label5.Text = "判定方式";
            this.label5.TextAlign = ContentAlignment.MiddleLeft;
            this.label5.Visible = false;
            // 
            // ckbIsCommon
            // 
            this.ckbIsCommon.AutoSize = true;
            this.ckbIsCommon.Enabled = false;
            this.ckbIsCommon.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ckbIsCommon.Location = new Point(862, 430);
            this.ckbIsCommon.Name = "ckbIsCommon";
            this.ckbIsCommon.Size = new Size(91, 20);
            this.ckbIsCommon.TabIndex = 94;
            this.ckbIsCommon.Text = "通用模版";
            this.ckbIsCommon.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Location = new Point(61, 517);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(611, 100);
            this.groupBox1.TabIndex = 95;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "认证";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 125F));
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(3, 22);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new Size(605, 75);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // cmbIsShowQRCode
            // 
            this.cmbIsShowQRCode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbIsShowQRCode.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmbIsShowQRCode.FormattingEnabled = true;
            this.cmbIsShowQRCode.Location = new Point(508, 80);
            this.cmbIsShowQRCode.Margin = new Padding(4);
            this.cmbIsShowQRCode.Name = "cmbIsShowQRCode";
            this.cmbIsShowQRCode.Size = new Size(175, 24);
            this.cmbIsShowQRCode.TabIndex = 97;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new Point(417, 85);
            this.label6.Margin = new Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(88, 16);
            this.label6.TabIndex = 96;
            this.label6.Text = "显示二维码";
            this.label6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbIsAddReportIdByTrust
            // 
            this.cmbIsAddReportIdByTrust.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbIsAddReportIdByTrust.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmbIsAddReportIdByTrust.FormattingEnabled = true;
            this.cmbIsAddReportIdByTrust.Location = new Point(508, 160);
            this.cmbIsAddReportIdByTrust.Margin = new Padding(4);
            this.cmbIsAddReportIdByTrust.Name = "cmbIsAddReportIdByTrust";
            this.cmbIsAddReportIdByTrust.Size = new Size(175, 24);
            this.cmbIsAddReportIdByTrust.TabIndex = 99;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new Point(401, 155);
            this.label7.Margin = new Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new Size(104, 32);
            this.label7.TabIndex = 98;
            this.label7.Text = " 同委托报告\r\n编号增加序号";
            this.label7.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbIsAddReportIdByDay
            // 
            this.cmbIsAddReportIdByDay.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbIsAddReportIdByDay.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmbIsAddReportIdByDay.FormattingEnabled = true;
            this.cmbIsAddReportIdByDay.Location = new Point(862, 160);
            this.cmbIsAddReportIdByDay.Margin = new Padding(4);
            this.cmbIsAddReportIdByDay.Name = "cmbIsAddReportIdByDay";
            this.cmbIsAddReportIdByDay.Size = new Size(175, 24);
            this.cmbIsAddReportIdByDay.TabIndex = 101;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new Point(771, 155);
            this.label8.Margin = new Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new Size(88, 32);
            this.label8.TabIndex = 100;
            this.label8.Text = "龄期报告编\r\n号增加序号";
            this.label8.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new Point(58, 204);
            this.label9.Margin = new Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(72, 16);
            this.label9.TabIndex = 102;
            this.label9.Text = "试验提醒";
            this.label9.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbIsTrialAlert
            // 
            this.cmbIsTrialAlert.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbIsTrialAlert.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmbIsTrialAlert.FormattingEnabled = true;
            this.cmbIsTrialAlert.Location = new Point(133, 200);
            this.cmbIsTrialAlert.Margin = new Padding(4);
            this.cmbIsTrialAlert.Name = "cmbIsTrialAlert";
            this.cmbIsTrialAlert.Size = new Size(175, 24);
            this.cmbIsTrialAlert.TabIndex = 103;
            // 
            // label10
            // 
            this.label10.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new Point(420, 194);
            this.label10.Margin = new Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new Size(85, 32);
            this.label10.TabIndex = 104;
            this.label10.Text = "何时生成报告编号";
            this.label10.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbWhenReportIDCreate
            // 
            this.cmbWhenReportIDCreate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbWhenReportIDCreate.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmbWhenReportIDCreate.FormattingEnabled = true;
            this.cmbWhenReportIDCreate.Location = new Point(508, 200);
            this.cmbWhenReportIDCreate.Margin = new Padding(4);
            this.cmbWhenReportIDCreate.Name = "cmbWhenReportIDCreate";
            this.cmbWhenReportIDCreate.Size = new Size(175, 24);
            this.cmbWhenReportIDCreate.TabIndex = 105;
            // 
            // cmbWhenRecordIDCreate
            // 
            this.cmbWhenRecordIDCreate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbWhenRecordIDCreate.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmbWhenRecordIDCreate.FormattingEnabled = true;
            this.cmbWhenRecordIDCreate.Location = new Point(862, 200);
            this.cmbWhenRecordIDCreate.Margin = new Padding(4);
            this.cmbWhenRecordIDCreate.Name = "cmbWhenRecordIDCreate";
            this.cmbWhenRecordIDCreate.Size = new Size(175, 24);
            this.cmbWhenRecordIDCreate.TabIndex = 107;
            // 
            // label11
            // 
            this.label11.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new Point(774, 194);
            this.label11.Margin = new Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new Size(85, 32);
            this.label11.TabIndex = 106;
            this.label11.Text = "何时生成记录编号";
            this.label11.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new Point(26, 244);
            this.label12.Margin = new Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new Size(104, 16);
            this.label12.TabIndex = 108;
            this.label12.Text = "启用临时报告";
            this.label12.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbIsOpenTempReport
            // 
            this.cmbIsOpenTempReport.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbIsOpenTempReport.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmbIsOpenTempReport.FormattingEnabled = true;
            this.cmbIsOpenTempReport.Location = new Point(133, 240);
            this.cmbIsOpenTempReport.Margin = new Padding(4);
            this.cmbIsOpenTempReport.Name = "cmbIsOpenTempReport";
            this.cmbIsOpenTempReport.Size = new Size(175, 24);
            this.cmbIsOpenTempReport.TabIndex = 109;
            // 
            // ckbIsOpenTempReport
            // 
            this.ckbIsOpenTempReport.AutoSize = true;
            this.ckbIsOpenTempReport.Location = new Point(315, 245);
            this.ckbIsOpenTempReport.Name = "ckbIsOpenTempReport";
            this.ckbIsOpenTempReport.Size = new Size(15, 14);
            this.ckbIsOpenTempReport.TabIndex = 145;
            this.ckbIsOpenTempReport.UseVisualStyleBackColor = true;
            this.ckbIsOpenTempReport.Visible = false;
            // 
            // ckbIsTrialAlert
            // 
            this.ckbIsTrialAlert.AutoSize = true;
            this.ckbIsTrialAlert.Location = new Point(315, 206);
            this.ckbIsTrialAlert.Name = "ckbIsTrialAlert";
            this.ckbIsTrialAlert.Size = new Size(15, 14);
            this.ckbIsTrialAlert.TabIndex = 144;
            this.ckbIsTrialAlert.UseVisualStyleBackColor = true;
            this.ckbIsTrialAlert.Visible = false;
            // 
            // ckbCheckClassType
            // 
            this.ckbCheckClassType.AutoSize = true;
            this.ckbCheckClassType.Location = new Point(315, 166);
            this.ckbCheckClassType.Name = "ckbCheckClassType";
            this.ckbCheckClassType.Size = new Size(15, 14);
            this.ckbCheckClassType.TabIndex = 143;
            this.ckbCheckClassType.UseVisualStyleBackColor = true;
            this.ckbCheckClassType.Visible = false;
            // 
            // ckbChargeMode
            // 
            this.ckbChargeMode.AutoSize = true;
            this.ckbChargeMode.Location = new Point(315, 127);
            this.ckbChargeMode.Name = "ckbChargeMode";
            this.ckbChargeMode.Size = new Size(15, 14);
            this.ckbChargeMode.TabIndex = 142;
            this.ckbChargeMode.UseVisualStyleBackColor = true;
            this.ckbChargeMode.Visible = false;
            // 
            // ckbIsShowSeal
            // 
            this.ckbIsShowSeal.AutoSize = true;
            this.ckbIsShowSeal.Location = new Point(315, 87);
            this.ckbIsShowSeal.Name = "ckbIsShowSeal";
            this.ckbIsShowSeal.Size = new Size(15, 14);
            this.ckbIsShowSeal.TabIndex = 141;
            this.ckbIsShowSeal.UseVisualStyleBackColor = true;
            this.ckbIsShowSeal.Visible = false;
            // 
            // ckbWhenRecordIDCreate
            // 
            this.ckbWhenRecordIDCreate.AutoSize = true;
            this.ckbWhenRecordIDCreate.Location = new Point(1043, 206);
            this.ckbWhenRecordIDCreate.Name = "ckbWhenRecordIDCreate";
            this.ckbWhenRecordIDCreate.Size = new Size(15, 14);
            this.ckbWhenRecordIDCreate.TabIndex = 156;
            this.ckbWhenRecordIDCreate.UseVisualStyleBackColor = true;
            this.ckbWhenRecordIDCreate.Visible = false;
            // 
            // ckbIsAddReportIdByDay
            // 
            this.ckbIsAddReportIdByDay.AutoSize = true;
            this.ckbIsAddReportIdByDay.Location = new Point(1043, 166);
            this.ckbIsAddReportIdByDay.Name = "ckbIsAddReportIdByDay";
            this.ckbIsAddReportIdByDay.Size = new Size(15, 14);
            this.ckbIsAddReportIdByDay.TabIndex = 155;
            this.ckbIsAddReportIdByDay.UseVisualStyleBackColor = true;
            this.ckbIsAddReportIdByDay.Visible = false;
            // 
            // ckbIsGather
            // 
            this.ckbIsGather.AutoSize = true;
            this.ckbIsGather.Location = new Point(1043, 126);
            this.ckbIsGather.Name = "ckbIsGather";
            this.ckbIsGather.Size = new Size(15, 14);
            this.ckbIsGather.TabIndex = 154;
            this.ckbIsGather.UseVisualStyleBackColor = true;
            this.ckbIsGather.Visible = false;
            // 
            // ckbTestPersonCount
            // 
            this.ckbTestPersonCount.AutoSize = true;
            this.ckbTestPersonCount.Location = new Point(1043, 86);
            this.ckbTestPersonCount.Name = "ckbTestPersonCount";
            this.ckbTestPersonCount.Size = new Size(15, 14);
            this.ckbTestPersonCount.TabIndex = 153;
            this.ckbTestPersonCount.UseVisualStyleBackColor = true;
            this.ckbTestPersonCount.Visible = false;
            // 
            // ckbWhenReportIDCreate
            // 
            this.ckbWhenReportIDCreate.AutoSize = true;
            this.ckbWhenReportIDCreate.Location = new Point(691, 206);
            this.ckbWhenReportIDCreate.Name = "ckbWhenReportIDCreate";
            this.ckbWhenReportIDCreate.Size = new Size(15, 14);
            this.ckbWhenReportIDCreate.TabIndex = 152;
            this.ckbWhenReportIDCreate.UseVisualStyleBackColor = true;
            this.ckbWhenReportIDCreate.Visible = false;
            // 
            // ckbIsAddReportIdByTrust
            // 
            this.ckbIsAddReportIdByTrust.AutoSize = true;
            this.ckbIsAddReportIdByTrust.Location = new Point(691, 166);
            this.ckbIsAddReportIdByTrust.Name = "ckbIsAddReportIdByTrust";
            this.ckbIsAddReportIdByTrust.Size = new Size(15, 14);
            this.ckbIsAddReportIdByTrust.TabIndex = 151;
            this.ckbIsAddReportIdByTrust.UseVisualStyleBackColor = true;
            this.ckbIsAddReportIdByTrust.Visible = false;
            // 
            // ckbIsReportAlert
            // 
            this.ckbIsReportAlert.AutoSize = true;
            this.ckbIsReportAlert.Location = new Point(691, 127);
            this.ckbIsReportAlert.Name = "ckbIsReportAlert";
            this.ckbIsReportAlert.Size = new Size(15, 14);
            this.ckbIsReportAlert.TabIndex = 150;
            this.ckbIsReportAlert.UseVisualStyleBackColor = true;
            this.ckbIsReportAlert.Visible = false;
            // 
            // ckbIsShowQRCode
            // 
            this.ckbIsShowQRCode.AutoSize = true;
            this.ckbIsShowQRCode.Location = new Point(691, 87);
            this.ckbIsShowQRCode.Name = "ckbIsShowQRCode";
            this.ckbIsShowQRCode.Size = new Size(15, 14);
            this.ckbIsShowQRCode.TabIndex = 149;
            this.ckbIsShowQRCode.UseVisualStyleBackColor = true;
            this.ckbIsShowQRCode.Visible = false;
            // 
            // ckbAuthentication
            // 
            this.ckbAuthentication.AutoSize = true;
            this.ckbAuthentication.Location = new Point(40, 523);
            this.ckbAuthentication.Name = "ckbAuthentication";
            this.ckbAuthentication.Size = new Size(15, 14);
            this.ckbAuthentication.TabIndex = 153;
            this.ckbAuthentication.UseVisualStyleBackColor = true;
            this.ckbAuthentication.Visible = false;
            // 
            // ckbIsComponentPosition
            // 
            this.ckbIsComponentPosition.AutoSize = true;
            this.ckbIsComponentPosition.Location = new Point(691, 245);
            this.ckbIsComponentPosition.Name = "ckbIsComponentPosition";
            this.ckbIsComponentPosition.Size = new Size(15, 14);
            this.ckbIsComponentPosition.TabIndex = 159;
            this.ckbIsComponentPosition.UseVisualStyleBackColor = true;
            this.ckbIsComponentPosition.Visible = false;
            // 
            // cmbIsComponentPosition
            // 
            this.cmbIsComponentPosition.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbIsComponentPosition.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmbIsComponentPosition.FormattingEnabled = true;
            this.cmbIsComponentPosition.Location = new Point(508, 240);
            this.cmbIsComponentPosition.Margin = new Padding(4);
            this.cmbIsComponentPosition.Name = "cmbIsComponentPosition";
            this.cmbIsComponentPosition.Size = new Size(175, 24);
            this.cmbIsComponentPosition.TabIndex = 158;
            // 
            // label2
            // 
            this.label2.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new Point(420, 236);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(85, 39);
            this.label2.TabIndex = 160;
            this.label2.Text = "结构部位重复检查";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ckbIsAssignAuditPerson
            // 
            this.ckbIsAssignAuditPerson.AutoSize = true;
            this.ckbIsAssignAuditPerson.Location = new Point(1043, 245);
            this.ckbIsAssignAuditPerson.Name = "ckbIsAssignAuditPerson";
            this.ckbIsAssignAuditPerson.Size = new Size(15, 14);
            this.ckbIsAssignAuditPerson.TabIndex = 163;
            this.ckbIsAssignAuditPerson.UseVisualStyleBackColor = true;
            this.ckbIsAssignAuditPerson.Visible = false;
            // 
            // cmbIsAssignAuditPerson
            // 
            this.cmbIsAssignAuditPerson.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbIsAssignAuditPerson.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmbIsAssignAuditPerson.FormattingEnabled = true;
            this.cmbIsAssignAuditPerson.Location = new Point(862, 240);
            this.cmbIsAssignAuditPerson.Margin = new Padding(4);
            this.cmbIsAssignAuditPerson.Name = "cmbIsAssignAuditPerson";
            this.cmbIsAssignAuditPerson.Size = new Size(175, 24);
            this.cmbIsAssignAuditPerson.TabIndex = 162;
            // 
            // label4
            // 
            this.label4.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new Point(774, 236);
            this.label4.Margin = new Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(85, 32);
            this.label4.TabIndex = 161;
            this.label4.Text = "流程跳转指定人";
            this.label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txbMoreAgeDayReportIDSuffix
            // 
            this.txbMoreAgeDayReportIDSuffix.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txbMoreAgeDayReportIDSuffix.Location = new Point(133, 280);
            this.txbMoreAgeDayReportIDSuffix.Margin = new Padding(4);
            this.txbMoreAgeDayReportIDSuffix.Name = "txbMoreAgeDayReportIDSuffix";
            this.txbMoreAgeDayReportIDSuffix.Size = new Size(175, 26);
            this.txbMoreAgeDayReportIDSuffix.TabIndex = 165;
            // 
            // label15
            // 
            this.label15.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label15.Location = new Point(35, 272);
            this.label15.Margin = new Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new Size(95, 39);
            this.label15.TabIndex = 166;
            this.label15.Text = "多龄期报告编号后缀";
            this.label15.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ckbMoreAgeDayReportIDSuffix
            // 
            this.ckbMoreAgeDayReportIDSuffix.AutoSize = true;
            this.ckbMoreAgeDayReportIDSuffix.Location = new Point(315, 286);
            this.ckbMoreAgeDayReportIDSuffix.Name = "ckbMoreAgeDayReportIDSuffix";
            this.ckbMoreAgeDayReportIDSuffix.Size = new Size(15, 14);
            this.ckbMoreAgeDayReportIDSuffix.TabIndex = 167;
            this.ckbMoreAgeDayReportIDSuffix.UseVisualStyleBackColor = true;
            this.ckbMoreAgeDayReportIDSuffix.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new Point(433, 279);
            this.label13.Margin = new Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new Size(72, 32);
            this.label13.TabIndex = 168;
            this.label13.Text = "委托书\r\n附件上传";
            this.label13.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbIsUploadTrust
            // 
            this.cmbIsUploadTrust.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbIsUploadTrust.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmbIsUploadTrust.FormattingEnabled = true;
            this.cmbIsUploadTrust.Location = new Point(508, 280);
            this.cmbIsUploadTrust.Margin = new Padding(4);
            this.cmbIsUploadTrust.Name = "cmbIsUploadTrust";
            this.cmbIsUploadTrust.Size = new Size(175, 24);
            this.cmbIsUploadTrust.TabIndex = 169;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new Point(787, 275);
            this.label16.Margin = new Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new Size(72, 32);
            this.label16.TabIndex = 170;
            this.label16.Text = "记录表\r\n附件上传";
            this.label16.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbIsUploadRecord
            // 
            this.cmbIsUploadRecord.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbIsUploadRecord.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmbIsUploadRecord.FormattingEnabled = true;
            this.cmbIsUploadRecord.Location = new Point(862, 280);
            this.cmbIsUploadRecord.Margin = new Padding(4);
            this.cmbIsUploadRecord.Name = "cmbIsUploadRecord";
            this.cmbIsUploadRecord.Size = new Size(175, 24);
            this.cmbIsUploadRecord.TabIndex = 171;
            // 
            // ckbIsUploadTrust
            // 
            this.ckbIsUploadTrust.AutoSize = true;
            this.ckbIsUploadTrust.Location = new Point(691, 286);
            this.ckbIsUploadTrust.Name = "ckbIsUploadTrust";
            this.ckbIsUploadTrust.Size = new Size(15, 14);
            this.ckbIsUploadTrust.TabIndex = 172;
            this.ckbIsUploadTrust.UseVisualStyleBackColor = true;
            this.ckbIsUploadTrust.Visible = false;
            // 
            // ckbIsUploadRecord
            // 
            this.ckbIsUploadRecord.AutoSize = true;
            this.ckbIsUploadRecord.Location = new Point(1044, 286);
            this.ckbIsUploadRecord.Name = "ckbIsUploadRecord";
            this.ckbIsUploadRecord.Size = new Size(15, 14);
            this.ckbIsUploadRecord.TabIndex = 173;
            this.ckbIsUploadRecord.UseVisualStyleBackColor = true;
            this.ckbIsUploadRecord.Visible = false;
            // 
            // label17
            // 
            this.label17.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label17.Location = new Point(787, 315);
            this.label17.Margin = new Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new Size(72, 32);
            this.label17.TabIndex = 174;
            this.label17.Text = "设备是否不换行显示";
            this.label17.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbNoNewLine_MachInfo
            // 
            this.cmbNoNewLine_MachInfo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbNoNewLine_MachInfo.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmbNoNewLine_MachInfo.FormattingEnabled = true;
            this.cmbNoNewLine_MachInfo.Location = new Point(862, 320);
            this.cmbNoNewLine_MachInfo.Margin = new Padding(4);
            this.cmbNoNewLine_MachInfo.Name = "cmbNoNewLine_MachInfo";
            this.cmbNoNewLine_MachInfo.Size = new Size(175, 24);
            this.cmbNoNewLine_MachInfo.TabIndex = 175;
            // 
            // ckbNoNewLine_MachInfo
            // 
            this.ckbNoNewLine_MachInfo.AutoSize = true;
            this.ckbNoNewLine_MachInfo.Location = new Point(1044, 325);
            this.ckbNoNewLine_MachInfo.Name = "ckbNoNewLine_MachInfo";
            this.ckbNoNewLine_MachInfo.Size = new Size(15, 14);
            this.ckbNoNewLine_MachInfo.TabIndex = 176;
            this.ckbNoNewLine_MachInfo.UseVisualStyleBackColor = true;
            this.ckbNoNewLine_MachInfo.Visible = false;
            // 
            // ckbIsFileToFtp
            // 
            this.ckbIsFileToFtp.AutoSize = true;
            this.ckbIsFileToFtp.Location = new Point(316, 326);
            this.ckbIsFileToFtp.Name = "ckbIsFileToFtp";
            this.ckbIsFileToFtp.Size = new Size(15, 14);
            this.ckbIsFileToFtp.TabIndex = 179;
            this.ckbIsFileToFtp.UseVisualStyleBackColor = true;
            this.ckbIsFileToFtp.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label18.Location = new Point(58, 319);
            this.label18.Margin = new Padding(4, 0, 4, 0);
            this.label18.Name = "label18";
            this.label18.Size = new Size(72, 32);
            this.label18.TabIndex = 177;
            this.label18.Text = "附件上传\r\nFTP";
            this.label18.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbIsFileToFtp
            // 
            this.cmbIsFileToFtp.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbIsFileToFtp.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmbIsFileToFtp.FormattingEnabled = true;
            this.cmbIsFileToFtp.Location = new Point(133, 320);
            this.cmbIsFileToFtp.Margin = new Padding(4);
            this.cmbIsFileToFtp.Name = "cmbIsFileToFtp";
            this.cmbIsFileToFtp.Size = new Size(175, 24);
            this.cmbIsFileToFtp.TabIndex = 178;
            // 
            // ckbIsTogetherPassBackSameTrust
            // 
            this.ckbIsTogetherPassBackSameTrust.AutoSize = true;
            this.ckbIsTogetherPassBackSameTrust.Location = new Point(691, 325);
            this.ckbIsTogetherPassBackSameTrust.Name = "ckbIsTogetherPassBackSameTrust";
            this.ckbIsTogetherPassBackSameTrust.Size = new Size(15, 14);
            this.ckbIsTogetherPassBackSameTrust.TabIndex = 182;
            this.ckbIsTogetherPassBackSameTrust.UseVisualStyleBackColor = true;
            this.ckbIsTogetherPassBackSameTrust.Visible = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label19.Location = new Point(385, 318);
            this.label19.Margin = new Padding(4, 0, 4, 0);
            this.label19.Name = "label19";
            this.label19.Size = new Size(120, 32);
            this.label19.TabIndex = 180;
            this.label19.Text = "附件项目同委托\r\n批量试验通过";
            this.label19.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbIsTogetherPassBackSameTrust
            // 
            this.cmbIsTogetherPassBackSameTrust.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbIsTogetherPassBackSameTrust.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmbIsTogetherPassBackSameTrust.FormattingEnabled = true;
            this.cmbIsTogetherPassBackSameTrust.Location = new Point(508, 319);
            this.cmbIsTogetherPassBackSameTrust.Margin = new Padding(4);
            this.cmbIsTogetherPassBackSameTrust.Name = "cmbIsTogetherPassBackSameTrust";
            this.cmbIsTogetherPassBackSameTrust.Size = new Size(175, 24);
            this.cmbIsTogetherPassBackSameTrust.TabIndex = 181;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label20.Location = new Point(787, 393);
            this.label20.Margin = new Padding(4, 0, 4, 0);
            this.label20.Name = "label20";
            this.label20.Size = new Size(72, 16);
            this.label20.TabIndex = 183;
            this.label20.Text = "通用仪器";
            this.label20.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txbMachineIds
            // 
            this.txbMachineIds.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txbMachineIds.Location = new Point(862, 385);
            this.txbMachineIds.Margin = new Padding(4, 4, 4, 4);
            this.txbMachineIds.Name = "txbMachineIds";
            this.txbMachineIds.Size = new Size(136, 33);
            this.txbMachineIds.TabIndex = 184;
            // 
            // ckbMachineIds
            // 
            this.ckbMachineIds.AutoSize = true;
            this.ckbMachineIds.Location = new Point(1043, 395);
            this.ckbMachineIds.Name = "ckbMachineIds";
            this.ckbMachineIds.Size = new Size(15, 14);
            this.ckbMachineIds.TabIndex = 185;
            this.ckbMachineIds.UseVisualStyleBackColor = true;
            this.ckbMachineIds.Visible = false;
            // 
            // btnMachineDetails
            // 
            this.btnMachineDetails.FlatAppearance.BorderColor = Color.Blue;
            this.btnMachineDetails.FlatAppearance.MouseDownBackColor = Color.White;
            this.btnMachineDetails.FlatAppearance.MouseOverBackColor = SystemColors.Control;
            this.btnMachineDetails.FlatStyle = FlatStyle.Flat;
            this.btnMachineDetails.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnMachineDetails.Location = new Point(997, 389);
            this.btnMachineDetails.Name = "btnMachineDetails";
            this.btnMachineDetails.Size = new Size(39, 25);
            this.btnMachineDetails.TabIndex = 186;
            this.btnMachineDetails.Text = "详情";
            this.btnMachineDetails.UseVisualStyleBackColor = true;
            this.btnMachineDetails.Click += new EventHandler(this.btnMachineDetails_Click);
            // 
            // ckbIsUseQty
            // 
            this.ckbIsUseQty.AutoSize = true;
            this.ckbIsUseQty.Location = new Point(316, 359);
            this.ckbIsUseQty.Name = "ckbIsUseQty";
            this.ckbIsUseQty.Size = new Size(15, 14);
            this.ckbIsUseQty.TabIndex = 189;
            this.ckbIsUseQty.UseVisualStyleBackColor = true;
            this.ckbIsUseQty.Visible = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label21.Location = new Point(28, 351);
            this.label21.Margin = new Padding(4, 0, 4, 0);
            this.label21.Name = "label21";
            this.label21.Size = new Size(104, 32);
            this.label21.TabIndex = 187;
            this.label21.Text = "样品数量采用\r\n计费数量";
            this.label21.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbIsUseQty
            // 
            this.cmbIsUseQty.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbIsUseQty.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmbIsUseQty.FormattingEnabled = true;
            this.cmbIsUseQty.Location = new Point(133, 353);
            this.cmbIsUseQty.Margin = new Padding(4);
            this.cmbIsUseQty.Name = "cmbIsUseQty";
            this.cmbIsUseQty.Size = new Size(175, 24);
            this.cmbIsUseQty.TabIndex = 188;
            // 
            // ckbCheckClassify
            // 
            this.ckbCheckClassify.AutoSize = true;
            this.ckbCheckClassify.Location = new Point(1044, 360);
            this.ckbCheckClassify.Name = "ckbCheckClassify";
            this.ckbCheckClassify.Size = new Size(15, 14);
            this.ckbCheckClassify.TabIndex = 192;
            this.ckbCheckClassify.UseVisualStyleBackColor = true;
            this.ckbCheckClassify.Visible = false;
            // 
            // lblCheckClassify
            // 
            this.lblCheckClassify.AutoSize = true;
            this.lblCheckClassify.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblCheckClassify.Location = new Point(770, 359);
            this.lblCheckClassify.Margin = new Padding(4, 0, 4, 0);
            this.lblCheckClassify.Name = "lblCheckClassify";
            this.lblCheckClassify.Size = new Size(88, 16);
            this.lblCheckClassify.TabIndex = 190;
            this.lblCheckClassify.Text = "程序集分类";
            this.lblCheckClassify.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbCheckClassify
            // 
            this.cmbCheckClassify.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCheckClassify.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmbCheckClassify.FormattingEnabled = true;
            this.cmbCheckClassify.Location = new Point(861, 354);
            this.cmbCheckClassify.Margin = new Padding(4);
            this.cmbCheckClassify.Name = "cmbCheckClassify";
            this.cmbCheckClassify.Size = new Size(175, 24);
            this.cmbCheckClassify.TabIndex = 193;
            // 
            // cmbIsOpenRecord
            // 
            this.cmbIsOpenRecord.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbIsOpenRecord.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.cmbIsOpenRecord.FormattingEnabled = true;
            this.cmbIsOpenRecord.Location = new Point(508, 353);
            this.cmbIsOpenRecord.Margin = new Padding(4);
            this.cmbIsOpenRecord.Name = "cmbIsOpenRecord";
            this.cmbIsOpenRecord.Size = new Size(175, 24);
            this.cmbIsOpenRecord.TabIndex = 196;
            // 
            // ckbIsOpenRecord
            // 
            this.ckbIsOpenRecord.AutoSize = true;
            this.ckbIsOpenRecord.Location = new Point(691, 360);
            this.ckbIsOpenRecord.Name = "ckbIsOpenRecord";
            this.ckbIsOpenRecord.Size = new Size(15, 14);
            this.ckbIsOpenRecord.TabIndex = 195;
            this.ckbIsOpenRecord.UseVisualStyleBackColor = true;
            this.ckbIsOpenRecord.Visible = false;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label23.Location = new Point(385, 359);
            this.label23.Margin = new Padding(4, 0, 4, 0);
            this.label23.Name = "label23";
            this.label23.Size = new Size(120, 16);
            this.label23.TabIndex = 194;
            this.label23.Text = "开启记录表模版";
            this.label23.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label56.Location = new Point(369, 468);
            this.label56.Margin = new Padding(4, 0, 4, 0);
            this.label56.Name = "label56";
            this.label56.Size = new Size(136, 16);
            this.label56.TabIndex = 287;
            this.label56.Text = "海迈检测项目父ID";
            this.label56.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txbHaiMaidetectionTestParentId
            // 
            this.txbHaiMaidetectionTestParentId.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txbHaiMaidetectionTestParentId.Location = new Point(508, 464);
            this.txbHaiMaidetectionTestParentId.Margin = new Padding(4);
            this.txbHaiMaidetectionTestParentId.Name = "txbHaiMaidetectionTestParentId";
            this.txbHaiMaidetectionTestParentId.Size = new Size(175, 26);
            this.txbHaiMaidetectionTestParentId.TabIndex = 286;
            // 
            // btnHaiMaidetectionTestId
            // 
            this.btnHaiMaidetectionTestId.FlatAppearance.BorderColor = Color.Blue;
            this.btnHaiMaidetectionTestId.FlatAppearance.MouseDownBackColor = Color.White;
            this.btnHaiMaidetectionTestId.FlatAppearance.MouseOverBackColor = SystemColors.Control;
            this.btnHaiMaidetectionTestId.FlatStyle = FlatStyle.Flat;
            this.btnHaiMaidetectionTestId.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnHaiMaidetectionTestId.Location = new Point(316, 464);
            this.btnHaiMaidetectionTestId.Name = "btnHaiMaidetectionTestId";
            this.btnHaiMaidetectionTestId.Size = new Size(39, 25);
            this.btnHaiMaidetectionTestId.TabIndex = 285;
            this.btnHaiMaidetectionTestId.Text = "选择";
            this.btnHaiMaidetectionTestId.UseVisualStyleBackColor = true;
            this.btnHaiMaidetectionTestId.Click += new EventHandler(this.btnHaiMaidetectionTestId_Click);
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label55.Location = new Point(12, 468);
            this.label55.Margin = new Padding(4, 0, 4, 0);
            this.label55.Name = "label55";
            this.label55.Size = new Size(120, 16);
            this.label55.TabIndex = 284;
            this.label55.Text = "海迈检测项目ID";
            this.label55.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txbHaiMaidetectionTestId
            // 
            this.txbHaiMaidetectionTestId.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txbHaiMaidetectionTestId.Location = new Point(133, 464);
            this.txbHaiMaidetectionTestId.Margin = new Padding(4);
            this.txbHaiMaidetectionTestId.Name = "txbHaiMaidetectionTestId";
            this.txbHaiMaidetectionTestId.Size = new Size(175, 26);
            this.txbHaiMaidetectionTestId.TabIndex = 283;
            // 
            // FormCheckClassSettingEdit
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1093, 711);
            this.Controls.Add(this.label56);
            this.Controls.Add(this.txbHaiMaidetectionTestParentId);
            this.Controls.Add(this.btnHaiMaidetectionTestId);
            this.Controls.Add(this.label55);
            this.Controls.Add(this.txbHaiMaidetectionTestId);
            this.Controls.Add(this.cmbIsOpenRecord);
            this.Controls.Add(this.ckbIsOpenRecord);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.cmbCheckClassify);
            this.Controls.Add(this.ckbCheckClassify);
            this.Controls.Add(this.lblCheckClassify);
            this.Controls.Add(this.ckbIsUseQty);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.cmbIsUseQty);
            this.Controls.Add(this.btnMachineDetails);
            this.Controls.Add(this.ckbMachineIds);
            this.Controls.Add(this.txbMachineIds);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.ckbIsTogetherPassBackSameTrust);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.cmbIsTogetherPassBackSameTrust);
            this.Controls.Add(this.ckbIsFileToFtp);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.cmbIsFileToFtp);
            this.Controls.Add(this.ckbNoNewLine_MachInfo);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.cmbNoNewLine_MachInfo);
            this.Controls.Add(this.ckbIsUploadRecord);
            this.Controls.Add(this.ckbIsUploadTrust);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.cmbIsUploadRecord);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.cmbIsUploadTrust);
            this.Controls.Add(this.ckbMoreAgeDayReportIDSuffix);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txbMoreAgeDayReportIDSuffix);
            this.Controls.Add(this.ckbIsAssignAuditPerson);
            this.Controls.Add(this.cmbIsAssignAuditPerson);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ckbIsComponentPosition);
            this.Controls.Add(this.cmbIsComponentPosition);
            this.Controls.Add(this.ckbAuthentication);
            this.Controls.Add(this.ckbWhenRecordIDCreate);
            this.Controls.Add(this.ckbIsAddReportIdByDay);
            this.Controls.Add(this.ckbIsGather);
            this.Controls.Add(this.ckbTestPersonCount);
            this.Controls.Add(this.ckbWhenReportIDCreate);
            this.Controls.Add(this.ckbIsAddReportIdByTrust);
            this.Controls.Add(this.ckbIsReportAlert);
            this.Controls.Add(this.ckbIsShowQRCode);
            this.Controls.Add(this.ckbIsOpenTempReport);
            this.Controls.Add(this.ckbIsTrialAlert);
            this.Controls.Add(this.ckbCheckClassType);
            this.Controls.Add(this.ckbChargeMode);
            this.Controls.Add(this.ckbIsShowSeal);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.cmbIsOpenTempReport);
            this.Controls.Add(this.cmbWhenRecordIDCreate);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cmbWhenReportIDCreate);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cmbIsTrialAlert);
            this.Controls.Add(this.cmbIsAddReportIdByDay);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cmbIsAddReportIdByTrust);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmbIsShowQRCode);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.ckbIsCommon);
            this.Controls.Add(this.cmbIsAutoResult);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txbDllFileName);
            this.Controls.Add(this.lblDllFileName);
            this.Controls.Add(this.toolStripOperate);
            this.Controls.Add(this.txbTables);
            this.Controls.Add(this.txbZRCode);
            this.Controls.Add(this.cmbIsShowSeal);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.lblTables);
            this.Controls.Add(this.cmbIsReportAlert);
            this.Controls.Add(this.cmbTestPersonCount);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.label38);
            this.Controls.Add(this.txbStandradCode);
            this.Controls.Add(this.cmbIsGather);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.lblStandradCode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbisPaidReport);
            this.Controls.Add(this.cmbCheckClassType);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.cmbChargeMode);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.txbName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbisRecheck);
            this.Controls.Add(this.lblZRCode);
            this.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Location = new Point(0, 0);
            this.Margin = new Padding(4);
            this.Name = "FormCheckClassSettingEdit";
            this.Text = "检测项目参数编辑";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
