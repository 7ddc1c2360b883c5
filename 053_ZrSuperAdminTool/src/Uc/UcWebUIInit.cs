/*
 * Lets a user pick a check-item project in the class tree, load that project's sample-info form
 * into the middle tab, and save the form's editable controls for web use. The form's direct child
 * controls are filtered through kvWebTrustConfig, which is built from the stored exclude and
 * show-list data and passed to the property grid. A save turns the remaining controls into a
 * layout JSON string and a list of field descriptors. Tree clicks set currentZrCode and
 * currentZrCodeDll, and init, initFilterControlDlls and the save helpers all read those fields. A
 * batch save goes through the multi-selected projects one at a time, reusing the same fields and
 * helpers.
 */
using DragControl;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using LorvoVel;
using ZrCHKCommonFrom;
using ZrCHKFormBase;
using ZrControl;
using ZrProcessInterface;
using BRARITOR.Sample.Extend;

namespace ZrSuperAdminTool.Uc
{
    public partial class UcWebUIInit : UserControl, ITool
    {
        /// <summary>
        /// Data access for this tool: reads the exclude list, the show list and the last save time,
        /// and writes the saved settings.
        /// </summary>
        readonly BllUcWebUIInit bllUcWebUIInit;
        string currentZrCode;//当前选中的ZRCode编码
        string currentZrCodeName;//当前选中的ZRCode名称
        /// <summary>
        /// Used as the key into the exclude and show-list dictionaries, both when they are read and
        /// when they are written back.
        /// </summary>
        string currentZrCodeDll;//当前选中的ZRCode编码的dll名称

        /// <summary>
        /// Per-control flags for the loaded project, keyed by control name; a name that appears in
        /// neither stored list has no entry.
        /// </summary>
        Dictionary<string, WebControlConfig> kvWebTrustConfig;
        CHKFormBase ucCheckClassTrustControl;//单个检测体风格
        List<ClassTreeOut> classTreeOuts;//委托过滤树被选集合
        public UcWebUIInit()
        {
            // Only tabPage2 is kept, so tabPage2.Controls[0] is always the loaded project form
            // that the rest of the class works on.
            InitializeComponent();

            tabControl1.TabPages.Remove(tabPage1);
            tabControl1.TabPages.Remove(tabPage3);

            // Must be created before initTree, because tree events lead to init, which calls
            // bllUcWebUIInit.
            bllUcWebUIInit = new BllUcWebUIInit();
            initTree();
            tabControl1.SelectedIndex = 1;

            zrPropertyGrid1.PropertyGrid.PropertyValueChanged += new PropertyValueChangedEventHandler(propertyGrid_PropertyValueChanged);
        }
        /// <summary>
        /// Tool registration values: always open, listed at index 5 and named "WebUIInit".
        /// </summary>
        bool ITool.IsOpen { get { return true; } }
        int ITool.Index { get { return 5; } }
        string ITool.GetName()
        {
            return "WebUIInit";
        }
        UserControl ITool.GetUserControl()
        {
            return this;
        }
        void propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
        }

