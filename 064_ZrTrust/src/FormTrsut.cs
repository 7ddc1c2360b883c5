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
using SelviLia;
using ZR.Runtime;
using ZrApplicationMap;
using ZrCHKFormBase;
using ZrControl;
using ZrSerialNumberSet;
using ZrTrust.BLL;
using bratalinEnum = BRARITOR.Base.SystemInfo.bratalinEnum;

namespace ZrTrust
{
    /// <summary>
    /// 委托录入：委托的公共信息（T_CK_CheckCommonInfo）与同委托的样品数量，收费明细由价格体系计算，
    /// 通过 BllTrustSave 生成编号并保存。控件在代码里按字段表生成。
    /// </summary>
    public class FormTrsut : Form
    {
        private const string TABLE_COMMON = "T_CK_CheckCommonInfo";
        // 字段、标题、是否必填
        private static readonly string[,] commonFields =
        {
            { "ProjectName", "工程名称", "1" },
            { "TrustDepartmentName", "委托单位", "0" },
            { "CheckStandard", "检测依据", "0" },
            { "CheckItems", "检测参数", "1" },
            { "ChargeSystem", "价格体系", "0" },
            { "Qty", "数量", "0" },
            { "Discount", "折扣", "0" },
        };

        /// <summary>
        /// 界面上所有与字段对应的控件（收费计算与流程表的自定义字段也从这里取值）
        /// </summary>
        public Dictionary<string, CtrlItem> dictAllCustomCtrlItem = new Dictionary<string, CtrlItem>();
        /// <summary>
        /// 修改的原因
        /// </summary>
        public string ModifyReason { get; set; }

        private readonly BllTrustSave bll = new BllTrustSave();
        private readonly string zrCode;
        private readonly string fc = ApplicationData.FC1;
        private readonly OperationTypeEnum operationType;
        private readonly string currentFlow;
        private TrustSaveParams trustSaveParams;
        private string weTrustRowID;
        private bool isAlreadyPost;

        private ToolStrip toolStripOperate;
        private ToolStripButton btnSave;
        private ToolStripButton btnTempSave;
        private SplitContainer splitContainer2;
        private TableLayoutPanel tableFields;
        private ZrDynamicTextBox txbSameTrustCount;
        private Label lblIDs;

        private FormTrsut(string zrCode, OperationTypeEnum operationType, string currentFlow)
        {
            this.zrCode = zrCode;
            this.operationType = operationType;
            this.currentFlow = currentFlow;
            initializeComponent();
            newTrustSaveParams();
            bool readOnly = operationType == OperationTypeEnum.View || operationType == OperationTypeEnum.ViewOnly || operationType == OperationTypeEnum.查看;
            if (readOnly)
            {
                btnSave.Enabled = btnTempSave.Enabled = false;
                foreach (var c in dictAllCustomCtrlItem.Values) ((TextBox)c.Ctrl).ReadOnly = true;
            }
        }

        /// <summary>
        /// 网上委托（T_WE_TrustValue）审批或查看
        /// </summary>
        public FormTrsut(string rowID, string zrCode, OperationTypeEnum operationType) : this(zrCode, operationType, null)
        {
            weTrustRowID = rowID;
            DataTable dt = bll.GetWE_TrustValue(rowID);
            if (dt.HasRows()) fillFromJson(dt.Rows[0]["TrustValue"].ToString());
        }

