/*
 * Lists the sample-query definitions for the item picked in the left-hand tree and lets the user
 * add, edit, delete, copy, configure, import and export them. Clicking a tree node stores its code
 * and name in currentZrCode and currentCKName, which the add, edit, set and copy-from actions use,
 * and bindingData then reloads the grid from bllQuerySample. Grid rows and T_CM_QuerySampleList
 * models are converted both ways through dataGridFormat and DataGridViewToModelConvert, which turn
 * the boolean Status into the text 启用 or 禁用 and back. Import reads .xls workbooks with the sheets
 * 基础配置 and 信息配置, and export writes that same two-sheet layout, one file per selected item.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;
using System.Collections.Generic;
using System.Data;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZrDbHelper;
using ZrDbComponent;
using LorvoVel;
using ZrUserFormBase;
using ZrApplicationMap;
using ZrProcessInterface;




namespace FenmeFenSample
{
    /// <summary>
    /// 样品查询
    /// </summary>
    public partial class FormQuerySampleList : ZrUserFormBase.FormListBase
    {
        BllQuerySample bllQuerySample = new BllQuerySample();
        /// <summary>
        /// Stays empty until a check-class node is clicked, so actions run before that pass an
        /// empty code to the business layer and the edit dialogs.
        /// </summary>
        string currentZrCode = "";
        string currentCKName = "";
        ExcelImportExport excel = new ExcelImportExport();

        public FormQuerySampleList()
        {
            InitializeComponent();
            // The tree is initialised before the click handler is attached, and dataGridFormat is
            // registered as the grid's value formatter for later binding calls.
            this.lorvoVel1.Init(null);
            this.lorvoVel1.CKTreeClickEvent += lorvoVel1_CKTreeClickEvent;
            this.SetDataGridViewBinding(dgvData, dataGridFormat);
        }


        /// <summary>
        /// Only nodes flagged IsCheckClass change the current item; clicks on other nodes leave the
        /// previous selection and grid as they were.
        /// </summary>
        void lorvoVel1_CKTreeClickEvent(ClassTreeOut checkClassOut)
        {
            if (checkClassOut.IsCheckClass)
            {
                currentZrCode = checkClassOut.ZrCode;
                currentCKName = checkClassOut.Name;
                bindingData();
            }
        }

        private void btnChangeShow_Click(object sender, EventArgs e)
        {
            // The button label starts as 隐藏 while the tree is shown, and each click flips both the
            // panel and the label together so they stay in step.
            this.splitContainer1.Panel1Collapsed = !this.splitContainer1.Panel1Collapsed;
            this.btnChangeShow.Text = this.btnChangeShow.Text == "显示" ? "隐藏" : "显示";
        }

        private void bindingData()
        {
            // Replaces the whole grid with the rows for the current code under
            // ApplicationData.FC1.
            this.DataGridViewBinding(dgvData, bllQuerySample.GetQuerySampleList(currentZrCode, ApplicationData.FC1));
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            bindingData();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            FormQuerySampleListEdit formQuerySampleListEdit = new FormQuerySampleListEdit(currentZrCode);
            // The dialog returns the saved model, or null when cancelled; on success the grid is
            // reloaded in full rather than having a row inserted.
            if (formQuerySampleListEdit.MyShowDialog() != null)
            {
                bindingData();
                MsgShow.ShowOperationSuccess();
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToUpdate();
                return;
            }
            // Rebuilds the model from the selected row, with DataGridViewToModelConvert turning
            // the Status text back into a boolean.
            T_CM_QuerySampleList model = new DTOAutoMapper<T_CM_QuerySampleList>()
                .DataGridViewRow2Model(dgvData.SelectedRows[0],
                DataGridViewToModelConvert);
            FormQuerySampleListEdit insFormEdit = new FormQuerySampleListEdit(currentZrCode, model);
            T_CM_QuerySampleList editedModel = insFormEdit.MyShowDialog();
            if (editedModel != null)
            {
                // Writes the edited model back into the same row through dataGridFormat, so the
                // grid is updated in place without a reload.
                new DTOAutoMapper<T_CM_QuerySampleList>()
                    .Model2DataGridViewRow(dgvData.SelectedRows[0], editedModel, dataGridFormat);
                MsgShow.ShowOperationSuccess();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToDelete();
                return;
            }
            else if (MsgShow.ShowComfirmToDelete())
            {
                // The key comes from the hidden QueryGuid column; the grid is reloaded only when
                // the delete reports true.
                string QueryGuid = dgvData.SelectedRows[0].Cells["QueryGuid"].Value.ToString();
                if (bllQuerySample.DeleteQuerySampleListe(QueryGuid, ApplicationData.FC1))
                {
                    bindingData();
                }
            }
        }

        /// <summary>
        /// Only Status is translated for display: DBNull or true becomes 启用 and false becomes 禁用;
        /// every other column passes through unchanged.
        /// </summary>
        private object dataGridFormat(string ColumnName, object Value)
        {
            if (ColumnName == "Status")
            {
                if (Value == DBNull.Value || Convert.ToBoolean(Value))
                {
                    return "启用";
                }
                else
                {
                    return "禁用";
                }
            }
            return Value;
        }

        /// <summary>
        /// Inverse of dataGridFormat: 启用 gives true and any other text, including 禁用, gives false,
        /// so a DBNull status shown as 启用 comes back as true.
        /// </summary>
        private object DataGridViewToModelConvert(string ColumnName, object Value)
        {
            if (ColumnName == "Status")
            {
                return Value.ToString() == "启用";
            }
            return Value;
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToUpdate();
                return;
            }
            string QueryGuid = dgvData.SelectedRows[0].Cells["QueryGuid"].Value.ToString();
            // Opens the parameter dialog for the selected query; its dialog result is not used and
            // the list is not reloaded.
            FormQuerySampleSet formQuerySampleSet = new FormQuerySampleSet(currentZrCode, QueryGuid);
            formQuerySampleSet.ShowDialog();
        }

        private void btnAddCopy_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToUpdate();
                return;
            }
            if (!MsgShow.MsgOK("确认操作?", "系统消息")) return;
            string QueryGuid = dgvData.SelectedRows[0].Cells["QueryGuid"].Value.ToString();
            // Item1 reports success; otherwise Item2 holds the message shown to the user.
            Tuple<bool, string> t = bllQuerySample.CopyAdd(QueryGuid, ApplicationData.FC1);
            if (t.Item1)
            {
                ZrUserFormBase.Helper.ShowOperateResult(true);
            }
            else
            {
                MsgShow.MsgError(t.Item2, "系统消息");
            }
        }

        private void btnCopyFromZrCode_Click(object sender, EventArgs e)
        {
            // The placeholder text is not empty, so if it is still showing it passes this check
            // and is left to the name lookup below.
            string copyFromZrCode = this.txbCopyFromZrCode.Text.Trim();
            if (string.IsNullOrEmpty(copyFromZrCode))
            {
                MsgShow.MsgError("请输入中润编码。", "系统消息");
                return;
            }
            // A blank name means the code was not recognised, and nothing is copied.
            string ckName = LorvoVel.Helper.GetCKName(copyFromZrCode, ApplicationData.FC1);
            if (string.IsNullOrWhiteSpace(ckName))
            {
                MsgShow.MsgError("项目 " + copyFromZrCode + " 未能识别。", "系统消息");
                return;
            }
            if (!MsgShow.MsgOK(string.Format("确定要从：{0} 的项目复制内容到 {1} 吗？", ckName, currentCKName), "系统消息")) return;
            // An empty result means the copy succeeded; any other text is an error message.
            string result = bllQuerySample.CopyFromZrCode(copyFromZrCode, currentZrCode, ApplicationData.FC1);
            if (string.IsNullOrEmpty(result))
            {
                ZrUserFormBase.Helper.ShowOperateResult(true);
                bindingData();
            }
            else
            {
                MsgShow.MsgError(result, "系统消息");
            }
        }

        /// <summary>
        /// Clears the grey placeholder text when the pointer enters, turning the text black for
        /// typing.
        /// </summary>
        private void txbCopyFromZrCode_MouseEnter(object sender, EventArgs e)
        {
            if (this.txbCopyFromZrCode.Text == "输入 ZRCode")
            {
                this.txbCopyFromZrCode.Text = "";
                this.txbCopyFromZrCode.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void txbCopyFromZrCode_MouseLeave(object sender, EventArgs e)
        {
            // Restores the grey placeholder when the pointer leaves an empty box, which lets
            // MouseEnter recognise and clear it again.
            if (string.IsNullOrEmpty(this.txbCopyFromZrCode.Text))
            {
                this.txbCopyFromZrCode.Text = "输入 ZRCode";
                this.txbCopyFromZrCode.ForeColor = System.Drawing.Color.Gray;
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog file = new OpenFileDialog();
            file.Multiselect = true;
            file.Title = "请选择配置文件";
            file.Filter = "配置文件(*.xls)|*.xls";
            if (file.ShowDialog() != DialogResult.OK) return;
            Loading loading = new Loading(this.Handle);
            string[] files = file.FileNames;
            string failMsg = "";
            int success = 0;
            foreach (string path in files)
            {
                // The file name without extension must be non-space text, an @, then the item code
                // followed by 样品查询; group 1 captures the code. For "A@B@C1样品查询" the greedy first
                // part takes "A@B", so the code is "C1".
                string pattern = @"^\S+@(\S+)样品查询$";
                string fileName = Path.GetFileName(path);
                if (!Regex.IsMatch(Path.GetFileNameWithoutExtension(path), pattern))
                {
                    failMsg += fileName + "、";
                    continue;
                }
                string zrCode = Regex.Match(Path.GetFileNameWithoutExtension(path), pattern).Groups[1].Value;
                Dictionary<string, DataTable> dic = excel.ImportExcels(path);
                // A workbook must hold exactly the two sheets 基础配置 and 信息配置, and both must have
                // rows, or the file is listed as failed and skipped.
                if (dic.Keys.Count != 2 || !dic.ContainsKey("基础配置") || !dic.ContainsKey("信息配置"))
                {
                    failMsg += fileName + "、";
                    continue;
                }
                DataTable dtInfo = dic["基础配置"];
                DataTable dtSet = dic["信息配置"];
                if (dtInfo.Rows.Count == 0 || dtSet.Rows.Count == 0)
                {
                    failMsg += fileName + "、";
                    continue;
                }
                // Each row becomes a model under ApplicationData.FC1 with IsDel false; ZrCode is
                // taken from the file name, not from the sheet.
                List<T_CM_QuerySampleList> infos = new List<T_CM_QuerySampleList>();
                for (int i = 0; i < dtInfo.Rows.Count; i++)
                {
                    T_CM_QuerySampleList info = new T_CM_QuerySampleList();
                    info.FC = ApplicationData.FC1;
                    info.IsDel = false;
                    info.QueryGuid = dtInfo.Rows[i]["QueryGuid"].ObjectToString();
                    info.QueryName = dtInfo.Rows[i]["查询名称"].ObjectToString();
                    info.QueryNO = dtInfo.Rows[i]["查询序号"].ObjectToInt();
                    info.QueryWhere = dtInfo.Rows[i]["条件"].ObjectToString();
                    info.SelectZrCodes = dtInfo.Rows[i]["选取的检测项目编码"].ObjectToString();
                    info.Status = dtInfo.Rows[i]["状态"].ObjectToBool();
                    info.ZrCode = zrCode;
                    infos.Add(info);
                }
                List<T_CM_QuerySampleSet> sets = new List<T_CM_QuerySampleSet>();
                for (int i = 0; i < dtSet.Rows.Count; i++)
                {
                    T_CM_QuerySampleSet set = new T_CM_QuerySampleSet();
                    set.FC = ApplicationData.FC1;
                    set.IsDel = false;
                    set.QueryGuid = dtSet.Rows[i]["QueryGuid"].ObjectToString();
                    set.OrderNO = dtSet.Rows[i]["排序号"].ObjectToInt();
                    set.SetType = dtSet.Rows[i]["参数表对应列"].ObjectToInt();
                    set.ColumnName = dtSet.Rows[i]["列名"].ObjectToString();
                    set.ControlName = dtSet.Rows[i]["赋值控件"].ObjectToString();
                    set.GetField = dtSet.Rows[i]["取值字段"].ObjectToString();
                    set.IsVisible = dtSet.Rows[i]["是否显示"].ObjectToBool();
                    sets.Add(set);
                }
                // Each file is imported as a unit; failed file names are joined with 、 so the
                // summary can list them.
                bool imported = bllQuerySample.BatchImport(zrCode, infos, sets);
                if (imported)
                {
                    success++;
                }
                else
                {
                    failMsg += fileName + "、";
                }
            }
            loading.HideLoading();
            // All files succeeded, some did (the trailing 、 is trimmed from the list), or none
            // did; the last case also covers selections where no name matched the pattern.
            if (success > 0 && string.IsNullOrEmpty(failMsg))
            { MsgShow.MsgInfo(string.Format("成功导入{0}份配置信息", success), "系统消息"); }
            else if (success > 0 && !string.IsNullOrEmpty(failMsg))
            {
                MsgShow.MsgInfo(string.Format("成功导入{0}条配置信息,其中文件{1}未导入成功", success, failMsg.TrimEnd('、')), "系统消息");
            }
            else
            {
                MsgShow.ShowOperationFail();
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            Dictionary<string, string> dicSelect = new Dictionary<string, string>();
            // The tree dialog reports the chosen items through GetSelectEvent; keys are item codes
            // and values are their names, used to build the file names.
            FormTreeForUser formTreeForUser = new FormTreeForUser(true);
            formTreeForUser.GetSelectEvent += (result) =>
            {
                dicSelect = result;
            };
            if (formTreeForUser.ShowDialog() != DialogResult.OK || dicSelect == null || dicSelect.Count == 0)
                return;
            FolderBrowserDialog file = new FolderBrowserDialog();
            if (file.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            Loading loading = new Loading(this.Handle);
            #region 定义两个模板表
            // Both templates are reused for every item and cleared at the top of each loop; their
            // column names match the ones import reads.
            DataTable dtInfo = new DataTable();
            dtInfo.Columns.Add("查询序号");
            dtInfo.Columns.Add("查询名称");
            dtInfo.Columns.Add("选取的检测项目编码");
            dtInfo.Columns.Add("条件");
            dtInfo.Columns.Add("状态");
            dtInfo.Columns.Add("QueryGuid");
            DataTable dtSet = new DataTable();
            dtSet.Columns.Add("列名");
            dtSet.Columns.Add("取值字段");
            dtSet.Columns.Add("赋值控件");
            dtSet.Columns.Add("参数表对应列");
            dtSet.Columns.Add("排序号");
            dtSet.Columns.Add("是否显示");
            dtSet.Columns.Add("QueryGuid");
            #endregion
            foreach (string key in dicSelect.Keys)
            {
                dtInfo.Rows.Clear();
                dtSet.Rows.Clear();
                Dictionary<string, DataTable> dicPath = new Dictionary<string, DataTable>();
                DataTable dtQuery = bllQuerySample.GetQuerySampleList(key, ApplicationData.FC1);
                // Items without queries produce no file.
                if (dtQuery == null || dtQuery.Rows.Count == 0)
                {
                    continue;
                }
                List<string> querys = new List<string>();
                for (int i = 0; i < dtQuery.Rows.Count; i++)
                {
                    DataRow newRow = dtInfo.NewRow();
                    newRow["查询序号"] = dtQuery.Rows[i]["QueryNO"].ObjectToString();
                    newRow["查询名称"] = dtQuery.Rows[i]["QueryName"].ObjectToString();
                    newRow["选取的检测项目编码"] = dtQuery.Rows[i]["SelectZrCodes"].ObjectToString();
                    newRow["条件"] = dtQuery.Rows[i]["QueryWhere"].ObjectToString();
                    newRow["状态"] = dtQuery.Rows[i]["Status"].ObjectToString();
                    newRow["QueryGuid"] = dtQuery.Rows[i]["QueryGuid"].ObjectToString();
                    querys.Add(dtQuery.Rows[i]["QueryGuid"].ObjectToString());
                    dtInfo.Rows.Add(newRow);
                }
                dicPath.Add("基础配置", dtInfo);
                List<T_CM_QuerySampleSet> sets = bllQuerySample.GetQuerySampleSet(querys, ApplicationData.FC1);
                // Items whose queries have no settings are skipped too, since import rejects a
                // workbook with an empty 信息配置 sheet.
                if (sets == null || sets.Count == 0)
                {
                    continue;
                }
                foreach (T_CM_QuerySampleSet set in sets)
                {
                    DataRow newRow = dtSet.NewRow();
                    newRow["列名"] = set.ColumnName;
                    newRow["取值字段"] = set.GetField;
                    newRow["赋值控件"] = set.ControlName;
                    newRow["参数表对应列"] = set.SetType;
                    newRow["排序号"] = set.OrderNO;
                    newRow["是否显示"] = set.IsVisible;
                    newRow["QueryGuid"] = set.QueryGuid;
                    dtSet.Rows.Add(newRow);
                }
                dicPath.Add("信息配置", dtSet);
                excel.ExportMulDataTable(dicPath, Path.Combine(file.SelectedPath, dicSelect[key] + "@" + key + "样品查询.xls"));
            }
            loading.HideLoading();
            // Opens the chosen folder in Explorer once all files are written.
            System.Diagnostics.Process.Start("explorer.exe", file.SelectedPath);
        }
    }

}