        /// <summary>
        /// Fills the side grid for the clicked control, and wraps edit-type controls with the
        /// shared kvWebTrustConfig. That is the same dictionary that getExcludeList and getShowList
        /// read when saving.
        /// </summary>
        void showProperty(Control c)
        {
            if (c == null) return;
            zrPropertyGrid1.Clear();
            zrPropertyGrid1.Add(c);
            if (c is TextBoxBase || c is DateTimePicker || c is ComboBox || c is CheckBox)
            {
                zrPropertyGrid1.PropertyGrid.SelectedObject = new ZrPropertyWebControlBase(c, kvWebTrustConfig);
            }

            zrPropertyGrid1.Visible = true;
        }
        /// <summary>
        /// Rebuilds kvWebTrustConfig for the current project from two stored JSON objects, each
        /// mapping a dll name to a list of control names. It needs currentZrCode and
        /// currentZrCodeDll to be set already.
        /// </summary>
        void initFilterControlDlls()
        {
            if (kvWebTrustConfig == null) kvWebTrustConfig = new Dictionary<string, WebControlConfig>();
            // The same dictionary instance is cleared rather than replaced, so anything that
            // already holds a reference sees the new contents.
            if (kvWebTrustConfig.HasItem()) kvWebTrustConfig.Clear();

            #region 排除集合
            Dictionary<string, List<string>> dExcludeList = null;
            string excludeControlNames = bllUcWebUIInit.GetExcludeControlNames(CHKFromTypeEnum.Web, currentZrCode, ApplicationData.FC1);
            if (excludeControlNames.IsNotBlank())
                dExcludeList = JsonConvert.DeserializeObject<Dictionary<string, List<string>>>(excludeControlNames);
            #endregion

            #region 显示在列表集合
            Dictionary<string, List<string>> dShowList = null;
            string showListControlNames = bllUcWebUIInit.GetShowListControlNames(CHKFromTypeEnum.Web, currentZrCode, ApplicationData.FC1);
            if (showListControlNames.IsNotBlank())
                dShowList = JsonConvert.DeserializeObject<Dictionary<string, List<string>>>(showListControlNames);
            #endregion

            // If neither list is stored, the dictionary stays empty and both save helpers later
            // return null.
            if (dExcludeList.NotHasItem() && dShowList.NotHasItem()) return;

            if (dExcludeList.HasItem() && dExcludeList.ContainsKey(currentZrCodeDll))
            {
                foreach (var item in dExcludeList[currentZrCodeDll])
                {
                    // Dictionary.Add throws if the same control name appears twice in one dll's
                    // exclude list.
                    kvWebTrustConfig.Add(item, new WebControlConfig(item) { IsExclude = true });
                }
            }

            if (dShowList.HasItem() && dShowList.ContainsKey(currentZrCodeDll))
            {
                // Example: exclude ["a"] and show ["a","b"] give a:{IsExclude, IsShowList} and
                // b:{IsShowList}.
                foreach (var item in dShowList[currentZrCodeDll])
                {
                    //如果排除字典表中有该控件，则将IsShowList设置为true，防止覆盖IsExclude属性
                    if (kvWebTrustConfig.ContainsKey(item))
                        kvWebTrustConfig[item].IsShowList = true;
                    else
                        kvWebTrustConfig.Add(item, new WebControlConfig(item) { IsShowList = true });
                }
            }
        }

        void initTree()
        {
            // Event handlers are attached after Init, so only clicks made after setup reach this
            // control.
            checkClassTreeForUser1.Init(null, 0, null);
            checkClassTreeForUser1.CKTreeClickEvent += checkClassTreeForUser1_CKTreeClickEvent;
            checkClassTreeForUser1.CKTreeClickItemsEvent += checkClassTreeForUser1_CKTreeClickItemsEvent;
        }
        void checkClassTreeForUser1_CKTreeClickItemsEvent(List<ClassTreeOut> listClassTreeOut)
        {
            // Holds the multi-selected nodes that btnSaveAll_Click will process.
            classTreeOuts = listClassTreeOut;
        }
        void checkClassTreeForUser1_CKTreeClickEvent(ClassTreeOut classTreeOut)
        {
            // Nodes that are not check classes are ignored, and the current project stays loaded.
            if (classTreeOut.IsCheckClass)  //对检测项目才能显示。
            {
                classTreeOuts = null;//被单击，则认为全不在选中，该为选中自身。
                // Clicking the project that is already loaded clears the batch selection but does
                // not reload the form.
                if (currentZrCode == classTreeOut.ZrCode)
                {
                    return;
                }

                currentZrCode = classTreeOut.ZrCode;
                currentZrCodeName = classTreeOut.Name;
                currentZrCodeDll = BRARITOR.Sample.Extend.Extend.DllName(currentZrCode, ApplicationData.FC1);
                // init returns null on success or an error message. On failure the tab page is
                // left empty, so btnSave_Click shows its "no data" warning.
                string s = init();
                if (s.IsNotBlank())
                {
                    MsgShow.MsgError(s, "系统消息");
                }

                showLastSaveTime();
                // Must run after init, because it changes controls of the newly added form.
                appendMenu();
            }
        }
        void showLastSaveTime()
        {
            CHKFromTypeEnum fromTypeEnum = CHKFromTypeEnum.Web;

            string time = bllUcWebUIInit.GetLastSaveTime(fromTypeEnum, currentZrCode, ApplicationData.FC1);
            toolStripLabel1.Text = "上次保存：" + time;
        }
        void btnSave_Click(object sender, EventArgs e)
        {
            // This also covers the case where init failed and left no form in the tab page.
            if (tabPage2.Controls.Count == 0)
            {
                MsgShow.MsgWarm("没有可操作的数据。", "系统消息");
                return;
            }
            string strControlSetting = getControlSetting();
            List<CtrlItem> ctrlItems = getCtrlItems();


            CHKFromTypeEnum fromTypeEnum = CHKFromTypeEnum.Web;
            bool isOk = bllUcWebUIInit.Save(fromTypeEnum, currentZrCode, ApplicationData.FC1, strControlSetting,
                ApplicationData.MachineInfo, ctrlItems, getExcludeList(), getShowList());
            if (isOk)
            {
                MsgTips.Show("操作成功.", 2, ContentAlignment.MiddleCenter, 300);
            }
            else
            {
                MsgShow.MsgError("操作失败，详情请查看日志。", "系统消息");
            }
        }

