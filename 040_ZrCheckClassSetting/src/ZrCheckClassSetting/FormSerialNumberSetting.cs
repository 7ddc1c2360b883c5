/*
 * Lets the user view, edit, save and import the numbering rules for sample, report, trust and
 * record numbers of the check classes picked in a tree. Tree clicks set the selected codes; the
 * business object `_bll` then loads the rows into four grids, one per tab. The sample and report
 * grids share one table, and the record and trust grids each get their own. Each Save press
 * validates and writes only the tab in view, by turning grid rows into models. A context menu
 * copies one row's settings to all items, and Import reads all four kinds of setting from an Excel
 * file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.SystemInfo;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrLog4Net;
using ZrUserFormBase;
using bratalinEnum = BRARITOR.Base.SystemInfo.bratalinEnum;

namespace ZrCheckClassSetting
{
    public partial class FormSerialNumberSetting : ZrUserFormBase.FormListBase
    {
        /// <summary>
        /// One business-layer instance serves every load and save on this form, on the UI thread
        /// and on the timer thread in showTestItemsList alike.
        /// </summary>
        BllCheckClass _bll = new BllCheckClass();

        /// <summary>
        /// The steps run in order. The tree must be initialised before its events matter, combo
        /// items and data sources must exist before any rows are bound so bound values can match,
        /// and the visible column list must be recorded before the first binding hides extra
        /// columns.
        /// </summary>
        public FormSerialNumberSetting()
        {
            InitializeComponent();
            lorvoVel1.Init();
            initControlsAndData();
            initDataGridView();
            
            // A single tree click remembers that one code so later single-item reloads can use it.
            // The grids reload only once construction is complete.
            lorvoVel1.CKTreeClickEvent += clickOne =>
            {
                currentZrCode = clickOne.ZrCode;
                if (baseIsLoadDone)
                {
                    initShowSetting();
                    initShowSettingTrustID();
                }
            };
            // A multi-select clears the single code and passes the whole list of codes instead, so
            // the list overloads of the loaders are used.
            lorvoVel1.CKTreeClickItemsEvent += clickItems =>
            {
                currentZrCode = string.Empty;
                List<string> listZrCode = clickItems.Select(aa => aa.ZrCode).ToList();
                if (baseIsLoadDone)
                {
                    initShowSetting(listZrCode);
                    initShowSettingTrustID(listZrCode);
                }
            };
            initReportIDEvent();
            // This is set last, so tree events raised while the form is still being built do not
            // start a load.
            baseIsLoadDone = true;
        }

        /// <summary>
        /// Holds the code of the last single tree click, and is emptied when several items are
        /// chosen. Both the record and trust loaders read it.
        /// </summary>
        private string currentZrCode = "";
        /// <summary>
        /// Guards the tree handlers until the constructor has finished wiring everything.
        /// </summary>
        private bool baseIsLoadDone = false;
        #region 初始化DataGriView
        /// <summary>
        /// 初始化datagridview(设置并列属性，通知列)
        /// </summary>
        private void initDataGridView()
        {
            // Each grid stores its designer-visible column names in Tag before any data source is
            // set, so columns that auto-generate from the bound tables are hidden later.
            setDataGridViewBinding(dgvReportID);
            setDataGridViewBinding(dgvSampleID);
            setDataGridViewBinding(dgvTrustID);
            setDataGridViewBinding(dgvRecordID);
            // The designer marks the report and record grids read-only; these lines open the grids
            // for editing while the name column stays locked.
            dgvSampleID.ReadOnly = false;
            dgvReportID.ReadOnly = false;
            dgvRecordID.ReadOnly = false;
            dgvRecordID.Columns[0].ReadOnly = true;
            // Cell selection lets the user click a single cell to edit it, instead of selecting a
            // full row as the designer set up.
            dgvReportID.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dgvSampleID.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dgvRecordID.SelectionMode = DataGridViewSelectionMode.CellSelect;
            // With auto-generation off, the record grid shows only designer columns, so its hidden
            // ZrCode column (RecordID_ZrCode) is where the row's code is read.
            dgvRecordID.AutoGenerateColumns = false;
        }
        /// <summary>
        /// 显示编号设置信息
        /// </summary>
        private void initShowSetting()
        {
            // Uses the code from the most recent single tree click.
            showTestItemsList(currentZrCode);
        }
        /// <summary>
        /// 显示编号设置信息
        /// </summary>
        private void initShowSetting(List<string> list)
        {
            // Passing null as the single code makes showTestItemsList take the list branch.
            showTestItemsList(null, list);
        }
        /// <summary>
        /// 显示委托设置的信息
        /// </summary>
        private void initShowSettingTrustID()
        {
            // Loads synchronously on the UI thread, unlike the sample, report and record grids,
            // which load through a timer.
            DataTable table = _bll.GetTrustIDSetting(currentZrCode, ApplicationData.FC1);
            this.dgvTrustID.DataSource = table;
        }
        private void initShowSettingTrustID(List<string> list)
        {
            DataTable table = _bll.GetTrustIDSetting(list, ApplicationData.FC1);
            this.dgvTrustID.DataSource = table;
        }

        private void setIsShareSampleID()
        {
            for (int i = 0; i < dgvSampleID.Rows.Count; i++)
            {
                bool hasShare = _bll.IsShareSerialConfig(dgvSampleID.Rows[i].Cells["ZRCode"].Value.ToString(), "样品编号", ApplicationData.FC1);
                // The flag is shown as the text 是 or 否, not as a bool, because the column is a
                // text column with no data property.
                dgvSampleID.Rows[i].Cells["IsShareSampleID"].Value = hasShare ? "是" : "否";
            }
        }
        /// <summary>
        /// Follows the same per-row pattern as setIsShareSampleID, but queries with the
        /// report-number category.
        /// </summary>
        private void setIsShareReportID()
        {
            for (int i = 0; i < dgvReportID.Rows.Count; i++)
            {
                bool hasShare = _bll.IsShareSerialConfig(dgvReportID.Rows[i].Cells["ZRCode"].Value.ToString(), "报告编号", ApplicationData.FC1);
                dgvReportID.Rows[i].Cells["IsShareReportID"].Value = hasShare ? "是" : "否";
            }
        }

        private void setReportIDIsGetSampleID()
        {
            for (int i = 0; i < dgvReportID.Rows.Count; i++)
            {
                if(dgvReportID.Rows[i].Cells["cmbReportID_Mode"].Value.ToString() == bratalinEnum.ReportIdModal.取样品编号.ToString())
                {
                    dgvReportID.Rows[i].Cells["ckbReportID_HaveYear"].Value = false;
                    dgvReportID.Rows[i].Cells["cmbReportID_YearLength"].Value = -1;
                    dgvReportID.Rows[i].Cells["txbReportID_Division1"].Value = null;
                    dgvReportID.Rows[i].Cells["ckbReportID_HaveMonth"].Value = false;
                    dgvReportID.Rows[i].Cells["txbReportID_Division2"].Value = null;
                    dgvReportID.Rows[i].Cells["ckbReportID_HaveDay"].Value = false;
                    dgvReportID.Rows[i].Cells["txbReportID_Division3"].Value = null;
                    dgvReportID.Rows[i].Cells["cmbReportID_SerialMode"].Value = -1;
                    dgvReportID.Rows[i].Cells["cmbReportID_SerialLength"].Value = -1;
                    dgvReportID.Rows[i].Cells["txbReportID_Start"].Value = null;
                    dgvReportID.Rows[i].Cells["ckbRestartSerialReportID"].Value = false;
                }
            }
        }
        private void initReportIDEvent()
        {
            // This only changes what is displayed: when a row's report mode is 取样品编号, the date,
            // divider and serial columns show blank, and the bound values stay as they are.
            dgvReportID.CellFormatting += (s, e) =>
             {
                 if (dgvReportID.Rows[e.RowIndex].Cells["cmbReportID_Mode"].Value.ToString() == bratalinEnum.ReportIdModal.取样品编号.ToString())
                 {
                     // Matching on DataPropertyName rather than on column name ties the rule to
                     // the table fields, whatever the designer columns are called.
                     string proName = (s as DataGridView).Columns[e.ColumnIndex].DataPropertyName;
                     if (proName == "ReportID_HaveYear" || proName == "ReportID_YearLength" || proName == "ReportID_HaveMonth" ||
                         proName == "ReportID_HaveDay" || proName == "ReportID_SerialMode" || proName == "ReportID_SerialLength" ||
                         proName == "ReportID_Start" || proName == "RestartSerialReportID" || proName == "ReportID_Division1" ||
                         proName == "ReportID_Division2" || proName == "ReportID_Division3") e.Value = null;
                 }
             };
        }

        /// <summary>
        /// 设置表格绑定属性，如果表格有设置过通知列，则将此信息保存在Tag通知列里
        /// </summary>
        /// <param name="dgv"></param>
        private void setDataGridViewBinding(DataGridView dgv)
        {
            // Only columns visible at this moment are recorded. The designer-hidden columns RowID,
            // zrcode, isdel and RecordID_ZrCode therefore stay hidden after every rebind.
            List<string> list = new List<string>();
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                if (dgv.Columns[i].Visible) list.Add(dgv.Columns[i].Name);
            }
            dgv.Tag = list;
            // The handler runs after each DataSource change, because binding a DataTable with
            // auto-generation on adds a column per table field.
            dgv.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgv_DataBindingComplete);
        }

        private void dgv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            var dgv = sender as DataGridView;
            List<string> proNameList = dgv.Tag as List<string>;
            // A grid whose Tag holds no list is left as it is.
            if (proNameList == null) return;
            // For example, a bound table field such as ZRCode becomes a generated column that is
            // not in the list, so it is hidden but can still be read through Cells["ZRCode"].
            foreach (DataGridViewColumn dgc in (sender as DataGridView).Columns)
            {
                if (proNameList.Contains(dgc.Name))
                {
                    dgc.Visible = true;
                }
                else
                {
                    dgc.Visible = false;
                }
            }
        }
        #endregion

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void initControlsAndData()
        {
            // The mode combos list the enum member names as strings, and the bound cell values are
            // compared with those names, as in the 取样品编号 check.
            cmbSampleID_SerialMode.Items.AddRange(Enum.GetNames(typeof(bratalinEnum.SerialModal)));
            cmbReportID_SerialMode.Items.AddRange(Enum.GetNames(typeof(bratalinEnum.SerialModal)));
            cmbRecordID_SerialMode.Items.AddRange(Enum.GetNames(typeof(bratalinEnum.SerialModal)));
            cmbTrustID_SerialMode.Items.AddRange(Enum.GetNames(typeof(bratalinEnum.SerialModal)));
            cmbSampleID_Mode.Items.AddRange(Enum.GetNames(typeof(bratalinEnum.SampleIdModal)));
            cmbReportID_Mode.Items.AddRange(Enum.GetNames(typeof(bratalinEnum.ReportIdModal)));
            cmbRecordID_Mode.Items.AddRange(Enum.GetNames(typeof(bratalinEnum.RecordIdModal)));
            // Serial-length choices are the strings "1" to "9", stored both as value and as
            // display text.
            DataTable dtLen1 = new DataTable(); //流水号位数
            dtLen1.Columns.Add("index");
            dtLen1.Columns.Add("value");
            for (int i = 1; i <= 9; i++)
            {
                DataRow dr = dtLen1.NewRow();
                dr[0] = i.ToString();
                dr[1] = i.ToString();
                dtLen1.Rows.Add(dr);
            }
            // The four serial-length columns share this one table instance.
            cmbSampleID_SerialLength.DataSource = dtLen1;
            cmbSampleID_SerialLength.ValueMember = "index";
            cmbSampleID_SerialLength.DisplayMember = "value";
            cmbReportID_SerialLength.DataSource = dtLen1;
            cmbReportID_SerialLength.ValueMember = "index";
            cmbReportID_SerialLength.DisplayMember = "value";
            TrustID_SerialLength.DataSource = dtLen1;
            TrustID_SerialLength.ValueMember = "index";
            TrustID_SerialLength.DisplayMember = "value";//流水号长度
            cmbRecordID_SerialLength.DataSource = dtLen1;
            cmbRecordID_SerialLength.ValueMember = "index";
            cmbRecordID_SerialLength.DisplayMember = "value";
            // Year length offers only 2 or 4 digits. The same table backs the year-length combo in
            // every grid.
            DataTable dtLen2 = new DataTable();  //年份位数
            dtLen2.Columns.Add("index");
            dtLen2.Columns.Add("value");
            DataRow dr2 = dtLen2.NewRow();
            dr2[0] = "2";
            dr2[1] = "2";
            dtLen2.Rows.Add(dr2);
            dr2 = dtLen2.NewRow();
            dr2[0] = "4";
            dr2[1] = "4";
            dtLen2.Rows.Add(dr2);
            TrustID_YearLength.DataSource = dtLen2;
            TrustID_YearLength.ValueMember = "index";
            TrustID_YearLength.DisplayMember = "value";
            cmbReportID_YearLength.DataSource = dtLen2;
            cmbReportID_YearLength.ValueMember = "index";
            cmbReportID_YearLength.DisplayMember = "value";
            cmbSampleID_YearLength.DataSource = dtLen2;
            cmbSampleID_YearLength.ValueMember = "index";
            cmbSampleID_YearLength.DisplayMember = "value";
            cmbRecordID_YearLength.DataSource = dtLen2;
            cmbRecordID_YearLength.ValueMember = "index";
            cmbRecordID_YearLength.DisplayMember = "value";
        }

        /// <summary>
        /// 点击树节点，填充DataTable
        /// </summary>
        /// <param name="zrcode"></param>
        private void showTestItemsList(string zrcode, List<string> listZrCode = null)
        {
            // An empty result returns early, so the grids keep showing whatever was loaded before.
            // A non-empty result is bound to both the report and sample grids, and then the share
            // flags are filled row by row.
            Action<DataTable> show = (dt) =>
            {
                if (dt.Rows.Count == 0) return;
                dgvReportID.DataSource = dt;
                dgvSampleID.DataSource = dt;
                // The name column is locked after binding, because the grids as a whole were made
                // editable in initDataGridView.
                dgvSampleID.Columns[0].ReadOnly = true;
                dgvReportID.Columns[0].ReadOnly = true;
                setIsShareSampleID();
                setIsShareReportID();
            };
            // The record table goes to its own grid, separate from the sample and report grids.
            Action<DataTable> show2 = (dt) =>
            {
                if (dt.Rows.Count == 0) return;
                dgvRecordID.DataSource = dt;
            };

            // A System.Timers.Timer raises Elapsed on a thread-pool thread, so the database
            // queries below run off the UI thread. The results are then marshalled back with
            // Invoke, because controls may only be touched on their own thread.
            System.Timers.Timer timer = new System.Timers.Timer();
            timer.Interval = 30;
            timer.Enabled = true;
            timer.Elapsed += (s, e) =>
            {
                // The timer is disabled at once on its first tick, so each call loads only once,
                // about 30 ms after it starts.
                timer.Enabled = false;
                DataTable dtSample;
                DataTable dtRecord;
                // A null list means a single-code load. Otherwise the list overloads fetch rows
                // for all the selected codes.
                if (listZrCode == null)
                {
                    dtSample = _bll.GetList(zrcode, ApplicationData.FC1);
                    dtRecord = _bll.GetRecordIDSet(zrcode, ApplicationData.FC1);
                }
                else
                {
                    dtSample = _bll.GetList(listZrCode, ApplicationData.FC1);
                    dtRecord = _bll.GetRecordIDSet(listZrCode, ApplicationData.FC1);
                }
                if (dtSample != null && this != null)
                {
                    if (this != null)
                    {
                        this.Invoke(show, new object[] { dtSample });
                        this.Invoke(show2, new object[] { dtRecord });
                    }
                }
            };
        }

        #region 编号设置
        /// <summary>
        /// 按钮保存事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Each tab saves independently, as the toolbar label says. The tab index selects which
            // grid is committed, validated and written.
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    // EndEdit commits a cell still being edited, so the value just typed is the
                    // one read when the model is built.
                    dgvSampleID.EndEdit();
                    // beforeSave checks only the current row. The save method then checks the
                    // start value of every row.
                    if (beforeSave(tabControl1.SelectedIndex))
                    {
                        setSampleIDMode();
                    }
                    break;
                case 1:
                    dgvReportID.EndEdit();
                    if (beforeSave(tabControl1.SelectedIndex))
                    {
                        setReportIDMode();
                    }
                    break;
                case 2:
                    dgvTrustID.EndEdit();
                    if (beforeSave(tabControl1.SelectedIndex))
                    {
                        setTrustID();
                    }
                    break;
                case 3:
                    dgvRecordID.EndEdit();
                    if (beforeSave(tabControl1.SelectedIndex))
                    {
                        setRecordID();
                    }
                    break;
            }
        }
        /// <summary>
        /// 设置样品编号生成方式
        /// </summary>
        private void setSampleIDMode()
        {
            // Every row in the grid is turned into a model and saved together in one call.
            List<T_CK_CheckClass> list = new List<T_CK_CheckClass>();
            for (int i = 0; i < dgvSampleID.Rows.Count; i++)
            {
                T_CK_CheckClass model = getModelForSampleIDSetting(dgvSampleID.Rows[i]);
                // The first row with a bad start value stops the whole save, so no row is written.
                if (!Extend.IsPositiveInteger(model.SampleID_Start))
                {
                    MsgShow.MsgWarm("流水号初始值有误，请重新输入。", "系统消息");
                    return;
                }
                list.Add(model);
            }
            // Any positive count returned is treated as success.
            if (_bll.SaveSampleIDSet(list) > 0)
            {
                MsgShow.ShowOperationSuccess();
            }
            else
            {
                MsgShow.ShowOperationFail();
            }
        }
        /// <summary>
        /// 设置报告编号生成方式
        /// </summary>
        private void setReportIDMode()
        {
            // Follows the same flow as setSampleIDMode, but for the report grid and its report
            // fields.
            List<T_CK_CheckClass> list = new List<T_CK_CheckClass>();
            for (int i = 0; i < dgvReportID.Rows.Count; i++)
            {
                T_CK_CheckClass model = getModelForReportIDSetting(dgvReportID.Rows[i]);
                if (!Extend.IsPositiveInteger(model.ReportID_Start))
                {
                    MsgShow.MsgWarm("流水号初始值有误，请重新输入。", "系统消息");
                    return;
                }
                list.Add(model);
            }
            if (_bll.SaveReportIDSet(list) > 0)
            {
                MsgShow.ShowOperationSuccess();
            }
            else
            {
                MsgShow.ShowOperationFail();
            }
        }
        private void setTrustID()
        {
            // Builds one trust setting per row of the trust grid.
            List<T_CK_TrustIDSetting> list = new List<T_CK_TrustIDSetting>();
            for (int i = 0; i < dgvTrustID.Rows.Count; i++)
            {
                T_CK_TrustIDSetting model = getModelForTrustIDSetting(dgvTrustID.Rows[i]);
                if (!Extend.IsPositiveInteger(model.TrustID_Start))
                {
                    MsgShow.MsgWarm("流水号初始值有误，请重新输入。", "系统消息");
                    return;
                }
                // A trust row that includes the year but has no year length gets 4. For example,
                // an empty year-length cell reads as 0 in getModelForTrustIDSetting and is saved
                // as 4 here.
                if (model.TrustID_HaveYear && model.TrustID_YearLength == 0)
                {
                    model.TrustID_YearLength = 4;
                }
                list.Add(model);
            }
            // An empty grid gives a warning and no database call.
            if (list.Count == 0)
            {
                MsgShow.MsgWarm("没有可操作的数据。", "系统消息");
            }
            else
            {
                if (_bll.SaveTrustIDSetting(list.ToArray()))
                {
                    MsgShow.ShowOperationSuccess();
                }
                else
                {
                    MsgShow.ShowOperationFail();
                }
            }
        }
        private void setRecordID()
        {
            // Unlike the other tabs, no start-value check runs for each row here; only
            // beforeSave's check of the current row applies.
            List<T_CK_RecordIDSetting> list = new List<T_CK_RecordIDSetting>();
            for (int i = 0; i < dgvRecordID.Rows.Count; i++)
            {
                T_CK_RecordIDSetting model = getModelForRecordIDSetting(dgvRecordID.Rows[i]);
                list.Add(model);
            }
            if (list.Count == 0)
            {
                MsgShow.MsgWarm("没有可操作的数据。", "系统消息");
            }
            else
            {
                // The save returns a bool, which is handed straight to the shared result dialog.
                bool isOk = _bll.SaveRecordIDSetting(list.ToArray());
                ZrUserFormBase.Helper.ShowOperateResult(isOk);
            }

        }


        /// <summary>
        /// 检查当前行是否有不合法的数据
        /// </summary>
        /// <param name="dgvr"></param>
        /// <param name="classify"></param>
        /// <returns></returns>
        private bool isInvalid(DataGridViewRow dgvr, string classify)
        {
            // Returns false only after showing a warning. A null current row, for example when the
            // grid is empty, counts as passing.
            if (dgvr == null) return true;
            // Cell names are built from the category. For example, "SampleID" gives
            // "txbSampleID_Start", so every grid must keep the txb<kind>_ column names for this to
            // work.
            string str = dgvr.Cells["txb" + classify + "_Start"].Value.ObjectToString();
            // A blank start value passes here. A non-blank one must be a positive integer: "0" or
            // "1a" fails, while "5" passes.
            if(Extend.IsNotBlank(str))
            {
                if (!str.IsPositiveInteger())
                {
                    MsgShow.MsgWarm("请输入大于0的流水号初始值。", "系统消息");
                    return false;
                }
            }
            // The prefix, suffix and three dividers are checked against the characters not allowed
            // in file names, such as ':' or '/'.
            List<string> list = new List<string>(5);
            list.Add(dgvr.Cells["txb" + classify + "_Prefix"].Value.ObjectToString());
            list.Add(dgvr.Cells["txb" + classify + "_Suffix"].Value.ObjectToString());
            list.Add(dgvr.Cells["txb" + classify + "_Division1"].Value.ObjectToString());
            list.Add(dgvr.Cells["txb" + classify + "_Division2"].Value.ObjectToString());
            list.Add(dgvr.Cells["txb" + classify + "_Division3"].Value.ObjectToString());
            foreach (string item in list)
            {
                // An empty part is skipped, so prefixes and dividers are optional.
                if (Extend.IsBlank(item)) continue;
                if (item.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0)
                {
                    MsgShow.MsgWarm(string.Format("字符：{0} 不合法，请重新输入。", item), "系统消息");
                    return false;
                }
            }
            return true;

        }

        /// <summary>
        /// The argument is the tab index. Each case passes the matching grid's current row and
        /// category prefix to isInvalid, and any other index blocks the save.
        /// </summary>
        private bool beforeSave(int modal)
        {
            switch (modal)
            {
                case 0: if (!isInvalid(dgvSampleID.CurrentRow, "SampleID")) return false; break;
                case 1: if (!isInvalid(dgvReportID.CurrentRow, "ReportID")) return false; break;
                case 2: if (!isInvalid(dgvTrustID.CurrentRow, "TrustID")) return false; break;
                case 3: if (!isInvalid(dgvRecordID.CurrentRow, "RecordID")) return false; break;
                default: return false;
            }
            return true;
        }

        /// <summary>
        /// Copies the current row's settings to all items through the single-model overloads of the
        /// save methods. Only the report and sample grids are handled.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            int count = 0;
            // SourceControl is the grid the context menu was opened on, which tells which tab's
            // row to copy.
            if (contextMenuStrip1.SourceControl.Name == "dgvReportID")
            {
                if (dgvReportID.CurrentRow == null) return;
                string name = dgvReportID.CurrentRow.Cells["colNameReportID"].Value.ToString();
                // The user must confirm, and the dialog names the source item. Cancelling leaves
                // everything untouched.
                if (!MsgShow.MsgOK(string.Format("确认全部更新为[{0}]的设置吗？注意：未添加到项目配置表的不会自动增加。", name), "系统消息")) return;
                count = _bll.SaveReportIDSet(getModelForReportIDSetting(dgvReportID.CurrentRow));
            }
            else if (contextMenuStrip1.SourceControl.Name == "dgvSampleID")
            {
                if (dgvSampleID.CurrentRow == null) return;
                string name = dgvSampleID.CurrentRow.Cells["colNameSampleID"].Value.ToString();
                if (!MsgShow.MsgOK(string.Format("确认全部更新为[{0}]的设置吗？注意：未添加到项目配置表的不会自动增加。", name), "系统消息")) return;
                count = _bll.SaveSampleIDSet(getModelForSampleIDSetting(dgvSampleID.CurrentRow));
            }
            else
            {
                MsgShow.MsgWarm("暂不支持操作。", "系统消息");
                return;
            }
            ZrUserFormBase.Helper.ShowOperateResult(count > 0);
        }

        /// <summary>
        /// 保存样品编号生成方式时获取model
        /// </summary>
        /// <param name="dgvr"></param>
        /// <returns></returns>
        private T_CK_CheckClass getModelForSampleIDSetting(DataGridViewRow dgvr)
        {
            // Builds a save model from one sample-grid row. The factory comes from application
            // data, and the check-box and divider cells go through ObjectToBool or ObjectToString.
            T_CK_CheckClass model = new T_CK_CheckClass();
            model.FC = ZrApplicationMap.ApplicationData.FC1;
            model.SampleID_HaveYear = dgvr.Cells["ckbSampleID_HaveYear"].Value.ObjectToBool();
            model.SampleID_HaveMonth = dgvr.Cells["ckbSampleID_HaveMonth"].Value.ObjectToBool();
            model.SampleID_HaveDay = dgvr.Cells["ckbSampleID_HaveDay"].Value.ObjectToBool();
            model.SampleID_Division2 = dgvr.Cells["txbSampleID_Division2"].Value.ObjectToString();
            model.SampleID_Division1 = dgvr.Cells["txbSampleID_Division1"].Value.ObjectToString();
            model.SampleID_Division3 = dgvr.Cells["txbSampleID_Division3"].Value.ObjectToString();
            model.SampleID_Mode = dgvr.Cells["cmbSampleID_Mode"].Value.ToString();
            model.SampleID_Prefix = dgvr.Cells["txbSampleID_Prefix"].Value.ToString();
            model.SampleID_Suffix = dgvr.Cells["txbSampleID_Suffix"].Value.ToString();
            model.SampleID_SerialMode = dgvr.Cells["cmbSampleID_SerialMode"].Value.ToString();
            model.SampleID_Start = dgvr.Cells["txbSampleID_Start"].Value.ObjectToString();
            model.RestartSerialSampleID = dgvr.Cells["ckbRestartSerialSampleID"].Value.ObjectToBool();
            model.IsShareSampleID = dgvr.Cells["IsShareSampleID"].Value.ObjectToBool();
            // An empty year-length cell defaults to 4 digits; otherwise the chosen string, "2" or
            // "4", becomes an int.
            if (string.IsNullOrEmpty(dgvr.Cells["cmbSampleID_YearLength"].Value.ToString()))
            {
                model.SampleID_YearLength = 4;
            }
            else
            {
                model.SampleID_YearLength = dgvr.Cells["cmbSampleID_YearLength"].Value.ToString().ToInt();
            }
            // An empty serial-length cell also defaults to 4 digits.
            if (string.IsNullOrEmpty(dgvr.Cells["cmbSampleID_SerialLength"].Value.ToString()))
            {
                model.SampleID_SerialLength = 4;
            }
            else
            {
                model.SampleID_SerialLength = dgvr.Cells["cmbSampleID_SerialLength"].Value.ToString().ToInt();
            }
            model.ZRCode = dgvr.Cells["ZRCode"].Value.ToString();
            return model;
        }
        /// <summary>
        /// 从表格返回model
        /// </summary>
        /// <param name="dgvr"></param>
        /// <returns></returns>
        private T_CK_CheckClass getModelForReportIDSetting(DataGridViewRow dgvr)
        {
            // Builds a save model from one report-grid row, reading the ReportID_ cells in the
            // same way as the sample version.
            T_CK_CheckClass model = new T_CK_CheckClass();
            model.FC = ZrApplicationMap.ApplicationData.FC1;
            model.ReportID_HaveYear = dgvr.Cells["ckbReportID_HaveYear"].Value.ObjectToBool();
            model.ReportID_HaveMonth = dgvr.Cells["ckbReportID_HaveMonth"].Value.ObjectToBool();
            model.ReportID_HaveDay = dgvr.Cells["ckbReportID_HaveDay"].Value.ObjectToBool();
            model.ReportID_Division2 = dgvr.Cells["txbReportID_Division2"].Value.ObjectToString();
            model.ReportID_Division1 = dgvr.Cells["txbReportID_Division1"].Value.ObjectToString();
            model.ReportID_Division3 = dgvr.Cells["txbReportID_Division3"].Value.ObjectToString();
            model.ReportID_Mode = dgvr.Cells["cmbReportID_Mode"].Value.ToString();
            model.ReportID_Prefix = dgvr.Cells["txbReportID_Prefix"].Value.ToString();
            model.ReportID_Suffix = dgvr.Cells["txbReportID_Suffix"].Value.ToString();
            model.ReportID_SerialMode = dgvr.Cells["cmbReportID_SerialMode"].Value.ToString();
            model.ReportID_Start = dgvr.Cells["txbReportID_Start"].Value.ObjectToString();
            model.RestartSerialReportID = dgvr.Cells["ckbRestartSerialReportID"].Value.ObjectToBool();
            model.IsShareSampleID = dgvr.Cells["IsShareReportID"].Value.ObjectToBool();
            // As for samples, an empty year length or serial length defaults to 4.
            if (string.IsNullOrEmpty(dgvr.Cells["cmbReportID_YearLength"].Value.ToString()))
            {
                model.ReportID_YearLength = 4;
            }
            else
            {
                model.ReportID_YearLength = dgvr.Cells["cmbReportID_YearLength"].Value.ToString().ToInt();
            }
            if (string.IsNullOrEmpty(dgvr.Cells["cmbReportID_SerialLength"].Value.ToString()))
            {
                model.ReportID_SerialLength = 4;
            }
            else
            {
                model.ReportID_SerialLength = dgvr.Cells["cmbReportID_SerialLength"].Value.ToString().ToInt();
            }
            model.ZRCode = dgvr.Cells["ZRCode"].Value.ToString();
            return model;
        }

        private T_CK_TrustIDSetting getModelForTrustIDSetting(DataGridViewRow dgvr)
        {
            // Builds a trust save model. Its code is read from the ZrCode cell, and empty length
            // cells give 0 rather than 4.
            T_CK_TrustIDSetting model = new T_CK_TrustIDSetting();
            model.FC = ZrApplicationMap.ApplicationData.FC1;
            model.TrustID_HaveDay = dgvr.Cells["TrustID_HaveDay"].Value.ObjectToBool();
            model.TrustID_HaveMonth = dgvr.Cells["TrustID_HaveMonth"].Value.ObjectToBool();
            model.TrustID_HaveYear = dgvr.Cells["TrustID_HaveYear"].Value.ObjectToBool();
            model.RestartSerialTrustID = dgvr.Cells["ckbRestartSerialTrustID"].Value.ObjectToBool();
            model.TrustID_Division1 = dgvr.Cells["txbTrustID_Division1"].Value.ObjectToString();
            model.TrustID_Division2 = dgvr.Cells["txbTrustID_Division2"].Value.ObjectToString();
            model.TrustID_Division3 = dgvr.Cells["txbTrustID_Division3"].Value.ObjectToString();
            model.TrustID_Prefix = dgvr.Cells["txbTrustID_Prefix"].Value.ToString();
            model.TrustID_Start = dgvr.Cells["txbTrustID_Start"].Value.ObjectToString();
            model.ZrCode = dgvr.Cells["ZrCode"].Value.ObjectToString();
            model.TrustID_SerialMode = dgvr.Cells["cmbTrustID_SerialMode"].Value.ObjectToString();
            // A serial length of 0 is passed on unchanged. setTrustID changes only the year
            // length.
            if (string.IsNullOrEmpty(dgvr.Cells["TrustID_SerialLength"].Value.ToString()))
            {
                model.TrustID_SerialLength = 0;
            }
            else
            {
                model.TrustID_SerialLength = dgvr.Cells["TrustID_SerialLength"].Value.ToString().ToInt();
            }
            model.TrustID_Suffix = dgvr.Cells["txbTrustID_Suffix"].Value.ToString();
            // An empty year length gives 0 here, which setTrustID later turns into 4 when the year
            // is included.
            if (string.IsNullOrEmpty(dgvr.Cells["TrustID_YearLength"].Value.ToString()))
            {
                model.TrustID_YearLength = 0;
            }
            else
            {
                model.TrustID_YearLength = dgvr.Cells["TrustID_YearLength"].Value.ToString().ToInt();
            }
            return model;
        }
        private T_CK_RecordIDSetting getModelForRecordIDSetting(DataGridViewRow dgvr)
        {
            // Builds a record save model. The mode is read into RecordID_Model, and the code into
            // the hidden RecordID_ZrCode column.
            T_CK_RecordIDSetting model = new T_CK_RecordIDSetting();
            model.FC = ZrApplicationMap.ApplicationData.FC1;
            model.RecordID_HaveDay = dgvr.Cells["RecordID_HaveDay"].Value.ObjectToBool();
            model.RecordID_HaveMonth = dgvr.Cells["RecordID_HaveMonth"].Value.ObjectToBool();
            model.RecordID_HaveYear = dgvr.Cells["RecordID_HaveYear"].Value.ObjectToBool();
            model.RestartSerialRecordID = dgvr.Cells["RestartSerialRecordID"].Value.ObjectToBool();
            model.RecordID_Division1 = dgvr.Cells["txbRecordID_Division1"].Value.ObjectToString();
            model.RecordID_Division2 = dgvr.Cells["txbRecordID_Division2"].Value.ObjectToString();
            model.RecordID_Division3 = dgvr.Cells["txbRecordID_Division3"].Value.ObjectToString();
            model.RecordID_Prefix = dgvr.Cells["txbRecordID_Prefix"].Value.ToString();
            model.RecordID_Start = dgvr.Cells["txbRecordID_Start"].Value.ObjectToString();
            model.ZrCode = dgvr.Cells["RecordID_ZrCode"].Value.ObjectToString();
            model.RecordID_Model = dgvr.Cells["cmbRecordID_Mode"].Value.ObjectToString();
            model.RecordID_SerialMode = dgvr.Cells["cmbRecordID_SerialMode"].Value.ObjectToString();
            // This first check sets 4 for an empty year length.
            if (string.IsNullOrEmpty(dgvr.Cells["cmbRecordID_YearLength"].Value.ToString()))
            {
                model.RecordID_YearLength = 4;
            }
            else
            {
                model.RecordID_YearLength = dgvr.Cells["cmbRecordID_YearLength"].Value.ToString().ToInt();
            }
            // An empty serial length gives 0.
            if (string.IsNullOrEmpty(dgvr.Cells["cmbRecordID_SerialLength"].Value.ToString()))
            {
                model.RecordID_SerialLength = 0;
            }
            else
            {
                model.RecordID_SerialLength = dgvr.Cells["cmbRecordID_SerialLength"].Value.ToString().ToInt();
            }
            model.RecordID_Suffix = dgvr.Cells["txbRecordID_Suffix"].Value.ToString();
            // This check runs after the one above and sets the final year length: an empty cell
            // ends as 0, while a chosen value is parsed again.
            if (string.IsNullOrEmpty(dgvr.Cells["cmbRecordID_YearLength"].Value.ToString()))
            {
                model.RecordID_YearLength = 0;
            }
            else
            {
                model.RecordID_YearLength = dgvr.Cells["cmbRecordID_YearLength"].Value.ToString().ToInt();
            }
            return model;
        }
        #endregion

        /// <summary>
        /// An attached DataError handler stops the grid from showing its default error dialog, for
        /// example when a bound value is not among a combo column's items. The error is ignored.
        /// </summary>
        private void dgvTrustID_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Ignores data errors in the report grid in the same way.
        /// </summary>
        private void dgvReportID_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Ignores data errors in the sample grid in the same way.
        /// </summary>
        private void dgvSampleID_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Ignores data errors in the record grid in the same way.
        /// </summary>
        private void dgvRecordID_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Overwrites stored settings from an Excel file after the user confirms. The grids are not
        /// reloaded here.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            //选择文件
            string filePath = ZrUserFormBase.Helper.SelectExcelFile();
            // Cancelling the file dialog gives an empty path and ends the import.
            if (string.IsNullOrEmpty(filePath)) return;
            // A file held open by another program is rejected before the user is asked to confirm.
            if (FileHelper.IsFileOccupied(filePath))
            {
                MsgShow.MsgWarm("文件无法读取，请判断是否被其他程序打开或者设置了只读属性！", "系统消息");
                return;
            }

            // The user confirms that existing settings will be overwritten and that this cannot be
            // undone.
            if (!MsgShow.MsgOK("确认导入此文件的配置吗？已存在的配置将会被覆盖，且无法撤销，请确认操作。", "系统消息")) return;
            Loading loading = new Loading(this.Handle);
            try
            {
                // The importer reads sample, report, trust and record settings in that order, all
                // for the current factory, and gathers any problems in ListErrorLog instead of
                // stopping.
                Import_SRTR_ID_Setting import = new Import_SRTR_ID_Setting(filePath);
                import.ImportSampleID(ApplicationData.FC1);
                import.ImportReportID(ApplicationData.FC1);
                import.ImportTrustID(ApplicationData.FC1);
                import.ImportRecordID(ApplicationData.FC1);
                // The loading overlay is hidden before any message box, on both the success path
                // and the exception path.
                loading.HideLoading();
                // With no logged problems the import counts as a success. Otherwise every logged
                // line is shown in one error box, one per line.
                if (import.ListErrorLog.Count == 0)
                {
                    ZrUserFormBase.Helper.ShowOperateResult(true);
                }
                else
                {
                    MsgShow.MsgError(string.Join(Environment.NewLine, import.ListErrorLog), "系统消息");
                }
            }
            catch (Exception ex)
            {
                // An exception during the import hides the overlay, shows its message, and writes
                // the full exception to the log under the FormCheckClassSetting type.
                loading.HideLoading();
                MsgShow.MsgError("异常：" + ex.Message, "系统消息");
                ZrLog4Net.File.WriteLine(ex.ToString(), typeof(FormCheckClassSetting), ZrLog4Net.Level.Error);
            }

        }
    }
}
