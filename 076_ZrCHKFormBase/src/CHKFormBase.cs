/*
 * Base user control for check-type forms that binds input controls to table fields, loads and
 * saves their data, and drives the drag-layout designer. DataInitial records the form context,
 * then LoadDragSet applies the stored layout and builds DictCurrentCustomCtrlItem and listCtrlItem
 * from database settings plus per-control defaults. For data operation types it then creates
 * controlSetting and loads values between the virtual Before and After hooks. SaveData later turns
 * listCtrlItem into SQL through that same controlSetting, so DataInitial has to run first. Files
 * in the bbcs folder beside the executable can add, hide or remove controls and run compiled C#
 * hooks on load and before save.
 */
using DragControl;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Model;
using BRARITOR.Model.ICHK_LoadingDone;
using BRARITOR.Sample.Extend;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrCHK.Interface;
using ZrCheckClassSetting;
using ZrControl;
using FenmeFenSample;
using ZrWitnessManage;
using static BRARITOR.Base.CommonFunctions.CSharpCodeProviderHelper;

namespace ZrCHKFormBase
{
    /// <summary>
    /// 检测类型Form的基类
    /// </summary>
    public partial class CHKFormBase : UserControl, ZrCHK.Interface.IDragControl, ICheckClassOperate
    {
        public CHKFormBase()
        {
            InitializeComponent();
            // The one stopwatch is reused by DataInitial to time its three load phases one after
            // another.
            watch = new System.Diagnostics.Stopwatch();
        }

        #region 属性

        /// <summary>
        /// 是否第一次加载这个窗体
        /// </summary>
        protected bool IsFirstLoad
        {
            get
            {
                // Only a ChangeData session can count as a first load; every other operation type
                // reports false.
                if (this.OperationType != OperationTypeEnum.ChangeData) return false;

                // A first load is marked by the first sample row's SaveTime column holding the
                // text "1"; any other value means the record was saved before.
                if (this.CurrentSampleIDData != null && this.CurrentSampleIDData.Rows[0]["SaveTime"].ToString() == "1") return true;

                return false;
            }
        }

        public string ReportID
        {
            get
            {
                // The lookup result is cached, but an empty result is stored as "", so a form
                // without the box repeats the search on every read.
                if (string.IsNullOrEmpty(_reportID))
                {
                    // The search runs over the whole top-level form, nested children included, not
                    // just this control, because the report box lives outside it.
                    var findControl = this.TopLevelControl.Controls.Find("txbReportID", true);
                    if (findControl == null || findControl.Length == 0) _reportID = "";
                    else _reportID = findControl[0].Text;
                }
                return _reportID;
            }
        }

        #endregion

        #region  字段
        private readonly System.Diagnostics.Stopwatch watch;
        /// <summary>
        /// Selects the default table in getDefaultTableName and is the first key of every
        /// control-configuration query.
        /// </summary>
        public CHKFromTypeEnum CHKFromType;
        public string ZrCode;
        public string SampleCode;
        public string ZrCodeName;
        public string SampleID;
        public string TrustID;
        /// <summary>
        /// Backing cache for ReportID; empty means not yet found.
        /// </summary>
        private string _reportID;

        public SaveTypeEnum SaveType;

        public OperationTypeEnum OperationType;

        /// <summary>
        /// Set by DataInitial and used wherever a control's setting names no table of its own.
        /// </summary>
        private string defaultTableName;
        public string NowAgeDay;
        public string[] AllAgeDay = null;
        public string AllAgeDayString = null;
        public string CurrentItem;

        #endregion

        #region 拖控件工具相关事件

        /// <summary>
        /// Kept as a field because the menu lambda in OpenDragSet reads it when clicked, so a later
        /// assignment changes what that menu runs.
        /// </summary>
        public DragControl.Controller.SetControFieldHander setControFieldMethod;

        #endregion
        #region  控件动态设置

        //控件设置
        private ControlSetting controlSetting;

        //拖动相关
        private DragControl.Controller _controller = new DragControl.Controller();

        //控件配置数据访问
        private BllControlInfo bllControlInfo = new BllControlInfo();

        //所有控件配置
        public Dictionary<string, CtrlItem> DictAllCustomCtrlItem = new Dictionary<string, CtrlItem>();

        //当前界面控件配置
        public Dictionary<string, CtrlItem> DictCurrentCustomCtrlItem = new Dictionary<string, CtrlItem>();

        //已经存在的控件名称
        private Dictionary<string, CtrlItem> dicExistCtrlItem = new Dictionary<string, CtrlItem>();

        //当前界面检测项目全部系统配置
        private List<CtrlItem> listCtrlItem = new List<CtrlItem>();

        #endregion

        #region 事件
        public delegate void SelectedControlHandler(Dictionary<string, Control> dictControlsSelect);
        public delegate void CancelSelectedControlHandler(Dictionary<string, Control> dictControlsSelect);

        /// <summary>
        /// 有控件被选中时触发
        /// </summary>
        public event SelectedControlHandler SelectedControlEvent;
        /// <summary>
        /// 取消控件选中时触发
        /// </summary>
        public event CancelSelectedControlHandler CancelSelectedControlEvent;

        #endregion