        /// <summary>
        /// 修改或查看一个样品的委托
        /// </summary>
        public FormTrsut(string sampleID, string reportID, string zrCode, OperationTypeEnum operationType, string currentFlow, string currentStep, string sampleGuid, string trustGuid) : this(zrCode, operationType, currentFlow)
        {
            loadSample(sampleGuid);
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
        public FormTrsut(bool isCallWebApi, string rowID, string trustNum, string zrCode, int sameTrustCount, OperationTypeEnum operationType) : this(zrCode, operationType, null)
        {
            txbSameTrustCount.Text = sameTrustCount.ToString();
            var web = bll.GetWebTrustData(rowID);
            if (web == null) return;
            trustSaveParams.CUSCheckCommonInfoRowID = rowID;
            fillFromJson(JObject.FromObject(web).ToString());
        }

        /// <summary>
        /// 同委托增加（调用 AddSameTrust）
        /// </summary>
        public FormTrsut(SampleKeyInfo sampleKeyInfo, string trustGuid) : this(sampleKeyInfo.ZRCode, OperationTypeEnum.New, null)
        {
            copySample(sampleKeyInfo);
            trustSaveParams.TrustGuid = trustGuid;
        }

        /// <summary>
        /// 同送检增加（调用 AddSameInspect 或 AddSameInspectReport）
        /// </summary>
        public FormTrsut(SampleKeyInfo sampleKeyInfo, string inspectID, string projectGuid, string trustGuid, string taskID = null) : this(sampleKeyInfo.ZRCode, OperationTypeEnum.New, null)
        {
            copySample(sampleKeyInfo);
            trustSaveParams.InspectID = inspectID;
            trustSaveParams.TaskID = taskID;
            trustSaveParams.IDParams.ProjectGuid = projectGuid;
        }

        public void AddSameTrust()
        {
            trustSaveParams.IsAddGroupTrust = true;
            Text = "委托录入（同委托增加）";
        }

        public void AddSameInspect()
        {
            trustSaveParams.IsAddGroupInspect = true;
            trustSaveParams.TrustID = trustSaveParams.OriginalReportID = trustSaveParams.ReportID = null;
            Text = "委托录入（同送检增加）";
        }

        public void AddSameInspectReport()
        {
            trustSaveParams.IsAddGroupInspect = true;
            trustSaveParams.IsAddGroupTrust = true;
            Text = "委托录入（同送检同报告增加）";
        }

        private void initializeComponent()
        {
            Text = "委托录入";
            Name = "FormTrsut";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(560, 360);

            toolStripOperate = new ToolStrip { Name = "toolStripOperate" };
            btnSave = new ToolStripButton { Name = "btnSave", Text = "保存" };
            btnTempSave = new ToolStripButton { Name = "btnTempSave", Text = "暂存" };
            btnSave.Click += (s, e) => save(false);
            btnTempSave.Click += (s, e) => save(true);
            toolStripOperate.Items.Add(btnSave);
            toolStripOperate.Items.Add(btnTempSave);

            splitContainer2 = new SplitContainer { Name = "splitContainer2", Dock = DockStyle.Fill, Panel2Collapsed = true };
            tableFields = new TableLayoutPanel { Name = "tableFields", Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            tableFields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100));
            tableFields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            for (int i = 0; i < commonFields.GetLength(0); i++)
            {
                var txb = new ZrDynamicTextBox { Name = "txb" + commonFields[i, 0], Dock = DockStyle.Fill, ZrIsNotNull = commonFields[i, 2] == "1" };
                addRow(commonFields[i, 1], txb);
                dictAllCustomCtrlItem.Add(commonFields[i, 0], new CtrlItem
                {
                    ControlName = txb.Name,
                    FieldName = commonFields[i, 0],
                    FieldText = commonFields[i, 1],
                    TableOrder = TABLE_COMMON,
                    IsMust = commonFields[i, 2] == "1",
                    Ctrl = txb
                });
            }
            dictAllCustomCtrlItem["ChargeSystem"].Ctrl.Text = ApplicationData.ChargeSystems.HasItem() ? ApplicationData.ChargeSystems[0] : "";
            dictAllCustomCtrlItem["Qty"].Ctrl.Text = "1";
            dictAllCustomCtrlItem["Discount"].Ctrl.Text = "100";
            txbSameTrustCount = new ZrDynamicTextBox { Name = "txbSameTrustCount", Dock = DockStyle.Fill, Text = "1" };
            addRow("同委托样品数", txbSameTrustCount);
            lblIDs = new Label { Name = "lblIDs", Dock = DockStyle.Fill, AutoSize = true };
            tableFields.Controls.Add(lblIDs, 0, tableFields.RowCount++);
            tableFields.SetColumnSpan(lblIDs, 2);

            splitContainer2.Panel1.Controls.Add(tableFields);
            Controls.Add(splitContainer2);
            Controls.Add(toolStripOperate);
        }

