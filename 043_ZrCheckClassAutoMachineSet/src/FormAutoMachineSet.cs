/*
 * Lets the user pick a check class from a tree, then view, edit and save its numbering settings
 * and its grid of task-field rows, and move those settings to and from one .xls file per class.
 * Clicking a tree node sets currentZrCode and fills the controls through BindingData. Save, import
 * and export all go through the same BllAutoCheckClassSet object, always with
 * ZrApplicationMap.ApplicationData.FC1 as the FC value. Each save writes the main set first and
 * the field list second. Export writes files named "name@code" plus a fixed suffix, and import
 * reads the code back out of that file name.
 */
namespace ZrCheckClassAutoMachineSet
{
    using System;
    using System.IO;
    using System.Text.RegularExpressions;
    using BRARITOR.Base.CommonFunctions;
    using BRARITOR.SystemExtendFunction;
    using System.Data;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using Extend = BRARITOR.SystemExtendFunction.Extend;
    using ZrCheckClassAutoMachineSet.Model;
    using BRARITOR.Base.ZrLog;

    public partial class FormAutoMachineSet : ZrUserFormBase.FormListBase
    {
        /// <summary>
        /// 当前试验项目编号
        /// </summary>
        private string currentZrCode = "";
        /// <summary>
        /// 任务编号设置业务层对象
        /// </summary>
        BllAutoCheckClassSet BllAutoCheckClassSet = new BllAutoCheckClassSet();
        /// <summary>
        /// Shared by export (ExportMulDataTable) and import (ImportExcels). The sheet names and
        /// headers written by export must match what import checks for.
        /// </summary>
        private ExcelImportExport excel = new ExcelImportExport();

