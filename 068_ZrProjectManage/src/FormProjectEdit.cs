/*
 * Edits one T_SYS_Project record in a three-tab dialog and writes it back to the database. A
 * constructor sets modelProject, operateType and, for web imports, _webProjectGuid. The
 * parameterless constructor hooks Init to Shown first, so later Shown handlers such as
 * setDefaultValue and iniContractCodeControl run after the combos are filled and initModel has
 * copied the model into the controls. btnSave_Click runs validate and the duplicate checks, copies
 * the controls back into modelProject and hands it to saveData. saveData either saves the row
 * alone or inserts project and contract together. The picker buttons only change controls, and
 * nothing is stored until save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Model;
using Extend = BRARITOR.SystemExtendFunction.Extend;
using ZrUserFormBase;
using ZrControl;
using ZrDbComponent;
using ZrSystemManage.Helpers;
using ZrSystemManage;
using BRARITOR.Base.CommonFunctions;
using ZrSystemSet;
using ZrApplicationMap;
using ZrWitnessManage;
using ZrSampleFlowCommon;
using lorvoVo;
using BRARITOR.SystemExtendFunction;

namespace ZrProjectManage
{
    public partial class FormProjectEdit : FormEditBase
    {

        /// <summary>
        /// Raised by saveData with the outcome of ms.Save(). The project-plus-contract path does
        /// not raise it, so a subscriber hears nothing when a contract is inserted with the
        /// project.
        /// </summary>
        public delegate void SetSaveResultHandler(bool result);
        public event SetSaveResultHandler SetSaveResultEvent;

        /// <summary>
        /// Decides how the whole form behaves. Add enables the contract section and the contract-ID
        /// check, and Add and AddWithId both get a fresh ProjectGuid on save. Update passes the
        /// existing ProjectGuid to the duplicate check and saves with IsAdd false.
        /// </summary>
        BRARITOR.Model.Enums.DataSaveActionEnum operateType;

        /// <summary>
        /// The record being edited; it is null for a blank add. In that case initModel applies
        /// combo defaults, and btnSave_Click creates a new instance before copying the control
        /// values in.
        /// </summary>
        T_SYS_Project modelProject;
        readonly BllProject bllProject;



        /// <summary>
        /// Used by initModel to push modelProject values into the controls on tabPage1 and
        /// tabPage2, before the explicit per-field assignments there.
        /// </summary>
        lorvoVoHelper<T_SYS_Project> lorvoVoHelper; 
        //信息工具
        CommonFunctions commonFunctions;
        /// <summary>
        /// 互联网工程主键标识
        /// </summary>
        readonly string _webProjectGuid;
        /// <summary>
        /// 互联网委托主键标识
        /// </summary>
        readonly string _webTrustRowID;

        /// <summary>
        /// Every other constructor chains here, so the Shown subscription to Init is always the
        /// first Shown handler. btnBack starts hidden, and only the web-import constructor shows
        /// it.
        /// </summary>
        public FormProjectEdit()
        {
            InitializeComponent();

            bllProject = new BllProject();
            btnBack.Visible = false;

            lorvoVoHelper = new lorvoVoHelper<T_SYS_Project>();
            commonFunctions = new CommonFunctions();

            // Init is deferred to Shown rather than run here, so the chaining constructors can set
            // modelProject and operateType after this body returns and before Init reads them.
            this.Shown += (object s, EventArgs e) => Init();
        }
      
        public FormProjectEdit(T_SYS_Project model, int isAdd)
            : this()
        {
            modelProject = model;


            // isAdd 1 maps to Add and 2 maps to AddWithId. Any other value, such as 0, maps to
            // Update.
            operateType = isAdd == 1 ? BRARITOR.Model.Enums.DataSaveActionEnum.Add : (isAdd == 2 ? BRARITOR.Model.Enums.DataSaveActionEnum.AddWithId : BRARITOR.Model.Enums.DataSaveActionEnum.Update);
            if (isAdd == 1 || isAdd == 2)
            {
                if (model != null)
                {
                    // For a new record without a ProjectGuid, report issuance defaults to index 1
                    // (允许). A ReportCopies of 0 becomes 1, so initModel selects index 0 rather
                    // than -1.
                    if (model.ProjectGuid.IsBlank()) model.IsReportIssuance = 1;//默认
                    if (model.ReportCopies == 0) model.ReportCopies = 1;
                }

                setDefaultValue();
            }
            else
            {
                // Registered after Init, so it runs once initModel has filled txbContractCode.
                // Unlike the bool overload, this path leaves the charge-system combo enabled for
                // updates.
                Shown += (object s, EventArgs e) => iniContractCodeControl();
                cmbChargeSystem.Enabled = true;
            }

        }


        public FormProjectEdit(T_SYS_Project model, bool isAdd, BRARITOR.Model.Enums.DataSaveActionEnum operate)
            : this(model,isAdd)
        {
            // Chains to the bool overload for defaults and the Shown hooks, then replaces the
            // Add/Update choice made there with the explicit operate value.
            operateType = operate;
        }

        public FormProjectEdit(T_SYS_Project model,bool isAdd)
            : this()
        {
            modelProject = model;


            operateType = isAdd?BRARITOR.Model.Enums.DataSaveActionEnum.Add:BRARITOR.Model.Enums.DataSaveActionEnum.Update;

            if (isAdd)
            {
                if (model != null)
                {
                    if (model.ProjectGuid.IsBlank()) model.IsReportIssuance = 1;//默认
                    if (model.ReportCopies == 0) model.ReportCopies = 1;
                }


                setDefaultValue();
            }
            else
            {
                Shown += (object s, EventArgs e) => iniContractCodeControl();
                // In this overload an update disables the charge system; the int overload leaves
                // it enabled.
                cmbChargeSystem.Enabled = false;
            }
        }
        /// <summary>
        /// 互联网委托导过来的方式
        /// </summary>
        /// <param name="webProjectGuid"></param>
        /// <param name="webTrustRowID"></param>
        public FormProjectEdit(string webProjectGuid,string webTrustRowID)
            : this()
        {
            // The web-import path needs a project GUID to load. A blank GUID, or no matching
            // Web_Project row, stops construction with an exception.
            if (webProjectGuid.IsBlank()) throw new Exception("参数不能为空 webProjectGuid");

            _webProjectGuid = webProjectGuid;
            _webTrustRowID = webTrustRowID;

            btnBack.Visible = true;

            // Item1 is the project to edit; Item2 carries optional details from the online trust
            // application.
            var tuple = bllProject.GetWeb_Project(webProjectGuid, ApplicationData.FC1);

            if (tuple == null) throw new Exception("找不到工程信息，可能是已经被删除，请联系管理员。WebProjectGuid：" + webProjectGuid);
            

            modelProject = tuple.Item1;
            // Extra details are taken from Item2 only when it names a creating user. That user
            // code also looks up the online client's name and phone, which stay unset if
            // GetWTUserInfo finds nothing.
            if (tuple.Item2 != null && tuple.Item2.CreateUser.IsNotBlank())
            {
                //再从互联网委托申请信息中取得一部分的信息
                modelProject.TurstClientCode = tuple.Item2.CreateUser;
                modelProject.设计单位 = tuple.Item2.DesignOrg;
                modelProject.监理单位 = tuple.Item2.SuperviseOrg;
                ZrSystemManage.Model.T_WT_UserInfo wtUserInfo = new WTUser().GetWTUserInfo(tuple.Item2.CreateUser);
                if (wtUserInfo != null)
                {
                    modelProject.TurstClientName = wtUserInfo.UserName;
                    modelProject.TurstClientTel = wtUserInfo.ContactTel;
                }
            }
            setDefaultValue();
        }

        private void setDefaultValue()
        {
            //下来框未做默认值，没有控件值，而实体默认值  解决_view.cs/SetValue会为null
            Shown += (object s, EventArgs e) => {
                // Runs after Init has loaded the configured price systems. If the model matched no
                // item, the first configured item is chosen, so a new record starts with a price
                // system instead of no selection.
                if (cmbChargeSystem.SelectedIndex == -1) cmbChargeSystem.SelectedIndex = 0;
            };
        }
        private void iniContractCodeControl()
        {
            // Runs once the form is shown, after initModel; a project without a contract code has
            // nothing to lock.
            if (txbContractCode.Text.IsBlank()) return;

            // Once IsAlreadyTrust reports existing trusts for this ProjectGuid, the contract code
            // becomes read-only and tinted. While none exist, it stays editable.
            bool isAlreadyTrust = bllProject.IsAlreadyTrust(modelProject.ProjectGuid, ApplicationData.FC1);
            if (isAlreadyTrust)
            {
                txbContractCode.ReadOnly = true;
                txbContractCode.BackColor = SystemColors.Info;
            }
        }

        public override void Init()
        {
            // Both combos take their items from comma-separated config values. "A,B,C" gives three
            // items, and an empty value gives one empty item, because Split returns a single empty
            // string.
            string strDetectionType = GetValue.Get(ConfigKey.DetectTypeAll, null, null, ApplicationData.FC1);
            var tmpItems = strDetectionType.Split(',');
            if (tmpItems != null) cmbDetectionType.Items.AddRange(tmpItems);

            var strChargeSystem = GetValue.Get("价格体系", null, null, ApplicationData.FC1);
            var strChargeSystemItems = strChargeSystem.Split(',');
            if (strChargeSystemItems != null) cmbChargeSystem.Items.AddRange(strChargeSystemItems);

            // The order matters: the item lists and the area list must exist before initModel sets
            // Text and SelectedIndex on these combos.
            initData();

            initModel();

            new System.Windows.Forms.ToolTip().SetToolTip(btnCompactPid, "按检测类别筛选");

            // Ties txbJZNo, txbJZName and cmbJZOrg together through ZrWitnessManage.Helper under
            // the 见证人员 key.
            new ZrWitnessManage.Helper().SetWitnessLink("见证人员", txbJZNo, txbJZName, cmbJZOrg);

            // The project name is read-only unless the config flag allows manual input.
            // buttonCompactPid_Click and the ZhiWo and TalmeTor bindings still set it in code.
            txbProjectName.SetReadOnly(!GetValue.GetBool(ConfigKey.工程信息编辑_允许手动输入工程名称, null, ApplicationData.FC1));


            if (operateType == BRARITOR.Model.Enums.DataSaveActionEnum.Add)
            {
                txbCompactID.Enabled = false;
                // In Add mode with no detection type, the configured default is selected. If that
                // default is not among the items, IndexOf gives -1 and the combo stays empty,
                // which validate then rejects.
                if (modelProject == null || modelProject.DetectionType.IsBlank()) cmbDetectionType.SelectedIndex = cmbDetectionType.Items.IndexOf(GetValue.Get(ConfigKey.工程信息编辑_默认检测类别, null, null, ApplicationData.FC1));

            }
            else
            {
                // Outside Add, in Update and AddWithId, the contract-entry controls are hidden.
                // chkCompactID therefore stays unchecked, and saveData does not take the
                // contract-insert branch.
                label12.Visible = false;
                label11.Visible = false;
                chkCompactID.Visible = false;
                txbCompactID.Visible = false;
            }
        }

        private void initData()
        {
            var tuple = bllProject.GetDistrict(ApplicationData.FC1);
            //区域
            ZrCommon.F11.HelperF11.FillAndSetF11(cmbArea, ZrCommon.F11.PublicKeyEnum.工程区域.ToString(), "ALL");


        }

        private void initModel()
        {
            // With no model, the combos get blank-add defaults: no detection type, issuance index
            // 1 (允许) and index 0, which is one report copy.
            if (modelProject == null)
            {
                cmbDetectionType.SelectedIndex = -1;
                cmbIsReportIssuance.SelectedIndex = 1;
                cmbReportCopies.SelectedIndex = 0;
                return;
            }
            // tabPage3 is not passed to the helper, so its fields are all assigned by hand below.
            // The district and safety codes named in the list are also set explicitly on the next
            // lines.
            List<string> list = lorvoVoHelper.SetModel(modelProject, new List<Control>() { tabPage1,tabPage2},
            new List<string>() { "DistrictCode"
                ,"SafetyCode"});
            cmbDistrictCode.Text = modelProject.DistrictCode;
            cmbSafetyCode.Text = modelProject.SafetyCode;

            cmbDetectionType.Text = modelProject.DetectionType;
            chkIsPackage.Checked = modelProject.IsPackage;
            chkIsDiscount.Checked = modelProject.IsDiscount;

            // The amount and the discount are loaded only when their flags are set, which matches
            // the way the two check handlers blank each other's value.
            if (chkIsPackage.Checked)
            {
                txbPackageAmount.Text = modelProject.PackageAmount.ToString();
            }

            if (chkIsDiscount.Checked)
            {
                cmbDiscount.Text = modelProject.Discount;
            }

            txtTurstClientCode.Text = modelProject.TurstClientCode;
            txtTurstClientName.Text = modelProject.TurstClientName;
            txtTurstClientTel.Text = modelProject.TurstClientTel;

            txtBusinessUserCode.Text = modelProject.BusinessUserCode;
            txtBusinessUserName.Text = modelProject.BusinessUserName;
            cmbArea.Text = modelProject.Area;

            txbCompactID.Text = modelProject.ContractID;
            txbContractCode.Text = modelProject.ContractCode;

            // ReportCopies 1–15 maps to indexes 0–14; for example, 3 copies selects index 2, the
            // item "3". A stored 0 gives -1, which clears the selection.
            cmbReportCopies.SelectedIndex = modelProject.ReportCopies - 1;

            txbButtCompany.Tag = modelProject.ButtCompanyId;
            cmbChargeSystem.Text = modelProject.ChargeSystem;

            txbDefaultTrialUser.Text = modelProject.DefaultTrialUserName;
            txbDefaultTrialUser.Tag = modelProject.DefaultTrialUserCode;

            // The Tag holds the company ID and the Text holds the name, which is looked up by that
            // ID rather than read from the model.
            if (modelProject.ButtCompanyId.IsNotBlank())
            {
                txbButtCompany.Text = bllProject.GetCompanyNameByID(modelProject.ButtCompanyId, ApplicationData.FC1);
            }
            // IsReportIssuance is stored as the index itself: 0 is 禁止, 1 is 允许 and 2 is 暂停.
            // btnSave_Click stores SelectedIndex back the same way.
            cmbIsReportIssuance.SelectedIndex = modelProject.IsReportIssuance;


            txbProjectKey.Text = modelProject.ProjectKey;
            txbProjectCodeHlht.Text = modelProject.ProjectCode;
            txbDistrictName.Text = modelProject.DistrictName;
            txbSafetyName.Text = modelProject.SafetyName;
            txbprjNum.Text = modelProject.prjNum;
            txbprjLocalNum.Text = modelProject.prjLocalNum;
            txbprjLocalName.Text = modelProject.prjLocalName;
            txbprovinceNum.Text = modelProject.provinceNum;
            txbprovinceName.Text = modelProject.provinceName;
            txbcityNum.Text = modelProject.cityNum;
            txbcityName.Text = modelProject.cityName;
            txbcountyNum.Text = modelProject.countyNum;
            txbcountyName.Text = modelProject.countyName;
            cmbprjStatus.Text = modelProject.prjStatus;
            txbunitcreditcode.Text = modelProject.unitcreditcode;
            txbppkid.Text = modelProject.ppkid;
            txb监理单位.Text = modelProject.监理单位;
            txb设计单位.Text = modelProject.设计单位;
            txbHM_sectionId.Text = modelProject.HM_sectionId;
            txbHM_sectionName.Text = modelProject.HM_sectionName;
            txbHM_projectId.Text = modelProject.HM_projectId;
            txbHM_engineeringId.Text = modelProject.HM_engineeringId;
            txbHM_entrustUnitId.Text = modelProject.HM_entrustUnitId;
            txbHM_testUnitId.Text = modelProject.HM_testUnitId;
            txbHM_legalUnitId.Text = modelProject.HM_legalUnitId;
            txbHM_constructUnitId.Text = modelProject.HM_constructUnitId;
            txbHM_supervisorUnitId.Text = modelProject.HM_supervisorUnitId;
            // Stored as an int flag: 1 shows 是 and any other value shows 否. btnSave_Click turns 是
            // back into 1 and everything else into 0.
            cmbHM_isZxEntrust.Text = modelProject.HM_isZxEntrust == 1 ? "是" : "否";
            txbZhiWo_ProjectId.Text = modelProject.ZhiWo_ProjectId;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (operateType == BRARITOR.Model.Enums.DataSaveActionEnum.Add)//新增
            {
                // txbCompactID starts with the designer text HT. An unchecked contract box must
                // blank it, or HT would be saved as ContractID.
                if (!chkCompactID.Checked) txbCompactID.Text = "";
            }
            if (!validate()) return;//校验

            // The current ProjectGuid is passed only on Update, so the record does not match
            // itself. On a match, the user may still choose to continue saving.
            if (bllProject.ExistsProjectNameAndEntrustOrg(txbProjectName.Text.Trim(), txbEntrustOrg.Text.Trim(), ApplicationData.FC1, operateType == BRARITOR.Model.Enums.DataSaveActionEnum.Update ? modelProject?.ProjectGuid : null))
                if (!MsgShow.MsgOK(string.Format("工程名称：{0}，委托单位：{1}，已存在，是否继续保存？", txbProjectName.Text.Trim(), txbEntrustOrg.Text.Trim()))) return;

            if (chkCompactID.Checked)
            {
                if (operateType == BRARITOR.Model.Enums.DataSaveActionEnum.Add)
                {
                    BllProject bll = new BllProject();

                    // Contract IDs are checked for uniqueness only when a new contract is about to
                    // be inserted, that is, in Add mode with the contract box checked.
                    if (bll.IsExistsContractID(txbCompactID.Text, ApplicationData.FC1))
                    {
                        MsgShow.MsgError("合同编号已存在。");
                        return;
                    }
                }
            }

            if (modelProject == null)
            {
                // A blank add has no model yet, so a fresh one is filled entirely from the
                // controls.
                modelProject = new T_SYS_Project();
            }



            modelProject.LastModifyDateTime = DateTime.Now;
            if (operateType == BRARITOR.Model.Enums.DataSaveActionEnum.Add
                || operateType == BRARITOR.Model.Enums.DataSaveActionEnum.AddWithId)
            {
                // Web imports reuse the Web_Project GUID, so the saved project and the web row
                // share one key; other adds get a new GUID. Update keeps the loaded GUID and FC.
                if (_webProjectGuid.IsNotBlank()) modelProject.ProjectGuid = _webProjectGuid;
                else modelProject.ProjectGuid = System.Guid.NewGuid().ToString();

                modelProject.FC = ApplicationData.FC1;
            }
            modelProject.ChargeSystem = cmbChargeSystem.Text;
            // The selected text, for example "3", becomes the integer 3 through Extend.ToInt.
            modelProject.ReportCopies = Extend.ToInt(cmbReportCopies.Text);
            // Takes the picker value as is; the Short format only affects display.
            modelProject.SignDate = dtpSignDate.Value;
            modelProject.DetectionType = cmbDetectionType.Text;
            modelProject.LicenseKey = txbLicenseKey.Text;
            modelProject.ProjectCode = txbProjectCodeHlht.Text;
            modelProject.ProjectName = txbProjectName.Text;
            modelProject.EntrustOrg = txbEntrustOrg.Text;
            modelProject.委托人 = txb委托人.Text;
            modelProject.设计单位 = txb设计单位.Text;
            modelProject.ConstructOrg = txbConstructOrg.Text;
            modelProject.ConstructionOrg = txbConstructionOrg.Text;
            modelProject.SuperviseOrg = txb监理单位.Text;
            // The supervising organisation is written to both SuperviseOrg and 监理单位 from the same
            // box.
            modelProject.监理单位 = txb监理单位.Text;
            modelProject.ProjectAddress = txbProjectAddress.Text;
            modelProject.EntrustAddress = txbEntrustAddress.Text;
            modelProject.EntrustOrgPersonCode = txbEntrustOrgPersonCode.Text;
            modelProject.EntrustTel = txbEntrustTel.Text;
            modelProject.JZNo = txbJZNo.Text;
            modelProject.JZName = txbJZName.Text;
            modelProject.JZOrg = cmbJZOrg.Text;
            // The amount and the discount are copied even when their boxes are unchecked. Only the
            // check handlers blank the other value.
            modelProject.PackageAmount = Extend.ObjectToDouble(txbPackageAmount.Text);
            modelProject.Discount = cmbDiscount.Text;
            modelProject.IsPackage = chkIsPackage.Checked;
            modelProject.IsDiscount = chkIsDiscount.Checked;
            modelProject.ContractID = txbCompactID.Text;
            modelProject.ContractCode = txbContractCode.Text.Trim();
            modelProject.Contactman = txbContactman.Text.Trim();
            modelProject.Telephone = txbTelephone.Text.Trim();
            modelProject.Post = txbPost.Text.Trim();
            modelProject.Fax = txbFax.Text.Trim();

            modelProject.DistrictCode = cmbDistrictCode.Text;
            modelProject.SafetyCode = cmbSafetyCode.Text;

            // The online client, the business user and the default trial user are each kept as a
            // pair only when their name box is filled. Clearing the name nulls the code too, so a
            // hidden code is not saved on its own.
            if (txtTurstClientName.Text.IsNotBlank())
            {
                modelProject.TurstClientCode = txtTurstClientCode.Text;
                modelProject.TurstClientTel = txtTurstClientTel.Text;
                modelProject.TurstClientName = txtTurstClientName.Text;
            }
            else
            {
                modelProject.TurstClientCode = null;
                modelProject.TurstClientTel = null;
                modelProject.TurstClientName = null;
            }
            modelProject.Area = cmbArea.Text;
            if (txtBusinessUserName.Text.IsNotBlank())
            {
                modelProject.BusinessUserCode = txtBusinessUserCode.Text;
                modelProject.BusinessUserName = txtBusinessUserName.Text;
            }
            else
            {
                modelProject.BusinessUserCode = null;
                modelProject.BusinessUserName = null;
            }

            // The ID comes from the Tag set by initModel or the company picker. With no company
            // chosen, it is saved as an empty string, not null.
            modelProject.ButtCompanyId = txbButtCompany.Tag == null ? "" : txbButtCompany.Tag.ToString();
            modelProject.ButtCompanyName = txbButtCompany.Text;

            modelProject.IsReportIssuance = cmbIsReportIssuance.SelectedIndex;

            if (txbDefaultTrialUser.Text.IsNotBlank())
            {
                modelProject.DefaultTrialUserCode = txbDefaultTrialUser.Tag?.ToString();
                modelProject.DefaultTrialUserName = txbDefaultTrialUser.Text;
            }
            else
            {
                modelProject.DefaultTrialUserCode = null;
                modelProject.DefaultTrialUserName = null;
            }

            modelProject.LastModifyUser = ApplicationData.CurrentUserName;
            modelProject.LastModifyMachineInfo = ApplicationData.MachineInfo;

            modelProject.ProjectKey = txbProjectKey.Text;
            modelProject.ProjectCode = txbProjectCodeHlht.Text;
            modelProject.DistrictName = txbDistrictName.Text;
            modelProject.SafetyName = txbSafetyName.Text;
            modelProject.prjNum = txbprjNum.Text;
            modelProject.prjLocalNum = txbprjLocalNum.Text;
            modelProject.prjLocalName = txbprjLocalName.Text;
            modelProject.provinceNum = txbprovinceNum.Text;
            modelProject.provinceName = txbprovinceName.Text;
            modelProject.cityNum = txbcityNum.Text;
            modelProject.cityName = txbcityName.Text;
            modelProject.countyNum = txbcountyNum.Text;
            modelProject.countyName = txbcountyName.Text;
            modelProject.prjStatus = cmbprjStatus.Text;
            modelProject.unitcreditcode = txbunitcreditcode.Text;
            modelProject.ppkid = txbppkid.Text;
            modelProject.HM_sectionId = txbHM_sectionId.Text;
            modelProject.HM_sectionName = txbHM_sectionName.Text;
            modelProject.HM_projectId = txbHM_projectId.Text;
            modelProject.HM_engineeringId = txbHM_engineeringId.Text;
            modelProject.HM_entrustUnitId = txbHM_entrustUnitId.Text;
            modelProject.HM_testUnitId = txbHM_testUnitId.Text;
            modelProject.HM_legalUnitId = txbHM_legalUnitId.Text;
            modelProject.HM_constructUnitId = txbHM_constructUnitId.Text;
            modelProject.HM_supervisorUnitId = txbHM_supervisorUnitId.Text;
            modelProject.HM_isZxEntrust = cmbHM_isZxEntrust.Text.Equals("是") ? 1 : 0;
            modelProject.ZhiWo_ProjectId = txbZhiWo_ProjectId.Text;
            // Everything above only fills modelProject; the database write and the dialog result
            // happen in saveData.
            saveData();
        }

        /// <summary>
        /// The checks run in order, and the first failure shows its message and returns false, so
        /// one problem is reported per click.
        /// </summary>
        private bool validate()
        {
            if (chkCompactID.Checked && string.IsNullOrEmpty(txbCompactID.Text))
            {
                MsgShow.MsgError("请输入合同编号");
                return false;
            }
            // An online client name requires a phone. A name alone fails, and whitespace counts as
            // empty.
            if (!string.IsNullOrWhiteSpace(txtTurstClientName.Text) && string.IsNullOrWhiteSpace(txtTurstClientTel.Text))
            {
                MsgShow.MsgError("委托人电话不能为空。");
                return false;
            }
            if (string.IsNullOrEmpty(cmbDetectionType.Text))
            {
                MsgShow.MsgError("检测类别不能为空。");
                return false;
            }
            if (string.IsNullOrEmpty(txbEntrustOrg.Text))
            {
                MsgShow.MsgError("委托单位不能为空。");
                return false;
            }

            if (chkIsPackage.Checked)
            {
                // When the package box is checked, the amount must pass RegexValidTool.IsMoney,
                // even though the designer hides that box.
                if (string.IsNullOrEmpty(txbPackageAmount.Text) || !RegexValidTool.IsMoney(txbPackageAmount.Text))
                {
                    MsgShow.MsgError("请输入正确的包干金额");
                    return false;
                }
            }

            // The discount rule applies only while the checkbox and the combo are both visible.
            // With the designer's Visible false, it is skipped.
            if (chkIsDiscount.Checked && chkIsDiscount.Visible && cmbDiscount.Visible)
            {
                if (string.IsNullOrEmpty(cmbDiscount.Text) || !RegexValidTool.IsMoney(cmbDiscount.Text))
                {
                    MsgShow.MsgError("请输入正确的合同折扣，最多两位小数。");
                    return false;
                }
            }

            #region 合同代号不为空的时
            if (txbContractCode.Text.IsNotBlank())
            {
                // A contract code containing any character not allowed in a file name, for example
                // "A/1", is rejected with a warning. A blank code skips this check.
                if (txbContractCode.Text.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0)
                {
                    MsgShow.MsgWarm(string.Format("合同代号：{0} 不合法，请重新输入。", txbContractCode.Text));

                    return false;
                }
            }
            #endregion

            return true;
        }

        /// <summary>
        /// 弹出保存
        /// </summary>
        /// <returns></returns>
        private string beforeSave()
        {
            // Collects every missing required field instead of stopping at the first. With the
            // name and the organisation empty, it returns "工程名称不能为空,委托单位"; when all are present,
            // it returns null.
            List<string> list = new List<string>();
            if (string.IsNullOrEmpty(txbProjectName.Text))
            {
                list.Add("工程名称不能为空");
            }
            if (cmbDetectionType.SelectedIndex == -1)
            {
                list.Add("检测类别不能为空");
            }
            if (string.IsNullOrEmpty(txbEntrustOrg.Text))
            {
                list.Add("委托单位");
            }

            return list.Count == 0 ? null : string.Join(",", list);
        }

        private static string sqlText(string value)
        {
            // Doubles single quotes for embedding in the string-formatted SQL below, so a'b
            // becomes a''b. A null input stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        public void saveData()
        {
            // UploadFjTime is cleared on every save, whether new or updated.
            modelProject.UploadFjTime = null;

            // IsAdd is true for both Add and AddWithId, so only Update is passed as an existing
            // row, keyed by RowID.
            ModelSaveInfo<T_SYS_Project> modelSaveInfo = new ModelSaveInfo<T_SYS_Project>()
            {
                Table = "T_SYS_Project"
                ,
                NoReturnIDForAddOneRow = true,
                IsAdd = operateType != BRARITOR.Model.Enums.DataSaveActionEnum.Update
                ,
                Model = modelProject   
                ,
                KeyField = "RowID"
                ,
                KeyValue = modelProject.RowID.ToString()
                ,
                listField = new List<string>() { "RowID", "IsDel", "CreateDateTime", "PaidAmount", "UnPaidAmount", "CompactID"
                ,"ConfirmStatus","ConfirmingPerson","ConfirmTime" }
                ,
                listFieldNoContain = true
            };

            ModelSave<T_SYS_Project> ms = new ModelSave<T_SYS_Project>() { modelSaveInfo = modelSaveInfo };

            // Only a new record with the contract box checked takes this path. Because Init hides
            // the box outside Add, that means Add only.
            if (chkCompactID.Checked && modelSaveInfo.IsAdd)
            {
                // Both inserts are built as SQL text first, so they can go to ExecuteSqlTran
                // together instead of through ms.Save().
                string sqlProject = ms.getInsertSQL(modelProject);

                T_SYS_Contract modelContract = new T_SYS_Contract();
                ModelSave<T_SYS_Contract> msContract = new ModelSave<T_SYS_Contract>();
                modelContract.FC = ZrApplicationMap.ApplicationData.FC1;
                msContract.modelSaveInfo = new ModelSaveInfo<T_SYS_Contract>()
                {
                    Table = "T_SYS_Contract"
                   ,
                    NoReturnIDForAddOneRow = true
                   ,
                    IsAdd = true
                   ,
                    Model = modelContract
                   ,
                    KeyField = "RowID"
                   ,
                    KeyValue = modelContract.RowID.ToString()
                   ,
                    listField = new List<string>() { "RowID", "IsDel", "CreateDateTime"
                    ,"ConfirmStatus","ConfirmingPerson","ConfirmTime" }
                    ,
                    listFieldNoContain = true
                };
                modelContract.CompactID = txbCompactID.Text;
                // The contract SafetyCode is the code parsed from the combo.
                modelContract.DistrictCode = commonFunctions.GetDistrictSafetyCode(cmbDistrictCode);
                // District and safety codes come from the combos through GetDistrictSafetyCode.
                // The other contract fields copy the modelProject that was just filled.
                modelContract.SafetyCode = commonFunctions.GetDistrictSafetyCode(cmbSafetyCode);

                modelContract.DetectionOrgCode = modelProject.DetectionOrg;
                modelContract.DetectionType = modelProject.DetectionType;
                modelContract.EntrustOrg = modelProject.EntrustOrg;
                modelContract.EntrustOrgPersonCode = modelProject.EntrustOrgPersonCode;
                modelContract.EntrustTel = modelProject.EntrustTel;
                modelContract.ProjectCode = modelProject.ProjectCode;
                modelContract.ProjectName = modelProject.ProjectName;
                modelContract.SignDate = modelProject.SignDate;
                string sqlContract = msContract.getInsertSQL(modelContract);
                List<string> lst = new List<string>();
                lst.Add(sqlProject);
                lst.Add(sqlContract);
                // For a web import, the Web_Project status update is added to the same statement
                // list passed to ExecuteSqlTran.
                if (_webProjectGuid.IsNotBlank()) lst.Add(string.Format("UPDATE T_Web_Project SET ProjectStatus=1,LastModifyDateTime=getdate(),LastModifyUser='{0}' WHERE ProjectGuid='{1}' AND FC='{2}' AND IsDel=0", sqlText(ApplicationData.CurrentUserName), sqlText(_webProjectGuid), sqlText(ApplicationData.FC1)));
                // Any count above 0 is treated as success. Zero or less shows 保存失败 and leaves the
                // dialog open.
                int i = BRARITOR.Runtime.SQLObbeVik.ExecuteSqlTran(lst);
                if (i > 0)
                {
                    // Setting DialogResult on a modal form closes it and returns OK to the caller.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    MsgShow.MsgError("保存失败！");
                }
            }
            else
            {
                // The single-record path saves through ModelSave. Item1 is the success flag, and
                // Item2 is the error text shown on failure.
                Tuple<bool, string> tuple = ms.Save();
                if (SetSaveResultEvent != null)
                {
                    SetSaveResultEvent(tuple.Item1);   
                }
                if (!tuple.Item1)
                {
                    MsgShow.MsgError(tuple.Item2);
                }
                else
                {
                    // The web status update runs only after a successful save, as a separate
                    // statement, so a failed save leaves the Web_Project row untouched.
                    if (_webProjectGuid.IsNotBlank())
                    {
                        string sql = string.Format("UPDATE T_Web_Project SET ProjectStatus=1,LastModifyDateTime=getdate(),LastModifyUser='{0}' WHERE ProjectGuid='{1}' AND FC='{2}' AND IsDel=0", sqlText(ApplicationData.CurrentUserName), sqlText(_webProjectGuid), sqlText(ApplicationData.FC1));
                        BRARITOR.Runtime.SQLObbeVik.ExecuteSql(sql);

                    }
                    DialogResult = DialogResult.OK;
                }
            }
        }

        private void buttonCompactPid_Click(object sender, EventArgs e)
        {
            // Fills the project fields from a contract chosen in a picker filtered by the current
            // detection type. The district and safety combos select the first item that starts
            // with the contract's code.
            T_SYS_Contract modelContract = new Helper().SelectContractModel(cmbDetectionType.Text);
            txbProjectCodeHlht.Text = modelContract.ProjectCode;
            txbProjectName.Text = modelContract.ProjectName;
            txbEntrustOrgPersonCode.Text = modelContract.EntrustOrgPersonCode;
            txbEntrustOrg.Text = modelContract.EntrustOrg;
            cmbDistrictCode.SelectedIndex = cmbDistrictCode.Items.IndexOfStartWith(modelContract.DistrictCode);
            cmbSafetyCode.SelectedIndex = cmbSafetyCode.Items.IndexOfStartWith(modelContract.SafetyCode);
            txbEntrustTel.Text = modelContract.EntrustTel;

            // An existing detection type is kept; the contract's type only fills an empty combo.
            if (string.IsNullOrEmpty(cmbDetectionType.Text))
            {
                cmbDetectionType.Text = modelContract.DetectionType;
            }
        }



        /// <summary>
        /// The box is enabled only while the check is on. In Add mode, btnSave_Click blanks an
        /// unchecked box's value at save.
        /// </summary>
        private void chkCompactID_CheckedChanged(object sender, EventArgs e)
        {
            if (chkCompactID.Checked)
            {
                txbCompactID.Enabled = true;
            }
            else
            {
                txbCompactID.Enabled = false;
            }
        }

        private void chkIsPackage_CheckedChanged(object sender, EventArgs e)
        {
            // Package and discount exclude each other's value: checking package blanks the
            // discount, and checking discount blanks the amount. Neither handler unchecks the
            // other box.
            txbPackageAmount.ReadOnly = !chkIsPackage.Checked;
            if (chkIsPackage.Checked)
            {
                cmbDiscount.Text = "";
            }
        }

        private void chkIsDiscount_CheckedChanged(object sender, EventArgs e)
        {
            cmbDiscount.Enabled = chkIsDiscount.Checked;
            if (chkIsDiscount.Checked)
            {
                txbPackageAmount.Text = "";
            }
        }

        private void btnTurstClientName_Click(object sender, EventArgs e)
        {

            FormWT_UserInfoList formWT_UserInfoList = new FormWT_UserInfoList(true, new string[] { "委托用户" });
            // The fields change only when the user list returns OK; cancelling keeps the previous
            // client.
            if (formWT_UserInfoList.ShowDialog() == DialogResult.OK)
            {
                txtTurstClientCode.Text = formWT_UserInfoList.userCode;
                txtTurstClientName.Text = formWT_UserInfoList.userName;
                txtTurstClientTel.Text = formWT_UserInfoList.contactTel;
            }
        }



        #region 业务人员
        private void btnSelectBusinessUser_Click(object sender, EventArgs e)
        {
            // GetUser returns a nullable key-value pair, and null means no choice. Key is the user
            // code, kept in a hidden label, and Value is the name.
            var t = new User().GetUser();
            if (t == null) return;

            txtBusinessUserCode.Text = t.Value.Key;
            txtBusinessUserName.Text = t.Value.Value;
        }
        #endregion

        #region 对接单位
        private void btnButtCompany_Click(object sender, EventArgs e)
        {
            FormButtCompanyList frmBC = new FormButtCompanyList("0");
            // The picker reports its choice through this event while ShowDialog is open. The name
            // goes to Text and RowID to Tag, which btnSave_Click saves as ButtCompanyId.
            frmBC.SelectedButtCompanyEvent += (T_CHR_ButtCompany model) =>
            {
                txbButtCompany.Text = model.CompanyName;
                txbButtCompany.Tag = model.RowID;
            };

            frmBC.ShowDialog();

        }
        #endregion

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Only the web-import constructor shows this button and sets the GUID. Without the
            // GUID, the button hides itself.
            if (_webProjectGuid.IsBlank())
            {
                MsgShow.MsgError("数据异常，没有id。");
                btnBack.Visible = false;
                return;
            }
            if (!MsgShow.MsgOK("如若退回该工程会导致委托方所填写的委托申请（该工程下的所有委托申请）一并被退回，是否继续？")) return;

            ZrSampleFlowCommon.FormReason fr = new ZrSampleFlowCommon.FormReason();
            string reason = fr.MyShowDialog();

            // A blank reason aborts the return.
            if (reason.IsBlank()) return;

            // BackWebProject returns blank on success, which closes the dialog with OK. Otherwise
            // it returns error text, which is shown to the user.
            string ex = bllProject.BackWebProject(_webProjectGuid, _webTrustRowID, reason, ZrApplicationMap.ApplicationData.FC1);
            if (ex.IsBlank())
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                MsgShow.MsgError(ex);
            }
        }

        private void btnDefaultTrialUser_Click(object sender, EventArgs e)
        {
            var t = new User().GetUser();
            if (t == null) return;

            // Uses the same picker as the business user, but the name goes to Text and the code to
            // Tag, which btnSave_Click reads only while the name is filled.
            txbDefaultTrialUser.Text = t.Value.Value;
            txbDefaultTrialUser.Tag = t.Value.Key;
        }

        private void btnBindTalmeTor_Click(object sender, EventArgs e)
        {
            BRARITOR.Model.TalmeTor.projectSelectedBaseInfo model = new FormProjectTalmeTor().BindProjectTalmeTor();
            // The TalmeTor fields are filled only when the picker reports a selection.
            if (model.isSelected)
            {
                convertTalmeTorProject(model);
            }
        }

        private void convertTalmeTorProject(BRARITOR.Model.TalmeTor.projectSelectedBaseInfo model)
        {
            if (model.projectInfo != null)
            {
                // The project name and code from TalmeTor only fill blanks. The platform IDs always
                // overwrite.
                if (txbProjectName.Text.IsBlank()) txbProjectName.Text = Extend.ObjectToString(model.projectInfo.engineeringName);
                if (txbProjectCodeHlht.Text.IsBlank()) txbProjectCodeHlht.Text = Extend.ObjectToString(model.projectInfo.engineeringCode);
                if (model.projectInfo.projectStatusStr.IsNotBlank()) cmbprjStatus.Text = model.projectInfo.projectStatusStr;
                txbHM_projectId.Text = Extend.ObjectToString(model.projectInfo.projectId);
                txbHM_engineeringId.Text = Extend.ObjectToString(model.projectInfo.engineeringId);
                txbHM_entrustUnitId.Text = model.HM_entrustUnitId;
                txbHM_testUnitId.Text = model.HM_testUnitId;
                txbHM_legalUnitId.Text = model.HM_legalUnitId;
                txbHM_constructUnitId.Text = model.HM_constructUnitId;
                txbHM_supervisorUnitId.Text = model.HM_supervisorUnitId;
            }

            if (model.contractInfo != null)
            {
                // The section ID and name are replaced only when the picker supplies non-empty
                // values, so missing contract data keeps the current section.
                if (!string.IsNullOrEmpty(model.contractInfo.contractId)) txbHM_sectionId.Text = model.contractInfo.contractId;
                if (!string.IsNullOrEmpty(model.contractInfo.contractName)) txbHM_sectionName.Text = model.contractInfo.contractName;

            }
        }

        /// <summary>
        /// Only the TalmeTor IDs and section fields are cleared. The project name, code and status
        /// filled from TalmeTor stay as they are.
        /// </summary>
        private void unConvertTalmeTorProject()
        {
            txbHM_projectId.Text = "";
            txbHM_sectionId.Text = "";
            txbHM_sectionName.Text = "";
            txbHM_engineeringId.Text = "";
            txbHM_entrustUnitId.Text = "";
            txbHM_testUnitId.Text = "";
            txbHM_legalUnitId.Text = "";
            txbHM_constructUnitId.Text = "";
            txbHM_supervisorUnitId.Text = "";
        }

        private void btnUnBindTalmeTor_Click(object sender, EventArgs e)
        {
            unConvertTalmeTorProject();
        }

        private void btnBindZhiWo_Click(object sender, EventArgs e)
        {
            // Unlike the TalmeTor path, there is no selection check. projectID is copied as
            // returned, and a non-empty projectName overwrites the current project name even if
            // one was typed.
            ZrProjectManage.Model.ZhiWo.projectSelectedInfo model = new FormProjectZhiWo().BindProjectZhiWo();
            convertZhiWoProject(model);
        }
        private void convertZhiWoProject(ZrProjectManage.Model.ZhiWo.projectSelectedInfo model)
        {
            txbZhiWo_ProjectId.Text = model.projectID;
            if (!string.IsNullOrEmpty(model.projectName)) txbProjectName.Text = model.projectName;
        }
        private void btnUnBindZhiWo_Click(object sender, EventArgs e)
        {
            // Clears only the ID; a project name set by the binding stays.
            txbZhiWo_ProjectId.Text = "";
        }
    }
}