        /// <summary>
        /// 设置界面一些属性 防闪烁
        /// </summary>
        private void init() {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// 编号信息
        /// </summary>
        public DataTable CurrentSampleIDData { get; set; }
        /// <summary>
        /// Not assigned anywhere in this class; callers or subclasses set it.
        /// </summary>
        public DataTable CurrentTrustIDData { get; set; }
        /// <summary>
        /// 拖动时自动生成结论数据信息的委托事件
        /// </summary>
        public event CreateConclusionHander CreateConclusionEnvent;
        /// <summary>
        /// 生成结论信息的委托
        /// </summary>
        public delegate void CreateConclusionHander();
        #region 背景拖动相关         
        /// <summary>
        /// 打开拖动设置
        /// </summary>
        public void OpenDragSet(DragControl.Controller.AddControlHander addControlMethod, DragControl.Controller.SetControFieldHander setControlFieldMethod, DragControl.Controller.DeleteControlHander deleteControlMethod, DragControl.Controller.SelectControlHander selectControlHander, DragControl.Controller.CancelSelectControlHander cancelSelectControlHander, DragControl.Controller.ShowControlPropertyMenuHandler showControlPropertyMenuHandler)
        {
            setControFieldMethod = setControlFieldMethod;
            // Maps each bound control name to its FieldText so the designer can label fields. Keys
            // come from a dictionary, so Add cannot meet a duplicate here.
            Dictionary<string, string> dictFiledCtrlString = new Dictionary<string, string>();
            foreach (string ctrlName in DictCurrentCustomCtrlItem.Keys)
            {
                dictFiledCtrlString.Add(ctrlName, DictCurrentCustomCtrlItem[ctrlName].FieldText);
            }
            // The field-setting handler is not passed in here; it reaches the controller only
            // through the menu event subscribed below.
            _controller.OpenDragSet(addControlMethod,  deleteControlMethod, dictFiledCtrlString, selectControlHander, cancelSelectControlHander, showControlPropertyMenuHandler);
            // Every call adds another subscription to the same _controller events, so calling
            // OpenDragSet twice makes each menu action run its handler twice.
            _controller.ClickFieldSettingMenuEvent += (sender) => { setControFieldMethod(sender); };
            _controller.DeleteControlMenuEvent += (sender) => { return deleteControlMethod(sender); };
            _controller.SelectControlMenuEvent += (sender) => { selectControlHander(sender); };
            _controller.CancelSelectControlMenuEvent += (sender) => { cancelSelectControlHander(sender); };
        }

        /// <summary>
        /// 保存拖动设置到数据库
        /// </summary>
        /// <returns>返回保存成功的文件地址</returns>
        public string SaveDragSet()
        {
            return _controller.SaveDragSet();
        }

        /// <summary>
        /// 关闭拖动设置
        /// </summary>
        public void CloseDragSet()
        {
            _controller.CloseDragSet();
        }

        /// <summary>
        /// 更新控件tag信息
        /// </summary>
        /// <param name="controls">更新的多个控件</param>
        public void UpdateControlTag(IList<Control> controls)
        {
            // Returns at once when NotHasItem reports nothing to update; otherwise each control's
            // tag is refreshed one at a time.
            if (controls.NotHasItem()) return;
            foreach (var item in controls)
            {
                _controller.UpdateControlTag(item);
            }
        }

        /// <summary>
        /// 更新控件tag信息
        /// </summary>
        /// <param name="control">更新的1个控件</param>
        public void UpdateControlTag(Control control)
        {
            // A null control is ignored rather than passed to the controller.
            if (control == null) return;
            _controller.UpdateControlTag(control);
        }

        #endregion

        #region 控件加载系统设置

        /// <summary>
        /// 获取界面所有控件的配置
        /// </summary>
        private void getAllCtrllItem()
        {
            // All three collections are rebuilt, so a reload starts clean; anyone holding the old
            // DictCurrentCustomCtrlItem instance keeps the stale one.
            listCtrlItem = new List<CtrlItem>();
            DictCurrentCustomCtrlItem = new Dictionary<string, CtrlItem>();
            dicExistCtrlItem = new Dictionary<string, CtrlItem>();
            // Settings are keyed by form type, ZrCode, ApplicationData.FC1 and TrustID, so
            // DataInitial must have set these first.
            var list = bllControlInfo.GetCheckClassFieldSet(CHKFromType, ZrCode, ApplicationData.FC1, TrustID);
            if (list != null)
            {
                foreach (var item in list)
                {
                    // Settings whose control is not on this form, at any depth, are dropped.
                    var ctrl = Controls.Find(item.ControlName, true).FirstOrDefault();
                    if (ctrl != null)
                    {
                        // The stored item is changed in place: with NowAgeDay "28", a field name
                        // "Strength@Day" becomes "Strength28".
                        if (item.FieldName.Contains("@Day"))
                        {
                            item.FieldName = item.FieldName.Replace("@Day", NowAgeDay);
                        }

                        // When two settings name the same control, the first wins, an error box is
                        // shown, and the later one is skipped.
                        if (DictCurrentCustomCtrlItem.ContainsKey(item.ControlName))
                        {  
                            MsgShow.MsgError($"{this.GetType().FullName} 表:{item.TableOrder} 控件:{item.ControlName} 配置重复，请联系管理员修正。","系统消息");
                            continue;
                        }
                        DictCurrentCustomCtrlItem.Add(item.ControlName, item);
                    }
                }
            }
            // After the database settings are in, the control tree is walked to bind them and to
            // add defaults for controls that have no setting.
            addControl(this);
        }

        /// <summary>
        /// Recursive walk that attaches each writable control to its setting. dicExistCtrlItem is
        /// used only as a seen-set, with null values, so a control name is bound at most once.
        /// </summary>
        private void addControl(Control parent)
        {
            foreach (Control item in parent.Controls)
            {
                //判断是否为可写控件
                if (SysWriteControlMap.IsWirteControl(item))
                {
                    //判断控件配置里是否有该配置
                    if (DictCurrentCustomCtrlItem.ContainsKey(item.Name) && !dicExistCtrlItem.ContainsKey(item.Name))
                    {
                        // A configured control gets its live instance and a resolved table name,
                        // falling back to defaultTableName, and joins listCtrlItem, the list that
                        // load and save act on.
                        DictCurrentCustomCtrlItem[item.Name].Ctrl = item;
                        DictCurrentCustomCtrlItem[item.Name].TableOrder = SysWriteControlMap.getTableName(DictCurrentCustomCtrlItem[item.Name].TableOrder, defaultTableName);
                        listCtrlItem.Add(DictCurrentCustomCtrlItem[item.Name]);
                        dicExistCtrlItem.Add(item.Name, null);
                    }
                    else
                    {
                        //获取控件的系统设置信息
                        CtrlItem ci = SysWriteControlMap.GetOrigCtrlItem(item, NowAgeDay, defaultTableName, OperationType);
                        // A writable control without a setting is kept only when the system map
                        // gives it a field name; it is then added both to listCtrlItem and to
                        // DictCurrentCustomCtrlItem.
                        if (!string.IsNullOrEmpty(ci.FieldName) && !dicExistCtrlItem.ContainsKey(ci.ControlName))
                        {
                            ci.Ctrl = item;
                            listCtrlItem.Add(ci);
                            dicExistCtrlItem.Add(ci.ControlName, null);
                            DictCurrentCustomCtrlItem.Add(ci.ControlName, ci);
                        }
                    }
                }
                // Containers are searched even when they are writable themselves, so nested inputs
                // are never missed.
                if (item.Controls.Count > 0)
                {
                    addControl(item);
                }
            }
        }

        /// <summary>
        /// 加载拖动设置
        /// </summary>
        /// <param name="isUISetting">是否为界面设置</param>
        public void LoadDragSet(bool isUISetting)
        {
            // Designer mode replaces the caller's OperationType before the hook runs, so
            // ControlAllAfter and later steps see UISetting.
            if (isUISetting) OperationType = OperationTypeEnum.UISetting;
            ControlAllAfter();
            // The saved layout and user-added controls are fetched, and user button captions are
            // prepared, before the controller places them on this form.
            string controlSet = bllControlInfo.GetControlSet(CHKFromType, ZrCode, ApplicationData.FC1, TrustID);
            List<DragControl.UserAddedControlInfo> userAddedControls = bllControlInfo.GetUserAddedControls(CHKFromType, ZrCode, ApplicationData.FC1, TrustID);
            bllControlInfo.ProcessUserAddedButtonsText(userAddedControls, CHKFromType, ZrCode, ApplicationData.FC1, TrustID);
            _controller.LoadDragSet(this, controlSet, userAddedControls, isUISetting);
            // Binding must follow the layout load, so that moved or user-added controls are found
            // by name; setControlInfo then pushes each setting onto its control.
            getAllCtrllItem();
            setControlInfo();
        }

        /// <summary>
        /// 设置控件的配置信息
        /// </summary>
        private void setControlInfo()
        {
            foreach (string ctrlName in DictCurrentCustomCtrlItem.Keys)
            {
                // Entries without a live control, such as settings whose control is absent, are
                // skipped.
                if (DictCurrentCustomCtrlItem[ctrlName].Ctrl != null)
                {
                    SysWriteControlMap.SetControlInfo(DictCurrentCustomCtrlItem[ctrlName].Ctrl, DictCurrentCustomCtrlItem[ctrlName]);
                }
            }
        }

        #endregion

        #region 数据加载相关

        /// <summary>
        /// 保存前的校验
        /// </summary>
        public virtual BaseResult BeforeSave()
        {
            // The default accepts every save; subclasses override it to block one with a failed
            // result.
            return BaseResultInstance.Ok(null);
        }

        /// <summary>
        /// Collects the SQL for all mapped fields. An InTime save builds an insert (column and value
        /// lists) and any other save an update (changed fields only). On failure the three SQL dictionaries come back null, while
        /// listFieldUpdateInfo may still hold what ControlSave produced. controlSetting is only
        /// created by DataInitial for the data operation types.
        /// </summary>
        public bool SaveData(out Dictionary<string, StringBuilder> dictSqlFront, out Dictionary<string, StringBuilder> dictSqlBehind, out Dictionary<string, List<SqlParameter>> dictSqlParam, out List<FieldUpdateInfo> listFieldUpdateInfo)
        {
            Dictionary<string, StringBuilder> tempDictSqlFront = new Dictionary<string, StringBuilder>();
            Dictionary<string, StringBuilder> tempDictSqlBehind = new Dictionary<string, StringBuilder>();
            Dictionary<string, List<SqlParameter>> tempDictSqlParam = new Dictionary<string, List<SqlParameter>>();
            listFieldUpdateInfo = new List<FieldUpdateInfo>();

            bool issuccess = false;
            // With no list, issuccess stays false and every SQL output comes back null.
            if (listCtrlItem != null)
            {
                // An InTime save becomes an insert and any other save type an update; ControlSave
                // fills the temporaries and the field-change list.
                issuccess = controlSetting.ControlSave(listCtrlItem, SaveType == SaveTypeEnum.InTime ? CtrlIniTypeEnum.Insert : CtrlIniTypeEnum.Update, out tempDictSqlFront, out tempDictSqlBehind, out tempDictSqlParam, out listFieldUpdateInfo);
            }
            if (issuccess)
            {
                // The dictionaries are handed out only on success, so callers can treat null as
                // failure.
                dictSqlFront = tempDictSqlFront;
                dictSqlBehind = tempDictSqlBehind;
                dictSqlParam = tempDictSqlParam;
                return true;
            }
            else
            {
                dictSqlFront = null;
                dictSqlBehind = null;
                dictSqlParam = null;
                return false;
            }
        }

        #region 初始化数据相关

        /// <summary>
        /// 初始化显示数据
        /// </summary>
        /// <param name="chkFromType">检测类型窗体类型</param>
        /// <param name="zrCode">检测类型编号</param>
        /// <param name="sampleID">样品编号</param>
        /// <param name="nowAgeDay">龄期</param>
        /// <param name="saveType">保存类型</param>
        /// <param name="operationType">操作类型</param>
        /// <param name="sampleData">该试验编号数据集</param>
        public void DataInitial(CHKFromTypeEnum chkFromType, string zrCode, string zrCodeName, string sampleID, string nowAgeDay, SaveTypeEnum saveType, OperationTypeEnum operationType, DataTable sampleData)
        {
            // Context fields are set before LoadDragSet because the configuration queries and
            // binding read ZrCode, CHKFromType, TrustID, NowAgeDay and defaultTableName.
            this.CurrentSampleIDData = sampleData;
            SampleID = sampleID;
            NowAgeDay = nowAgeDay;
            // Uses the parameters directly, so it works before CHKFromType and ZrCode are
            // assigned; it throws when a project-level form type has no table configured.
            defaultTableName = getDefaultTableName(chkFromType, zrCode);
            CHKFromType = chkFromType;
            ZrCode = zrCode;
            ZrCodeName = zrCodeName;
            SaveType = saveType;
            OperationType = operationType;
            if (sampleData != null && sampleData.Rows.Count > 0)
            {
                // With no rows, TrustID keeps whatever value it had before.
                TrustID = sampleData.Rows[0]["TrustID"].ObjectToString();
            }
            LoadDragSet(false);
            // Control, UISetting and Inint sessions stop after layout binding; only the remaining
            // types load data and wire user buttons.
            if (operationType != OperationTypeEnum.Control && operationType != OperationTypeEnum.UISetting && operationType != OperationTypeEnum.Inint)
            {
                // The first argument tells ControlSetting whether this is a ChangeData session,
                // which SaveData and ControlLoad then rely on.
                controlSetting = new ControlSetting(operationType == OperationTypeEnum.ChangeData, sampleData, zrCode, sampleID);
                watch.Start();
                DataInitialAddtionBefore();
                watch.Stop();
                System.Diagnostics.Debug.WriteLine("耗时:"+watch.ElapsedMilliseconds.ToString());
                // Restart zeroes and restarts the watch, so each debug line reports one phase
                // alone: hook before, control load, hook after.
                watch.Restart();
                // Fills the controls in listCtrlItem from the data source in loading mode.
                controlSetting.ControlLoad(listCtrlItem, CtrlIniTypeEnum.Loading, ApplicationData.FC1);
                watch.Stop();
                System.Diagnostics.Debug.WriteLine("耗时:" + watch.ElapsedMilliseconds.ToString());
                watch.Restart();
                // The base version fixes table names, so overrides should call it to keep that
                // step.
                DataInitialAddtionAfter();
                watch.Stop();
                System.Diagnostics.Debug.WriteLine("耗时:" + watch.ElapsedMilliseconds.ToString());

                // User buttons are wired last, after their text may have been reset by the load.
                initUserButtonEvent();
            }
        }

        /// <summary>
        /// 初始化用户自定义的按钮的点击事件
        /// </summary>
        private void initUserButtonEvent()
        {
            var dt = bllControlInfo.GetUserAddedButtons(CHKFromType, ZrCode, ApplicationData.FC1, TrustID);
            // Nothing to wire when the configuration has no rows.
            if (dt.NotHasRows()) return;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Only direct children of this control are searched, matched by exact name; a
                // button inside a panel is not found.
                var button = this.Controls.OfType<Button>().FirstOrDefault(x => x.Name == dt.Rows[i]["ControlName"].ToString());
                if (button == null) continue;
                // The configured caption overrides the designer text.
                if (button.Text != dt.Rows[i]["ButtonText"].ToString()) button.Text = dt.Rows[i]["ButtonText"].ToString();
                // EventClassify is unboxed as int and then cast, so the column must hold an int.
                var eventType = (UserButtonEventEnum)(int)dt.Rows[i]["EventClassify"];
                if (eventType == UserButtonEventEnum.样品查询事件)
                {
                    // Declared inside the loop, so each button's lambda captures its own query
                    // number.
                    int no = dt.Rows[i]["InParams"].ObjectToInt();
                    button.Click += (s, e) => QuerySampleBase(no);
                }
                else if (eventType == UserButtonEventEnum.见证操作等人员查询事件)
                {
                    // InParams selects the witness query; OutParams lists the target control
                    // names.
                    var inParams = dt.Rows[i]["InParams"].ObjectToString();
                    var outParams = dt.Rows[i]["OutParams"].ObjectToString();
                    if (inParams.IsBlank() || outParams.IsBlank()) return;
                    button.Click += (s, e) =>
                    {
                        // A null result means nothing was chosen, and the form is left unchanged.
                        T_SYS_Witness witness = HelperStatic.SelectWitnessModel(inParams);
                        if (witness == null) return;
                        // Positions map to witness number, name, unit and phone. For
                        // "txbNo,,txbUnit", the number and unit are set and the blank second entry
                        // is skipped.
                        var paramss = outParams.Split(',');
                        if (paramss.NotHasItem()) return;
                        // Targets are looked up in DictAllCustomCtrlItem, not in the current-form
                        // dictionary.
                        if (paramss[0].IsNotBlank() && DictAllCustomCtrlItem.ContainsKey(paramss[0])) DictAllCustomCtrlItem[paramss[0]].Ctrl.Text = witness.WitnessNO;
                        if (paramss.Length > 1)
                        {
                            if (paramss[1].IsNotBlank() && DictAllCustomCtrlItem.ContainsKey(paramss[1])) DictAllCustomCtrlItem[paramss[1]].Ctrl.Text = witness.WitnessName;
                        }
                        if (paramss.Length > 2)
                        {
                            if (paramss[2].IsNotBlank() && DictAllCustomCtrlItem.ContainsKey(paramss[2])) DictAllCustomCtrlItem[paramss[2]].Ctrl.Text = witness.WitnessUnit;
                        }
                        if (paramss.Length > 3)
                        {
                            if (paramss[3].IsNotBlank() && DictAllCustomCtrlItem.ContainsKey(paramss[3])) DictAllCustomCtrlItem[paramss[3]].Ctrl.Text = witness.WitnessTel;
                        }
                    };
                }
            }
        }