        private void addRow(string text, Control ctrl)
        {
            int row = tableFields.RowCount++;
            tableFields.Controls.Add(new Label { Text = text, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            tableFields.Controls.Add(ctrl, 1, row);
        }

        private void newTrustSaveParams()
        {
            trustSaveParams = new TrustSaveParams
            {
                TrustGuid = Guid.NewGuid().ToString(),
                FC = fc,
                ZRCode = zrCode,
                SaveType = SaveTypeEnum.Insert,
                IDParams = new IDParams(zrCode, fc) { ContractCode = "" },
                CheckClassify = zrCode.CheckClassify(fc),
                SameTrustGroupCount = 1,
            };
            trustSaveParams.ResetSampleIDs();
        }

        private void setValue(string field, object value)
        {
            if (dictAllCustomCtrlItem.ContainsKey(field) && value != null && value != DBNull.Value)
            {
                dictAllCustomCtrlItem[field].Ctrl.Text = value.ToString();
                dictAllCustomCtrlItem[field].OldValue = value;
            }
        }

        private void fillFromJson(string json)
        {
            if (json.IsBlank()) return;
            foreach (var p in JObject.Parse(json).Properties()) setValue(p.Name, p.Value.Type == JTokenType.Null ? null : p.Value.ToString());
        }

        private DataRow readSample(string sampleGuid)
        {
            var dt = SQLObbeVik.QueryTableWithArrayByte($"SELECT * FROM T_CK_CheckCommonInfo WHERE SampleGuid='{sampleGuid.Replace("'", "''")}' AND ZRCode='{zrCode.Replace("'", "''")}' AND FC='{fc.Replace("'", "''")}' AND IsDel=0");
            if (dt.NotHasRows()) return null;
            foreach (DataColumn c in dt.Columns) setValue(c.ColumnName, dt.Rows[0][c]);
            return dt.Rows[0];
        }

        private void loadSample(string sampleGuid)
        {
            var row = readSample(sampleGuid);
            if (row == null) return;
            var p = trustSaveParams;
            p.SaveType = SaveTypeEnum.Update;
            p.TrustGuid = row["TrustGuid"].ToString();
            p.SampleGuids = new[] { sampleGuid };
            p.SampleIDs = new[] { row["SampleID"].ToString() };
            p.TrustID = row["TrustID"].ToString();
            p.ReportID = row["ReportID"].ToString();
            p.OriginalReportID = row["OriginalReportID"].ToString();
            p.RecordID = row["RecordID"].ToString();
            p.InspectID = row["InspectID"].ToString();
            p.TaskID = row["TaskID"].ToString();
            isAlreadyPost = row["TrustTag"].ObjectToInt() == 2;
            txbSameTrustCount.Enabled = false;
            showIDs();
        }

        private void copySample(SampleKeyInfo sampleKeyInfo)
        {
            var sampleGuid = sampleKeyInfo.SampleGuid.IsBlank() ? sampleKeyInfo.SampleID.GetSampleGuid(zrCode, fc) : sampleKeyInfo.SampleGuid;
            var row = readSample(sampleGuid);
            trustSaveParams.TrustID = sampleKeyInfo.TrustID;
            trustSaveParams.OriginalReportID = sampleKeyInfo.OriginalReportID.IsBlank() && row != null ? row["OriginalReportID"].ToString() : sampleKeyInfo.OriginalReportID;
            trustSaveParams.ReportID = sampleKeyInfo.ReportID;
            trustSaveParams.RecordID = sampleKeyInfo.RecordID;
        }

        private void showIDs()
        {
            var p = trustSaveParams;
            lblIDs.Text = $"委托编号：{p.TrustID}  样品编号：{string.Join(",", p.SampleIDs ?? new string[0])}  报告编号：{p.ReportID}";
        }

        private string text(string field) => dictAllCustomCtrlItem[field].Ctrl.Text.Trim();

        private void save(bool isTemp)
        {
            foreach (var c in dictAllCustomCtrlItem.Values)
            {
                if (c.IsMust && c.Ctrl.Text.IsBlank())
                {
                    MsgShow.MsgWarm($"{c.FieldText}不能为空", "系统消息");
                    c.Ctrl.Focus();
                    return;
                }
            }
            int count = txbSameTrustCount.Text.ObjectToInt();
            if (count < 1)
            {
                MsgShow.MsgWarm("同委托样品数至少为1", "系统消息");
                return;
            }

            var p = trustSaveParams;
            bool isInsert = p.SaveType == SaveTypeEnum.Insert;
            if (isInsert)
            {
                p.SameTrustGroupCount = count;
                p.ResetSampleIDs();
            }
            p.ListSql = new List<string>();
            p.ListSqlParams = new List<List<SqlParameter>>();
            p.ModifyReason = ModifyReason;
            p.TrustSaveAction = new TrustSaveAction(isTemp, isAlreadyPost) { IsCreateIds = !isTemp };

            string checkItemsReal = "";
            string allFlow = bll.GetFlows(text("CheckItems"), zrCode, ref checkItemsReal, fc);
            if (allFlow.IsBlank()) allFlow = ApplicationData.SystemUsingAgeDay.HasItem() ? ApplicationData.SystemUsingAgeDay[0] : "";
            p.AllAgeDay = allFlow.AllAgeDayToArray();

            #region 收费
            var chargeData = new FormChargeDetail(zrCode, "", checkItemsReal, dictAllCustomCtrlItem, text("ChargeSystem")).GetChargeDetail();
            var amount = new TrustAmountDTO
            {
                CheckItemCharge = chargeData.Item1.CheckItemCharge,
                AddtionCharge = chargeData.Item1.AddtionCharge,
                CheckItemUnitPriceSum = chargeData.Item1.CheckItemUnitPriceSum,
                Qty = text("Qty").ObjectToDecimal(),
                DisCount = text("Discount").ObjectToDecimal(),
                IsAdditionPayNeedsDiscount = ApplicationData.IsAdditionPayNeedsDiscount
            };
            #endregion

            #region 公共信息
            var front = new StringBuilder();
            var behind = new StringBuilder();
            var commonParams = new List<SqlParameter>();
            var values = dictAllCustomCtrlItem.Values.Where(c => c.TableOrder == TABLE_COMMON).ToDictionary(c => c.FieldName, c => (object)c.Ctrl.Text.Trim());
            values["CheckItemsReal"] = checkItemsReal;
            values["CheckPay"] = amount.CheckPay.ToRound(2).ToString();
            values["AdditionPay"] = amount.AddtionCharge.ObjectToDecimal().ToRound(2).ToString();
            values["AmountOriginal"] = amount.AmountOriginal.ToRound(2).ToString();
            values["Amount"] = amount.Amount.ToRound(2).ToString();
            if (isInsert) values["TrustDate"] = DateTime.Now;
            foreach (var v in values)
            {
                front.Append(isInsert ? $"{v.Key}," : $"{v.Key}=@{v.Key},");
                if (isInsert) behind.Append($"@{v.Key},");
                commonParams.Add(new SqlParameter("@" + v.Key, v.Value));
            }
            if (isInsert)
            {
                front.Length--;
                behind.Length--;
                front.Append(",");
                behind.Append(",");
            }
            p.ListSql.Add(bll.GetCheckCommonInfoSql(front, behind, ref commonParams, p));
            p.ListSqlParams.Add(commonParams);

            var flowParams = new List<SqlParameter>();
            p.ListSql.Add(bll.GetCheckFlowInfoSql(currentFlow, allFlow, ref flowParams, dictAllCustomCtrlItem, p));
            p.ListSqlParams.Add(flowParams);

            if (isInsert)
            {
                bool isCommon = p.CheckClassify == CheckClassifyEnum.Currency;
                var classParams = new Dictionary<string, List<SqlParameter>>();
                foreach (var sql in bll.GetCheckClassSql(isCommon, bll.GetCheckClassTableName(isCommon, zrCode, fc), new Dictionary<string, StringBuilder>(), new Dictionary<string, StringBuilder>(), ref classParams, p))
                {
                    p.ListSql.Add(sql);
                    var table = sql.Substring(12).Split(' ', '(')[0];
                    p.ListSqlParams.Add(classParams.ContainsKey(table) ? classParams[table] : new List<SqlParameter>());
                }
            }
            #endregion

            bool alertNull = true, alert0 = true;
            var r = bll.SaveChargeDetail(p, chargeData, amount.Qty, amount.DisCount, amount.Amount, bratalinEnum.AmountCalcClassifyEnum.自动计算, ref alertNull, ref alert0);
            if (r.IsCancle) return;
            if (r.Error.IsNotBlank())
            {
                MsgShow.MsgError(r.Error, "系统消息");
                return;
            }

            r = bll.TrustSave(p);
            if (r.IsCancle) return;
            if (r.Error.IsNotBlank())
            {
                MsgShow.MsgError(r.Error, "系统消息");
                return;
            }
            showIDs();
            if (weTrustRowID.IsNotBlank()) bll.SaveTrustAuditInfo(weTrustRowID, p.SampleIDs[0], p.TrustID, p.ReportID);
            if (isInsert && !isTemp) bll.AddTrustData(zrCode, zrCode.CKName(fc), p.SampleIDs.ToList(), new List<string> { p.TrustID }, text("ProjectName"));
            MsgShow.MsgInfo("保存成功", "系统消息");
            if (Modal)
            {
                DialogResult = DialogResult.OK;
                return;
            }
            if (isInsert)
            {
                // 继续录入下一个委托
                var ids = lblIDs.Text;
                newTrustSaveParams();
                lblIDs.Text = ids;
            }
        }
    }
}