        /// <summary>
        /// Prepares only the direct children of the loaded form for editing: turns them back on
        /// after SetCtrlsEnable(false), removes context menus, and clears items and text so the
        /// controls show no sample data. It then wires a click to showProperty.
        /// </summary>
        void appendMenu()
        {
            if (tabPage2.Controls.Count == 0) return;
            // Controls nested inside containers are not reached, and the save helpers use this
            // same one-level scan.
            foreach (Control item in tabPage2.Controls[0].Controls)
            {
                if (item is TextBoxBase || item is DateTimePicker ||
                       item is ComboBox || item is CheckBox)
                {
                    item.Enabled = true;
                    item.ContextMenuStrip = null;
                    if (item is ComboBox)
                    {
                        (item as ComboBox).Items.Clear();
                        (item as ComboBox).DropDownStyle = ComboBoxStyle.DropDownList;
                    }
                    // A CheckBox keeps its caption because that text is the label the user sees.
                    if (!(item is CheckBox)) item.Text = null;
                    if (item is DateTimePicker)  //DateTimePicker 没有MouseDown属性。
                    {
                        // MouseCaptureChanged is used here in place of Click to open the grid for
                        // DateTimePicker.
                        item.MouseCaptureChanged += (object s, EventArgs e) => showProperty(s as Control);
                    }
                    else
                    {
                        item.Click += (object s, EventArgs e) => showProperty(s as Control);
                    }
                }
            }
        }
        /// <summary>
        /// Replaces the form in tabPage2 with a new instance for currentZrCode. Returns a message
        /// when the instance can't be made or its ZrCode check fails, and null after the form is
        /// loaded.
        /// </summary>
        string init()
        {
            if (tabPage2.Controls.Count > 0)
            {
                // Disposing the old form also removes it from tabPage2.Controls, so Controls[0]
                // then refers to the new form.
                tabPage2.Controls[0].Dispose();
            }


            ICheckClassForm baseCheckClass = CheckClassGetInstance.GetCheckClassUIInstance(currentZrCode, ApplicationData.FC1, null);
            if (baseCheckClass == null)
            {
                return "未能加载项目的实例，请确认是否设置其执行程序。";
            }

            // 判断设置的执行程序是否对应项目的ZrCode编码
            if (ApplicationData.IsLoadingCHK_VerifyZrCode
                && !baseCheckClass.CheckCheckClass(currentZrCode))
            {
                return "此项目的ZrCode编码与执行程序的ZrCode编码不一致，请检查设置或者开启不验证ZrCode编码功能。";
            }

            //过滤列表
            initFilterControlDlls();
            ucCheckClassTrustControl = baseCheckClass.GetSampleInfoControl();
            // The form is hidden while it is added, docked and filled, and shown again only after
            // that.
            ucCheckClassTrustControl.Visible = false;
            tabPage2.Controls.Add(ucCheckClassTrustControl);
            ucCheckClassTrustControl.Parent = tabPage2;
            ucCheckClassTrustControl.Dock = DockStyle.Fill;
            ucCheckClassTrustControl.Visible = true;
            ucCheckClassTrustControl.DataInitial(CHKFromTypeEnum.Web, currentZrCode, BRARITOR.Sample.Extend.Extend.CKName(currentZrCode, ApplicationData.FC1), "", "", SaveTypeEnum.Add, OperationTypeEnum.SampleTask, null);
            // Everything is disabled here, and appendMenu later enables only the edit controls.
            ucCheckClassTrustControl.SetCtrlsEnable(ucCheckClassTrustControl, false);

            return null;
        }
        /// <summary>
        /// A control is saved only if it is an edit type and its kvWebTrustConfig entry is not
        /// marked IsExclude. Example: a TextBox flagged IsExclude returns false, a ComboBox with no
        /// entry returns true, and a Label returns false.
        /// </summary>
        bool isDo(Control c)
        {
            bool isDo = c is TextBoxBase || c is ComboBox || c is CheckBox || c is DateTimePicker || c is NumericUpDown;
            if (!isDo) return false;
            else
            {
                //排除
                if (kvWebTrustConfig.ContainsKey(c.Name))
                {
                    isDo = !kvWebTrustConfig[c.Name].IsExclude;
                }
            }
            return isDo;
        }