        /// <summary>
        /// 控件数据初始加载之前的数据
        /// </summary>
        public virtual void DataInitialAddtionBefore()
        {
        }

        /// <summary>
        /// 控件数据初始化加载后的内容
        /// </summary>
        public virtual void DataInitialAddtionAfter()
        {
            // Table names are corrected only after the data load, so loading still uses the names
            // resolved at bind time.
            resetControlTableName();
        }

        /// <summary>
        /// 加载完第一层级的数据信息之后，用于初始化后续界面的数据
        /// </summary>
        public virtual void AllDataInitialAddtionAfterOverride()
        {
        }

        /// <summary>
        /// 系统加载第一层级数据后，用于初始化后续界面的数据
        /// </summary>
        public void AllDataInitialAddtionAfter()
        {
            // Subclass initialisation runs before calculation events are attached, so filling
            // fields does not fire the calculations.
            AllDataInitialAddtionAfterOverride();
            SetCalculateEvent();
        }

        #endregion

        /// <summary>
        /// Empty hook for subclasses to run code when the form is shown.
        /// </summary>
        public virtual void Shown()
        {
        }

        /// <summary>
        /// 如果是检测类型试验页或者是委托页，需要根据FC1设置表名
        /// </summary>
        private void resetControlTableName()
        {
            // Only types whose full name ends in UcSampleInfo or UcProcessInfo are adjusted; every
            // other form returns at once.
            if (!this.GetType().FullName.EndsWith("UcSampleInfo") && !GetType().FullName.EndsWith("UcProcessInfo")) return;
            string[] tablenamesArray = ZrCode.TableNamesArray(ApplicationData.FC1);
            if (tablenamesArray == null || tablenamesArray.Length == 0) return;
            foreach (var item in DictCurrentCustomCtrlItem)
            {
                // A TableOrder that already matches a table for this FC1 is left alone.
                if (Array.IndexOf(tablenamesArray, item.Value.TableOrder) > -1)
                {
                    continue;
                }
                // Otherwise the first table whose name starts with TableOrder is taken: "T_A" with
                // tables "T_AB" and "T_A2" becomes "T_AB".
                foreach (string table in tablenamesArray)
                {
                    if (table.IsNotBlank() && table.StartsWith(item.Value.TableOrder))
                    {
                        item.Value.TableOrder = table;
                        break;
                    }
                }

            }
        }

