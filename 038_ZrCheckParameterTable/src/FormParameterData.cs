/*
 * A Windows Forms screen that loads the parameter definitions of one check item from
 * BllCheckParameter, shows the item's parameter rows in a grid, and filters them by up to three
 * key/value combo pairs. Rows can be added, copied, edited, batch-edited, deleted, imported from
 * Excel or exported. The order of calls is fixed: setWhereControl loads allCheckParameterDTO and
 * the filter dictionary, bindingData queries and binds the grid from them, and initSelectItem
 * reads the bound table to fill the value lists. The parameterless constructor is the editing
 * mode, driven by the class tree. The ZrCode constructor is a picker whose result MyShowDialog
 * returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using LorvoVel;
using ZrUserFormBase;

namespace ZrCheckParameterTable
{
    /// <summary>
    ///     管理参数表的数据
    /// </summary>
    public class FormParameterData : FormListBase
    {
        private readonly BllCheckParameter bllCheckParameter = new BllCheckParameter();
        /// <summary>
        /// Parameter definitions from setWhereControl; null when none are configured. The edit and
        /// select handlers also write row values into each entry's InputValue before passing the
        /// list on.
        /// </summary>
        private List<CheckParameterDTO> allCheckParameterDTO = new List<CheckParameterDTO>();
        private Button btnSearch;
        private ToolStripButton btnSelect;
        private ComboBox cmbWhere1;
        private ComboBox cmbWhere2;
        private ComboBox cmbWhere3;
        private CheckClassTreeForUser lorvoVel1;
        /// <summary>
        /// Only the SetType 0 parameters, keyed by ParameterKey; getQueryWhere maps a chosen key to
        /// its ParameterValueColumn through it.
        /// </summary>
        private Dictionary<string, CheckParameterDTO> dicWhereCheckParameterDTO = new Dictionary<string, CheckParameterDTO>();
        private ToolStripButton btnCopyAdd;
        private FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Grid table captured by initSelectItem; the combo handlers list distinct values from it,
        /// and only initSelectItem replaces it.
        /// </summary>
        private DataTable dtParameters;
        private ToolStripButton btnEdit;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btnImport;
        private ToolStripButton btnExport;
        private ToolStripButton btnEditBatch;
        private ComboBox cmbValue1;
        private ComboBox cmbValue2;
        private ComboBox cmbValue3;
        private SplitContainer splitContainer1;
        private ToolStrip toolStripOperate;
        private ToolStripButton btnChangeShow;
        private ToolStripButton btnAdd;
        private ToolStripButton btnDelete;
        private ZrControl.DataGridViewDefault dgvData;
        /// <summary>
        /// Empty means no item is chosen yet; bindingData and btnImport_Click refuse to run then.
        /// </summary>
        private string currentZrCode = "";
        /// <summary>
        /// Set only by btnSelect_Click, so MyShowDialog can tell a pick from a plain close.
        /// </summary>
        private bool isSelect = false;
        /// <summary>
        /// Records combos that already have handlers, because initSelectItem runs again on every
        /// tree click and HashSet.Add returns false for a combo already present.
        /// </summary>
        private readonly HashSet<ComboBox> hookedCombos = new HashSet<ComboBox>();
        private string selectSampleCode = "";
        private IContainer components = null;

        /// <summary>
        /// Editing mode: the grid stays empty until a check class is clicked in the tree, and the
        /// picker button is hidden.
        /// </summary>
        public FormParameterData()
        {
            InitializeComponent();
            lorvoVel1.Init(null, 0);
            lorvoVel1.CKTreeClickEvent += lorvoVel1_CKTreeClickEvent;
            btnSelect.Visible = false;
        }

        /// <summary>
        /// Picker mode: loads the given item at once and hides every editing button, leaving search
        /// and btnSelect.
        /// </summary>
        public FormParameterData(string ZrCode)
        {
            InitializeComponent();
            currentZrCode = ZrCode;
            setWhereControl();
            bindingData();
            // The panel starts expanded, so this one toggle collapses the tree and sets the
            // caption to "显示"; the toggle button is then hidden, so the tree stays collapsed.
            btnChangeShow_Click(null, null);
            btnDelete.Visible = false;
            btnEdit.Visible = false;
            btnAdd.Visible = false;
            btnCopyAdd.Visible = false;
            btnChangeShow.Visible = false;
            btnImport.Visible = false;
            btnExport.Visible = false;
            btnEditBatch.Visible = false;
            initSelectItem();
        }

        private void initSelectItem()
        {
            dtParameters = dgvData.DataSource as DataTable;
            // For one key/value pair: when a key is picked, the value combo is refilled with the
            // distinct non-blank values of the grid column of that name. This works because
            // bindingData aliases each column to its ParameterKey.
            Action<ComboBox, ComboBox, int> init = delegate (ComboBox cmb1, ComboBox cmb2, int index)
            {
                if (cmb1.Items.Count > index)
                {
                    bool hook = hookedCombos.Add(cmb1);
                    if (hook)
                    cmb1.SelectedIndexChanged += delegate
                    {
                        string[] items = dtParameters.AsEnumerable().Select(d => d.Field<string>(cmb1.Text)).Distinct()
                            .ToArray();
                        cmb2.Text = "";
                        cmb2.Items.Clear();
                        if (items.HasItem())
                            foreach (string i in items)
                                if (i.IsNotBlank())
                                    cmb2.Items.Add(i);
                    };
                    // setWhereControl cleared the items, so the index moves from -1 and the
                    // handler above fills cmb2. Example: three filter keys give key 0, 1 and 2 on
                    // the three key combos.
                    cmb1.SelectedIndex = index;
                    // Every later pick in the value list reruns the query with the new filter.
                    if (hook)
                        cmb2.SelectedIndexChanged += (s, e) => btnSearch_Click(s, e);
                }
            };
            init(cmbWhere1, cmbValue1, 0);
            init(cmbWhere2, cmbValue2, 1);
            init(cmbWhere3, cmbValue3, 2);
            //通过前2个查询条件进行联动选择
            if (cmbWhere2.Items.Count > 0 && hookedCombos.Add(cmbValue1))
                cmbValue1.SelectedIndexChanged += delegate
                {
                    // Cascade from the first pair: the second value list keeps only the cmbWhere2
                    // values of rows whose cmbWhere1 column equals cmbValue1. Example: rows (A,x),
                    // (A,y) and (B,z) with value A give x and y.
                    if (string.IsNullOrEmpty(cmbWhere1.Text) || string.IsNullOrEmpty(cmbWhere2.Text)) return;
                    var items = dtParameters.AsEnumerable().Where(d => d.Field<string>(cmbWhere1.Text) == cmbValue1.Text)
                        .Select(d => d.Field<string>(cmbWhere2.Text)).Distinct().ToArray();
                    cmbValue2.Items.Clear();
                    cmbValue2.Items.AddRange(items);
                };
            if (cmbWhere3.Items.Count > 0 && hookedCombos.Add(cmbValue2))
                cmbValue2.SelectedIndexChanged += delegate
                {
                    if (string.IsNullOrEmpty(cmbWhere1.Text) || string.IsNullOrEmpty(cmbWhere2.Text) ||
                        string.IsNullOrEmpty(cmbWhere3.Text)) return;
                    // Same cascade with both earlier pairs: only rows matching cmbValue1 and
                    // cmbValue2 supply the third value list.
                    var items = dtParameters.AsEnumerable().Where(d => d.Field<string>(cmbWhere1.Text) == cmbValue1.Text)
                        .Where(d => d.Field<string>(cmbWhere2.Text) == cmbValue2.Text)
                        .Select(d => d.Field<string>(cmbWhere3.Text))
                        .Distinct().ToArray();
                    cmbValue3.Items.Clear();
                    cmbValue3.Items.AddRange(items);
                };
        }

        private void lorvoVel1_CKTreeClickEvent(ClassTreeOut checkClassOut)
        {
            // Tree nodes that are not check classes leave the screen unchanged.
            if (checkClassOut.IsCheckClass)
            {
                currentZrCode = checkClassOut.ZrCode;
                setWhereControl();
                bindingData();
                initSelectItem();
            }
        }

        /// <summary>
        ///     显示并隐藏项目树，便于扩展空间，便于编辑
        /// </summary>
        private void btnChangeShow_Click(object sender, EventArgs e)
        {
            // Collapsing the tree panel gives the grid the full width; the caption alternates
            // between "显示" and "隐藏".
            splitContainer1.Panel1Collapsed = !splitContainer1.Panel1Collapsed;
            btnChangeShow.Text = btnChangeShow.Text == "显示" ? "隐藏" : "显示";
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            bindingData();
        }

        private void setWhereControl()
        {
            cmbWhere1.Items.Clear();
            cmbWhere2.Items.Clear();
            cmbWhere3.Items.Clear();
            cmbValue1.Items.Clear();
            cmbValue2.Items.Clear();
            cmbValue3.Items.Clear();
            cmbValue1.Text = "";
            cmbValue2.Text = "";
            cmbValue3.Text = "";
            // A null result clears the grid and leaves allCheckParameterDTO null, which makes
            // bindingData and editParams stop early.
            allCheckParameterDTO = bllCheckParameter.GetParameters(currentZrCode, ApplicationData.FC1);
            if (allCheckParameterDTO == null)
            {
                dgvData.DataSource = null;
                return;
            }
            dicWhereCheckParameterDTO = new Dictionary<string, CheckParameterDTO>();
            // Dictionary.Add throws ArgumentException if two SetType 0 parameters share a
            // ParameterKey.
            for (int i = 0; i < allCheckParameterDTO.Count; i++)
                if (allCheckParameterDTO[i].SetType == 0)
                    dicWhereCheckParameterDTO.Add(allCheckParameterDTO[i].ParameterKey, allCheckParameterDTO[i]);
            // Each pair is shown only when there are enough filter keys. Example: two keys show
            // pairs 1 and 2 and hide pair 3. Every key combo lists all the keys.
            cmbWhere1.Visible = dicWhereCheckParameterDTO.Count > 0;
            cmbValue1.Visible = dicWhereCheckParameterDTO.Count > 0;
            cmbWhere2.Visible = dicWhereCheckParameterDTO.Count > 1;
            cmbValue2.Visible = dicWhereCheckParameterDTO.Count > 1;
            cmbWhere3.Visible = dicWhereCheckParameterDTO.Count > 2;
            cmbValue3.Visible = dicWhereCheckParameterDTO.Count > 2;
            foreach (string key in dicWhereCheckParameterDTO.Keys)
            {
                cmbWhere1.Items.Add(dicWhereCheckParameterDTO[key].ParameterKey);
                cmbWhere2.Items.Add(dicWhereCheckParameterDTO[key].ParameterKey);
                cmbWhere3.Items.Add(dicWhereCheckParameterDTO[key].ParameterKey);
            }
        }

        /// <summary>
        ///     获得查询Where条件语句
        /// </summary>
        private string getQueryWhere()
        {
            string queryWhere = "";
            // Only visible pairs with a non-empty value contribute. Single quotes in values are
            // doubled so the value stays one SQL string literal.
            if (cmbWhere1.Visible && !string.IsNullOrEmpty(cmbValue1.Text))
                queryWhere += string.Format(dicWhereCheckParameterDTO[cmbWhere1.Text].ParameterValueColumn + "='{0}' and ",
                    cmbValue1.Text.Replace("'", "''"));
            if (cmbWhere2.Visible && !string.IsNullOrEmpty(cmbValue2.Text))
                queryWhere += string.Format(dicWhereCheckParameterDTO[cmbWhere2.Text].ParameterValueColumn + "='{0}' and ",
                    cmbValue2.Text.Replace("'", "''"));
            if (cmbWhere3.Visible && !string.IsNullOrEmpty(cmbValue3.Text))
                queryWhere += string.Format(dicWhereCheckParameterDTO[cmbWhere3.Text].ParameterValueColumn + "='{0}' and ",
                    cmbValue3.Text.Replace("'", "''"));
            // TrimEnd removes any trailing a, n, d or space characters, so "V1='x' and " becomes
            // "V1='x'" and stops at the closing quote. With no filter the result is empty.
            return queryWhere.TrimEnd("and ".ToCharArray());
        }

        /// <summary>
        ///     获取数据绑定到dgv
        /// </summary>
        private void bindingData()
        {
            // Silently skipped when no definitions are loaded; setWhereControl has already cleared
            // the grid then.
            if (allCheckParameterDTO == null) return;
            if (string.IsNullOrEmpty(currentZrCode))
            {
                MsgShow.MsgError("请先选择项目。");
                return;
            }
            string queryWhere = getQueryWhere();
            string queryColumn = "";
            // Builds the select list from every parameter. Example: V1/Grade and V2/Size give "V1
            // as Grade,V2 as Size".
            for (int i = 0; i < allCheckParameterDTO.Count; i++)
                queryColumn += allCheckParameterDTO[i].ParameterValueColumn + " as " + allCheckParameterDTO[i].ParameterKey +
                               ",";
            queryColumn = queryColumn.TrimEnd(',');
            DataTable resultDt = bllCheckParameter.GetCheckParameterData(currentZrCode
                , queryColumn
                , queryWhere, ApplicationData.FC1);
            //根据列的数据，确定grid属性是否适合自动换行和排序
            dgvData.AutoSizeColumnsMode = resultDt.Columns.Count > 5
                ? DataGridViewAutoSizeColumnsMode.None
                : DataGridViewAutoSizeColumnsMode.Fill;
            dgvData.DataSource = resultDt;
            // Column 0 is read as the row id by btnEdit_Click and the refresh handler in
            // editParams; it is hidden but still present.
            dgvData.Columns[0].Visible = false;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToDelete();
                return;
            }
            if (!MsgShow.ShowComfirmToDelete()) return;
            // The row id is read from the column named "RowID". The grid reloads only when the
            // delete reports success.
            if (bllCheckParameter.DeleteCheckParameterData(
                Convert.ToInt32(dgvData.SelectedRows[0].Cells["RowID"].Value)))
            {
                bindingData();
            }
        }

        /// <summary>
        /// rowId 0 is what the add and copy-add buttons pass. Callers passing showText true have
        /// just copied the selected row into each InputValue.
        /// </summary>
        private void editParams(int rowId, bool showText)
        {
            if (allCheckParameterDTO == null || string.IsNullOrEmpty(currentZrCode))
            {
                MsgShow.MsgInfo("请先配置参数表或者选择项目.");
                return;
            }
            var form = new FormParamsEdit(allCheckParameterDTO, currentZrCode, rowId, showText);
            // After the edit form saves, the grid reloads and the row whose column 0 equals the
            // reported id is selected. Rows before it are deselected, and the loop stops at the
            // match.
            form.RefreshDGVEvent += delegate (int locationId)
            {
                bindingData();
                if (dgvData.Rows.Count > 0)
                    for (int i = 0; i < dgvData.Rows.Count; i++)
                        if (dgvData.Rows[i].Cells[0].Value.ObjectToInt() == locationId)
                        {
                            dgvData.Rows[i].Selected = true;
                            break;
                        }
                        else
                        {
                            dgvData.Rows[i].Selected = false;
                        }
            };
            form.ShowDialog();
        }

        /// <summary>
        ///     增加新参数数据
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            editParams(0, false);
        }

        private void btnCopyAdd_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgInfo("请选择一行数据");
                return;
            }
            // Copies the selected row into the shared definitions, matching cells by ParameterKey,
            // so the edit form starts from those values. Passing 0 keeps the copy a new row.
            for (int i = 0; i < allCheckParameterDTO.Count; i++)
                allCheckParameterDTO[i].InputValue =
                    StringTool.GetNullValueForEmpty(dgvData.SelectedRows[0].Cells[allCheckParameterDTO[i].ParameterKey].Value);
            if (allCheckParameterDTO == null) return;
            editParams(0, true);
        }

        /// <summary>
        ///     修改参数数据
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToUpdate();
                return;
            }
            // Same copy as copy-add, but the row's own id from column 0 is passed, so the form
            // edits that row.
            for (int i = 0; i < allCheckParameterDTO.Count; i++)
                allCheckParameterDTO[i].InputValue =
                    StringTool.GetNullValueForEmpty(dgvData.SelectedRows[0].Cells[allCheckParameterDTO[i].ParameterKey].Value);
            if (allCheckParameterDTO == null) return;
            editParams(dgvData.SelectedRows[0].Cells[0].Value.ObjectToInt(), true);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.MsgInfo("请选择一行数据");
                return;
            }
            // Starts at column 2, skipping the first two grid columns. Only columns named like a
            // parameter key are copied.
            for (int i = 2; i < dgvData.Columns.Count; i++)
                for (int j = 0; j < allCheckParameterDTO.Count; j++)
                    if (allCheckParameterDTO[j].ParameterKey == dgvData.Columns[i].Name)
                    {
                        allCheckParameterDTO[j].InputValue =
                            StringTool.GetNullValueForEmpty(dgvData.SelectedRows[0].Cells[i].Value);
                        break;
                    }
            // Requires a column named "SampleCode" in the bound table.
            selectSampleCode = StringTool.GetNullValueForEmpty(dgvData.SelectedRows[0].Cells["SampleCode"].Value);
            isSelect = true;
            // Closing ends the ShowDialog call inside MyShowDialog, which then reads the fields
            // set here.
            Close();
        }

        /// <summary>
        ///     弹出窗体选择项目数据项，点击选定后给dic赋值
        /// </summary>
        /// <returns></returns>
        public Tuple<string, List<CheckParameterDTO>> MyShowDialog()
        {
            // Blocks until the form closes. On a pick it returns the sample code and the same
            // shared list, with InputValue filled. Otherwise it returns (null, null).
            ShowDialog();
            if (isSelect)
                return new Tuple<string, List<CheckParameterDTO>>(selectSampleCode, allCheckParameterDTO);
            return new Tuple<string, List<CheckParameterDTO>>(null, null);
        }

        private void dgvData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-click acts as "选定" only where the select button is shown, that is in picker
            // mode.
            if (btnSelect.Visible) btnSelect_Click(null, null);
        }

        /// <summary>
        ///     选择excel文件并导入数据
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(currentZrCode))
            {
                MsgShow.MsgError("请先选择项目。");
                return;
            }
            if (dgvData.Columns.Count == 0)
            {
                MsgShow.MsgError("项目没有配置参数表。");
                return;
            }
            string excelFile = ZrUserFormBase.Helper.SelectExcelFile();
            if (string.IsNullOrEmpty(excelFile)) return;
            if (FileHelper.IsFileOccupied(excelFile))
            {
                MsgShow.MsgWarm("文件无法读取，请判断是否被其他程序打开或者设置了只读属性！");
                return;
            }
            var excelImporter = new ExcelImportExport();
            DataTable dt = excelImporter.ImportExcel(excelFile);
            if (dt == null || dt.Rows.Count == 0)
            {
                MsgShow.MsgInfo("没有数据，或者数据无效。");
                return;
            }
            // Nothing is written unless every visible grid column is present in the file.
            if (!checkImportFile(dt)) return;
            exportData(dt);
        }

        /// <summary>
        ///     检查导入的文件的列与系统设置是否一致
        /// </summary>
        private bool checkImportFile(DataTable dt)
        {
            var messages = new List<string>();
            for (int i = 0; i < dgvData.Columns.Count; i++)
            {
                // Hidden columns, such as the id in column 0, are not required in the file. Extra
                // columns in the file are ignored.
                if (!dgvData.Columns[i].Visible) continue;
                if (!dt.Columns.Contains(dgvData.Columns[i].HeaderText))
                    messages.Add(string.Format("未找到列：{0}", dgvData.Columns[i].HeaderText));
            }
            if (messages.Count > 0)
            {
                MsgShow.MsgError("文件有误，错误信息：" + string.Join(",", messages));
                return false;
            }
            return true;
        }

        /// <summary>
        ///     把datatable中的数据插入到参数数据表
        /// </summary>
        /// <param name="dt"></param>
        private void exportData(DataTable dt)
        {
            // Every stored sample code of the item, not only the rows the search filter shows.
            DataTable dtCurrentParameters = bllCheckParameter.GetCheckParameterData(currentZrCode, "", "", ApplicationData.FC1);
            int updateNum = 0;
            int addNum = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                var specDictionary = new List<CheckParameterDTO>();
                // Column 0 is skipped, and columns with no matching parameter key (dto null) are
                // skipped too. Each remaining cell becomes a DTO naming its storage column and
                // carrying the text value.
                for (int j = 1; j < dgvData.Columns.Count; j++)
                {
                    string columnName = dgvData.Columns[j].HeaderText;
                    CheckParameterDTO dto =
                        allCheckParameterDTO.Where(k => k.ParameterKey == columnName).FirstOrDefault();
                    if (dto == null) continue;
                    var newDto = new CheckParameterDTO
                    {
                        ParameterValueColumn = dto.ParameterValueColumn,
                        InputValue = dt.Rows[i][columnName].ToString(),
                        FC = ApplicationData.FC1
                    };
                    specDictionary.Add(newDto);
                }
                string sampleCode = dt.Rows[i]["SampleCode"].ToString();
                // Rows without a sample code get a new code from the BLL. Such a code is not in
                // the stored set, so the row is added.
                if (string.IsNullOrEmpty(sampleCode))
                    //获取下一个样品编码
                    sampleCode = bllCheckParameter.GetNextSampleCode(currentZrCode, ApplicationData.FC1);
                //如果样品编码为空则新建
                //样品编码已存在 则更新
                if (isExists(dtCurrentParameters, sampleCode))
                    updateNum += bllCheckParameter.UpdateCheckParameterData(currentZrCode, sampleCode, specDictionary);
                else
                    addNum += bllCheckParameter.AddCheckParameterData(currentZrCode, sampleCode, specDictionary);
            }
            bindingData();
            MsgShow.MsgInfo(string.Format("成功增加{0}条数据、更新{1}条数据", addNum, updateNum));
        }

        /// <summary>
        ///     判断是否已经存在
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="sampleCode"></param>
        private bool isExists(DataTable dt, string sampleCode)
        {
            // Quotes are doubled for the DataTable.Select filter syntax, and a null code is
            // matched as empty.
            DataRow[] rows = dt.Select(string.Format("SampleCode='{0}'", (sampleCode ?? "").Replace("'", "''")));
            if (rows.Length > 0) return true;
            return false;
        }

        /// <summary>
        ///     导出当前显示的数据到excel
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (dgvData.Rows.Count == 0)
            {
                MsgShow.MsgError("没有可操作的数据.");
                return;
            }
            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Excel 文件 | *.xlsx; *.xls";

            if (saveFileDialog.ShowDialog() != DialogResult.OK) return;
            string exportFile = saveFileDialog.FileName;
            var excelExporter = new ExcelImportExport();
            // Writes what the grid currently holds, so the active filter limits the export.
            excelExporter.ExportDataGridView(dgvData, exportFile, false);
            MsgTips.Show("操作成功.");
        }

        /// <summary>
        ///     批量更新数据
        /// </summary>
        private void btnEditBatch_Click(object sender, EventArgs e)
        {
            var dt = dgvData.DataSource as DataTable;
            if (dt == null || dt.Rows.Count == 0)
            {
                MsgShow.MsgError("没有数据，或者数据无效。");
                return;
            }
            // The batch form works on the currently filtered rows.
            var paramsForm = new FormParamsBatch(dt, allCheckParameterDTO, currentZrCode);
            paramsForm.ShowDialog();
            // The grid reloads only when the batch form leaves a non-null Tag.
            if (paramsForm.Tag == null) return;
            bindingData();
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
        }

        #region dispose

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the tree and grid, which were created with it in
            // InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// The key combos are DropDownList, so only dictionary keys can be chosen, while the value
        /// combos accept typed text. The grid is read-only with single full-row selection, which
        /// the handlers rely on when they read SelectedRows[0].
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lorvoVel1 = new LorvoVel.CheckClassTreeForUser(this.components);
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.cmbWhere1 = new System.Windows.Forms.ComboBox();
            this.cmbValue1 = new System.Windows.Forms.ComboBox();
            this.cmbWhere2 = new System.Windows.Forms.ComboBox();
            this.cmbValue2 = new System.Windows.Forms.ComboBox();
            this.cmbWhere3 = new System.Windows.Forms.ComboBox();
            this.cmbValue3 = new System.Windows.Forms.ComboBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.dgvData = new ZrControl.DataGridViewDefault(this.components);
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnChangeShow = new System.Windows.Forms.ToolStripButton();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.btnCopyAdd = new System.Windows.Forms.ToolStripButton();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnEditBatch = new System.Windows.Forms.ToolStripButton();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnSelect = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnImport = new System.Windows.Forms.ToolStripButton();
            this.btnExport = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.toolStripOperate.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lorvoVel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.flowLayoutPanel1);
            this.splitContainer1.Panel2.Controls.Add(this.dgvData);
            this.splitContainer1.Panel2.Controls.Add(this.toolStripOperate);
            this.splitContainer1.Size = new System.Drawing.Size(1022, 597);
            this.splitContainer1.SplitterDistance = 251;
            this.splitContainer1.TabIndex = 0;
            // 
            // lorvoVel1
            // 
            this.lorvoVel1.BackColor = System.Drawing.Color.White;
            this.lorvoVel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lorvoVel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lorvoVel1.IsNotShowConditionPanel = false;
            this.lorvoVel1.IsShowConditionPanel = false;
            this.lorvoVel1.IsUserDefinitionClickEvent = false;
            this.lorvoVel1.Location = new System.Drawing.Point(0, 0);
            this.lorvoVel1.Name = "lorvoVel1";
            this.lorvoVel1.Size = new System.Drawing.Size(251, 597);
            this.lorvoVel1.TabIndex = 1;
            this.lorvoVel1.TupleZRCodePermission = null;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.cmbWhere1);
            this.flowLayoutPanel1.Controls.Add(this.cmbValue1);
            this.flowLayoutPanel1.Controls.Add(this.cmbWhere2);
            this.flowLayoutPanel1.Controls.Add(this.cmbValue2);
            this.flowLayoutPanel1.Controls.Add(this.cmbWhere3);
            this.flowLayoutPanel1.Controls.Add(this.cmbValue3);
            this.flowLayoutPanel1.Controls.Add(this.btnSearch);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(6, 44);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(755, 30);
            this.flowLayoutPanel1.TabIndex = 66;
            // 
            // cmbWhere1
            // 
            this.cmbWhere1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWhere1.FormattingEnabled = true;
            this.cmbWhere1.Location = new System.Drawing.Point(3, 3);
            this.cmbWhere1.Name = "cmbWhere1";
            this.cmbWhere1.Size = new System.Drawing.Size(96, 20);
            this.cmbWhere1.TabIndex = 56;
            // 
            // cmbValue1
            // 
            this.cmbValue1.FormattingEnabled = true;
            this.cmbValue1.Location = new System.Drawing.Point(105, 3);
            this.cmbValue1.Name = "cmbValue1";
            this.cmbValue1.Size = new System.Drawing.Size(121, 20);
            this.cmbValue1.TabIndex = 66;
            // 
            // cmbWhere2
            // 
            this.cmbWhere2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWhere2.FormattingEnabled = true;
            this.cmbWhere2.Location = new System.Drawing.Point(232, 3);
            this.cmbWhere2.Name = "cmbWhere2";
            this.cmbWhere2.Size = new System.Drawing.Size(96, 20);
            this.cmbWhere2.TabIndex = 59;
            // 
            // cmbValue2
            // 
            this.cmbValue2.FormattingEnabled = true;
            this.cmbValue2.Location = new System.Drawing.Point(334, 3);
            this.cmbValue2.Name = "cmbValue2";
            this.cmbValue2.Size = new System.Drawing.Size(121, 20);
            this.cmbValue2.TabIndex = 67;
            // 
            // cmbWhere3
            // 
            this.cmbWhere3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWhere3.FormattingEnabled = true;
            this.cmbWhere3.Location = new System.Drawing.Point(461, 3);
            this.cmbWhere3.Name = "cmbWhere3";
            this.cmbWhere3.Size = new System.Drawing.Size(96, 20);
            this.cmbWhere3.TabIndex = 61;
            // 
            // cmbValue3
            // 
            this.cmbValue3.FormattingEnabled = true;
            this.cmbValue3.Location = new System.Drawing.Point(563, 3);
            this.cmbValue3.Name = "cmbValue3";
            this.cmbValue3.Size = new System.Drawing.Size(121, 20);
            this.cmbValue3.TabIndex = 68;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(690, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(50, 23);
            this.btnSearch.TabIndex = 65;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AllowUserToResizeRows = false;
            this.dgvData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.GridColor = System.Drawing.Color.LightGray;
            this.dgvData.Location = new System.Drawing.Point(2, 76);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(761, 514);
            this.dgvData.TabIndex = 54;
            this.dgvData.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellDoubleClick);
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnChangeShow,
            this.btnAdd,
            this.btnCopyAdd,
            this.btnEdit,
            this.btnEditBatch,
            this.btnDelete,
            this.btnSelect,
            this.toolStripSeparator1,
            this.btnImport,
            this.btnExport});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(767, 38);
            this.toolStripOperate.TabIndex = 53;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnChangeShow
            // 
            this.btnChangeShow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnChangeShow.Name = "btnChangeShow";
            this.btnChangeShow.Size = new System.Drawing.Size(36, 35);
            this.btnChangeShow.Text = "隐藏";
            this.btnChangeShow.Click += new System.EventHandler(this.btnChangeShow_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(36, 35);
            this.btnAdd.Text = "增加";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnCopyAdd
            // 
            this.btnCopyAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopyAdd.Name = "btnCopyAdd";
            this.btnCopyAdd.Size = new System.Drawing.Size(60, 35);
            this.btnCopyAdd.Text = "复制增加";
            this.btnCopyAdd.Click += new System.EventHandler(this.btnCopyAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(36, 35);
            this.btnEdit.Text = "修改";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnEditBatch
            // 
            this.btnEditBatch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEditBatch.Name = "btnEditBatch";
            this.btnEditBatch.Size = new System.Drawing.Size(60, 35);
            this.btnEditBatch.Text = "批量修改";
            this.btnEditBatch.Click += new System.EventHandler(this.btnEditBatch_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(36, 35);
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(36, 35);
            this.btnSelect.Text = "选定";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // btnImport
            // 
            this.btnImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(36, 35);
            this.btnImport.Text = "导入";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnExport
            // 
            this.btnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(36, 35);
            this.btnExport.Text = "导出";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // FormParameterData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1022, 597);
            this.Controls.Add(this.splitContainer1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormParameterData";
            this.Text = "参数表数据编辑";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion dispose
    }
}
