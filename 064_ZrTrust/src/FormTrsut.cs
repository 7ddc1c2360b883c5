/*
 * Builds an entrustment entry screen from two stacked parts: a shared common-info control, and a
 * sample-info control supplied by the check-class plugin for the project code. The private
 * constructor creates both parts, loads the sample row and merges their field controls into one
 * shared dictionary. The public constructors then prefill trustSaveParams for online trusts, web
 * acceptance, editing or same-trust/same-inspect additions. The AddSame methods only change flags
 * and IDs in that object, so they take effect only when called before saving. save gathers SQL and
 * parameters from both parts, adds flow, class-table and price-log statements, saves charge
 * details and then the trust, and on success syncs data and runs the after-trust actions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Model;
using BRARITOR.Sample.Extend;
using BRARITOR.SystemExtendFunction;
using Newtonsoft.Json.Linq;
using ZrAfterTrust;
using ZrApplicationMap;
using ZrCHKCommonFrom;
using ZrCHKFormBase;
using ZrSerialNumberSet;
using ZrTrust.BLL;

namespace ZrTrust
{
    /// <summary>
    /// 委托录入：委托公共信息（ZrCHKCommonFrom.TrustCommonInfoForm）与检测类型插件的样品信息
    /// （ICheckClassForm.GetSampleInfoControl），两者生成的 SQL 由 BllTrustSave 生成编号并保存，
    /// 保存后执行委托发布后的操作（ZrAfterTrust）。
    /// </summary>
    public class FormTrsut : Form
    {
        /// <summary>
        /// 两个界面所有与字段对应的控件（收费计算与流程表的自定义字段也从这里取值）
        /// </summary>
        public Dictionary<string, CtrlItem> dictAllCustomCtrlItem = new Dictionary<string, CtrlItem>();
        /// <summary>
        /// 修改的原因
        /// </summary>
        public string ModifyReason { get; set; }

        private readonly BllTrustSave bll = new BllTrustSave();
        private readonly string zrCode;
        /// <summary>
        /// Read from ApplicationData.FC1 once, when the form is built, so switching user later does
        /// not change the value an open form saves with.
        /// </summary>
        private readonly string fc = ApplicationData.FC1;
        private readonly string currentFlow;
        /// <summary>
        /// One object carries IDs, flags and the SQL lists into BllTrustSave. newTrustSaveParams
        /// creates it, the public constructors and AddSame methods fill it, and each save adds to
        /// it.
        /// </summary>
        private TrustSaveParams trustSaveParams;
        /// <summary>
        /// Set only by the online-trust constructor; when it is non-blank, a successful save also
        /// records audit info for that row.
        /// </summary>
        private string weTrustRowID;
        private bool isAlreadyPost;
        /// <summary>
        /// First row of the sample data, or null when nothing matches. A null row makes the
        /// constructor load check items, and makes the edit constructor stop early.
        /// </summary>
        private DataRow sampleRow;
        private TrustCommonInfoForm ucTrustCommonInfo;
        /// <summary>
        /// Both controls stay null when no check-class plugin is found, which is why the public
        /// constructors call them through ?. operators.
        /// </summary>
        private CHKFormBase ucSampleInfo;

        private ToolStrip toolStripOperate;
        private ToolStripButton btnSave;
        private ToolStripButton btnTempSave;
        private SplitContainer splitContainer2;
        private Label lblIDs;

        private FormTrsut(string zrCode, OperationTypeEnum operationType, string currentFlow, string sampleID, SaveTypeEnum saveType)
        {
            this.zrCode = zrCode;
            this.currentFlow = currentFlow;
            initializeComponent();
            // Must run before SaveType is assigned on the next line, because it replaces
            // trustSaveParams with a new instance.
            newTrustSaveParams();
            trustSaveParams.SaveType = saveType;
            var data = new BllCheckClassData().GetSampleData(zrCode, sampleID, fc);
            if (data.HasRows()) sampleRow = data.Rows[0];
            var checkClass = CheckClassGetInstance.GetCheckClassUIInstance(zrCode, fc, sampleID);
            if (checkClass == null)
            {
                MsgShow.MsgError("未能找到项目编码为:" + zrCode + "的检测项目库!", "系统消息");
                // The form cannot close while it is still being built, so closing waits for Shown;
                // both part controls stay null in this case.
                Shown += (s, e) => Close();
                return;
            }
            ucTrustCommonInfo = new TrustCommonInfoForm { Dock = DockStyle.Top };
            ucSampleInfo = checkClass.GetSampleInfoControl();
            ucSampleInfo.Dock = DockStyle.Top;
            splitContainer2.Panel1.Controls.Add(ucSampleInfo);
            // With DockStyle.Top, the control added last docks first and takes the top edge, so
            // the common info sits above the sample info.
            splitContainer2.Panel1.Controls.Add(ucTrustCommonInfo);
            string name = zrCode.CKName(fc);
            // Both parts receive the same project code, name, sample, flow, modes and data table;
            // only the first argument tells them which role they play.
            ucTrustCommonInfo.DataInitial(CHKFromTypeEnum.委托公共控件, zrCode, name, sampleID, currentFlow, saveType, operationType, data);
            ucSampleInfo.DataInitial(CHKFromTypeEnum.检测项目委托控件, zrCode, name, sampleID, currentFlow, saveType, operationType, data);
            // When both parts have the same key, the common-info entry wins because it comes first
            // in Concat and later duplicates are skipped.
            foreach (var item in ucTrustCommonInfo.DictCurrentCustomCtrlItem.Concat(ucSampleInfo.DictCurrentCustomCtrlItem))
                if (!dictAllCustomCtrlItem.ContainsKey(item.Key)) dictAllCustomCtrlItem.Add(item.Key, item.Value);
            // Both parts are given this one dictionary instance, so a lookup from either part also
            // sees the other part's fields.
            ucTrustCommonInfo.DictAllCustomCtrlItem = ucSampleInfo.DictAllCustomCtrlItem = dictAllCustomCtrlItem;
            ucTrustCommonInfo.HideControlSameTrustGroupCount(saveType == SaveTypeEnum.新增 && ApplicationData.IsShowSameTrustSampleQtyAtTrustEntering);
            // Check items are loaded only for a fresh entry; an existing sample row already brings
            // its own.
            if (sampleRow == null) ucTrustCommonInfo.LoadCheckItem();
            ucTrustCommonInfo.InitChargeEvent();
            (ucSampleInfo as ITrustLoadingDone)?.LoadingDone();
            // All three view modes disable both save buttons and every input in the two parts.
            if (operationType == OperationTypeEnum.View || operationType == OperationTypeEnum.ViewOnly || operationType == OperationTypeEnum.查看)
            {
                btnSave.Enabled = btnTempSave.Enabled = false;
                ucTrustCommonInfo.SetCtrlsEnable(ucTrustCommonInfo, false);
                ucSampleInfo.SetCtrlsEnable(ucSampleInfo, false);
            }
        }

        /// <summary>
        /// 网上委托（T_WE_TrustValue）审批或查看
        /// </summary>
        public FormTrsut(string rowID, string zrCode, OperationTypeEnum operationType) : this(zrCode, operationType, null, null, SaveTypeEnum.新增)
        {
            weTrustRowID = rowID;
            DataTable dt = bll.GetWE_TrustValue(rowID);
            // The TrustValue column holds a JSON object whose property names are matched against
            // control field names.
            if (dt.HasRows()) fillFromJson(dt.Rows[0]["TrustValue"].ToString());
        }

        /// <summary>
        /// 修改或查看一个样品的委托
        /// </summary>
        public FormTrsut(string sampleID, string reportID, string zrCode, OperationTypeEnum operationType, string currentFlow, string currentStep, string sampleGuid, string trustGuid)
            : this(zrCode, operationType, currentFlow, sampleID.IsBlank() ? sampleGuid : sampleID, SaveTypeEnum.修改)
        {
            // sampleID falls back to sampleGuid as the lookup key when it is blank. If no row is
            // found, the parameters keep their new-entry defaults and the ID label stays empty.
            if (sampleRow == null) return;
            var p = trustSaveParams;
            p.TrustGuid = trustGuid;
            // Editing always works on exactly one sample, so both arrays hold a single element.
            p.SampleGuids = new[] { sampleGuid };
            p.SampleIDs = new[] { sampleRow["SampleID"].ToString() };
            p.TrustID = sampleRow["TrustID"].ToString();
            p.ReportID = sampleRow["ReportID"].ToString();
            p.OriginalReportID = sampleRow["OriginalReportID"].ToString();
            p.RecordID = sampleRow["RecordID"].ToString();
            p.InspectID = sampleRow["InspectID"].ToString();
            p.TaskID = sampleRow["TaskID"].ToString();
            // The already-posted flag is true only when TrustTag is 2; it is passed on to
            // TrustSaveAction at save time.
            isAlreadyPost = sampleRow["TrustTag"].ObjectToInt() == 2;
            showIDs();
        }

        /// <summary>
        /// 只取出委托的控件与值（切换价格体系计算费用时使用）
        /// </summary>
        public FormTrsut(string sampleID, string reportID, string zrCode, string currentFlow, string currentStep, string sampleGuid, string trustGuid)
            : this(sampleID, reportID, zrCode, OperationTypeEnum.View, currentFlow, currentStep, sampleGuid, trustGuid)
        {
        }

        /// <summary>
        /// 委托网站的委托受理
        /// </summary>
        public FormTrsut(bool isCallWebApi, string rowID, string trustNum, string zrCode, int sameTrustCount, OperationTypeEnum operationType) : this(zrCode, operationType, null, null, SaveTypeEnum.新增)
        {
            ucTrustCommonInfo?.SetTrustCount(sameTrustCount);
            var web = bll.GetWebTrustData(rowID);
            // With no web record, the form stays a blank new entry, apart from the trust count set
            // above.
            if (web == null) return;
            trustSaveParams.CUSCheckCommonInfoRowID = rowID;
            // The project is bound before the JSON fill, so any control that both of them touch
            // ends up with the JSON value.
            ucTrustCommonInfo?.BindProjectInfo(web.ProjectGuid);
            // The web object is serialized so it goes through the same fill path as an online
            // trust; only properties named like a control's FieldName are used.
            fillFromJson(JObject.FromObject(web).ToString());
        }

        /// <summary>
        /// 同委托增加（调用 AddSameTrust）：新样品取所选样品的值
        /// </summary>
        public FormTrsut(SampleKeyInfo sampleKeyInfo, string trustGuid) : this(sampleKeyInfo.ZRCode, OperationTypeEnum.New, null, sampleKeyInfo.SampleID, SaveTypeEnum.新增)
        {
            copySample(sampleKeyInfo);
            // Replaces the new GUID from newTrustSaveParams, so the added sample joins the
            // existing trust.
            trustSaveParams.TrustGuid = trustGuid;
        }

        /// <summary>
        /// 同送检增加（调用 AddSameInspect 或 AddSameInspectReport）
        /// </summary>
        public FormTrsut(SampleKeyInfo sampleKeyInfo, string inspectID, string projectGuid, string trustGuid, string taskID = null) : this(sampleKeyInfo.ZRCode, OperationTypeEnum.New, null, sampleKeyInfo.SampleID, SaveTypeEnum.新增)
        {
            copySample(sampleKeyInfo);
            trustSaveParams.InspectID = inspectID;
            trustSaveParams.TaskID = taskID;
            // Save keeps this project GUID instead of taking the one from the common-info control.
            trustSaveParams.IDParams.ProjectGuid = projectGuid;
            ucTrustCommonInfo?.BindProjectInfo(projectGuid);
        }

        public void AddSameTrust()
        {
            // Keeps TrustID and the report IDs copied by copySample, so the new sample shares the
            // existing trust.
            trustSaveParams.IsAddGroupTrust = true;
            Text = "委托录入（同委托增加）";
        }

        public void AddSameInspect()
        {
            trustSaveParams.IsAddGroupInspect = true;
            // The trust and report IDs are cleared so that new ones are generated; InspectID is
            // kept, which groups the sample under the same inspection.
            trustSaveParams.TrustID = trustSaveParams.OriginalReportID = trustSaveParams.ReportID = null;
            Text = "委托录入（同送检增加）";
        }

        public void AddSameInspectReport()
        {
            // Sets both flags and keeps every copied ID, so the sample shares the inspection, the
            // trust and the report.
            trustSaveParams.IsAddGroupInspect = true;
            trustSaveParams.IsAddGroupTrust = true;
            Text = "委托录入（同送检同报告增加）";
        }

        private void initializeComponent()
        {
            Text = "委托录入";
            Name = "FormTrsut";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(1140, 760);

            toolStripOperate = new ToolStrip { Name = "toolStripOperate" };
            btnSave = new ToolStripButton { Name = "btnSave", Text = "保存" };
            btnTempSave = new ToolStripButton { Name = "btnTempSave", Text = "暂存" };
            // Both buttons call the same path. The flag makes a temporary save that creates no IDs
            // and skips the sync and after-trust steps.
            btnSave.Click += (s, e) => save(false);
            btnTempSave.Click += (s, e) => save(true);
            toolStripOperate.Items.Add(btnSave);
            toolStripOperate.Items.Add(btnTempSave);

            // Panel2 is collapsed so Panel1 fills the split container; AutoScroll then lets the
            // two stacked parts scroll when they are taller than the window.
            splitContainer2 = new SplitContainer { Name = "splitContainer2", Dock = DockStyle.Fill, Panel2Collapsed = true };
            splitContainer2.Panel1.AutoScroll = true;
            lblIDs = new Label { Name = "lblIDs", Dock = DockStyle.Top, AutoSize = true };

            // Added in reverse of their on-screen order: the tool strip docks topmost, the ID
            // label below it, and the split container fills the rest.
            Controls.Add(splitContainer2);
            Controls.Add(lblIDs);
            Controls.Add(toolStripOperate);
        }

        private void newTrustSaveParams()
        {
            // SameTrustGroupCount starts at 1 and is replaced by the count entered on the form
            // when an insert is saved.
            trustSaveParams = new TrustSaveParams
            {
                TrustGuid = Guid.NewGuid().ToString(),
                FC = fc,
                ZRCode = zrCode,
                IDParams = new IDParams(zrCode, fc) { ContractCode = "" },
                CheckClassify = zrCode.CheckClassify(fc),
                SameTrustGroupCount = 1,
            };
            trustSaveParams.ResetSampleIDs();
        }

        /// <summary>
        /// 网上委托的值按字段名填入控件；检测参数（别名，逗号或顿号分隔）同时带出实际参数与流程
        /// </summary>
        private void fillFromJson(string json)
        {
            // Does nothing when the parts were never built or there is no JSON.
            if (ucTrustCommonInfo == null || json.IsBlank()) return;
            foreach (var p in JObject.Parse(json).Properties())
            {
                // Null and blank values are skipped, so they never clear a value a control already
                // holds.
                string value = p.Value.Type == JTokenType.Null ? "" : p.Value.ToString();
                if (value.IsBlank()) continue;
                if (p.Name == "CheckItems")
                {
                    // The list separator 、 is turned into a comma for the lookup and back again
                    // for display; for example, "A、B,C" is looked up as "A,B,C" and shown as
                    // "A、B、C". GetFlows fills checkItemsReal through ref.
                    string items = value.Replace('、', ','), checkItemsReal = "";
                    string flows = bll.GetFlows(items, zrCode, ref checkItemsReal, fc);
                    ucTrustCommonInfo.BindFlows(checkItemsReal, flows, items.Replace(',', '、'));
                    continue;
                }
                // Properties with no control of the same FieldName are ignored. A value for a
                // DateTimePicker that is not a date makes Convert.ToDateTime throw.
                var c = dictAllCustomCtrlItem.Values.FirstOrDefault(i => i.FieldName == p.Name);
                if (c?.Ctrl is DateTimePicker dtp) dtp.Value = Convert.ToDateTime(value);
                else if (c != null) c.Ctrl.Text = value;
            }
        }

        private void copySample(SampleKeyInfo sampleKeyInfo)
        {
            trustSaveParams.TrustID = sampleKeyInfo.TrustID;
            // A blank OriginalReportID falls back to the one on the loaded sample row, when a row
            // exists.
            trustSaveParams.OriginalReportID = sampleKeyInfo.OriginalReportID.IsBlank() && sampleRow != null ? sampleRow["OriginalReportID"].ToString() : sampleKeyInfo.OriginalReportID;
            trustSaveParams.ReportID = sampleKeyInfo.ReportID;
            trustSaveParams.RecordID = sampleKeyInfo.RecordID;
        }

        private void showIDs()
        {
            var p = trustSaveParams;
            // A null SampleIDs is shown as an empty list rather than throwing.
            lblIDs.Text = $"委托编号：{p.TrustID}  样品编号：{string.Join(",", p.SampleIDs ?? new string[0])}  报告编号：{p.ReportID}";
        }

        private void save(bool isTemp)
        {
            var p = trustSaveParams;
            bool isInsert = p.SaveType == SaveTypeEnum.Insert;
            // The right side runs only when the common part's error is null. An empty error string
            // skips the plugin check and lets saving go on, because IsNotBlank is false for it.
            string error = ucTrustCommonInfo.BeforeSave().Error ?? (ucSampleInfo as ITrustBeforeSave)?.IsCanSave();
            if (error.IsNotBlank())
            {
                MsgShow.MsgWarm(error, "系统消息");
                return;
            }
            StringBuilder front, behind;
            List<SqlParameter> commonParams;
            int count;
            string[] allAgeDay;
            decimal amount;
            List<FieldUpdateInfo> info;
            Dictionary<string, StringBuilder> classFront, classBehind;
            Dictionary<string, List<SqlParameter>> classParams;
            // If either part refuses to build its SQL, save stops here without a message of its
            // own.
            if (!ucTrustCommonInfo.SaveData(out front, out behind, out commonParams, out count, out allAgeDay, out amount, out info)
                || !ucSampleInfo.SaveData(out classFront, out classBehind, out classParams, out info)) return;

            if (isInsert)
            {
                // For an insert, the number of samples comes from the count entered on the form,
                // and the sample ID slots are reset for that count.
                p.SameTrustGroupCount = count;
                p.ResetSampleIDs();
            }
            // The lists are rebuilt on every click, so saving again after an error does not add
            // the statements twice.
            p.ListSql = new List<string>();
            p.ListSqlParams = new List<List<SqlParameter>>();
            p.ModifyReason = ModifyReason;
            p.TrustSaveAction = new TrustSaveAction(isTemp, isAlreadyPost) { IsCreateIds = !isTemp };
            p.AllAgeDay = allAgeDay;
            // A project GUID set by the same-inspect constructor is kept; otherwise the one from
            // the common part is used.
            p.IDParams.ProjectGuid = p.IDParams.ProjectGuid ?? ucTrustCommonInfo.ProjectGuid;
            p.IDParams.SerialDateTime = ucTrustCommonInfo.TrustDate;

            // ListSql and ListSqlParams are kept index-aligned: common info first, then flow info,
            // then one entry per check-class table.
            p.ListSql.Add(bll.GetCheckCommonInfoSql(front, behind, ref commonParams, p));
            p.ListSqlParams.Add(commonParams);
            var flowParams = new List<SqlParameter>();
            p.ListSql.Add(bll.GetCheckFlowInfoSql(currentFlow, ucTrustCommonInfo.GetAllFlow(), ref flowParams, dictAllCustomCtrlItem, p));
            p.ListSqlParams.Add(flowParams);
            string tableNames = bll.GetCheckClassTableName(false, zrCode, fc);
            // The first argument is true when the table-name lookups with false and with true give
            // the same names.
            foreach (var sql in bll.GetCheckClassSql(tableNames == bll.GetCheckClassTableName(true, zrCode, fc), tableNames, classFront, classBehind, ref classParams, p))
            {
                p.ListSql.Add(sql);
                // The table name is found by its position in the SQL. "INSERT INTO T_A(..." splits
                // into INSERT, INTO and T_A, so index 2 is used; "UPDATE T_A SET ..." gives index
                // 1.
                var table = sql.Split(' ', '(')[isInsert ? 2 : 1];
                // A table with no parameters still gets an empty list, which keeps the two lists
                // aligned.
                p.ListSqlParams.Add(classParams.ContainsKey(table) ? classParams[table] : new List<SqlParameter>());
            }
            ucTrustCommonInfo.AddPriceLog(p.ListSql, p.ListSqlParams);

            bool alertNull = true, alert0 = true;
            var r = bll.SaveChargeDetail(p, ucTrustCommonInfo.ChargeData, ucTrustCommonInfo.Qty, ucTrustCommonInfo.Discount, ucTrustCommonInfo.Amount, ucTrustCommonInfo.AmountCalcClassify, ref alertNull, ref alert0);
            // The trust is saved only if the charge step was not cancelled and returned no error;
            // r then holds the result of TrustSave.
            if (!r.IsCancle && r.Error.IsBlank()) r = bll.TrustSave(p);
            // A cancel returns quietly, and the form stays open for further edits.
            if (r.IsCancle) return;
            if (r.Error.IsNotBlank())
            {
                MsgShow.MsgError(r.Error, "系统消息");
                return;
            }
            // Shows the IDs that TrustSave has just filled into the parameters.
            showIDs();
            if (weTrustRowID.IsNotBlank()) bll.SaveTrustAuditInfo(weTrustRowID, p.SampleIDs[0], p.TrustID, p.ReportID);
            if (isInsert && !isTemp) foreach (var sampleID in p.SampleIDs) BRARITOR.Sample.TrustCommonInfo.Sync.ByInsert(zrCode, p.TrustID, sampleID, fc);
            // Requires a control keyed txbProjectName in one of the two parts, or the dictionary
            // indexer throws.
            if (isInsert && !isTemp) bll.AddTrustData(zrCode, zrCode.CKName(fc), p.SampleIDs.ToList(), new List<string> { p.TrustID }, dictAllCustomCtrlItem["txbProjectName"].Ctrl.Text);
            MsgShow.MsgInfo("保存成功", "系统消息");
            if (!isTemp)
            {
                // TrustID and ReportID repeat the single value once per sample; for example, three
                // samples give three copies of each. NowAgeDay is the first age day for an insert
                // and the current flow for an edit.
                new ZrAfterTrust.Helper().AfterTrust(new AfterTrustParameters
                {
                    IsAdd = isInsert,
                    ZrCode = zrCode,
                    SampleID = p.SampleIDs.ToList(),
                    TrustID = p.SampleIDs.Select(i => p.TrustID).ToList(),
                    ReportID = p.SampleIDs.Select(i => p.ReportID).ToList(),
                    NowAgeDay = isInsert ? allAgeDay.AllAgeDayFirst() : currentFlow,
                    AllAgeDay = allAgeDay,
                    TrustDate = ucTrustCommonInfo.TrustDate,
                });
            }
            // A modal caller receives OK, which also closes the dialog; a modeless form simply
            // closes.
            if (Modal) DialogResult = DialogResult.OK;
            else Close();
        }
    }
}