        /// <summary>
        /// 设置计算事件
        /// </summary>
        public virtual void SetCalculateEvent()
        {
        }

        /// <summary>
        /// 清空控件内容
        /// </summary>
        public void ClearControlText()
        {
            ClearControlText(this);
        }

        /// <summary>
        /// 清空控件内容
        /// </summary>
        /// <param name="parent">控件的父级控件</param>
        public virtual void ClearControlText(Control parent)
        {
            // Writable controls are cleared and not entered; other containers are searched
            // recursively.
            foreach (Control item in parent.Controls)
            {
                if (SysWriteControlMap.IsWirteControl(item))
                {
                    SysWriteControlMap.ClearControlText(item);
                }
                else if (item.Controls.Count > 0)
                {
                    ClearControlText(item);
                }
            }
        }

        /// <summary>
        /// 获取控件配置
        /// </summary>
        /// <param name="ControlName">控件名称</param>
        /// <returns>返回控件对应的设置</returns>
        public CtrlItem GetControlItem(string ControlName)
        {
            // Unknown names return null instead of throwing.
            if (DictCurrentCustomCtrlItem.ContainsKey(ControlName))
            {
                return DictCurrentCustomCtrlItem[ControlName];
            }
            return null;
        }

        /// <summary>
        /// Types are compared by exact runtime type, so a subclass not listed here is not toggled.
        /// </summary>
        private static List<Type> temptypes = new List<Type>
        {
            typeof(ZrDynamicTextBox),
            typeof(ZrDateTimePicker),
            typeof(ZrDynamicCheckBox),
            typeof(ZrDynamicComboBox),
            typeof(ZrDynamicNumericUpDown),
            typeof(ZrDynamicRichTextBox),
            typeof(Button),
            typeof(TextBox),
            typeof(RichTextBox),
            typeof(MaskedTextBox),
            typeof(CheckBox),
            typeof(RadioButton),
            typeof(ComboBox),
            typeof(NumericUpDown),
            typeof(DateTimePicker),
            typeof(LinkLabel)
        };

