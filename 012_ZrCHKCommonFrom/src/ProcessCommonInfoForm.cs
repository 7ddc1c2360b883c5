/*
 * Collects and edits the common test information for one sample at its current flow (age day):
 * test dates, testers, conclusion mode and result, standard, sample description, location,
 * billable quantity and the list of test machines. DataInitialAddtionAfter sets the form up: it
 * picks automatic or manual conclusion mode, fills in the logged-in tester, builds the machine
 * list, wires the report-date sync and task-assignment buttons, and finally sets up the quantity.
 * The machine list lives in currentUsingMachineIDs alongside the txbEquipmentInfo text. Null there
 * means "not loaded yet", so the initializer and each button handler load the saved selection on
 * demand before using it. SaveData and AddDefaultMachineRecord turn the form state into SQL
 * statements plus parameter lists for the caller to run. CreateConclusion, also re-run whenever
 * the user commits a new result value, derives the result and rewrites the conclusion text.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

using ZrCHKFormBase;
using ZrCommon;
using ZrMachineManage;
using BRARITOR.Sample.Extend;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.SystemInfo;
using ZrSystemSet;
using BRARITOR.SystemExtendFunction;
using ZR.Runtime;
using BRARITOR.Model;


namespace ZrCHKCommonFrom
{
    /// <summary>
    /// 检测条件控件
    /// 此控件状态提供以下属性：
    /// CurrentSampleIDData:当前样品数据
    /// CheckItemResults：当前样品及检测项目组合的结果
    /// SampleIDData:被选中的样品ID
    /// AllAgeDay：所有工序
    /// NowAgeDay：当前工序
    /// OperationType:操作模式
    /// </summary>
    public partial class ProcessCommonInfoForm : CHKFormBase
    {
        /// <summary>
        /// 合格为空时判定为合格（同时存在填写的人时判断）
        /// 用于室检验报告 编写
        /// </summary>
        private static bool isQualifiedWhenIsEmptyAndPersonInput = ZrSystemSet.GetValue.GetBool(ConfigKey.Depend204);

        /// <summary>
        /// 从登录获取公共回弹相关信息           
        /// </summary>
        public ProcessCommonInfoForm()
        {
            // Must run first: every control touched below, and by the chained constructor, is
            // created here.
            InitializeComponent();

            // The designer fills this box with spaces. It is cleared because appendMachine appends
            // to the existing text, and the blank-equipment check in DataInitialAddtionAfter
            // expects an empty box.
            this.txbEquipmentInfo.Text = "";
            this.bllCheckClassData = new BllCheckClassData();
            this.CHKFromType = CHKFromTypeEnum.StructureCommon;          
        }

        /// <summary>
        /// 从登录获取公共回弹相关信息
        /// </summary>
        /// <param name="zrCode">编号</param>
        public ProcessCommonInfoForm(string zrCode) : this()
        {
            // Runs after the parameterless constructor through this(), so the designer's fixed
            // list of result values already exists. That list is replaced by the values returned
            // for this code and FC1.
            string[] checkResults = BRARITOR.Sample.Extend.Extend.GetCheckResults(zrCode, ZrApplicationMap.ApplicationData.FC1);
            cmbCheckResultValue.Items.Clear();
            cmbCheckResultValue.Items.AddRange(checkResults);
        }

        /// <summary>
        /// 检测数量
        /// </summary>
        private int qty;
        /// <summary>
        /// Created only when the quantity editor is shown (Modify_CheckItem mode and an outer
        /// trial); it is used only by the LostFocus check there.
        /// </summary>
        private ToolTip toolTip;

        /// <summary>
        /// Created once in the constructor and shared by machine lookup, SaveData and the separator
        /// choice in btnSelectMachine_Click.
        /// </summary>
        private readonly BllCheckClassData bllCheckClassData;
        /// <summary>
        /// 当前使用的仪器ID
        /// </summary>
        private List<int> currentUsingMachineIDs;
        /// <summary>
        /// Created only in group-leader assignment mode, the only mode in which btnSetWorkload is
        /// enabled, so that button's handler can rely on it.
        /// </summary>
        private ZrTrialTaskManage.GroupLeaderAllot.BllTrustCommonInfo bllTrustCommonInfo;
        /// <summary>
        /// Task info for this sample and code. It is loaded by setTaskInfo or btnSetWorkload_Click
        /// and stays null when no task exists yet.
        /// </summary>
        private ZrTaskInfo currentZrTaskInfo;

        /// <summary>
        /// 当前样品及检测项目组合的结果
        /// </summary>
        public List<CheckItemResult> CheckItemResults = new List<CheckItemResult>();

        /// <summary>
        /// 初始化检测数量
        /// </summary>
        private void initAmountQty()
        {
            // qty keeps the quantity as first read, and SaveData compares it with the current box
            // text to decide whether a quantity update must be generated.
            qty = BRARITOR.SystemExtendFunction.Extend.ToInt(cmbAmountQty.Text);//为了记录原先的数量

            // A value that reads as 0 (for example a blank box) becomes 1 in both qty and the box.
            // An untouched box then compares equal at save and no quantity update is produced.
            if (qty == 0)
            {
                qty = 1;    //用于修改时的显示与保存
                cmbAmountQty.Text = "1";//修改与新建都适用
            }

            //以下为检测报告编写时的设置
            if (this.OperationType != OperationTypeEnum.Modify_CheckItem)
                return;

            // The quantity editor is shown only in Modify_CheckItem mode, and only when this code
            // counts as an outer trial for FC1; otherwise it stays hidden as the designer left it.
            bool isOuterTrial = BRARITOR.Sample.Extend.Extend.IsOuterTrial(this.ZrCode, ZrApplicationMap.ApplicationData.FC1);

            if (isOuterTrial)
            {
                toolTip = new ToolTip();
                lblAmountQty.Visible = true;
                cmbAmountQty.Visible = true;

                cmbAmountQty.SetAcceptInt();

                // Accepts 1 through 1000 inclusive. For example, 0 or 1001 shows a 5-second tip
                // beside the box and puts focus back on it. The text itself is left as typed.
                cmbAmountQty.LostFocus += new EventHandler((s, e) =>
                {
                    int value = cmbAmountQty.Text.ToInt();
                    if (value < 1 || value > 1000)
                    {
                        toolTip.ToolTipTitle = "数据输入有误";
                        toolTip.Show("检测数量有误，目前值允许输入大于0小于1000.", this.cmbAmountQty, 5000);

                        cmbAmountQty.Focus();
                    }
                });
            }
        }

        /// <summary>
        /// 选择上一工序所使用的仪器
        /// </summary>
        /// <param name="allFlow">所有工序</param>
        /// <param name="currentFlow">当前工序</param>
        private void selectPreviousFlowMachine(string allFlow, string currentFlow)
        {
            // A blank flow list gives no previous flow to copy from, so nothing is loaded.
            if (string.IsNullOrEmpty(allFlow)) return;

            string[] allAgeDay = allFlow.AllAgeDayToArray();
            // When the previous flow equals the current one nothing is copied. Copying also
            // happens only while currentUsingMachineIDs is still null, so a list already started
            // on first load blocks it.
            string preFlow = allAgeDay.AllAgeDayPrevious(currentFlow);

            if (preFlow != currentFlow && this.currentUsingMachineIDs == null)
            {
                // Uses the machines saved for the previous flow and copies that flow's text from
                // the column named "EquipmentInfo" plus the flow. When that flow has none, it
                // falls back to the first flow in the list. Both paths read row 0 of
                // CurrentSampleIDData.
                this.currentUsingMachineIDs = ZrMachineManage.ZrCheckMahineFactory.CreateInstace().GetCurrentSelect(SampleID, preFlow, ZrApplicationMap.ApplicationData.FC1);
                if (currentUsingMachineIDs.HasItem())
                    txbEquipmentInfo.Text = this.CurrentSampleIDData.Rows[0]["EquipmentInfo" + preFlow].ObjectToString();
                else
                {
                    this.currentUsingMachineIDs = ZrMachineManage.ZrCheckMahineFactory.CreateInstace().GetCurrentSelect(SampleID, allAgeDay[0], ZrApplicationMap.ApplicationData.FC1);
                    txbEquipmentInfo.Text = this.CurrentSampleIDData.Rows[0]["EquipmentInfo" + allAgeDay[0]].ObjectToString();
                }


                if (this.currentUsingMachineIDs.HasItem())
                {
                    DataTable dtMachines = getMachineInfoByIds(currentUsingMachineIDs);
                    if (dtMachines.NotHasRows())
                        return;

                    this.currentUsingMachineIDs.Distinct().ToList().ForEach(item =>
                    {
                        DataRow[] drs = dtMachines.Select(string.Format("MachineID='{0}'", item));
                        if (drs.HasRows())
                            appendMachine(item, drs[0]);
                    });
                }
            }
        }


        /// <summary>
        /// Set in DataInitialAddtionAfter and read by CreateConclusion to choose between deriving
        /// the result and keeping the user's choice.
        /// </summary>
        bool isConclusionAuto = false;
        /// <summary>
        /// Conclusion formats for this code and FC1. They are passed to BllConclusionCreator
        /// whenever the conclusion text is rebuilt.
        /// </summary>
        List<ZrCheckConclusion.T_CK_CheckConclusionFormatSet> listCheckConclusionFormat = new List<ZrCheckConclusion.T_CK_CheckConclusionFormatSet>();


        /// <summary>
        /// 初始情况
        /// </summary>
        public override void DataInitialAddtionAfter()
        {
            //判断是否是自动判定模式
            isConclusionAuto = ZrCheckConclusion.ZrCheckConclusionFactory.CreateInstace().GetCheckConclusionMode(this.ZrCode, ZrApplicationMap.ApplicationData.FC1);
            // In automatic mode the result is derived from the item results, so manual selection
            // is blocked.
            if (isConclusionAuto)
            {
                cmbCheckResultValue.Enabled = false;
            }           
            //结论判定方式不要判断是否自动判定模式
            listCheckConclusionFormat = ZrCheckConclusion.ZrCheckConclusionFactory.CreateInstace().GetCheckConclusionFormat(this.ZrCode, ZrApplicationMap.ApplicationData.FC1);
            // The mode box is display-only; its text is filled just below, and only in
            // Modify_CheckItem mode.
            cmbCheckResultType.Enabled = false;
            //OperationType==OperationTypeEnum.Modify_CheckItem表示当前操作的是ProcessCommonData页面点击此项目的"检测数据录入"时生成此页面
            if (this.OperationType == OperationTypeEnum.Modify_CheckItem)
            {
                if (isConclusionAuto)
                {
                    cmbCheckResultType.Text = "软件判定";
                }
                else
                {
                    // In manual mode, when config Depend204 is on and no result is chosen, this
                    // selects the first item starting with "A", which in the designer's list is
                    // "A：合格".
                    cmbCheckResultType.Text = "手工判定";

                    //判定结果为空时默认选择合格
                    if (isQualifiedWhenIsEmptyAndPersonInput && cmbCheckResultValue.Text.IsBlank())
                        this.cmbCheckResultValue.SelectedIndex = this.cmbCheckResultValue.Items.IndexOfStartWith("A");
                }


                // In this mode the tester name and ID are always overwritten with the logged-in
                // user, replacing any loaded values.
                this.txbCheckPersonName.Text = ZrApplicationMap.ApplicationData.CurrentUserName;
                this.txbCheckPersonID.Text = ZrApplicationMap.ApplicationData.CurrentUserCode;



                // On first load of the first flow, this starts a fresh list: fixed machines first,
                // then default per-item machines. appendMachine skips IDs already listed, so the
                // order decides numbering. For example, fixed 5 and defaults 5, 7 give 试验仪器1 for 5
                // and 试验仪器2 for 7.
                if (IsFirstLoad)
                {                 
                    if (BRARITOR.Sample.Extend.Extend.AgeDayIsFirst(AllAgeDay, NowAgeDay))
                    {
                        currentUsingMachineIDs = new List<int>();
                        processMachineInfoFromFixedMachine();//加入固定仪器
                        processMachineInfoNew();//加入默认仪器，编号不同优先
                    }
                }

                // If no equipment text came from saved data or the step above, the previous flow's
                // machines are copied instead.
                if (string.IsNullOrEmpty(this.txbEquipmentInfo.Text.Trim()))
                    selectPreviousFlowMachine(BRARITOR.Sample.Extend.Extend.AllAgeDayToString(this.AllAgeDay), this.NowAgeDay);
                // Leaves a non-null list for SaveData and the buttons by loading the selection
                // saved for the current flow.
                if (currentUsingMachineIDs == null)
                    currentUsingMachineIDs = ZrMachineManage.ZrCheckMahineFactory.CreateInstace().GetCurrentSelect(SampleID, NowAgeDay, ZrApplicationMap.ApplicationData.FC1);
            }

            // When this config is on, every change of the end date is copied to the custom control
            // keyed "dtpReportDate". That key must exist in DictAllCustomCtrlItem by the time the
            // date changes.
            if (ZrApplicationMap.ApplicationData.IsReportDateEqualsCheckEndDateOnTrial)
                dtpCheckDateEnd.ValueChanged += new EventHandler((s, e) => (this.DictAllCustomCtrlItem["dtpReportDate"].Ctrl as DateTimePicker).Value = this.dtpCheckDateEnd.Value);

            //任务算法设置
            if (ZrApplicationMap.ApplicationData.ZrTaskAllotClassify == BRARITOR.Base.SystemInfo.bratalinEnum.ZrTaskAllotClassifyEnum.组长统一指派)
            {
                // In group-leader assignment mode, other testers come from the task assignment:
                // manual selection is disabled and workload setting is enabled. The task is read
                // on first load only.
                this.btnSelectOtherPerson.Enabled = false;
                this.btnSetWorkload.Enabled = true;
                this.bllTrustCommonInfo = new ZrTrialTaskManage.GroupLeaderAllot.BllTrustCommonInfo();
                if (IsFirstLoad) setTaskInfo();
            }

            // Runs last and in every mode; it only shows the quantity editor in Modify_CheckItem
            // mode.
            initAmountQty();
        }

        //获取指定人员的其他任务信息的人员
        private void setTaskInfo()
        {
            // With no task, or a task without other testers, the two boxes keep their current
            // text. Otherwise codes and names are joined with "、" in the same order, so each
            // position pairs a code with its name.
            this.currentZrTaskInfo = bllTrustCommonInfo.GetZrTaskInfo(this.SampleID, ZrCode, ZrApplicationMap.ApplicationData.FC1);
            if (currentZrTaskInfo == null || currentZrTaskInfo.TrialOthers.NotHasItem())
                return;

            this.txbCheckOtherPersonID.Text = string.Join("、", this.currentZrTaskInfo.TrialOthers.Select(i => i.UserCode).ToList());
            this.txbCheckOtherPerson.Text = string.Join("、", this.currentZrTaskInfo.TrialOthers.Select(i => i.UserName).ToList());
        }

        private DataTable getMachineInfoByIds(IList<int> ids)
        {
            // The IN list is the integer IDs joined with commas, and only FC is quoted, through
            // escapeQuote. Every caller checks that the ID list has items first, so the list is
            // never empty.
            string sql = string.Format(
            @"SELECT MachineID,MachineName,MachineType,MachineNumber,AvailabilityDate,MachinePrecision,RowID
            FROM T_MachineParams WHERE IsDel=0 AND fc='{0}' AND MachineID IN({1})",
             escapeQuote(ZrApplicationMap.ApplicationData.FC1), string.Join(",", ids));

            return SQLObbeVik.QueryTableWithArrayByte(sql);
        }

        /// <summary>
        /// 将值转换为字符串并把单引号转义为两个单引号，用于单引号括起的文本
        /// </summary>
        private static string escapeQuote(object value)
        {
            // For example, O'Neil becomes O''Neil. A null value becomes an empty string through
            // Convert.ToString.
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// 加入默认仪器信息
        /// </summary>
        private void processMachineInfoNew()
        {
            // Default machines are keyed by check item alias, so with no items listed there is
            // nothing to match.
            if (this.txbCheckItems.Text.IsBlank()) return;

            DataTable dtItemsMachines = this.ZrCode.GetCheckItemsAndMachinesID(ZrApplicationMap.ApplicationData.FC1);
            if (dtItemsMachines == null || dtItemsMachines.Rows.Count == 0)
                return;

            List<int> machineIds = new List<int>();
            // Gathers every positive ID from every row's comma-separated MachineIDs. For example,
            // "3,0,7" gives 3 and 7. This set is used only to fetch machine details in one query;
            // the overload below picks the IDs per item.
            for (int i = 0; i < dtItemsMachines.Rows.Count; i++)
            {
                string mids = dtItemsMachines.Rows[i]["MachineIDs"].ObjectToString();
                if (mids.IsBlank())
                    continue;

                string[] strArray = mids.Split(',');
                foreach (string e in strArray)
                {
                    int id = e.ToInt();
                    if (id <= 0)
                        continue;

                    machineIds.Add(id);
                }
            }

            if (machineIds.Count == 0)
                return;

            DataTable dtMachines = getMachineInfoByIds(machineIds);
            if (dtMachines == null || dtMachines.Rows.Count == 0)
                return;

            processMachineInfoNew(dtItemsMachines, dtMachines);
        }

        //主体处理
        private void processMachineInfoNew(DataTable dtItemsMachines, DataTable dtMachines)
        {
            List<int> listRealIds = new List<int>();
            // Item aliases in the box are separated by "、", and each alias is matched against one
            // CheckItemAlias row.
            string[] checkItemAlias = txbCheckItems.Text.Split('、');

            StringBuilder sbsql = new StringBuilder();

            foreach (string item in checkItemAlias)
            {
                DataRow[] drs = dtItemsMachines.Select(string.Format("CheckItemAlias='{0}'", escapeQuote(item)));//一条记录或空
                if (drs == null || drs.Length == 0
                    || drs[0]["MachineIDs"].ObjectToString().IsBlank())
                {
                    continue;
                }

                List<string> machineIdArray =
                    drs[0]["MachineIDs"].ObjectToString().Split(',').ToList();
                // isAdd records whether the last-check lookup below supplied IDs. If it did not,
                // the item's configured MachineIDs are used.
                bool isAdd = false;
                //是否来源于样品上次检测(随机分配、同一个条件)						

                if (drs[0]["IsSend"].ObjectToBool())
                {
                    // For items flagged IsSend, this takes the distinct machines recorded in temp
                    // data for temp samples whose RealSampleID is this sample, in FC1.
                    sbsql.Clear().Append(
                    "select Distinct MachineID from T_TempData t1, T_TempSampleLog t2")
                    .Append(
                    " where t1.SampleID=t2.SampleID and t1.FC=t2.FC ")
                    .AppendFormat(
                    " and t2.RealSampleID='{0}' and t2.FC='{1}'", escapeQuote(SampleID), escapeQuote(ZrApplicationMap.ApplicationData.FC1));

                    DataTable dtMachinesFromLastCheck = SQLObbeVik.QueryTable(sbsql.ToString());
                    if (dtMachinesFromLastCheck.HasRows())
                    {
                        isAdd = true;
                        for (int i = 0; i < dtMachinesFromLastCheck.Rows.Count; i++)
                        {
                            listRealIds.Add(dtMachinesFromLastCheck.Rows[i]["MachineID"].ObjectToInt());
                        }
                    }
                }

                // Reached when the item is not flagged or the lookup found nothing; the item's
                // configured IDs are then added unfiltered.
                if (!isAdd)
                {

                    machineIdArray = drs[0]["MachineIDs"].ObjectToString().Split(',').ToList();
                    machineIdArray.ForEach(i => listRealIds.Add(i.ToInt()));
                }
            }

            // IDs are appended in first-seen order after Distinct. An ID with no row in
            // dtMachines, which holds only the machines named in the items' MachineIDs, is
            // skipped.
            if (listRealIds.Count == 0)
                return;

            listRealIds.Distinct().ToList().ForEach(item =>
            {
                DataRow[] drs = dtMachines.Select(string.Format("MachineID='{0}'", item));
                if (drs.HasRows())
                    appendMachine(item, drs[0]);
            });
        }

        /// <summary>
        /// 加入仪器信息
        /// </summary>
        private void appendMachine(int id, DataRow dr)
        {
            // IDs already in the list are ignored, which keeps numbering continuous across the
            // fixed, default and previous-flow sources. The list must be non-null; every caller
            // sets it first.
            if (this.currentUsingMachineIDs.Contains(id))
                return;

            if (this.currentUsingMachineIDs.Count > 0)
                txbEquipmentInfo.AppendText(Environment.NewLine);

            // The number is the current count plus one. For example, with two machines already
            // listed this appends a new line, then "试验仪器3：name  type  number  date" using
            // AvailabilityDate.
            this.txbEquipmentInfo.AppendText(string.Format("试验仪器{0}：{1}  {2}  {3}  {4}",
               this.currentUsingMachineIDs.Count + 1, dr["MachineName"].ToString(),
               dr["MachineType"].ToString(), dr["MachineNumber"].ToString(),
               dr["AvailabilityDate"].ObjectToDate().ToZrDate()));

            this.currentUsingMachineIDs.Add(id);

        }

        /// <summary>
        /// 加入固定仪器信息2013年12月15日新增加
        /// 样品安排中 设置的固定用仪器；设备与检测项目进行对应，手动选择样品或者批量安排时固定参加计算
        /// </summary>
        private void processMachineInfoFromFixedMachine()
        {
            // Fixed machines come from two sources: those set for the check class, and those tied
            // to always-checked items among the sample's CheckItemsReal. Duplicates are allowed
            // here and removed when appending.
            string[] checkClassMachineIds = BRARITOR.Sample.Extend.Extend.GetCheckClassMachinesID(this.ZrCode, ZrApplicationMap.ApplicationData.FC1);
            List<int> listIds = new List<int>();
            if (checkClassMachineIds.HasItem())
            {
                checkClassMachineIds.ToList().ForEach(item => listIds.Add(item.ToInt()));
            }


            if (this.CurrentSampleIDData.HasRows())
            {
                //CheckItemsReal
                string checkItemsToString = this.CurrentSampleIDData.Rows[0]["CheckItemsReal"].ToString();
                if (checkItemsToString.IsNotBlank())
                {
                    string[] checkItemsArray = checkItemsToString.Split(new char[] { '、' }, StringSplitOptions.RemoveEmptyEntries);

                    //获取所有固定检测项目对应的仪器ID值
                    List<string> machineIds = bllCheckClassData.GetMachineIDsForAlwaysCheckItem(checkItemsArray, this.ZrCode, ZrApplicationMap.ApplicationData.FC1);
                    if (machineIds.HasItem())
                    {
                        machineIds.ForEach(item =>
                        {
                            listIds.Add(item.ToInt());
                        });
                    }
                }
            }

            processAppendMachine(listIds);
        }

        private void processAppendMachine(IList<int> ids)
        {
            // A single query fetches all details, then each distinct ID is appended in input
            // order. IDs with no matching row are skipped.
            if (ids.NotHasItem()) return;

            DataTable dtMachines = getMachineInfoByIds(ids);
            if (dtMachines.NotHasRows())
                return;

            ids.Distinct().ToList().ForEach(item =>
            {
                DataRow[] drs = dtMachines.Select(string.Format("MachineID='{0}'", item));
                if (drs.HasRows())
                    appendMachine(item, drs[0]);
            });
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="SbSqlFront">执行的SQL语句</param>
        /// <param name="ListSqlParam">SQL参数</param>
        /// <param name="ListFieldUpdateInfo">需要刷新的界面信息</param>
        /// <param name="fc">厂家分区</param>
        /// <returns>成功返回true，失败返回false</returns>
        /// 2013年7/26/星期五 10:33:18 对以前算法做了修改，支持一条样品的回弹管理多次保存
        public bool SaveData(out List<string> SbSqlFront,
            out List<List<SqlParameter>> ListSqlParam,
            out List<FieldUpdateInfo> ListFieldUpdateInfo, string fc)
        {
            Dictionary<string, StringBuilder> sbSqls = new Dictionary<string, StringBuilder>();
            Dictionary<string, StringBuilder> sbSqlsFront = new Dictionary<string, StringBuilder>();
            Dictionary<string, List<SqlParameter>> dicSqlParams = new Dictionary<string, List<SqlParameter>>();

            // base.SaveData must succeed before anything else is added. After it, the common-info
            // statements, the machine statements and any quantity update are added, in that order.
            // On failure both SQL outputs are null, while ListFieldUpdateInfo still comes from the
            // base call.
            if (base.SaveData(out sbSqls, out sbSqlsFront, out dicSqlParams, out ListFieldUpdateInfo))    //先把设计内部的SQL语句及值生成
            {
                SbSqlFront = this.bllCheckClassData.GetCheckSampleSql(this.ZrCode, sbSqls, ref dicSqlParams, SampleID, fc);  //把公共信息的SQL语句及值生成
                // The parameter lists are taken after GetCheckSampleSql, which receives
                // dicSqlParams by ref and may change it.
                ListSqlParam = dicSqlParams.Values.ToList();

                if (currentUsingMachineIDs.HasItem())
                {
                    bllCheckClassData.GetCheckMachineSql(currentUsingMachineIDs, SbSqlFront, ListSqlParam, SampleID, NowAgeDay, fc);
                }

                // An update is produced only when the box differs from the quantity read at
                // initialization. For example, loaded 1 and typed 3 produces an update from 1 to
                // 3.
                if (this.qty != cmbAmountQty.Text.ToInt())
                {
                    //修改了数量，需要执行相应sql语句
                    this.bllCheckClassData
                        .GetUpdateQtySql(ZrCode, SampleID, this.qty,
                        cmbAmountQty.Text.ToInt(), SbSqlFront, ListSqlParam, ZrApplicationMap.ApplicationData.FC1);
                }
                return true;
            }

            SbSqlFront = null;
            ListSqlParam = null;
            return false;
        }

        //添加仪器使用记录
        public string AddDefaultMachineRecord(List<string> listSql, List<List<SqlParameter>> listSqlParams, string fc)
        {
            // Always returns null. It adds one statement and one parameter list per listed
            // machine, in list order, so the two lists stay aligned index by index.
            if (currentUsingMachineIDs.NotHasItem())
                return null;

            // Inserts only when no undeleted row exists for the same sample, code, machine, FC and
            // age day, treating a null AgeDay as ''. Running it again therefore adds no duplicate
            // rows.
            const string sqlFormat = @"IF NOT EXISTS(SELECT 1 FROM T_RD_Machine WHERE SampleID=@SampleID AND ZRCode=@ZRCode AND MachineID=@MachineID AND FC=@FC AND ISNULL(AgeDay,'')=@AgeDay AND IsDel=0)INSERT INTO T_RD_Machine(FC,ZRCode,SampleID,AgeDay,MachineID,UsePerson,UseDetails,UseStartDateTime,UseEndDateTime)VALUES(@FC,@ZRCode,@SampleID,@AgeDay,@MachineID,@UsePerson,@UseDetails,@UseStartDateTime,@UseEndDateTime)";

            foreach (int machineID in currentUsingMachineIDs)
            {
                listSql.Add(sqlFormat);

                listSqlParams.Add(new List<SqlParameter>
                {
                    new SqlParameter("@FC", string.Format("{0}", fc)),
                    new SqlParameter("@ZRCode", string.Format("{0}", ZrCode)),
                    new SqlParameter("@SampleID", string.Format("{0}", SampleID)),
                    new SqlParameter("@AgeDay", string.Format("{0}", NowAgeDay)),
                    new SqlParameter("@MachineID", machineID),
                    new SqlParameter("@UsePerson", string.Format("{0}", txbCheckPersonName.Text)),
                    new SqlParameter("@UseDetails", ""),
                    new SqlParameter("@UseStartDateTime", string.Format("{0}", dtpCheckDateStart.Value.ToZrDateTime0Hour())),
                    new SqlParameter("@UseEndDateTime", string.Format("{0}", dtpCheckDateEnd.Value.ToZrDateTime0Hour()))
                });
            }
            return null;
        }

        /// <summary>
        /// 创建检测结论
        /// </summary>
        /// <param name="CheckItemResults">检测项目对应的检测结果列表，此参数不能为null集合</param>
        /// <param name="DicAllCustomCtrlItem">获取控件中的自定义信息</param>
        public void CreateConclusion(List<CheckItemResult> CheckItemResults,
            Dictionary<string, CtrlItem> DicAllCustomCtrlItem)
        {
            // Stored so cmbCheckResultValue_SelectionChangeCommitted can rebuild the conclusion
            // from the same inputs.
            this.CheckItemResults = CheckItemResults;
            this.DictAllCustomCtrlItem = DicAllCustomCtrlItem;

            if (isConclusionAuto)   //软件判定
            {
                //创建检测项目对应的结论
                List<string> listValues = new List<string>();
                foreach (CheckItemResult item in CheckItemResults)
                {
                    listValues.Add(item.CheckItemResultValue);
                }

                // Priority runs B, G, E, D, C, F, then A. The && binds tighter than ||, so a blank
                // item result counts as B only when the empty-means-fail setting is on. For
                // example, results {"A","E","F"} give "E：需复检确认", and an empty list gives "A：合格".
                if (listValues.Contains("B") || ZrApplicationMap.ApplicationData.IsEmptyCheckResultEqualDisqualification && listValues.Contains(""))
                    cmbCheckResultValue.Text = "B：不合格";
                else if (listValues.Contains("G"))
                    cmbCheckResultValue.Text = "G：不符合设计要求";
                else if (listValues.Contains("E"))
                    cmbCheckResultValue.Text = "E：需复检确认";
                else if (listValues.Contains("D"))
                    cmbCheckResultValue.Text = "D：低于强度等级";
                else if (listValues.Contains("C"))
                    cmbCheckResultValue.Text = "C：不做判定";
                else if (listValues.Contains("F"))
                    cmbCheckResultValue.Text = "F：符合设计要求";
                else
                    cmbCheckResultValue.Text = "A：合格";

            }	//end isConclusionAuto

            // The description is rebuilt in both modes from the current result text, standard text
            // and flow. It always overwrites whatever the user typed in the conclusion box.
            BllConclusionCreator bllConclusionCreator = new BllConclusionCreator(CheckItemResults, listCheckConclusionFormat,ZrApplicationMap.ApplicationData.FC1);
            bllConclusionCreator.DicAllCustomCtrlItem = this.DictAllCustomCtrlItem;
            //获取判定结论描述
            string conclusionDescribe = bllConclusionCreator.CreateConclusionDescribe(
                this.cmbCheckResultValue.Text, this.cmbCheckStandard.Text, this.NowAgeDay, ZrApplicationMap.ApplicationData.FC1);

            this.txbCheckResultContent.Text = conclusionDescribe;
        }

        /// <summary>
        /// 判定结论方式发生改变时执行，避免多次进入判定结立执行
        /// </summary>
        private void cmbCheckResultValue_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Re-runs CreateConclusion with the last stored results and control map, so the
            // description follows a manually chosen value.
            this.CreateConclusion(this.CheckItemResults, this.DictAllCustomCtrlItem);
        }

        private void btnSelectOtherPerson_Click(object sender, EventArgs e)
        {
            // When the main tester ID box is blank, null is passed instead of a split list.
            List<string> userCodesForSelected = null;
            if (!string.IsNullOrEmpty(this.txbCheckPersonID.Text.Trim()))
            {
                userCodesForSelected = this.txbCheckPersonID.Text.Split('、').ToList();
            }

            Dictionary<string, string> users = new ZrSystemManage.Helpers.User().GetUsers(this.txbCheckOtherPersonID.Text.Split('、').ToList(), userCodesForSelected);

            // A null result leaves both boxes unchanged. Otherwise codes and names are joined with
            // "、" from the same dictionary, so positions correspond.
            if (users != null)
            {
                this.txbCheckOtherPersonID.Text = string.Join("、", users.Keys.ToList());
                this.txbCheckOtherPerson.Text = string.Join("、", users.Values.ToList());
            }
        }

        private void btnSetWorkload_Click(object sender, EventArgs e)
        {
            // Reuses the cached task or reloads it. When none exists, a bare task holding only
            // this sample and code is passed to the assignment dialog.
            if (this.currentZrTaskInfo == null)
                this.currentZrTaskInfo = bllTrustCommonInfo.GetZrTaskInfo(this.SampleID, this.ZrCode,
                 ZrApplicationMap.ApplicationData.FC1);
            if (this.currentZrTaskInfo == null)
            {
                this.currentZrTaskInfo = new ZrTaskInfo()
                {
                    SampleID = this.SampleID,
                    ZRCode = this.ZrCode,
                };
            }

            List<ZrTaskInfo> listInfos = new List<ZrTaskInfo> { this.currentZrTaskInfo };

            ZrTrialTaskManage.GroupLeaderAllot.FormAllot frm = new ZrTrialTaskManage.GroupLeaderAllot.FormAllot(listInfos);

            frm.SetTask(false, true, false, false, false, false);

            // Only an OK result refreshes the other-tester boxes, through setTaskInfo, which
            // re-queries the task.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                setTaskInfo();
            }
        }

        private void btnSelectMachine_Click(object sender, EventArgs e)
        {
            // The current selection is loaded first so the selection dialog opens with it.
            if (this.currentUsingMachineIDs == null)
            {
                this.currentUsingMachineIDs = ZrCheckMahineFactory.CreateInstace().GetCurrentSelect(this.SampleID, NowAgeDay, ZrApplicationMap.ApplicationData.FC1);
            }

            Tuple<bool, List<T_MachineParamsSelected>> res = ZrCheckMahineFactory.CreateInstace().SelectCheckMachines(
                this.ZrCode, this.SampleID, this.NowAgeDay, this.currentUsingMachineIDs);

            // On confirmation the list and text are rebuilt from scratch in the returned order.
            // Entries are separated by ";" or a new line depending on this code's setting, with no
            // trailing separator. Dates use VerificationDate formatted as yyyy-MM-dd.
            if (res.Item1)
            {
                this.currentUsingMachineIDs=new List<int>();
                txbEquipmentInfo.Text = "";

                List<T_MachineParamsSelected> list = res.Item2;
                string split = string.Empty;

                if (bllCheckClassData.GetNoNewLine_MachInfo(ZrCode, ZrApplicationMap.ApplicationData.FC1))
                    split = ";";
                else
                    split = Environment.NewLine;


                for (int i = 0; i < list.Count; i++)
                {
                    currentUsingMachineIDs.Add(Convert.ToInt32(list[i].MachineID));
                    txbEquipmentInfo.Text += "试验仪器" + (i + 1) + "：" + list[i].MachineName + "  " + list[i].MachineType + "  " + list[i].MachineNumber + "  " + Convert.ToDateTime(list[i].VerificationDate).ToString("yyyy-MM-dd");
                    if (i < list.Count - 1)
                    {
                        txbEquipmentInfo.Text += split;
                    }
                }
            }

        }

        private void btnUseRecord_Click(object sender, EventArgs e)
        {
            // Loads the saved selection when none is held yet. An empty result shows a warning and
            // no dialog opens.
            if (currentUsingMachineIDs == null)
            {
                currentUsingMachineIDs = ZrCheckMahineFactory.CreateInstace().GetCurrentSelect(this.SampleID, NowAgeDay, ZrApplicationMap.ApplicationData.FC1);
            }

            if (currentUsingMachineIDs.NotHasItem())
            {
                MsgShow.MsgWarm("没有仪器数据。"); return;
            }

            // The dialog receives the code, sample, flow, tester name, machine IDs and both dates
            // as they stand on the form.
            ZrMachineManage.UseRecord.FormTrialDetails frm = new ZrMachineManage.UseRecord.FormTrialDetails(ZrCode,
                SampleID, NowAgeDay, txbCheckPersonName.Text, currentUsingMachineIDs, dtpCheckDateStart.Value, dtpCheckDateEnd.Value);

            frm.ShowDialog();
        }
    }
}
