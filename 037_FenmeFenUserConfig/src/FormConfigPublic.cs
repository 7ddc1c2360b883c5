/*
 * Lets the user choose, for one query classify, which table columns a query shows, with their
 * title, order, age flag and hidden flag, plus query-condition settings in mode 1, and then save
 * that choice. The constructor overload sets the mode. The string overload (mode 1) reads the
 * tables and required columns from a config-table record. The enum overload (mode 2) reads them
 * from the CustomQueryClassifyAttribute on the enum member. Both fill dictTables and
 * dictMustColumn and build one tab and one grid per table. On Shown, showConfig ticks rows from
 * the saved headers, or setDefault pre-ticks required columns when none are saved. Save gathers
 * ticked rows through addRow, offers to add missing required columns and hands the table to
 * FormSortIndex, which persists it through bll.SaveColumns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.SystemExtendFunction;
using ZrUserFormBase;
using DataBaseRemark;
using ZrApplicationMap;
using ZrDbHelper;
using BRARITOR.Base.CommonFunctions;
using System.Reflection;
using BRARITOR.Model.Query;

namespace FenmeFenUserConfig
{
    /// <summary>
    /// 通用查询设置
    /// </summary>
    public partial class FormConfigPublic : FormListBase
    {
        CustomQueryClassifyEnum otherQyeryClassify;
        /// <summary>
        /// 0 from the parameterless constructor, 1 from the string overload, 2 from the enum
        /// overload. It decides where tables come from, which extra grid columns exist and whether
        /// showConfig and setDefault do anything.
        /// </summary>
        private readonly int model;
        private readonly DataBaseRemark.BllDataBaseRemark helper;
        private readonly BllFenmeFenUserConfig bll;
        private readonly BllConfigTable bllConfigTable;
        /// <summary>
        /// Maps tab text to table name. In mode 1 both sides are the table name; in mode 2 the key
        /// is the table's explanation. Every lookup by tp.Text relies on the tab text matching a
        /// key here.
        /// </summary>
        Dictionary<string, string> dictTables;
        /// <summary>
        /// The key is compared with grid 字段名 values and dictSelected keys. The value is the title
        /// that field must carry when saved. initTables recreates this dictionary empty on each
        /// call.
        /// </summary>
        Dictionary<string, string> dictMustColumn;//必选的字段，width:提示
        /// <summary>
        /// Filled only in mode 2, from the attribute. setDefault ticks 隐藏 for required fields
        /// listed here. It stays null when the attribute gives none.
        /// </summary>
        string[] hideColumns;
        /// <summary>
        /// Filled only in mode 2. setDefault ticks 包含龄期 for required fields listed here. It stays
        /// null when the attribute gives none.
        /// </summary>
        string[] haveAgeDayColumns;
        /// <summary>
        /// Passed to every load, save, clear and order call, and appended to the window title.
        /// </summary>
        string classify;
        /// <summary>
        /// 通用查询设置
        /// </summary>
        public FormConfigPublic()
        {
            InitializeComponent();
            bll = new BllFenmeFenUserConfig();
            helper = new DataBaseRemark.BllDataBaseRemark();
            bllConfigTable = new BllConfigTable();
            // Saved settings load on Shown, which comes after the overload constructor has built
            // the tabs and grids.
            Shown += (s, e) => showConfig();
        }
        public FormConfigPublic(string classify) : this()
        {
            // The mode must be set before initTables, because initTables branches on it.
            model = 1;
            this.classify = classify;
            initTables();
        }

        public FormConfigPublic(CustomQueryClassifyEnum classify) : this()
        {
            model = 2;
            this.classify = classify.ToString();
            otherQyeryClassify = classify;
            initTables();
        }

        private void initTables()
        {
            // Recreated here so that a rebuild after reset starts from an empty required set.
            dictMustColumn = new Dictionary<string, string>();
            if (model == 1) initTablesModel1();
            else if (model == 2) initTablesModel2();
        }

        private void initTablesModel1()
        {
            if (dictMustColumn.Count == 0)
            {
                dictTables = new Dictionary<string, string>();
                // Item1 is a comma-separated table list and Item2 an optional comma-separated list
                // of required columns. A null result leaves dictTables empty, so the form has no
                // tabs.
                var cfg = bllConfigTable.GetConfigTable(classify, ApplicationData.FC1);
                if (cfg != null)
                {
                    var tables = cfg.Item1.Split(',');
                    foreach (var item in tables)
                    {
                        // Add throws if a table is listed twice.
                        dictTables.Add(item, item);
                    }
                    if (!string.IsNullOrEmpty(cfg.Item2))
                    {
                        var mustcols = cfg.Item2.Split(',');
                        // Matches a name, one or more spaces, then a title. "Code 编号" gives the
                        // key "code" (lower-cased) and the title "编号". An entry with no space,
                        // such as "Code", is stored as Code→Code with its case kept. A repeated
                        // name throws.
                        string pattern = @"^(\S*) +(\S*)$";
                        foreach (var col in mustcols)
                        {
                            if (System.Text.RegularExpressions.Regex.IsMatch(col, pattern))
                            {
                                var m = System.Text.RegularExpressions.Regex.Match(col, pattern);
                                dictMustColumn.Add(m.Groups[1].Value.ToLower(), m.Groups[2].Value);
                            }
                            else
                            {
                                dictMustColumn.Add(col, col);
                            }
                        }

                    }

                    // The tip shows the raw Item2 text.
                    lblTips.Text = $"     提示必须勾选的字段为（{cfg.Item2}）";
                }
            }

            initTabpage();
        }
        private void initTablesModel2()
        {
            var type = typeof(CustomQueryClassifyEnum);
            // Looks up the enum member named by classify. Its attribute gives tables, table
            // explanations, required columns and their titles, each as a comma-separated string.
            FieldInfo fieldInfo = type.GetField(classify.ToString());
            object[] cAttr = fieldInfo.GetCustomAttributes(typeof(CustomQueryClassifyAttribute), false);
            foreach (CustomQueryClassifyAttribute attribute in cAttr)
            {
                if (attribute.TableNames.IsBlank())
                {
                    // Returns before initTabpage, so no tabs are built.
                    MsgShow.MsgWarm("暂不支持。");
                    return;
                }
                string[] tables = attribute.TableNames.SplitComma();
                string[] explains = attribute.TableNamesExplain.SplitComma();
                string[] mustCols = attribute.MustColumns.SplitComma();
                string[] mustColsExplains = attribute.MustColumnsTitle.SplitComma();
                // Each table needs an explanation and each required column a title at the same
                // position. Any count mismatch throws.
                if (tables.Length != explains.Length || mustCols.Length != mustColsExplains.Length) throw new Exception("代码配置错误");   
                dictTables = new Dictionary<string, string>();
                for (int j = 0; j < tables.Length; j++)
                {
                    // The explanation becomes both the tab text and the key. For example,
                    // explanation "强度" paired with table "T_A" gives a tab 强度 whose grid reads
                    // T_A.
                    dictTables.Add(explains[j], tables[j]);
                }
                for (int j = 0; j < mustColsExplains.Length; j++)
                {
                    // Unlike mode 1, these names keep their case.
                    dictMustColumn.Add(mustCols[j], mustColsExplains[j]);
                }
                if (attribute.HideColumns.IsNotBlank()) hideColumns = attribute.HideColumns.SplitComma();
                if (attribute.HaveAgeDayColumns.IsNotBlank()) haveAgeDayColumns = attribute.HaveAgeDayColumns.SplitComma();
            }
            initTabpage();
        }

        private void initTabpage()
        {
            // This is null in mode 2 when the attribute has no tables.
            if (dictTables == null) return;
            foreach (var item in dictTables)
            {
                var tp = new TabPage();
                tp.Text = item.Key;
                tabControl1.TabPages.Add(tp);
            }
            initDataGridViews();

        }
        private void initDataGridViews()
        {
            if (dictTables == null) return;
            // Covers every page in the control. showDataGridView therefore removes the old pages
            // before a rebuild.
            foreach (TabPage tp in tabControl1.TabPages)
            {
                var dgv = new DataGridView();
                dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                dgv.Dock = DockStyle.Fill;
                dgv.AllowUserToAddRows = false;
                dgv.AllowUserToDeleteRows = false;
                dgv.Parent = tp;
                dgv.CellContentClick += (s, e) =>
                {
                    var dgv1 = s as DataGridView;
                    // Ticking 查询条件 also ticks cell 0, so a field used as a condition is also
                    // selected. Unticking it leaves cell 0 as it is.
                    if (e.RowIndex >= 0 && dgv1.Columns[e.ColumnIndex].Name == "查询条件")
                    {
                        if (dgv.Rows[e.RowIndex].Cells["查询条件"].Value.ObjectToBool())
                        {
                            dgv.Rows[e.RowIndex].Cells[0].Value = true;
                        }
                    }
                };

                dgv.CurrentCellDirtyStateChanged += (s, e) =>
                {
                    DataGridView myDataGridView = s as DataGridView;
                    if (myDataGridView.IsCurrentCellDirty)
                    {
                        // Commits checkbox and combo edits as soon as they change, not when the
                        // cell loses focus, so Value already holds the new state.
                        myDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    }
                };

                // Tab text maps back to the table name through dictTables.
                var table = dictTables[tp.Text];
                //填充数据源，并设置列的宽度
                var dt = helper.GetAllColumnsInfoPart(table);
                dgv.DataSource = dt;
                addDataGridViewColumn(dgv);

            }
        }
        /// <summary>
        /// 增加列样式
        /// </summary>
        /// <param name="dgv"></param>
        private void addDataGridViewColumn(DataGridView dgv)
        {
            //增加选择列：表示用户是否点击了，选择哪些字段显示
            if (dgv.Columns.Contains("选择")) return;
            // The 选择 check above stops a second set of columns being added to a grid that already
            // has them.
            dgv.DGV_AddColumnSelect(30, false);
            //增加的列1，字段显示标题
            DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
            col1.Name = "显示标题";
            col1.HeaderText = "显示标题";
            col1.Width = 300;
            col1.ReadOnly = false;
            dgv.Columns.Add(col1);

            //是否包含龄期
            DataGridViewCheckBoxColumn col5 = new DataGridViewCheckBoxColumn(false);
            col5.Name = "包含龄期";
            col5.HeaderText = "包含龄期";
            col5.Width = 50;
            col5.ReadOnly = false;
            dgv.Columns.Add(col5);

            //增加的列2，字段序号
            DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
            col2.Name = "序号";
            col2.HeaderText = "序号";
            col2.Width = 60;
            col2.ReadOnly = false;
            dgv.Columns.Add(col2);
            // Query-condition columns exist only in mode 1. showConfig and addRow therefore guard
            // their use, since mode-2 grids lack them.
            if (model == 1)
            {
                //是否查询条件
                DataGridViewCheckBoxColumn col3 = new DataGridViewCheckBoxColumn(false);
                col3.Name = "查询条件";
                col3.HeaderText = "查询条件";
                col3.Width = 50;
                col3.ReadOnly = false;
                dgv.Columns.Add(col3);

                //查询序号
                DataGridViewTextBoxColumn col4 = new DataGridViewTextBoxColumn();
                col4.Name = "查询序号";
                col4.HeaderText = "查询序号";
                col4.Width = 60;
                col4.ReadOnly = false;
                dgv.Columns.Add(col4);

                DataGridViewComboBoxColumn col6 = new DataGridViewComboBoxColumn();
                col6.Name = "查询类型";
                col6.HeaderText = "查询类型";
                col6.Width = 50;
                col6.ReadOnly = false;
                col6.Items.Add("文本");
                col6.Items.Add("枚举");
                col6.Items.Add("日期");
                dgv.Columns.Add(col6);


                DataGridViewTextBoxColumn col7 = new DataGridViewTextBoxColumn();
                col7.Name = "查询枚举";
                col7.HeaderText = "查询枚举";
                col7.Width = 60;
                col7.ReadOnly = false;
                dgv.Columns.Add(col7);

                //按委托导出规则
                DataGridViewComboBoxColumn col8 = new DataGridViewComboBoxColumn();
                col8.Name = "按委托导出规则";
                col8.HeaderText = "按委托导出规则";
                col8.Width = 50;
                col8.ReadOnly = false;
                // The choices are the names of the ExportRoleWhenTrustEnum members, so the saved
                // value is a member-name string.
                Enum.GetNames(typeof(ExportRoleWhenTrustEnum)).ToList().ForEach(item => col8.Items.Add(item));
                dgv.Columns.Add(col8);
            }

            //是否隐藏
            DataGridViewCheckBoxColumn col32 = new DataGridViewCheckBoxColumn(false);
            col32.Name = "隐藏";
            col32.HeaderText = "隐藏";
            col32.Width = 50;
            col32.ReadOnly = false;
            dgv.Columns.Add(col32);

            //设置这些列为只读
            var ColumnsIndexReadOnly = new int[] { 1, 2, 3 };
            foreach (var item in ColumnsIndexReadOnly)
            {
                dgv.Columns[item].ReadOnly = true;
                dgv.Columns[item].DefaultCellStyle.BackColor = System.Drawing.SystemColors.Info;
            }
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                // Sorting is turned off on every column.
                dgv.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            dgv.Columns[0].Width = 30;
        }



        private void showDataGridView()
        {
            // Removes pages from the end so the indices stay valid. initTables then rebuilds the
            // dictionaries, tabs and fresh grids with nothing ticked.
            for (int i = tabControl1.TabPages.Count - 1; i >= 0; i--)
            {
                tabControl1.TabPages.RemoveAt(i);
            }
            initTables();
        }
        /// <summary>
        /// 显示配置
        /// </summary>
        private void showConfig()
        {
            Text = Text + "(" + classify + ")";
            // Parameterless construction leaves mode 0 and no tabs, so only a warning is shown.
            if (model == 0)
            {
                MsgShow.MsgWarm("不支持的配置模式：0");
                return;
            }

            // Loads the saved headers for all tables of this classify.
            var list = BllFenmeFenUserConfig.GetColumnHeader_Multi("ALL", classify, ApplicationData.FC1);
            if (list == null || list.Count() == 0)
            {
                // Nothing saved yet, so fall back to the required-column defaults.
                setDefault();
                return;
            }
            Loading loading = new Loading(Handle);
            foreach (TabPage tp in tabControl1.TabPages)
            {
                var ctrls = tp.Controls.OfType<DataGridView>();
                // Selecting each tab in turn displays its grid, so the rows bound on hidden tabs
                // exist before they are read.
                tabControl1.SelectedTab = tp;
                foreach (var dgv in ctrls)
                {
                    var table = dictTables[tp.Text];
                    for (int i = 0; i < dgv.Rows.Count; i++)
                    {
                        if (dgv.Rows[i].Cells["字段名"].Value == null) return;
                        // Matches on both table and field name, so the same field in two tables
                        // keeps separate settings. The local model hides the field of that name,
                        // hence this.model below.
                        var model = list.Where(k => k.TN == table && k.CN == dgv.Rows[i].Cells["字段名"].Value.ToString()).FirstOrDefault();
                        // Rows with no saved entry keep their default, unticked state.
                        if (model == null) continue;
                        dgv.Rows[i].Cells["选择"].Value = true;
                        dgv.Rows[i].Cells["显示标题"].Value = model.HT;
                        dgv.Rows[i].Cells["包含龄期"].Value = model.IsHaveDay;
                        dgv.Rows[i].Cells["序号"].Value = model.Index;
                        if (this.model == 1)
                        {
                            dgv.Rows[i].Cells["查询条件"].Value = model.IsWhere;
                            dgv.Rows[i].Cells["查询序号"].Value = model.WhereIndex;
                            dgv.Rows[i].Cells["查询类型"].Value = model.WhereType;
                            dgv.Rows[i].Cells["查询枚举"].Value = model.WhereEnum;
                            dgv.Rows[i].Cells["按委托导出规则"].Value = model.ER;
                        }
                        // Only a saved value of 1 ticks 隐藏.
                        dgv.Rows[i].Cells["隐藏"].Value = (model.H == 1);
                    }
                }
            }
            // Returns to the first tab after visiting all of them.
            tabControl1.SelectedIndex = 0;
            loading.HideLoading();
        }

        /// <summary>
        /// 设置默认值
        /// </summary>
        private void setDefault()
        {
            // Mode 1 gets no defaults. Mode 2 needs at least one required column.
            if (model == 1 || dictMustColumn.NotHasItem()) return;
            int Order = 1;
            Loading loading = new Loading(Handle);
            // A copy is used up, so each required field is filled only at its first grid row
            // across all tabs, and Order numbers the fields in that sequence. For example, with
            // required {A, B}, tab 1 holding B and tab 2 holding A and B: B on tab 1 gets 1, A on
            // tab 2 gets 2, and B on tab 2 is skipped.
            var tmpMustColicts = (Dictionary<string, string>)dictMustColumn.Clone();
            foreach (TabPage tp in tabControl1.TabPages)
            {
                var ctrls = tp.Controls.OfType<DataGridView>();
                tabControl1.SelectedTab = tp;
                foreach (var dgv in ctrls)
                {
                    for (int i = 0; i < dgv.Rows.Count; i++)
                    {
                        if (dgv.Rows[i].Cells["字段名"].Value == null) return;
                        if (tmpMustColicts.ContainsKey(dgv.Rows[i].Cells["字段名"].Value.ToString()))
                        {
                            dgv.Rows[i].Cells["选择"].Value = true;
                            dgv.Rows[i].Cells["显示标题"].Value = tmpMustColicts[dgv.Rows[i].Cells["字段名"].Value.ToString()];
                            dgv.Rows[i].Cells["序号"].Value = Order;
                            if (haveAgeDayColumns.HasItem() && haveAgeDayColumns.Contains(dgv.Rows[i].Cells["字段名"].Value.ToString())) 
                                dgv.Rows[i].Cells["包含龄期"].Value = true;
                            if (hideColumns.HasItem() && hideColumns.Contains(dgv.Rows[i].Cells["字段名"].Value.ToString())) 
                                dgv.Rows[i].Cells["隐藏"].Value = true;
                            tmpMustColicts.Remove(dgv.Rows[i].Cells["字段名"].Value.ToString());
                            Order++;
                        }
                    }
                }
            }
            tabControl1.SelectedIndex = 0;
            loading.HideLoading();
        }
        /// <summary>
        /// The schema FormSortIndex receives, one row per selected field. 隐藏 is stored as 0 or 1
        /// rather than as a bool.
        /// </summary>
        private DataTable setBaseSaveDataTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("表名", typeof(string));
            dt.Columns.Add("字段名", typeof(string));
            dt.Columns.Add("显示标题", typeof(string));
            dt.Columns.Add("包含龄期", typeof(bool));
            dt.Columns.Add("序号", typeof(int));
            dt.Columns.Add("查询条件", typeof(bool));
            dt.Columns.Add("查询序号", typeof(int));
            dt.Columns.Add("查询类型", typeof(string));
            dt.Columns.Add("查询枚举", typeof(string));
            dt.Columns.Add("按委托导出规则", typeof(string));
            dt.Columns.Add("隐藏", typeof(int));
            return dt;
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            DataTable dt = setBaseSaveDataTable();
            Loading loading = new Loading(Handle);
            List<ColumnHeader> list = new List<ColumnHeader>();
            // Maps field name to header text for every field added so far. A field name found in
            // several tables is saved once; later ticked rows only update its title.
            Dictionary<string, string> dictSelected = new Dictionary<string, string>();
            foreach (TabPage tp in tabControl1.TabPages)
            {
                var ctrls = tp.Controls.OfType<DataGridView>();
                foreach (var dgv in ctrls)
                {

                    string table = dictTables[tp.Text];
                    for (int i = 0; i < dgv.Rows.Count; i++)
                    {
                        // EditedFormattedValue includes an uncommitted edit in the current cell,
                        // so a box ticked just now counts.
                        if ((bool)dgv.Rows[i].Cells["选择"].EditedFormattedValue)
                        {
                            //防止选择同一个列名
                            addRow(dt, table, dgv, i, dictSelected);
                        }
                    }
                }
            }
            loading.HideLoading();
            // Nothing ticked, so prompt and save nothing.
            if (dt.NotHasRows())
            {
                MsgShow.ShowSelectRowToUpdate();
                return;
            }

            //dictMustColumn:必选的字段，key:列名，value：显示标题
            var dictMustColicts = (Dictionary<string, string>)dictMustColumn.Clone();
            // Required fields already selected with exactly the required title are struck off; the
            // rest are missing or titled differently. For example, a required code→编号 saved with
            // the title 代码 stays in the list.
            foreach (var item in dictSelected)
            {
                if (dictMustColicts.ContainsKey(item.Key))
                {
                    if (dictMustColicts[item.Key] == dictSelected[item.Key])
                    {
                        dictMustColicts.Remove(item.Key);
                    }
                }
            }
            if (dictMustColicts.Count > 0)
            {
                var vstr = new System.Text.StringBuilder();
                vstr.AppendLine("必选的字段:");
                foreach (var item in dictMustColicts)
                {
                    vstr.AppendFormat("{0}({1})、", item.Key, item.Value);
                }
                // RemoveLast(1) drops the trailing 、 separator before the question is added.
                vstr.RemoveLast(1).AppendLine().AppendLine().AppendLine("是否让系统自动选择？");
                // Declining keeps the selection as it is, without the required fields.
                if (MsgShow.MsgOK(vstr.ToString()))
                {
                    foreach (TabPage tp in tabControl1.TabPages)
                    {
                        var ctrls = tp.Controls.OfType<DataGridView>();
                        foreach (var dgv in ctrls)
                        {
                            for (int i = 0; i < dgv.Rows.Count; i++)
                            {
                                var cn = dgv.Rows[i].Cells["字段名"].Value.ToString();
                                if (dictMustColicts.ContainsKey(cn))
                                {
                                    // An already-selected field only has its title corrected if
                                    // this row is ticked. An unselected field is ticked and given
                                    // its title.
                                    if (dictSelected.ContainsKey(cn))
                                    {
                                        if (dgv.Rows[i].Cells["选择"].Value.ObjectToBool())
                                        {
                                            dgv.Rows[i].Cells["显示标题"].Value = dictMustColicts[cn];
                                        }
                                    }
                                    else
                                    {
                                        dgv.Rows[i].Cells["选择"].Value = true;
                                        dgv.Rows[i].Cells["显示标题"].Value = dictMustColicts[cn];
                                    }
                                    // Removed at the first matching grid row, so each field is
                                    // fixed once. addRow then either updates the title on the
                                    // existing dt row or appends a new row.
                                    dictMustColicts.Remove(cn);
                                    //重新ADD
                                    addRow(dt, dictTables[tp.Text], dgv, i, dictSelected);
                                }

                            }
                        }
                    }
                }
            }

            // FormSortIndex shows the rows for ordering and persists them through bll.SaveColumns.
            // Only an OK result reloads the grids from the saved headers.
            FormSortIndex frm = new FormSortIndex(dt, "", classify, true);
            frm.SaveMethod = bll.SaveColumns;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                showConfig();
            }
        }

        private string getHeaderText(DataGridView dgv, int rowIndex)
        {
            // The title falls back from 显示标题 to 字段说明 to 字段名. A blank title with the description
            // "强度" gives "强度"; if both are blank, the field name is used.
            return dgv.Rows[rowIndex].Cells["显示标题"].Value.ObjectToString().IsBlank() ?
                dgv.Rows[rowIndex].Cells["字段说明"].Value.ObjectToString().IsBlank() ? dgv.Rows[rowIndex].Cells["字段名"].Value.ToString() :
                dgv.Rows[rowIndex].Cells["字段说明"].Value.ObjectToString()
                : dgv.Rows[rowIndex].Cells["显示标题"].Value.ToString();
        }
        private void addRow(DataTable dt, string table, DataGridView dgv, int rowIndex, Dictionary<string, string> dictSelected)
        {
            var headerText = getHeaderText(dgv, rowIndex);
            // A field already taken, from any table, only has its title replaced on the matching
            // dt rows; no second row is added.
            if (dictSelected.ContainsKey(dgv.Rows[rowIndex].Cells["字段名"].Value.ToString()))
            {
                var arr = dt.Select($"字段名='{dgv.Rows[rowIndex].Cells["字段名"].Value.ToString()}'");
                for (int j = 0; j < arr.Length; j++)
                {
                    arr[j]["显示标题"] = headerText;
                }
            }
            else
            {
                // Recorded first so later rows with the same field name take the update branch.
                dictSelected.Add(dgv.Rows[rowIndex].Cells["字段名"].Value.ToString(), headerText);
                DataRow dr = dt.NewRow();
                dr["表名"] = table;
                dr["字段名"] = dgv.Rows[rowIndex].Cells["字段名"].Value.ToString();
                dr["显示标题"] = headerText;
                dr["包含龄期"] = (bool)dgv.Rows[rowIndex].Cells["包含龄期"].EditedFormattedValue;
                dr["序号"] = dgv.Rows[rowIndex].Cells["序号"].Value.ObjectToInt();
                // Mode-2 grids lack the query columns, so those fields default to false, 0 and
                // empty strings.
                dr["查询条件"] = dgv.Columns.Contains("查询条件") ? (bool)dgv.Rows[rowIndex].Cells["查询条件"].EditedFormattedValue : false;
                dr["查询序号"] = dgv.Columns.Contains("查询序号") ? dgv.Rows[rowIndex].Cells["查询序号"].Value.ObjectToInt() : 0;
                dr["查询类型"] = dgv.Columns.Contains("查询类型") ? dgv.Rows[rowIndex].Cells["查询类型"].Value.ObjectToString() : "";
                dr["查询枚举"] = dgv.Columns.Contains("查询枚举") ? dgv.Rows[rowIndex].Cells["查询枚举"].Value.ObjectToString() : "";
                dr["按委托导出规则"] = dgv.Columns.Contains("按委托导出规则") ? dgv.Rows[rowIndex].Cells["按委托导出规则"].Value.ObjectToString() : "";
                // Hidden is stored as 1, shown as 0.
                dr["隐藏"] = dgv.Rows[rowIndex].Cells["隐藏"].Value.ObjectToBool() ? 1 : 0;
                dt.Rows.Add(dr);
            }
        }



        private void btnReset_Click(object sender, EventArgs e)
        {
            if (!MsgShow.MsgOK("确认清空设置吗？")) return;
            // Deletes all saved headers for this classify. On success the tabs and grids are
            // rebuilt empty, without reloading saved settings.
            var rm = bll.ClearColumns("ALL", classify, ApplicationData.FC1);
            ZrUserFormBase.Helper.ShowOperateResult(rm);
            if (rm) showDataGridView();
        }

        private void btnOrder_Click(object sender, EventArgs e)
        {
            // Opens the ordering dialog for this classify modally. Its result is not used here.
            FormOrderBy frm = new FormOrderBy(classify);
            frm.ShowDialog();
        }
    }
}