        public void SetCtrlsEnable(Control ctrl, bool enabled)
        {
            if (ctrl == null) return;
            if (temptypes.Contains(ctrl.GetType()))
            {
                // Disabling means setting read-only through the map, not setting Enabled.
                SysWriteControlMap.SetCtrlReadOnly(ctrl, !enabled);
            }
            // Children are visited whether or not the parent matched, so a whole panel can be
            // toggled from its root.
            foreach (Control item in ctrl.Controls)
                SetCtrlsEnable(item, enabled);
        }

        #region 窗体相关设置

        /// <summary>
        /// Empty hook for subclasses.
        /// </summary>
        public virtual void ControlAll()
        {
        }

        /// <summary>
        /// Called at the start of LoadDragSet, before layout and binding.
        /// </summary>
        public virtual void ControlAllAfter()
        {
        }

        public void SetControlColor(Dictionary<string, Color> DicControlBackColor)
        {
            // Names that are unknown or not bound to a live control are ignored.
            foreach (var controlColor in DicControlBackColor.Keys)
            {
                if (DictCurrentCustomCtrlItem.ContainsKey(controlColor) && DictCurrentCustomCtrlItem[controlColor].Ctrl != null)
                {
                    DictCurrentCustomCtrlItem[controlColor].Ctrl.BackColor = DicControlBackColor[controlColor];
                }
            }
        }