        /// <summary>
        /// 窗体构造函数
        /// </summary>
        public FormAutoMachineSet()
        {
            InitializeComponent();
            // The tree is filled from GetGatherItems for FC1. Its click event drives all later
            // loading of settings.
            this.lorvoVel1.Init(BllAutoCheckClassSet.GetGatherItems(ZrApplicationMap.ApplicationData.FC1), 0, null);
            this.lorvoVel1.CKTreeClickEvent += new LorvoVel.CheckClassTreeForUser.CKTreeClickHandler(lorvoVel1_CKTreeClickEvent);

            // Sets up the grid binding with no data. The grid stays empty until a check class is
            // clicked.
            this.SetDataGridViewBinding(this.dgvData, null);
        }
        /// <summary>
        /// 树状结构，选择项目显示设置
        /// </summary>
        /// <param name="checkClassOut"></param>
        private void lorvoVel1_CKTreeClickEvent(LorvoVel.ClassTreeOut checkClassOut)
        {
            // Only check-class nodes change the current code. Clicks on other nodes leave the
            // previous selection and the displayed data untouched.
            if (checkClassOut.IsCheckClass)
            {
                currentZrCode = checkClassOut.ZrCode;
                this.lblCheckClass.Text = checkClassOut.Name;
                this.BindingData();
            }
        }
        /// <summary>
        /// 设置显示
        /// </summary>
        private void BindingData()
        {
            //根据试验编号获取设置
            T_CM_AutoCheckClassSet set = BllAutoCheckClassSet.GetSet(currentZrCode, ZrApplicationMap.ApplicationData.FC1);
            // When no set exists for the code, the three text boxes keep whatever they showed
            // before, possibly from the last class.
            if (set != null)
            {
                txbTaskCodeField.Text = set.TaskCodeField;
                txbTaskCodeFormat.Text = set.TaskCodeFormat;
                txbTaskCodeWhere.Text = set.TaskCodeWhere;
                rbtClose.Checked = !rbtOpen.Checked;
            }
            // The grid is rebound from the database on every selection, so unsaved grid edits for
            // the previous class are discarded.
            DataTable table = BllAutoCheckClassSet.GetTaskFieldSet(currentZrCode, ZrApplicationMap.ApplicationData.FC1);
            this.DataGridViewBinding(this.dgvData, table, true);
        }
        /// <summary>
        /// 保存任务编号配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txbTaskCodeField.Text))
            {
                MsgShow.MsgError("编号下发表字段不能为空", "系统消息");
                return;
            }
            // GetExistFieldInTempSample is used both here and for every grid row. A name it
            // rejects stops the save before anything is written.
            if (!BllAutoCheckClassSet.GetExistFieldInTempSample(txbTaskCodeField.Text))
            {
                MsgShow.MsgError("编号下发表字段不存在", "系统消息");
                return;
            }
            if (string.IsNullOrEmpty(txbTaskCodeFormat.Text))
            {
                MsgShow.MsgError("编号格式不能为空", "系统消息");
                return;
            }
            //获取主表设置
            T_CM_AutoCheckClassSet set = new T_CM_AutoCheckClassSet();
            set.TaskCodeField = txbTaskCodeField.Text;
            set.TaskCodeFormat = txbTaskCodeFormat.Text;
            set.TaskCodeWhere = txbTaskCodeWhere.Text;
            set.FC = ZrApplicationMap.ApplicationData.FC1;
            //获取信息表设置
            List<T_CM_AutoCheckClassTaskFieldSet> listFieldSet = new List<T_CM_AutoCheckClassTaskFieldSet>();
            // Stops one short of Rows.Count, which leaves out the last grid row. That row is the
            // blank new-entry row when the grid allows adding rows.
            for (int i = 0; i < dgvData.Rows.Count - 1; i++)
            {
                T_CM_AutoCheckClassTaskFieldSet tempSet = new DTOAutoMapper<T_CM_AutoCheckClassTaskFieldSet>().DataGridViewRow2Model(dgvData.Rows[i], null);
                // Each row is checked in this order: field exists, ShowName, then ValueFrom. The
                // first failing row aborts the whole save, so nothing is partly saved at this
                // stage.
                if (!BllAutoCheckClassSet.GetExistFieldInTempSample(tempSet.TaskFieldName))
                {
                    MsgShow.MsgError("下发表字段不存在:"+tempSet.TaskFieldName, "系统消息");
                    return;
                }
                if (string.IsNullOrEmpty(tempSet.ShowName))
                {
                    MsgShow.MsgError("展示字段不能为空", "系统消息");
                    return;
                }
                if (string.IsNullOrEmpty(tempSet.ValueFrom))
                {
                    MsgShow.MsgError("取值来源不能为空", "系统消息");
                    return;
                }
                
                tempSet.FC = ZrApplicationMap.ApplicationData.FC1;
                listFieldSet.Add(tempSet);
            }
            // The && short-circuits. If the main set fails to save, the field list is not saved at
            // all.
            if (BllAutoCheckClassSet.SaveAutoTaskSet(currentZrCode, set) &&
                BllAutoCheckClassSet.SaveAutoTaskFieldSet(currentZrCode, listFieldSet))
            {
                MsgShow.ShowOperationSuccess();
            }
            else
            {
                MsgShow.ShowOperationFail();
            }
        }
        /// <summary>
        /// 试验设置显示隐藏按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChangeShow_Click(object sender, EventArgs e)
        {
            this.splitContainer1.Panel1Collapsed = !this.splitContainer1.Panel1Collapsed;
            // The designer starts the text as the "hide" word with the panel shown. Flipping the
            // text on every click keeps the label matched to the panel state.
            this.btnChangeShow.Text = this.btnChangeShow.Text == "显示" ? "隐藏" : "显示";
        }
        /// <summary>
        /// 批量导出按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            //获取设置自动试验的项目
            List<string> lstIsAutoClass = BllAutoCheckClassSet.GetIsAutoCheckClass(ZrApplicationMap.ApplicationData.FC1);
            // A null or empty list ends the export with a message, before any dialog is shown.
            if (lstIsAutoClass == null || lstIsAutoClass.Count == 0)
            {
                MsgShow.MsgInfo("没有开启自动试验的项目", "系统消息");
                return;
            }
            Dictionary<string, string> dicSelect = new Dictionary<string, string>();
            LorvoVel.FormTreeForUser FrmTree = new LorvoVel.FormTreeForUser(true, lstIsAutoClass, null);
            FrmTree.GetSelectEvent += new LorvoVel.FormTreeForUser.GetSelectHandler(delegate(Dictionary<string, string> result)
            {
                // The handler replaces dicSelect with the tree form's result (code to display
                // name). It is read only after ShowDialog returns OK.
                dicSelect = result;
            });
            if (FrmTree.ShowDialog() ==
                DialogResult.OK)
            {
                if (dicSelect == null || dicSelect.Count <= 0)
                {
                    return;
                }
                FolderBrowserDialog file = new FolderBrowserDialog();
                if (file.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                Loading load = new Loading(this.Handle);
                // One table object is reused for every code and cleared at the top of each pass,
                // so each file carries only its own fixed row. If GetSet returns null, the sheet
                // has headers but no rows, and import will then reject that file.
                DataTable tableFixed = new DataTable();
                tableFixed.Columns.Add("下发表字段名");
                tableFixed.Columns.Add("编号格式");
                tableFixed.Columns.Add("固定过滤条件");
                foreach (string strZrcode in dicSelect.Keys)
                {
                    //清空固定数据
                    tableFixed.Rows.Clear();
                    //导出数据
                    Dictionary<string, DataTable> dicData = new Dictionary<string, DataTable>();
                    //固定数据
                    T_CM_AutoCheckClassSet set = null;
                    set = BllAutoCheckClassSet.GetSet(strZrcode, ZrApplicationMap.ApplicationData.FC1);
                    if (set != null)
                    {
                        DataRow rowFixed = tableFixed.NewRow();
                        rowFixed["下发表字段名"] = set.TaskCodeField;
                        rowFixed["编号格式"] = set.TaskCodeFormat;
                        rowFixed["固定过滤条件"] = set.TaskCodeWhere;
                        tableFixed.Rows.Add(rowFixed);
                    }
                    dicData.Add("基础配置", tableFixed);
                    //获取信息数据
                    DataTable tableInfo = BllAutoCheckClassSet.GetTaskFieldSetName(strZrcode, ZrApplicationMap.ApplicationData.FC1);
                    dicData.Add("信息配置", tableInfo);

                    // For example, name "Tensile" and code "A01" give "Tensile@A01" plus the
                    // suffix and ".xls". btnImport_Click recovers "A01" from that name.
                    excel.ExportMulDataTable(dicData,
                        Path.Combine(file.SelectedPath, dicSelect[strZrcode] + "@" + strZrcode + "试验设置.xls"));
                }
                load.HideLoading();
                // Opens the chosen folder in Explorer so the written files can be seen.
                System.Diagnostics.Process.Start("explorer.exe", file.SelectedPath);
            }
        }
        /// <summary>
        /// 批量导入按钮点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog file = new OpenFileDialog();
            file.Multiselect = true;
            file.Title = "请选择配置文件";
            file.Filter = "配置文件(*.xls)|*.xls";
            if (file.ShowDialog() == DialogResult.OK)
            {
                Loading load = new Loading(this.Handle);
                string[] flieNames = file.FileNames;
                string strFailFile = "";
                int successCount = 0;
                foreach (string strPathName in flieNames)
                {
                    //是否是正确的文件格式
                    string str = "^\\S+@(\\S+)试验设置$";
                    string strName = Path.GetFileName(strPathName);
                    // Group 1 is the code. Because the first \S+ is greedy, "a@b@c" plus the
                    // suffix yields "c", the text after the last @. Any whitespace in the name
                    // makes the match fail, so the file is recorded as failed.
                    if (!Regex.IsMatch(Path.GetFileNameWithoutExtension(strPathName), str))
                    {
                        strFailFile = strFailFile + strName + "、";
                        continue;
                    }
                    //获取试验项目编号
                    string zrcode = Regex.Match(Path.GetFileNameWithoutExtension(strPathName), str).Groups[1].Value;
                    //读取数据
                    Dictionary<string, DataTable> dicData = excel.ImportExcels(strPathName);
                    //是否包含两个表
                    if (dicData.Keys.Count != 2 || !dicData.ContainsKey("基础配置") || !dicData.ContainsKey("信息配置"))
                    {
                        strFailFile = strFailFile + strName + "、";
                        continue;
                    }
                    //数据行是否存在
                    DataTable tabOne = dicData["基础配置"];
                    DataTable tabTwo = dicData["信息配置"];
                    // Only the first row of the fixed sheet is read. Any further rows are ignored.
                    if (tabOne.Rows.Count == 0 || tabTwo.Rows.Count == 0)
                    {
                        strFailFile = strFailFile + strName + "、";
                        continue;
                    }
                    //构造主表实体
                    T_CM_AutoCheckClassSet set = new T_CM_AutoCheckClassSet();
                    set.TaskCodeField = Extend.ObjectToString(tabOne.Rows[0]["下发表字段名"]);
                    set.TaskCodeFormat = Extend.ObjectToString(tabOne.Rows[0]["编号格式"]);
                    set.TaskCodeWhere = Extend.ObjectToString(tabOne.Rows[0]["固定过滤条件"]);
                    set.FC = ZrApplicationMap.ApplicationData.FC1;
                    // The sheet headers are the Chinese display names, while the model is filled
                    // by property name, so each header is renamed first. A file missing any of
                    // these headers is counted as failed and skipped.
                    if (!tabTwo.Columns.Contains("展示字段") || !tabTwo.Columns.Contains("取值来源") ||
                        !tabTwo.Columns.Contains("取值条件") || !tabTwo.Columns.Contains("是否下发") ||
                        !tabTwo.Columns.Contains("任务下发表字段"))
                    {
                        strFailFile = strFailFile + strName + "、";
                        continue;
                    }
                    tabTwo.Columns["展示字段"].ColumnName = "ShowName";
                    tabTwo.Columns["取值来源"].ColumnName = "ValueFrom";
                    tabTwo.Columns["取值条件"].ColumnName = "ValueWhere";
                    tabTwo.Columns["是否下发"].ColumnName = "IsSendToTask";
                    tabTwo.Columns["任务下发表字段"].ColumnName = "TaskFieldName";
                    //构造实体集合
                    List<T_CM_AutoCheckClassTaskFieldSet> lstTaskField = new DTOAutoMapper<T_CM_AutoCheckClassTaskFieldSet>().FillModel(tabTwo);
                    foreach (T_CM_AutoCheckClassTaskFieldSet tempSet in lstTaskField)
                    {
                        tempSet.FC = ZrApplicationMap.ApplicationData.FC1;
                    }
                    //保存
                    if (BllAutoCheckClassSet.SaveAutoTaskSet(zrcode, set) &&
                        BllAutoCheckClassSet.SaveAutoTaskFieldSet(zrcode, lstTaskField))
                    {
                        successCount++;
                    }
                }
                load.HideLoading();
                // For example, 3 saved and none rejected gives a plain count message. 2 saved and
                // "x.xls、" rejected gives the count plus that list, which keeps its trailing
                // separator. Zero saved always gives the generic failure message, even if some
                // files were rejected.
                if (successCount > 0 && string.IsNullOrEmpty(strFailFile))
                {
                    MsgShow.MsgInfo(string.Format("成功导入{0}条配置信息", successCount), "系统消息");
                }
                else if (successCount > 0 && !string.IsNullOrEmpty(strFailFile))
                {
                    MsgShow.MsgInfo(string.Format("成功导入{0}条配置信息,其中文件{1}未导入成功", successCount, strFailFile), "系统消息");
                }
                else
                {
                    MsgShow.ShowOperationFail();
                }
            }
        }
        /// <summary>
        /// Wired to Panel2.Paint in InitializeComponent. It draws nothing, so the panel paints
        /// itself as usual.
        /// </summary>
        private void splitContainer1_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
