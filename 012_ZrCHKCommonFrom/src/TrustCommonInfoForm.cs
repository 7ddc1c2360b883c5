/*
 * Implements the editing panel for a test commission record. It collects project, witness, sample,
 * check-item and charge fields, then adds its own hidden columns to the SQL that the CHKFormBase
 * save produces. A project is picked through btnProject_Click or BindProjectInfo, or restored from
 * Runtime.ModelProjectCache or the loaded sample row. bindProjectInfo sets the display fields and
 * the hidden fields (contact, tel, projectKey and the rest), and addOtherPamater writes those
 * hidden fields back on save. Charge figures come from bllCheckCharge, which is wired to the
 * charge controls in DataInitialAddtionAfter. initCalcCharentEvent then subscribes or unsubscribes
 * the controls that the charge formulas refer to, and any text change in them triggers a
 * recalculation.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using BRARITOR.Base.SystemInfo;
using bratalinEnum = BRARITOR.Base.SystemInfo.bratalinEnum;
using ZrProjectManage;
using ZrWitnessManage;
using BRARITOR.Model;
using BRARITOR.SystemExtendFunction;
using BRARITOR.Sample;
using ZR.Runtime;

using SelviLia;
using ZrLog4Net;
using ZrCheckItemSet;
using BRARITOR.Sample.Helpers;
using ZrControl;
using BRARITOR.Sample.Extend;
using ZrCHKFormBase;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;
using ZrCommon;

namespace ZrCHKCommonFrom
{
    public partial class TrustCommonInfoForm : CHKFormBase
    {
        /// <summary>
        /// Setting SelectedIndex to 0 on cmbAmountCalcClassify and cmbChargeSystem throws
        /// ArgumentOutOfRangeException if the enum or ApplicationData.ChargeSystems gives no items,
        /// so both lists must be non-empty.
        /// </summary>
        public TrustCommonInfoForm()
        {
            InitializeComponent();
            
            CHKFromType = CHKFromTypeEnum.委托;


            txbAmount.SetAcceptFloat();
            txbAmountOriginal.SetAcceptFloat();
            btnProject.Image = ZrResources.Properties.Button.Search24;
            bllCheckCharge = new BllCheckCharge();
            bllChargeDetail = new SelviLia.Bll.BllChargeDetail();

            this.DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            // The combo order follows Enum.GetNames, and the AmountCalcClassify property casts
            // SelectedIndex back to the enum, so positions and enum values must stay aligned.
            cmbAmountCalcClassify.Items.AddRange(Enum.GetNames(typeof(bratalinEnum.AmountCalcClassifyEnum)));
            cmbAmountCalcClassify.SelectedIndex = 0;
            cmbDiscount.SetAcceptFloat();
            cmbChargeSystem.Items.AddRange(ApplicationData.ChargeSystems);
            cmbChargeSystem.SelectedIndex = 0;
            setAccountNumber();
        }

        /// <summary>
        /// These values are not shown on screen. bindProjectInfo fills them, or
        /// DataInitialAddtionAfter fills them from the loaded row, and addOtherPamater saves them
        /// as extra columns.
        /// </summary>
        string contact;
        string tel;
        string projectKey;
        string projectGuid;
        string projectAddress;
        string buildDepartmentName;
        string trustDepartmentAddress;
        ChargeTypeEnum chargeType;

        /// <summary>
        /// Read-only from outside; it changes only through project binding or record loading.
        /// </summary>
        public string ProjectGuid { get { return projectGuid; } }


        public bool IsAllowSelectedProject { get { return btnProject.Enabled; } set { btnProject.Enabled = value; } }
        public DateTime TrustDate { get { return dtpTrustDate.Value; } set { dtpTrustDate.Value = value; } }

        string formulaGuid;
        /// <summary>
        /// Every assignment in this class is paired with setting bllCheckCharge.CheckItemsRealData,
        /// so the charge calculation uses the same check items that are saved.
        /// </summary>
        public string checkItemsReal;
        double checkItemHours;
        double checkItemHoursSub;
        /// <summary>
        /// Maps each formula field name to the control whose TextChanged was hooked. It is created
        /// lazily by cancelCalcCharentEvent and prevents the same name from being subscribed twice.
        /// </summary>
        Dictionary<string, Control> appendCalcChargeEventCotrols;
        readonly BllCheckCharge bllCheckCharge;
        readonly SelviLia.Bll.BllChargeDetail bllChargeDetail;
        readonly BllCheckClassData bllCheckClassData = new BllCheckClassData();
        bllFormula bllFormula = new bllFormula();
        /// <summary>
        /// A snapshot of bllCheckCharge.chargeData, taken at the start of SaveData so callers can
        /// persist the charge details alongside the SQL.
        /// </summary>
        public Tuple<TrustChargeDTO, List<SelviLia.Model.T_CHR_CheckItemDetail>, List<SelviLia.Model.T_CHR_AdditionDetail>> ChargeData;

        public bool IsAllowSelectedAccountNumber { get { return cmbAccountNumber.Enabled; } set { cmbAccountNumber.Enabled = value; } }
        /// <summary>
        /// These read the current control text at the time of the call, not a value stored when the
        /// form was loaded.
        /// </summary>
        public decimal Qty { get { return cmbAmountQty.Text.ToDecimal(); } }
        public decimal Amount { get { return txbAmount.Text.ToDecimal(); } }
        public decimal Discount { get { return cmbDiscount.Text.ToDecimal(); } }
        public bratalinEnum.AmountCalcClassifyEnum AmountCalcClassify { get { return (bratalinEnum.AmountCalcClassifyEnum)(byte)cmbAmountCalcClassify.SelectedIndex; } }
        /// <summary>
        /// Shows the account-number controls only when the feature is enabled. An empty first item
        /// lets the user leave the number blank, and the last number used is restored from
        /// Runtime.LastAccountNumber.
        /// </summary>
        private void setAccountNumber()
        {
            lblAccountNumber.Visible = ApplicationData.IsUsingAccountNumber;
            cmbAccountNumber.Visible = ApplicationData.IsUsingAccountNumber;
            if (ApplicationData.IsUsingAccountNumber)
            {
                cmbAccountNumber.Items.Clear();
                cmbAccountNumber.Items.Add(string.Empty);
                var accountNumbers = bllCheckClassData.GetUsingAccountNumbers(ApplicationData.FC1);
                // Every later selection is stored in Runtime.LastAccountNumber, which is what the
                // next form instance restores as its default.
                cmbAccountNumber.SelectedIndexChanged += (s, e) =>
                {
                    Runtime.LastAccountNumber = cmbAccountNumber.Text;
                    ZrLog4Net.File.WriteLine("cmbAccountNumber.SelectedIndexChanged,Runtime.LastAccountNumber:" + Runtime.LastAccountNumber + ",cmbAccountNumber.Text:" + cmbAccountNumber.Text + ".");
                };
                if (Runtime.LastAccountNumber != null) cmbAccountNumber.Text = Runtime.LastAccountNumber;

                ZrLog4Net.File.WriteLine("Runtime.LastAccountNumber:" + Runtime.LastAccountNumber + ",cmbAccountNumber.Text:" + cmbAccountNumber.Text + ".AccountNumbers:" + string.Join("、", accountNumbers));
                AboutFormControls.SetComboBoxSelectedEvent(cmbAccountNumber, accountNumbers);
            }

        }

        /// <summary>
        /// Appends the hidden columns to the SQL built by the base save. For 新增 it adds twelve
        /// column names to sbFront and twelve matching @ placeholders to sbBehind, each prefixed
        /// with a comma. For 修改 it appends SET assignments to sbFront and adds a separating comma
        /// only when sbFront already holds text. Both branches add the same twelve parameters, and
        /// chargeType is stored as its enum name.
        /// </summary>
        private void addOtherPamater(StringBuilder sbFront, StringBuilder sbBehind, List<SqlParameter> listSqlParam, SaveTypeEnum SaveType)
        {
            if (SaveType == SaveTypeEnum.新增)
            {
                sbFront.Append(",FormulaGuid,CheckItemsReal,Contacts,Tel,ProjectKey,ProjectAddress,BuildDepartmentName,TrustDepartmentAddress,ProjectGuid,ChargeType,CheckItemHours,CheckItemHoursSub,");
                sbBehind.Append(",@FormulaGuid,@CheckItemsReal,@Contacts,@Tel,@ProjectKey,@ProjectAddress,@BuildDepartmentName,@TrustDepartmentAddress,@ProjectGuid,@ChargeType,@CheckItemHours,@CheckItemHoursSub,");

                listSqlParam.Add(new SqlParameter("@FormulaGuid", formulaGuid));
                listSqlParam.Add(new SqlParameter("@CheckItemsReal", checkItemsReal));
                listSqlParam.Add(new SqlParameter("@Contacts", contact));
                listSqlParam.Add(new SqlParameter("@Tel", tel));
                listSqlParam.Add(new SqlParameter("@ProjectKey", projectKey));
                listSqlParam.Add(new SqlParameter("@ProjectAddress", projectAddress));
                listSqlParam.Add(new SqlParameter("@BuildDepartmentName", buildDepartmentName));
                listSqlParam.Add(new SqlParameter("@TrustDepartmentAddress", trustDepartmentAddress));
                listSqlParam.Add(new SqlParameter("@ProjectGuid", projectGuid));
                listSqlParam.Add(new SqlParameter("@ChargeType", chargeType.ToString()));
                listSqlParam.Add(new SqlParameter("@CheckItemHours", checkItemHours));
                listSqlParam.Add(new SqlParameter("@CheckItemHoursSub", checkItemHoursSub));
            }
            else if (SaveType == SaveTypeEnum.修改)
            {
                // If the base save produced no updated fields, a leading comma here would produce
                // invalid SET syntax.
                if (!string.IsNullOrEmpty(sbFront.ToString()))
                {
                    sbFront.Append(",");
                }
                sbFront.Append(
                   @"FormulaGuid=@FormulaGuid,CheckItemsReal=@CheckItemsReal,Contacts=@Contacts,Tel=@Tel, ProjectKey=@ProjectKey,ProjectGuid=@ProjectGuid,
                ProjectAddress=@ProjectAddress,BuildDepartmentName=@BuildDepartmentName,TrustDepartmentAddress=@TrustDepartmentAddress,ChargeType=@ChargeType
                ,CheckItemHours=@checkItemHours,CheckItemHoursSub=@CheckItemHoursSub");

                listSqlParam.Add(new SqlParameter("@FormulaGuid", formulaGuid));
                listSqlParam.Add(new SqlParameter("@CheckItemsReal", checkItemsReal));
                listSqlParam.Add(new SqlParameter("@Contacts", contact));
                listSqlParam.Add(new SqlParameter("@Tel", tel));
                listSqlParam.Add(new SqlParameter("@ProjectKey", projectKey));
                listSqlParam.Add(new SqlParameter("@ProjectGuid", projectGuid));
                listSqlParam.Add(new SqlParameter("@ProjectAddress", projectAddress));
                listSqlParam.Add(new SqlParameter("@BuildDepartmentName", buildDepartmentName));
                listSqlParam.Add(new SqlParameter("@TrustDepartmentAddress", trustDepartmentAddress));
                listSqlParam.Add(new SqlParameter("@ChargeType", chargeType.ToString()));
                listSqlParam.Add(new SqlParameter("@CheckItemHours", checkItemHours));
                listSqlParam.Add(new SqlParameter("@CheckItemHoursSub", checkItemHoursSub));

            }
        }

        private void btnProject_Click(object sender, EventArgs e)
        {
            ZrProjectManage.Helper helperProject = new ZrProjectManage.Helper();

            var model = helperProject.SelectProjectModel();
            // A RowID of 0 means the selector returned no project, so the form keeps its current
            // data.
            if (model.RowID == 0) return;

            // The project is cached so a later new commission can start with it; see
            // DataInitialAddtionAfter.
            Runtime.ModelProjectCache = model;

            bindProjectInfo(model);

            // Subscriptions are rebuilt before recalculating because the charge rule lookup uses
            // txbCheckKind.Text, which bindProjectInfo has just changed.
            initCalcCharentEvent();
            bllCheckCharge.CalculateCharge();

        }

        /// <summary>
        /// Sets the check items from outside the form without the selection dialog, keeping the
        /// charge calculator's copy in sync.
        /// </summary>
        public void BindFlows(string _checkItemsReal, string tempFlows, string _CheckItems)
        {
            checkItemsReal = _checkItemsReal;
            bllCheckCharge.CheckItemsRealData = checkItemsReal;
            txbFlows.Text = tempFlows;
            txbCheckItems.Text = _CheckItems;
        }

        /// <summary>
        /// 绑定项目信息
        /// </summary>
        /// <param name="projectGuid"></param>
        public void BindProjectInfo(string projectGuid)
        {
            var project = ZrProjectManage.Helper.GetProjectModel(projectGuid, ApplicationData.FC1);
            // An unknown GUID falls back to an empty project, so the bound fields are reset to the
            // model's defaults instead of keeping old values.
            if(project==null) project = new T_SYS_Project();
            bindProjectInfo(project);
        }

        private void bindProjectInfo(T_SYS_Project model)
        {
            // chargeType must be set before showChargeControl, which chooses what to show based on
            // it.
            chargeType = model.IsPackage ? ChargeTypeEnum.项目包干 : ChargeTypeEnum.检测收费;
            showChargeControl(model.IsDiscount, model.Discount);
            txbTrustDepartmentName.Text = model.EntrustOrg;
            txbConstructDepartmentName.Text = model.ConstructOrg;

            txbProjectName.Text = model.ProjectName;
            txbProjectCode.Text = model.ProjectCode;
            txb委托人.Text = model.委托人;
            txb设计单位.Text = model.设计单位;
            projectKey = model.ProjectKey;
            projectGuid = model.ProjectGuid;
            // projectKey falls back to the project GUID, so the saved ProjectKey is not left empty
            // when the project has no key.
            if (string.IsNullOrEmpty(projectKey))
            {
                projectKey = model.ProjectGuid;
            }
            txbCheckKind.Text = model.DetectionType;
            txb监理单位.Text = model.监理单位;
            projectAddress = model.ProjectAddress;
            buildDepartmentName = model.ConstructionOrg;
            trustDepartmentAddress = model.EntrustAddress;
            contact = model.Contactman;
            tel = model.EntrustTel;

            txbJZNo.Text = model.JZNo;
            txbJZName.Text = model.JZName;
            cmbJZDep.Text = model.JZOrg;
            cmbChargeSystem.Text = model.ChargeSystem;
            // Zero copies is treated as 1. Example: ReportCopies 0 becomes 1, IndexOf("1") gives
            // 0, and the first item is selected. A count outside the listed 1 to 15, such as 20,
            // gives IndexOf -1, which clears the selection.
            if (model.ReportCopies == 0) model.ReportCopies = 1;
            cmbReportCopies.SelectedIndex = cmbReportCopies.Items.IndexOf(model.ReportCopies.ToString());
            // These custom controls exist only when the form's layout defines them, so each one is
            // looked up by key before it is filled.
            if (DictCurrentCustomCtrlItem.ContainsKey("txb建设单位"))
            {
                DictCurrentCustomCtrlItem["txb建设单位"].Ctrl.Text = model.ConstructionOrg;
            }
            if (DictCurrentCustomCtrlItem.ContainsKey("txb联系电话"))
            {
                DictCurrentCustomCtrlItem["txb联系电话"].Ctrl.Text = model.EntrustTel;
            }
            if (DictCurrentCustomCtrlItem.ContainsKey("txb委托单位地址"))
            {
                DictCurrentCustomCtrlItem["txb委托单位地址"].Ctrl.Text = model.EntrustAddress;
            }
            if (DictCurrentCustomCtrlItem.ContainsKey("txbConstructDepartmentName"))
            {
                DictCurrentCustomCtrlItem["txbConstructDepartmentName"].Ctrl.Text = model.ConstructOrg;
            }
        }

        /// <summary>
        /// For a 项目包干 project it shows the package notice and the 独立计费 box and copies the discount.
        /// Otherwise it hides and unchecks that box. If isDiscount is true it shows the notice.
        /// Example: discount "85" gives the text 提示：该项目默认85%折扣 and cmbDiscount "85". With no
        /// discount, cmbDiscount is reset to "100".
        /// </summary>
        private void showChargeControl(bool isDiscount, string discount)
        {
            if (chargeType == ChargeTypeEnum.项目包干)
            {
                lblPackage.Visible = true;
                ckbIsPackageAdditional.Visible = true;
                lblDiscount.Visible = false;
                cmbDiscount.Text = discount;
            }
            else
            {
                ckbIsPackageAdditional.Visible = false;
                 ckbIsPackageAdditional.Checked = false;
                lblPackage.Visible = false;
                if (isDiscount)
                {
                    lblDiscount.Visible = true;
                    cmbDiscount.Text = discount;
                    lblDiscount.Text = string.Format("提示：该项目默认{0}%折扣", discount);
                }
                else
                {
                    cmbDiscount.Text = "100";
                    lblDiscount.Visible = false;
                }
            }
        }
        private void btnCheckItems_Click(object sender, EventArgs e)
        {
            ThirdPartyNameTrust checkStandardSelect = new ThirdPartyNameTrust();
            checkStandardSelect.CheckStandard = cmbCheckStandard.Text;
            // The dialog receives the current selection and whether this is a new record, so it
            // can open with the existing items preselected.
            FormCheckItemSelect frm = new FormCheckItemSelect(ZrCode, ZrCodeName, formulaGuid, checkItemsReal, txbCheckItems.Text, txbFlows.Text, checkStandardSelect, SaveType == SaveTypeEnum.新增);
            string tempstr, tempFlows, strParam, tempFormulaGuid;
            // checkItemHours and checkItemHoursSub are out arguments, so they take whatever the
            // dialog assigns even when it returns false. The other results are applied only on
            // true.
            if (frm.MyShowDialog(out tempstr, out strParam, out tempFormulaGuid, out tempFlows, out checkItemHours,out checkItemHoursSub))
            {
                checkItemsReal = strParam;
                bllCheckCharge.CheckItemsRealData = checkItemsReal;
                txbCheckItems.Text = tempstr;
                formulaGuid = tempFormulaGuid;
                txbFlows.Text = tempFlows;
            }
        }

        public bool AccountNumberExists(string an)
        {
            // Items.Contains compares with object equality, so the match is exact and
            // case-sensitive on the string.
            return cmbAccountNumber.Items.Contains(an);
        }

        /// <summary>
        /// Fills in the check item automatically only when the setting is on and the lookup for
        /// this ZrCode returns exactly one item with a non-null flow that has no comma. In every
        /// other case the fields are left untouched.
        /// </summary>
        public void LoadCheckItem()
        {
            if (!ApplicationData.IsLoadCheckItemForTrust) return;

            var listCheckItem = bllFormula.GetCheckItemByZrCode(ZrCode,ApplicationData.FC1);
                if (listCheckItem != null && listCheckItem.Count == 1 && listCheckItem[0].CheckItemFlow != null)
                {
                    if (!listCheckItem[0].CheckItemFlow.Contains(","))
                    {
                        checkItemsReal = listCheckItem[0].CheckItemName;
                        bllCheckCharge.CheckItemsRealData = checkItemsReal;
                        txbCheckItems.Text = listCheckItem[0].CheckItemAlias;
                        checkItemHours = listCheckItem[0].CheckItemHours;
                        checkItemHoursSub = listCheckItem[0].CheckItemHoursSub;
                        txbFlows.Text = listCheckItem[0].CheckItemFlow;
                    }
                }
        }


        /// <summary>
        /// Public entry points that let the host form trigger subscription, recalculation and
        /// read-only mode on the shared bllCheckCharge.
        /// </summary>
        public void InitChargeEvent()
        {
            initCalcCharentEvent();
        }

        public void CalculateCharge()
        {
            bllCheckCharge.CalculateCharge();
        }

        public void SetChargeControlReadOnly()
        {
            bllCheckCharge.SetControlReadonly();
        }

        public void SetGroupCountReadOnly()
        {
        }

        /// <summary>
        /// A blank message from verifyTrustDate means the date passed every enabled check.
        /// </summary>
        public override BaseResult BeforeSave()
        {
            var result = verifyTrustDate();
            if (result.IsNotBlank()) return BaseResultInstance.Error(result);

            return BaseResultInstance.Ok();
        }

        /// <summary>
        /// Returns an error message or null. Edits skip the check entirely. When future dates are
        /// forbidden, the trust date is compared with the server date, not the local clock. When
        /// auto-numbering verification is on, the date must not be earlier than the largest
        /// existing trust date, per account number or per ZrCode. Example: an existing maximum on
        /// day 10 and a trust date on day 8 returns the error, while day 10 itself passes.
        /// </summary>
        private string verifyTrustDate()
        {
            if (SaveType == SaveTypeEnum.修改) return null;// 修改不验证委托日期
            if (ApplicationData.IsForbidTrustDateGreaterThanToday)
            {
                DateTime date = BRARITOR.Runtime.SQLObbeVik.GetServerDateTime();
                if (dtpTrustDate.Value.Date > date.Date) return string.Format("委托日期不能大于当前日期:{0}", date.ToZrDate());
            }
            if (!ApplicationData.IsVerifyTrustDateWhenAutoIds) return null;
            DateTime maxTrustDate;
            if (ApplicationData.IsUsingAccountNumber) maxTrustDate = Trust.GetMaxTrustDate(cmbAccountNumber.Text, ApplicationData.FC1);
            else maxTrustDate = Trust.GetMaxTrustDate(ZrCode, true, ApplicationData.FC1);

            if (maxTrustDate.Date > dtpTrustDate.Value.Date) return string.Format("委托日期有误，当前{2}的委托日期为：{0}，系统中已存在的最大委托日期为：{1}，如需继续委托请转到手工编号。", dtpTrustDate.Value.ToZrDate(), maxTrustDate.ToZrDate(), ApplicationData.IsUsingAccountNumber ? "帐套号" : "（共同流水）项目");
            return null;
        }

        /// <summary>
        /// 保存信息
        /// </summary>
        /// <param name="sbSqlFront">在原SQL前面加SQL语句</param>
        /// <param name="sbSqlBehind">在原SQL后面加SQL语句</param>
        /// <param name="listSqlParams">新SQL的参数</param>
        /// <param name="groupCout">操作组数</param>
        /// <param name="allAgeDay">要操作的养护龄期天数</param>
        /// <param name="moneyCount">样品批价钱数</param>
        /// <returns></returns>
        public bool SaveData(out StringBuilder sbSqlFront, out StringBuilder sbSqlBehind,
            out List<SqlParameter> listSqlParam, out int groupCout, out string[] allAgeDay, out decimal moneyCount,out List<FieldUpdateInfo> listFieldUpdateInfo)
        {
            // The base save fills one builder and one parameter list per key. Only the first entry
            // of each is used below, so base.SaveData must produce at least one, or indexing [0]
            // throws.
            Dictionary<string, StringBuilder> dictSqlFront=new Dictionary<string, StringBuilder>(), dictSqlBehind=new Dictionary<string, StringBuilder>();
            Dictionary<string, List<SqlParameter>> dictListSqlParam=new Dictionary<string, List<SqlParameter>>();
            ChargeData = bllCheckCharge.chargeData;
            if (base.SaveData(out dictSqlFront, out dictSqlBehind, out dictListSqlParam,out listFieldUpdateInfo ))
            {
                // A hidden group-count control always yields 1, so HideControlSameTrustGroupCount
                // also decides how many groups are saved.
                groupCout = nudGroupCount.Visible ? (int)nudGroupCount.Value : 1;
                allAgeDay = BRARITOR.Sample.Extend.Extend.AllAgeDayToArray(txbFlows.Text);
                moneyCount = txbAmount.Text.ToDecimal();
                sbSqlFront = dictSqlFront.Values.ToList()[0];
                sbSqlBehind = dictSqlBehind.Values.ToList()[0];
                listSqlParam = dictListSqlParam.Values.ToList()[0];
                // This runs after the base save so the hidden columns are appended to the SQL the
                // base has already built.
                addOtherPamater(sbSqlFront, sbSqlBehind, listSqlParam, SaveType);
           
                return true;
            }
            else
            {
                // Every out value is reset on failure so callers never see partial results.
                groupCout = 0;
                allAgeDay = null;
                moneyCount = 0.0M;
                sbSqlFront = null;
                sbSqlBehind = null;
                listSqlParam = null;
                return false;
            }
        }

        /// <summary>
        /// Appends one INSERT and its parameter list at matching positions, so listSql and
        /// listSqlParams must stay index-aligned for the caller. The log text records the six price
        /// fields as currently displayed, prefixed with 新增 or 修改.
        /// </summary>
        public void AddPriceLog(List<string> listSql, List<List<SqlParameter>> listSqlParams)
        {

            string priceText = string.Format("检测单价：{0},检测费用：{1},附加费用：{2},总价：{3},折扣：{4},折后价：{5}."
                , txbUnitPrice.Text, txbCheckPay.Text, txbAdditionPay.Text, txbAmountOriginal.Text, cmbDiscount.Text, txbAmount.Text);

            listSql.Add(
                "INSERT INTO T_Log_SamplePrice(FC,ZRCode,SampleID,UserName,MachineInfo,Text)VALUES(@LogFC,@LogZRCode,@SampleID,@LogUserName,@LogMachineInfo,@LogText)");
            var listSqlParam = new List<SqlParameter>();
            // Only 修改 binds the form's SampleID here; for 新增 no @SampleID parameter is added in
            // this method.
            if (SaveType == SaveTypeEnum.修改) listSqlParam.Add(new SqlParameter("@SampleID", SampleID));
            listSqlParam.Add(new SqlParameter("@LogFC", $"{ApplicationData.FC1}"));
            listSqlParam.Add(new SqlParameter("@LogZRCode", $"{ZrCode}"));
            listSqlParam.Add(new SqlParameter("@LogUserName", $"{ApplicationData.CurrentUserName}"));
            listSqlParam.Add(new SqlParameter("@LogMachineInfo", $"{ApplicationData.MachineInfo}"));
            listSqlParam.Add(new SqlParameter("@LogText", SaveType == SaveTypeEnum.新增 ? "新增" + priceText : "修改" + priceText));

            listSqlParams.Add(listSqlParam);
        }

        public override void DataInitialAddtionAfter()
        {
            // Defaults are fetched only for a new record, so an edited record keeps its stored
            // prices.
            bllCheckCharge.IsGetDefault = SaveType == SaveTypeEnum.新增;
            bllCheckCharge.SetCheckChargeLink(SaveType, ZrCode, this, cmb资质类型, txbCheckItems, null, cmbIsPaid, txbCheckPay, txbAdditionPay, txbUnitPrice, cmbDiscount, txbAmount, txbAmountOriginal, ApplicationData.FC1, checkItemsReal, txbCheckKind, cmbAmountCalcClassify, cmbChargeSystem, cmbAmountQty);
            // Existing charge details are loaded when editing, or when a sample ID and ZrCode are
            // both already known.
            if (SaveType == SaveTypeEnum.修改 || (SampleID.IsNotBlank() && ZrCode.IsNotBlank()))
            {
                bllCheckCharge.InitalUpdateChargeDetail(ZrCode, SampleID, cmbChargeSystem.Text);
            }
            // A new record starts with the project picked most recently through btnProject_Click.
            if (Runtime.ModelProjectCache != null && SaveType == SaveTypeEnum.新增)
            {
                bindProjectInfo(Runtime.ModelProjectCache);
            }
            new ZrWitnessManage.Helper().SetWitnessLink("见证人员", txbJZNo, txbJZName, cmbJZDep);
            if (base.CurrentSampleIDData != null && base.CurrentSampleIDData.Rows.Count > 0)
            {
                // Restores the hidden fields from the first row of the loaded record, so a later
                // 修改 save writes them back unchanged instead of blank.
                txbFlows.Text = CurrentSampleIDData.Rows[0]["AllFlow"].ObjectToString();
                checkItemsReal = CurrentSampleIDData.Rows[0]["CheckItemsReal"].ObjectToString();
                bllCheckCharge.CheckItemsRealData = checkItemsReal;

                contact = CurrentSampleIDData.Rows[0]["Contacts"].ObjectToString();
                tel = CurrentSampleIDData.Rows[0]["Tel"].ObjectToString();
                projectKey = CurrentSampleIDData.Rows[0]["ProjectKey"].ObjectToString();
                checkItemHours = CurrentSampleIDData.Rows[0]["CheckItemHours"].ObjectToDouble();
                checkItemHoursSub = CurrentSampleIDData.Rows[0]["CheckItemHoursSub"].ObjectToDouble();
                projectGuid = CurrentSampleIDData.Rows[0]["ProjectGuid"].ObjectToString();
                projectAddress = CurrentSampleIDData.Rows[0]["ProjectAddress"].ObjectToString();
                buildDepartmentName = CurrentSampleIDData.Rows[0]["BuildDepartmentName"].ObjectToString();
                trustDepartmentAddress = CurrentSampleIDData.Rows[0]["TrustDepartmentAddress"].ObjectToString();
                formulaGuid = CurrentSampleIDData.Rows[0]["FormulaGuid"].ObjectToString();

                // Any stored value other than the 项目包干 name, including empty, is treated as 检测收费.
                string tmpChargeType = CurrentSampleIDData.Rows[0]["chargeType"].ObjectToString();
                string discount = CurrentSampleIDData.Rows[0]["Discount"].ObjectToString();
                if (tmpChargeType == ChargeTypeEnum.项目包干.ToString())
                {
                    chargeType = ChargeTypeEnum.项目包干;
                }
                else
                {
                    chargeType = ChargeTypeEnum.检测收费;
                }
                // A discount starting with "100" counts as no discount. Example: "100.00" gives
                // isDiscount false, so cmbDiscount is reset to "100", while "85" shows the
                // default-discount notice.
                showChargeControl(!discount.StartsWith("100"), discount);
            }
            // These are subscribed last, so the loading steps above do not fire them.
            cmbAmountCalcClassify.SelectedIndexChanged += (s, e) => initCalcCharentEvent();
            cmbChargeSystem.SelectedIndexChanged += (s, e) => initCalcCharentEvent();
        }

        public string GetAllFlow()
        {
            return txbFlows.Text;
        }
        public bool SetTrustCount(int count)
        {
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum to Maximum.
            // The minimum here is 1, so a count of 0 throws instead of returning false.
            nudGroupCount.Value = count;
            return true;
        }

        public void HideControlSameTrustGroupCount(bool visible)
        {
            lblGroupCount.Visible = visible;
            nudGroupCount.Visible = visible;

        }
        public void ResetSameTrustGroupCount()
        {
            nudGroupCount.Value = 1;
        }

        private void btnChargeDetail_Click(object sender, EventArgs e)
        {
            bllCheckCharge.ShowChargeDetail();
        }

        private void cmbCheckStandard_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Calculation index 1, the second name from Enum.GetNames, removes every formula-driven
        /// subscription. Any other index rebuilds them.
        /// </summary>
        private void initCalcCharentEvent()
        {
            if (cmbAmountCalcClassify.SelectedIndex == 1)
            {
                cancelCalcCharentEvent();
            }
            else appendCalcCharentEvent();

        }
        /// <summary>
        /// Rebuilds the set of controls whose edits trigger recalculation. It first drops old
        /// subscriptions, which also ensures the dictionary exists before the action uses it. It
        /// then scans the QuantityFormula and UseWhere text of the check-item and additional charge
        /// rules for this ZrCode, check kind and charge system.
        /// </summary>
        private void appendCalcCharentEvent()
        {
            foreach (var item in DictAllCustomCtrlItem)
            {
                Console.WriteLine(item.Key, item.Value);
            }
            cancelCalcCharentEvent();
            Action<string> action = value =>
            {
                if (value.IsBlank()) return;
                // The lazy pattern matches bracketed names without whitespace. Example:
                // "[Qty]*[组数]" yields "[Qty]" and "[组数]", which become the names Qty and 组数 after
                // the brackets are stripped.
                MatchCollection mc = Regex.Matches(value, @"\[\S+?\]");
                if (mc.Count > 0)
                {
                    foreach (Match myMatch in mc)
                    {
                        string text = myMatch.ToString().Replace("[", "").Replace("]", "");
                        if (appendCalcChargeEventCotrols.ContainsKey(text))
                        {
                            continue;
                        }
                        Control ctrl = getControl(text);
                        // A name that matches no control on this form is skipped silently, so that
                        // formula term never triggers a recalculation.
                        if (ctrl == null)
                        {
                            continue;
                        }

                        ctrl.TextChanged += item_TextChanged;
                        appendCalcChargeEventCotrols.Add(text, ctrl);

                    }
                }
            };
            DataTable dtChargeDetail = bllChargeDetail.GetCheckItemChargeByZrCodeDetailsSub(ZrCode, txbCheckKind.Text, ApplicationData.FC1, cmbChargeSystem.Text);
            if (dtChargeDetail.HasRows())
            {
                for (int i = 0; i < dtChargeDetail.Rows.Count; i++)
                {
                    action(dtChargeDetail.Rows[i]["QuantityFormula"].ToString());
                    action(dtChargeDetail.Rows[i]["UseWhere"].ToString());
                }
            }
            DataTable dtAddionChargeDetail = bllChargeDetail.GetAdditionalChargeByZrCode(ZrCode, txbCheckKind.Text, ApplicationData.FC1);
            if (dtAddionChargeDetail.HasRows())
            {
                for (int i = 0; i < dtAddionChargeDetail.Rows.Count; i++)
                {
                    action(dtAddionChargeDetail.Rows[i]["QuantityFormula"].ToString());
                    action(dtAddionChargeDetail.Rows[i]["UseWhere"].ToString());
                }
            }
        }
        Control getControl(string fieldName)
        {
            // A name is matched against FieldName first and then against FieldText. When several
            // items match, the first in dictionary order wins.
            var ctrlItem = DictAllCustomCtrlItem.Values.Where(i => i.FieldName == fieldName).FirstOrDefault();
            if (ctrlItem == null) ctrlItem = DictAllCustomCtrlItem.Values.Where(i => i.FieldText == fieldName).FirstOrDefault();
            return ctrlItem == null ? null : ctrlItem.Ctrl;
        }
        private void cancelCalcCharentEvent()
        {
            // The first call only creates the dictionary, because nothing can have been subscribed
            // yet.
            if (appendCalcChargeEventCotrols == null)
            {
                appendCalcChargeEventCotrols = new Dictionary<string, Control>();
                return;
            }
            if (appendCalcChargeEventCotrols.Count == 0) return;
            foreach (var c in appendCalcChargeEventCotrols)
            {
                // Every subscribed control is unsubscribed here, whatever its type, before the
                // dictionary is cleared.
                if (c.Value != null)
                {
                    c.Value.TextChanged -= item_TextChanged;
                }
            }
            appendCalcChargeEventCotrols.Clear();
        }
        /// <summary>
        /// Any edit to a control referenced by a charge formula recalculates the whole charge
        /// immediately.
        /// </summary>
        private void item_TextChanged(object sender, EventArgs e)
        {
            bllCheckCharge.CalculateCharge();
        }

        private void lblAccountNumber_Click(object sender, EventArgs e)
        {
            FormAccountNumberList frm = new FormAccountNumberList("1");
            // With a DropDownList style the number can only be chosen by index, and IndexOf
            // returns -1 for an unknown number, which clears the selection. Other styles take the
            // text directly.
            frm.SelectedAccountNumberEvent += (id, an) =>
            {
                if (cmbAccountNumber.DropDownStyle == ComboBoxStyle.DropDownList)
                    cmbAccountNumber.SelectedIndex = cmbAccountNumber.Items.IndexOf(an);
                else cmbAccountNumber.Text = an;
            };
            frm.ShowDialog();
        }
    }
}