        public delegate void ControlDoubleClickHander(string ControlName);

        public void SetControlDoubleClickEvent(Dictionary<string, ControlDoubleClickHander> DicControlClick)
        {
            foreach (var controlClick in DicControlClick.Keys)
            {
                // The name captured by the lambda is passed to the handler, which reads the
                // dictionary entry when the control is clicked.
                string controlName = controlClick;
                if (DictCurrentCustomCtrlItem.ContainsKey(controlClick) && DictCurrentCustomCtrlItem[controlClick].Ctrl != null)
                {
                    // Each call adds one more handler, so repeated calls make a double click run
                    // several times.
                    DictCurrentCustomCtrlItem[controlClick].Ctrl.MouseDoubleClick += (sender, e) =>
                    {
                        DicControlClick[controlName](controlName);
                    };
                }
            }
        }

        public void SetControlData(Dictionary<string, string> DicControlValue)
        {
            foreach (var controlC in DicControlValue.Keys)
            {
                // As with colours, unknown or unbound names are skipped silently.
                if (DictCurrentCustomCtrlItem.ContainsKey(controlC) && DictCurrentCustomCtrlItem[controlC].Ctrl != null)
                {
                    SysWriteControlMap.SetCtrlValue(DictCurrentCustomCtrlItem[controlC].Ctrl, DicControlValue[controlC]);
                }
            }
        }

        #endregion

        #region 业务方法

        /// <summary>
        /// Empty hooks subclasses override to react to values pushed from outside.
        /// </summary>
        public virtual void NoticeValueChange(Dictionary<string, string> DicValue)
        {
        }

        public virtual void NoticeParamValueChange(Dictionary<string, string> DicValue)
        {
        }

        private string getDefaultTableName(CHKFromTypeEnum CHKFromType, string ZrCode)
        {
            // The three common form types share one fixed table. The three project types use the
            // first table listed for ZrCode under FC1, and any other type gets "".
            switch (CHKFromType)
            {
                case CHKFromTypeEnum.委托公共控件:
                case CHKFromTypeEnum.试验公共工程信息控件:
                case CHKFromTypeEnum.试验公共控件:
                    return "T_CK_CheckCommonInfo";

                case CHKFromTypeEnum.检测项目委托控件:
                case CHKFromTypeEnum.检测项目试验信息控件:
                case CHKFromTypeEnum.检测项目报告信息控件:
                    var names = ZrCode.TableNames(ApplicationData.FC1);
                    if (names == null || names.Count == 0) throw new Exception($"ZrCode:{ZrCode} 没有设置对应的数据表，请联系管理员。");
                    return names[0];

                default:
                    return "";
            }
        }

        #endregion

        /// <summary>
        /// 设置组合生成结论的控件
        /// </summary>
        /// <param name="ListControl"></param>
        public void SetConclusionControl(List<string> ListControl)
        {
            // Names missing from the dictionary are skipped; each match gets a LostFocus handler
            // that raises CreateConclusionEnvent only when someone has subscribed.
            foreach (var item in ListControl)
            {
                if (DictCurrentCustomCtrlItem.ContainsKey(item))
                {
                    DictCurrentCustomCtrlItem[item].Ctrl.LostFocus += (sender, e) =>
                    {
                        if (CreateConclusionEnvent != null)
                        {
                            CreateConclusionEnvent();
                        }
                    };
                }
            }
        }

        #endregion

        /// <summary>
        /// 外部调用刷新方法
        /// </summary>
        public virtual void NoticeValueChange()
        {
        }

        /// <summary>
        /// 查询记录时 请求打开查询见证人或配合比人员 窗体
        /// </summary>
        /// <param name="classify">查询类型（配合比人 or 见证人）</param>
        public bool QueryPerson(string classify)
        {
            return true;
        }