        /// <summary>
        /// Returns a JSON array of layout records (parent, name, size, location, visibility) for
        /// each control that isDo accepts, or "[]" if none pass.
        /// </summary>
        string getControlSetting()
        {
            List<DragControlSaveInfo> infos = new List<DragControlSaveInfo>();

            foreach (Control item in tabPage2.Controls[0].Controls)
            {
                if (isDo(item) == false) continue;

                DragControlSaveInfo info = new DragControlSaveInfo()
                {
                    ParentName = item.Parent.Name,
                    Name = item.Name,
                    Size = item.Size,
                    Location = item.Location,
                    Visable = item.Visible,
                    IsUserCreate = false
                };

                infos.Add(info);
            }
            return JsonConvert.SerializeObject(infos);
        }
        List<CtrlItem> getCtrlItems()
        {
            // The table name is used only to look up the column types for the fields bound to the
            // controls.
            string tableName = BRARITOR.Sample.Extend.Extend.TableNameFirst(currentZrCode, ApplicationData.FC1); //表名，主要是为了获取字段数据类型
            // Single quotes in the table name are doubled before it is placed in the EXEC text.
            DataTable dt = SQLObbeVik.QueryTable(string.Format("EXEC p_bratalin_getTableColumnsInfoSimple '{0}'", (tableName ?? "").Replace("'", "''")));//获取项目涉及主表的所有字段和类型

            // Controls that isDo accepts but that match none of the Zr types below keep only
            // ControlName and TabIndex, and their FieldName stays null.
            List<CtrlItem> ctrlItems = new List<CtrlItem>();
            foreach (Control item in tabPage2.Controls[0].Controls)
            {
                if (isDo(item) == false) continue;
                CtrlItem ci = new CtrlItem()
                {
                    ControlName = item.Name,
                    TabIndex = item.TabIndex
                };
                if (item is ZrDynamicRichTextBox)
                {
                    var t = item as ZrDynamicRichTextBox;
                    ci.FieldName = t.ZrField;
                    ci.DataFormat = t.ZrFormat;
                    ci.FieldLength = t.ZrFieldLength;
                    ci.FieldText = t.ZrDescription;
                    ci.ValidFormat = t.ZrVerify;
                    ci.IsMust = t.ZrIsNotNull;
                    ci.EnumType = t.ZrEnumType;
                    ci.IsReadOnly = t.ZrIsReadOnly;
                    ci.TableOrder = t.ZrTable;
                }
                else if (item is ZrDynamicComboBox)
                {
                    var t = item as ZrDynamicComboBox;
                    ci.FieldName = t.ZrField;
                    ci.DataFormat = t.ZrFormat;
                    ci.FieldLength = t.ZrFieldLength;
                    ci.FieldText = t.ZrDescription;
                    ci.ValidFormat = t.ZrVerify;
                    ci.IsMust = t.ZrIsNotNull;
                    ci.EnumType = t.ZrEnumType;
                    ci.IsReadOnly = t.ZrIsReadOnly;
                    ci.TableOrder = t.ZrTable;
                }
                else if (item is ZrDynamicTextBox)
                {
                    var t = item as ZrDynamicTextBox;
                    ci.FieldName = t.ZrField;
                    ci.DataFormat = t.ZrFormat;
                    ci.FieldLength = t.ZrFieldLength;
                    ci.FieldText = t.ZrDescription;
                    ci.ValidFormat = t.ZrVerify;
                    ci.IsMust = t.ZrIsNotNull;
                    ci.EnumType = t.ZrEnumType;
                    ci.IsReadOnly = t.ZrIsReadOnly;
                    ci.TableOrder = t.ZrTable;
                }
                else if (item is ZrDynamicCheckBox)
                {
                    var t = item as ZrDynamicCheckBox;
                    ci.FieldName = t.ZrField; ;
                    ci.FieldText = t.ZrDescription;
                    ci.TableOrder = t.ZrTable;
                }
                else if (item is ZrDateTimePicker)
                {
                    var t = item as ZrDateTimePicker;
                    ci.FieldName = t.ZrField;
                    ci.FieldText = t.ZrDescription;
                    ci.TableOrder = t.ZrTable;
                    // For a date picker the display format string is stored as the data format.
                    ci.DataFormat = t.CustomFormat;
                }
                else if (item is ZrDynamicNumericUpDown)
                {
                    var t = item as ZrDynamicNumericUpDown;
                    ci.FieldName = t.ZrField;
                    ci.FieldText = t.ZrDescription;
                    ci.TableOrder = t.ZrTable;
                }

                // A null FieldName is formatted as an empty string, so the filter compares against
                // ''.
                var ar = dt.Select(string.Format("字段名='{0}'", ci.FieldName));
                if (ar.HasRows()) //如果前面界面的字段比表的多他就获取不到类型
                {
                    // The type is filled only when exactly one column matches. Zero matches, which
                    // happens when the form has a field the table lacks, or several matches leave
                    // FieldTypeString unset.
                    if (ar.Length == 1)
                    {
                        ci.FieldTypeString = ar[0]["类型"].ToString();
                    }
                }

                ctrlItems.Add(ci);
            }
            return ctrlItems;
        }
        /// <summary>
        /// Rebuilds the stored exclude shape { currentZrCodeDll: [names] } from the flags, or
        /// returns null if no control is flagged.
        /// </summary>
        Dictionary<string, List<string>> getExcludeList()
        {
            if (kvWebTrustConfig.NotHasItem()) return null;

            List<string> excludeList = kvWebTrustConfig.Values.Where(i => i.IsExclude).Select(i => i.ControlName).ToList();
            if (excludeList.NotHasItem()) return null;

            Dictionary<string, List<string>> dExcludeList = new Dictionary<string, List<string>>();
            dExcludeList.Add(currentZrCodeDll, excludeList);
            return dExcludeList;
        }
        /// <summary>
        /// Same as getExcludeList, but built from the IsShowList flags.
        /// </summary>
        Dictionary<string, List<string>> getShowList()
        {
            if (kvWebTrustConfig.NotHasItem()) return null;

            List<string> showList = kvWebTrustConfig.Values.Where(i => i.IsShowList).Select(i => i.ControlName).ToList();
            if (showList.NotHasItem()) return null;

            Dictionary<string, List<string>> dShowList = new Dictionary<string, List<string>>();
            dShowList.Add(currentZrCodeDll, showList);
            return dShowList;
        }
        /// <summary>
        /// Saves every project selected in the tree, with progress shown in a modal log window.
        /// This overwrites currentZrCode, currentZrCodeName, currentZrCodeDll and the form in
        /// tabPage2, so afterwards they belong to the last project processed.
        /// </summary>
        void btnSaveAll_Click(object sender, EventArgs e)
        {
            if (classTreeOuts.NotHasItem())
            {
                MsgShow.MsgWarm("没有可保存的集合。", "系统消息");
                return;
            }

            CHKFromTypeEnum fromTypeEnum = CHKFromTypeEnum.Web;
            int index = 0;
            FormBatchLog f = new FormBatchLog();
            // The timer ticks once the dialog's message loop is running, and it is switched off at
            // the first tick. This makes the whole loop run once, inside ShowDialog.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 100;
            t.Enabled = true;
            t.Tick += delegate
            {
                t.Enabled = false;
                foreach (ClassTreeOut item in classTreeOuts)
                {
                    index++;
                    currentZrCode = item.ZrCode;
                    currentZrCodeName = item.Name;
                    // Example: with three projects, the second one shows "正在处理第2个[name]，共3个项目。".
                    f.Label1.Text = $"正在处理第{index}个[{item.Name}]，共{classTreeOuts.Count}个项目。";//显示处理进度
                    // Lets the label and log redraw between projects, because the loop runs on the
                    // UI thread.
                    Application.DoEvents();
                    try
                    {
                        currentZrCodeDll = BRARITOR.Sample.Extend.Extend.DllName(currentZrCode, ApplicationData.FC1);
                        string s = init();
                        if (s.IsNotBlank())
                        {
                            f.TextBox1.AppendText($"{item.Name} {s} {Environment.NewLine}");
                            // A project that fails to load is logged and skipped, and the loop
                            // goes on to the next one.
                            continue;
                        }
                        string strControlSetting = getControlSetting();
                        List<CtrlItem> ctrlItems = getCtrlItems();
                        bool isOk = bllUcWebUIInit.Save(fromTypeEnum, currentZrCode, ApplicationData.FC1, strControlSetting,
                            ApplicationData.MachineInfo, ctrlItems, getExcludeList(), getShowList());
                        if (isOk)
                        {
                            f.TextBox1.AppendText($"{currentZrCodeName} 保存成功。{Environment.NewLine}");
                        }
                        else
                        {
                            f.TextBox1.AppendText($"{currentZrCodeName} 保存失败，详情查看日志。{Environment.NewLine}");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions are caught per project, so one failure does not stop the
                        // batch.
                        f.TextBox1.AppendText($"{item.Name}{ex.Message}{Environment.NewLine}");
                    }
                }
            };
            f.ShowDialog();
        }

        void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        void web隐藏ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        void web显示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
    }
}