        /// <summary>
        /// 查询样品信息 同查询委托/试验信息
        /// </summary>
        /// <param name="queryNO">查询类型（查询样品信息或检测类型编号、或样品名称）</param>
        public bool QuerySampleBase(int queryNO)
        {
            // A null result returns false. If Item1 is true, true is returned and nothing is
            // filled; otherwise Item3 maps control names to text.
            var result = FenmeFenSampleFactory.QuerySample(ZrCode, queryNO);
            if (result == null) return false;

            if (result.Item1) return true;
            else
            {
                if (result.Item3 != null)
                {
                    foreach (var key in result.Item3.Keys)
                    {
                        if (DictCurrentCustomCtrlItem.ContainsKey(key))
                        {
                            // Only keys bound on this form receive text.
                            DictCurrentCustomCtrlItem[key].Ctrl.Text = result.Item3[key];
                        }
                    }
                }
                return true;
            }
        }

        #region 动态的创建控件，JSON内存储创建控件时需要的所有参数

        /// <summary>
        /// 处理结束时，动态的创建控件，JSON内存储创建控件时需要的所有参数
        /// </summary>
        /// <param name="control"></param>
        public void ProcessUserControl(Control control)
        {
            // The file name is built from this type's namespace: a CHKProessFormBase subclass in
            // namespace "Foo" reads bbcs\Foo.TrialLoadingDoneJson.json, and any other form reads
            // the Trust file.
            var filepath = Path.Combine(Application.StartupPath, "bbcs");
            string clfilename = this.GetType().Namespace;
            if (this is CHKProessFormBase)
            {
                clfilename += ".TrialLoadingDoneJson";
            }
            else
            {
                clfilename += ".TrustLoadingDoneJson";
            }
            filepath = Path.Combine(filepath, clfilename + ".json");
            // A missing or empty file means nothing to change.
            if (!File.Exists(filepath)) return;
            var json = File.ReadAllText(filepath);
            if (string.IsNullOrEmpty(json)) return;
            var Classifys = JsonConvert.DeserializeObject<ControlInfoJson[]>(json);
            // Actions run in a fixed order: create, then hide, then remove. Hide and remove search
            // the whole tree, so they also reach controls created by this same file.
            var adds = Classifys.Where(i => i.Classify == ControlOperate.Create);
            if (adds != null && adds.Count() > 0)
            {
                foreach (var item in adds)
                {
                    foreach (var controlDetails in item.Controls)
                    {
                        createUserControl(control, controlDetails);
                    }
                }

            }
            var hides = Classifys.Where(i => i.Classify == ControlOperate.Hide);
            if (hides != null && hides.Count() > 0)
            {
                foreach (var item in hides)
                {
                    foreach (var controlDetails in item.Controls)
                    {
                        var findHtemp = control.Controls.Find(controlDetails.ControlName, true);
                        if (findHtemp.Length > 0)
                        {
                            findHtemp[0].Visible = false;
                        }
                    }
                }
            }
            var disposes = Classifys.Where(i => i.Classify == ControlOperate.Remove);
            if (disposes != null && disposes.Count() > 0)
            {
                foreach (var item in disposes)
                {
                    foreach (var controlDetails in item.Controls)
                    {
                        var findDtemp = control.Controls.Find(controlDetails.ControlName, true);
                        if (findDtemp.Length > 0)
                        {
                            // Dispose also takes the control out of its parent's collection.
                            findDtemp[0].Dispose();
                        }
                    }
                }
            }
        }

        private void createUserControl(Control parent, ControlInfoDetails config)
        {
            var fieldName = config.FieldName;
            // Text and date types read CurrentSampleIDData, so it must be set beforehand; a value
            // is copied only when a first row exists and the field column is present.
            Control newControl = null;
            switch (config.ControlType)
            {
                // 单行文本框 maps to a single-line text box bound to data, while Label文本 below
                // maps to a static caption that shows FieldText.
                case ControlTypeEnum.单行文本框:
                    newControl = new ZrDynamicTextBox();
                    if (CurrentSampleIDData.Rows.Count > 0 && CurrentSampleIDData.Columns.Contains(fieldName))
                    {
                        (newControl as TextBox).Text = CurrentSampleIDData.Rows[0][fieldName].ObjectToString();
                    }
                    break;
                case ControlTypeEnum.多行文本框:
                    newControl = new ZrDynamicTextBox();
                    (newControl as TextBox).Multiline = true;
                    if (CurrentSampleIDData.Rows.Count > 0 && CurrentSampleIDData.Columns.Contains(fieldName))
                    {
                        (newControl as TextBox).Text = CurrentSampleIDData.Rows[0][fieldName].ObjectToString();
                    }
                    break;
                case ControlTypeEnum.下拉框:
                    // Combo boxes are created empty with no preset value.
                    newControl = new ZrDynamicComboBox();
                    break;
                case ControlTypeEnum.日期:
                    // Dates are shown as year-month-day.
                    newControl = new ZrDateTimePicker();
                    (newControl as DateTimePicker).Format = System.Windows.Forms.DateTimePickerFormat.Custom;
                    (newControl as DateTimePicker).CustomFormat = "yyyy-MM-dd";
                    if (CurrentSampleIDData.Rows.Count > 0 && CurrentSampleIDData.Columns.Contains(fieldName))
                    {
                        (newControl as DateTimePicker).Value = CurrentSampleIDData.Rows[0][fieldName].ObjectToDate();
                    }
                    break;
                case ControlTypeEnum.Label文本:
                    newControl = new Label() { Text = config.FieldText };
                    break;
            }
            // Types outside this switch create nothing.
            if (newControl == null) return;
            parent.Controls.Add(newControl);
            newControl.Parent = parent;
            newControl.Name = config.ControlName;
            newControl.Location = config.Location;
            newControl.Size = config.Size;
            // The external info carries table, field, caption, length and format; only controls
            // implementing IZrControl receive it, so a Label does not.
            var ecI = new ZrControlExternalInfo()
            {
                ZrTable = config.TableName,
                ZrField = fieldName,
                ZrDescription = config.FieldText,
                ZrFieldLength = config.FieldLength,
                ZrFormat = config.Format,
            };
            if (newControl is IZrControl) (newControl as IZrControl).SetZrControlExternalInfo(ecI);
            var ci = new CtrlItem()
            {
                ControlName = config.ControlName,
                FieldText = config.FieldText,
                DataFormat = config.Format,
                FieldLength = config.FieldLength,
                FieldName = fieldName,
                FieldTypeString = config.FieldType,
                IsMust = false,
                IsReadOnly = false,
                TableOrder = config.TableName,
                Ctrl = newControl
            };
            // Add throws when the name is already bound. The new item joins
            // DictCurrentCustomCtrlItem only, while listCtrlItem, which SaveData passes to
            // ControlSave, is left as is.
            DictCurrentCustomCtrlItem.Add(config.ControlName, ci);
        }
        #endregion

        public virtual void LoadingDone()
        {
            try
            {
                ZrLog4Net.File.WriteLine($"ZrCHKFormBase virtual LoadingDone");
                // The script path follows the same naming as the JSON file but with a .cs ending,
                // e.g. bbcs\Foo.TrustLoadingDone.cs.
                var filepath = Path.Combine(Application.StartupPath, "bbcs");
                string clfilename = this.GetType().Namespace;
                if (this is CHKProessFormBase)
                {
                    clfilename += ".TrialLoadingDone";
                }
                else
                {
                    clfilename += ".TrustLoadingDone";
                }
                filepath = Path.Combine(filepath, clfilename + ".cs");
                if (!File.Exists(filepath)) return;
                Tuple<string, Assembly> tuple = null;
                // Base references every script gets; more come from the file's header.
                List<string> dlls = new List<string>()
                {
                    "System.dll",
                    "ZrProcessInterface.dll",
                    "ZrCHKFormBase.dll",
                    "System.Windows.Forms.dll",
                };
                string[] words = File.ReadAllLines(filepath);
                if (words.HasItem())
                {
                    // Only the leading block of "//dll:" lines is read.
                    // "//dll:Newtonsoft.Json.dll" adds "Newtonsoft.Json.dll", and the first other
                    // line ends the scan.
                    for (int i = 0; i < words.Length; i++)
                    {
                        if (words[i].StartsWith("//dll:"))
                        {
                            dlls.Add(words[i].Replace("//dll:", ""));
                        }
                        else break;
                    }
                }
                tuple = new CSharpCodeProviderHelper().CompileAssemblyDebuger(filepath, dlls);

                // An empty Item1 means the compile succeeded and Item2 holds the assembly;
                // otherwise Item1 is logged as the error text.
                if (string.IsNullOrEmpty(tuple.Item1))
                {
                    // The script must declare a type whose full name is namespace plus suffix,
                    // e.g. Foo.TrustLoadingDone, with a LoadingDone method taking this form and
                    // the SaveType.
                    var ob = tuple.Item2.CreateInstance(clfilename);
                    var method = ob.GetType().GetMethod("LoadingDone");
                    if (method == null) ZrLog4Net.File.WriteLine("实例化对象完成，获取方法 LoadingDone 为 null 。");
                    else method.Invoke(ob, new object[] { this, this.SaveType });
                }
                else ZrLog4Net.File.WriteLine(tuple.Item1);
            }
            catch (Exception ex)
            {
                // Any failure, whether compiling, creating or invoking, is logged and swallowed,
                // so loading continues.
                ZrLog4Net.File.WriteLine(ex.ToString());
                return;
            }
        }

        public virtual string ITrustBeforeSaveIsCanSave()
        {
            try
            {
                ZrLog4Net.File.WriteLine($"ZrCHKFormBase virtual ITrustBeforeSaveIsCanSave");
                var filepath = Path.Combine(Application.StartupPath, "bbcs");
                // The same pattern applies to bbcs\<namespace>.TrustBeforeSave.cs, but with no
                // "//dll:" header scan: only the base references are used.
                string clfilename = this.GetType().Namespace + ".TrustBeforeSave";
                filepath = Path.Combine(filepath, clfilename + ".cs");
                // Returns null when there is no script, when the script's IsCanSave returns null,
                // or when anything throws; compiler errors come back as the returned text.
                if (!File.Exists(filepath)) return null;
                Tuple<string, Assembly> tuple = null;
                string[] dlls = new string[]
                {
                    "System.dll",
                    "ZrProcessInterface.dll",
                    "ZrCHKFormBase.dll",
                    "System.Windows.Forms.dll",
                };
                tuple = new CSharpCodeProviderHelper().CompileAssemblyDebuger(filepath, dlls);

                if (string.IsNullOrEmpty(tuple.Item1))
                {
                    var ob = tuple.Item2.CreateInstance(clfilename);
                    var method = ob.GetType().GetMethod("IsCanSave");
                    // IsCanSave gets this form and the SaveType, and its result is returned as
                    // text.
                    var result = method.Invoke(ob, new object[] { this, this.SaveType });
                    return result != null ? result.ToString() : null;
                }
                else return tuple.Item1;
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteLine(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 获取检测类型业务默认支持
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        protected string GetCHKCalcConfig(string key)
        {
            // A blank ZrCode or key returns null without a lookup; otherwise the value comes from
            // the calc-config helper for ZrCode under FC1.
            if (ZrCode.IsBlank() || key.IsBlank()) return null;
            return ZrCheckClassSetting.CalcConfig.Helper.GetConfig(ZrCode, key, ApplicationData.FC1);
        }
    }
}
