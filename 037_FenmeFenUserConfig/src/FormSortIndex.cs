/*
 * A dialog for reordering the display columns and search-condition fields of a query layout, which
 * then saves the layout as JSON through a delegate the caller supplies. The constructor fills the
 * column grid from the given table. It also copies each row flagged as a search condition into the
 * second grid, ordered by 查询序号. The up and down buttons move the selected row of whichever tab is
 * showing, and row position is what gets saved. On save, getModel or getModel_MultiTable turns
 * both grids into header objects and SaveMethod persists them; the dialog closes with OK only when
 * that call reports success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZR.ExternalSystemInterface;
using ZR.ExternalSystemInterface.ColumnPoperty;
using ZR.ExternalSystemInterface.DomainModel;
using BRARITOR.Model;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrUserFormBase;

namespace FenmeFenUserConfig
{
    internal class FormSortIndex : FormListBase
    {
        /// <summary>
        /// Called by btnSave_Click with the zrCode, the serialized header JSON, the classify value,
        /// the layout mode and ApplicationData.FC1; returning false keeps the dialog open.
        /// </summary>
        public delegate bool DelegateSave(string zrCode, string columns, string classify, bool isMultiTable, string fc);
        /// <summary>
        /// Must be assigned before the save button is pressed, otherwise btnSave_Click throws.
        /// </summary>
        public DelegateSave SaveMethod { get; set; }
        /// <summary>
        /// Never empty after construction, because a null or empty value passed in becomes "ALL".
        /// </summary>
        private string zrCode;
        private string classify;
        /// <summary>
        /// 选择的是否多表查询的样式
        /// </summary>
        private bool isMultiTable;

        private System.Windows.Forms.ToolStrip toolStripOperate;
        private System.Windows.Forms.ToolStripButton btnUp;
        private System.Windows.Forms.ToolStripButton btnDown;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.DataGridView dgvShowColumn;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpWhere;
        private System.Windows.Forms.TabPage tpColumn;
        private System.Windows.Forms.DataGridView dgvShowWhere;
        private System.Windows.Forms.DataGridViewTextBoxColumn 字段名2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 显示标题2;
        private System.Windows.Forms.DataGridViewComboBoxColumn 查询类型;
        private System.Windows.Forms.DataGridViewCheckBoxColumn 包含龄期2;
        private System.Windows.Forms.DataGridViewTextBoxColumn 查询枚举;
        private System.Windows.Forms.DataGridViewTextBoxColumn 查询序号;
        private System.Windows.Forms.DataGridViewTextBoxColumn 字段名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 显示标题;
        private System.Windows.Forms.DataGridViewTextBoxColumn 按委托导出规则;
        private System.Windows.Forms.DataGridViewCheckBoxColumn 包含龄期;
        private System.Windows.Forms.DataGridViewCheckBoxColumn 隐藏;
        private System.Windows.Forms.DataGridViewTextBoxColumn 表名;
        private System.Windows.Forms.DataGridViewTextBoxColumn 序号;
        /// <summary>
        /// Hidden column holding each row's search-condition flag; the constructor and both model
        /// builders read it, but the grid never shows it, so the set of condition columns cannot be
        /// changed here.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn 查询条件;

        private System.ComponentModel.IContainer components = null;

        public FormSortIndex(DataTable dt, string zrCode, string classify, bool isMultiTable)
        {
            this.InitializeComponent();
            // Both grids are filled from the table returned by this call, not from dt itself, so
            // the initial column order follows what Sort("序号") returns.
            DataTable dtSort = dt.Sort("序号");
            this.zrCode = string.IsNullOrEmpty(zrCode) ? "ALL" : zrCode;
            this.classify = classify;
            this.isMultiTable = isMultiTable;
            
            
            this.dgvShowColumn.Columns["字段名"].DefaultCellStyle.BackColor = SystemColors.Info;

            SetDataGridViewBinding(this.dgvShowColumn, null);
            DataGridViewBinding(this.dgvShowColumn, dtSort, true);

            DataTable dtCopy = dtSort.Copy();
            for (int i = 0; i < dtCopy.Rows.Count; i++)
            {
                // Only rows whose 查询条件 converts to true are copied into the where grid, which is
                // what lets getModel later find a where row for every column flagged as a
                // condition.
                bool isSearch = System.Convert.ToBoolean(StringTool.GetNullValueForEmpty(dtCopy.Rows[i]["查询条件"], "0"));
                if (isSearch)
                {
                    int ri = dgvShowWhere.Rows.Add();
                    this.dgvShowWhere.Rows[ri].Cells["字段名2"].Value = dtCopy.Rows[i]["字段名"];
                    this.dgvShowWhere.Rows[ri].Cells["显示标题2"].Value = dtCopy.Rows[i]["显示标题"];
                    this.dgvShowWhere.Rows[ri].Cells["包含龄期2"].Value = dtCopy.Rows[i]["包含龄期"];
                    this.dgvShowWhere.Rows[ri].Cells["查询类型"].Value = dtCopy.Rows[i]["查询类型"];
                    this.dgvShowWhere.Rows[ri].Cells["查询枚举"].Value = dtCopy.Rows[i]["查询枚举"];
                    this.dgvShowWhere.Rows[ri].Cells["查询序号"].Value = dtCopy.Rows[i]["查询序号"];
                    this.dgvShowWhere.Rows[ri].Cells["显示标题2"].Value = dtCopy.Rows[i]["显示标题"];
                }
            }
            //(查询序号)从小到大排序
            dgvShowWhere.Sort(dgvShowWhere.Columns["查询序号"], ListSortDirection.Ascending);

            // Default result, so closing the dialog any way other than a successful save reports
            // Cancel to the caller.
            this.DialogResult = DialogResult.Cancel;

        }

        #region 事件

        #region 保存

        /// <summary>
        /// Validates and serializes both grids, then hands the result to SaveMethod.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (SaveMethod == null)
                throw new Exception("没有保存方法。");
            // Commits any cell still being edited so the values read below include the user's last
            // change.
            dgvShowColumn.EndEdit();
            dgvShowWhere.EndEdit();
            Dictionary<string, string> dict = new Dictionary<string, string>();
            
            // Rejects the save if any 字段名 appears twice in the column grid, showing the first
            // repeated name; nothing is sent to SaveMethod in that case.
            for (int i = 0; i < this.dgvShowColumn.Rows.Count; i++)
            {
                if (dict.ContainsKey(this.dgvShowColumn.Rows[i].Cells["字段名"].Value.ToString()))
                {
                    MsgShow.MsgError("重复字段：" + this.dgvShowColumn.Rows[i].Cells["字段名"].Value.ToString(), "系统消息");
                    return;
                }
                dict.Add(this.dgvShowColumn.Rows[i].Cells["字段名"].Value.ToString(), "1");
            }

            string columns = null;

            // The multi-table layout stores a table name per column, while the single-table layout
            // stores one table name for all columns.
            if (this.isMultiTable)
            {
                List<ColumnHeader_Multi> model_Multis = this.getModel_MultiTable();
                columns = model_Multis.ObjectToJson();
            }
            else
            {
                ColumnHeaders model = this.getModel();
                columns = model.ObjectToJson();
            }

            bool isOk = SaveMethod(zrCode, columns, this.classify, this.isMultiTable, ApplicationData.FC1);
            ZrUserFormBase.Helper.ShowOperateResult(isOk);
            // On failure the dialog stays open with DialogResult still Cancel, so the user can
            // retry.
            if (isOk)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        #endregion

        #region 向上移动
        /// <summary>
        /// Moves the selected row of the visible tab one place up; with no selection a prompt is
        /// shown, and the first row stays where it is.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            DataGridView dgv = null;
            if (this.tabControl1.SelectedTab == this.tpColumn)
            {
                dgv = this.dgvShowColumn;
            }
            else
            {
                dgv = this.dgvShowWhere;
            }
            if (dgv.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToUpdate();
            }
            else if (dgv.SelectedRows.Count > 0)
            {
                DataGridViewRow selectRow = dgv.SelectedRows[0];
                if (selectRow.Index > 0)
                {
                    int index = selectRow.Index;
                    // Removing and re-inserting the same row object shifts it with its cell
                    // values, and reselecting it lets repeated clicks keep moving the same row.
                    dgv.Rows.Remove(selectRow);
                    dgv.Rows.Insert(index - 1, selectRow);
                    selectRow.Selected = true;
                }
            }
        }
        #endregion

        #region 向下移动
        /// <summary>
        /// Moves the selected row of the visible tab one place down; with no selection nothing
        /// happens, and the last row stays where it is.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            DataGridView dgv = null;
            if (this.tabControl1.SelectedTab == this.tpColumn)
            {
                dgv = this.dgvShowColumn;
            }
            else
            {
                dgv = this.dgvShowWhere;
            }
            if (dgv.SelectedRows.Count > 0)
            {
                DataGridViewRow selectRow = dgv.SelectedRows[0];
                if (selectRow.Index < dgv.Rows.Count - 1)
                {
                    int index = selectRow.Index;
                    dgv.Rows.Remove(selectRow);
                    dgv.Rows.Insert(index + 1, selectRow);
                    selectRow.Selected = true;
                }
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// 读表格数据生成　单表查询　列样式对象．
        /// </summary>
        /// <returns></returns>
        private ColumnHeaders getModel()
        {
            ColumnHeaders ch = new ColumnHeaders();
            // The table name comes from the first row only, so the grid must hold at least one
            // row.
            ch.TN = this.dgvShowColumn.Rows[0].Cells["表名"].Value.ToString();
            ch.CHs = new List<ColumnHeader>();

            // Maps each where-grid field name to its current row position, which becomes
            // WhereIndex; Add throws if a field name appears twice in the where grid.
            Dictionary<string, int> whereIndex = new Dictionary<string, int>();
            for (int i = 0; i < this.dgvShowWhere.Rows.Count; i++)
            {
                whereIndex.Add(this.dgvShowWhere.Rows[i].Cells["字段名2"].Value.ToString(), i);
            }

            for (int i = 0; i < this.dgvShowColumn.Rows.Count; i++)
            {
                ColumnHeader c = new ColumnHeader();
                c.CN = this.dgvShowColumn.Rows[i].Cells["字段名"].Value.ToString();
                // A blank title falls back to the field name: a row with 字段名 SampleID and an empty
                // 显示标题 gets HT SampleID.
                c.HT = string.IsNullOrEmpty(this.dgvShowColumn.Rows[i].Cells["显示标题"].Value.ObjectToString()) ? this.dgvShowColumn.Rows[i].Cells["字段名"].Value.ToString() : this.dgvShowColumn.Rows[i].Cells["显示标题"].Value.ToString();
                // Index is the row's current grid position, so the order set with the up and down
                // buttons is what gets saved.
                c.Index = i;
                c.IsWhere = this.dgvShowColumn.Rows[i].Cells["查询条件"].Value.ObjectToBool();
                c.IsHaveDay = this.dgvShowColumn.Rows[i].Cells["包含龄期"].Value.ObjectToBool();

                if (c.IsWhere)
                {
                    // Every column flagged as a condition needs a where-grid row, which the
                    // constructor provides. For example, with B and C flagged and the where grid
                    // ordered C, B, B gets WhereIndex 1 and C gets 0.
                    c.WhereIndex = whereIndex[c.CN];
                    c.WhereType = this.dgvShowWhere.Rows[whereIndex[c.CN]].Cells["查询类型"].Value.ObjectToString();
                    c.WhereEnum = this.dgvShowWhere.Rows[whereIndex[c.CN]].Cells["查询枚举"].Value.ObjectToString();
                }

                c.ER = this.dgvShowColumn.Rows[i].Cells["按委托导出规则"].Value.ToString();

                // 隐藏 is converted straight to an int here, while the multi-table builder converts
                // it through bool first.
                c.H = this.dgvShowColumn.Rows[i].Cells["隐藏"].Value.ObjectToInt();

                ch.CHs.Add(c);
            }
            return ch;
        }

        /// <summary>
        /// 读表格数据生成　多表查询　列样式对象．
        /// </summary>
        /// <returns></returns>
        private List<ColumnHeader_Multi> getModel_MultiTable()
        {
            // Same field-name-to-position map as in getModel, with the same duplicate rule.
            Dictionary<string, int> whereIndex = new Dictionary<string, int>();
            for (int i = 0; i < this.dgvShowWhere.Rows.Count; i++)
            {
                whereIndex.Add(this.dgvShowWhere.Rows[i].Cells["字段名2"].Value.ToString(), i);
            }

            List<ColumnHeader_Multi> modelList = new List<ColumnHeader_Multi>();
            for (int i = 0; i < this.dgvShowColumn.Rows.Count; i++)
            {
                ColumnHeader_Multi c = new ColumnHeader_Multi();
                // Unlike getModel, each entry carries its own row's table name, so columns in one
                // layout may come from different tables.
                c.TN = this.dgvShowColumn.Rows[i].Cells["表名"].Value.ToString();
                c.CN = this.dgvShowColumn.Rows[i].Cells["字段名"].Value.ToString();
                c.HT = string.IsNullOrEmpty(this.dgvShowColumn.Rows[i].Cells["显示标题"].Value.ObjectToString()) ? this.dgvShowColumn.Rows[i].Cells["字段名"].Value.ToString() : this.dgvShowColumn.Rows[i].Cells["显示标题"].Value.ToString();
                c.Index = i;
                c.IsWhere = this.dgvShowColumn.Rows[i].Cells["查询条件"].Value.ObjectToBool();
                c.IsHaveDay = this.dgvShowColumn.Rows[i].Cells["包含龄期"].Value.ObjectToBool();

                if (c.IsWhere)
                {
                    c.WhereIndex = whereIndex[c.CN];
                    c.WhereType = this.dgvShowWhere.Rows[whereIndex[c.CN]].Cells["查询类型"].Value.ObjectToString();
                    c.WhereEnum = this.dgvShowWhere.Rows[whereIndex[c.CN]].Cells["查询枚举"].Value.ObjectToString();
                }

                c.ER = this.dgvShowColumn.Rows[i].Cells["按委托导出规则"].Value.ToString();

                c.H = this.dgvShowColumn.Rows[i].Cells["隐藏"].Value.ObjectToBool().ToInt();
                modelList.Add(c);
            }
            return modelList;
        }



        #region InitializeComponent

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The column grid has hidden 按委托导出规则, 表名, 序号 and 查询条件 columns that carry
        /// data for saving, and the where grid's 查询类型 offers 文本, 日期 and 枚举.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnUp = new System.Windows.Forms.ToolStripButton();
            this.btnDown = new System.Windows.Forms.ToolStripButton();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.dgvShowColumn = new System.Windows.Forms.DataGridView();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpColumn = new System.Windows.Forms.TabPage();
            this.tpWhere = new System.Windows.Forms.TabPage();
            this.dgvShowWhere = new System.Windows.Forms.DataGridView();
            this.字段名2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.显示标题2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.查询类型 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.包含龄期2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.查询枚举 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.查询序号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.字段名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.显示标题 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.按委托导出规则 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.包含龄期 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.隐藏 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.表名 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.序号 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.查询条件 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStripOperate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShowColumn)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tpColumn.SuspendLayout();
            this.tpWhere.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShowWhere)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnUp,
            this.btnDown,
            this.btnSave});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(812, 26);
            this.toolStripOperate.TabIndex = 54;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnUp
            // 
            this.btnUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(36, 23);
            this.btnUp.Text = "上移";
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(36, 23);
            this.btnDown.Text = "下移";
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnSave
            // 
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(36, 23);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // dgvShowColumn
            // 
            this.dgvShowColumn.AllowUserToAddRows = false;
            this.dgvShowColumn.AllowUserToDeleteRows = false;
            this.dgvShowColumn.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvShowColumn.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvShowColumn.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.字段名,
            this.显示标题,
            this.按委托导出规则,
            this.包含龄期,
            this.隐藏,
            this.表名,
            this.序号,
            this.查询条件});
            this.dgvShowColumn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvShowColumn.Location = new System.Drawing.Point(2, 2);
            this.dgvShowColumn.Margin = new System.Windows.Forms.Padding(2);
            this.dgvShowColumn.MultiSelect = false;
            this.dgvShowColumn.Name = "dgvShowColumn";
            this.dgvShowColumn.RowTemplate.Height = 23;
            this.dgvShowColumn.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvShowColumn.Size = new System.Drawing.Size(800, 352);
            this.dgvShowColumn.TabIndex = 55;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpColumn);
            this.tabControl1.Controls.Add(this.tpWhere);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 26);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(812, 382);
            this.tabControl1.TabIndex = 56;
            // 
            // tpColumn
            // 
            this.tpColumn.Controls.Add(this.dgvShowColumn);
            this.tpColumn.Location = new System.Drawing.Point(4, 22);
            this.tpColumn.Margin = new System.Windows.Forms.Padding(2);
            this.tpColumn.Name = "tpColumn";
            this.tpColumn.Padding = new System.Windows.Forms.Padding(2);
            this.tpColumn.Size = new System.Drawing.Size(804, 356);
            this.tpColumn.TabIndex = 0;
            this.tpColumn.Text = "显示列";
            this.tpColumn.UseVisualStyleBackColor = true;
            // 
            // tpWhere
            // 
            this.tpWhere.Controls.Add(this.dgvShowWhere);
            this.tpWhere.Location = new System.Drawing.Point(4, 22);
            this.tpWhere.Margin = new System.Windows.Forms.Padding(2);
            this.tpWhere.Name = "tpWhere";
            this.tpWhere.Padding = new System.Windows.Forms.Padding(2);
            this.tpWhere.Size = new System.Drawing.Size(804, 356);
            this.tpWhere.TabIndex = 1;
            this.tpWhere.Text = "自定义条件";
            this.tpWhere.UseVisualStyleBackColor = true;
            // 
            // dgvShowWhere
            // 
            this.dgvShowWhere.AllowUserToAddRows = false;
            this.dgvShowWhere.AllowUserToDeleteRows = false;
            this.dgvShowWhere.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvShowWhere.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvShowWhere.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.字段名2,
            this.显示标题2,
            this.查询类型,
            this.包含龄期2,
            this.查询枚举,
            this.查询序号});
            this.dgvShowWhere.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvShowWhere.Location = new System.Drawing.Point(2, 2);
            this.dgvShowWhere.Margin = new System.Windows.Forms.Padding(2);
            this.dgvShowWhere.Name = "dgvShowWhere";
            this.dgvShowWhere.RowTemplate.Height = 23;
            this.dgvShowWhere.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvShowWhere.Size = new System.Drawing.Size(800, 352);
            this.dgvShowWhere.TabIndex = 56;
            // 
            // 字段名2
            // 
            this.字段名2.FillWeight = 152.2843F;
            this.字段名2.HeaderText = "字段名";
            this.字段名2.MinimumWidth = 100;
            this.字段名2.Name = "字段名2";
            // 
            // 显示标题2
            // 
            this.显示标题2.FillWeight = 73.85786F;
            this.显示标题2.HeaderText = "显示标题";
            this.显示标题2.MinimumWidth = 140;
            this.显示标题2.Name = "显示标题2";
            // 
            // 查询类型
            // 
            this.查询类型.HeaderText = "查询类型";
            this.查询类型.Items.AddRange(new object[] {
            "文本",
            "日期",
            "枚举"});
            this.查询类型.Name = "查询类型";
            this.查询类型.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.查询类型.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // 包含龄期2
            // 
            this.包含龄期2.HeaderText = "包含龄期";
            this.包含龄期2.Name = "包含龄期2";
            this.包含龄期2.ReadOnly = true;
            // 
            // 查询枚举
            // 
            this.查询枚举.HeaderText = "查询枚举";
            this.查询枚举.Name = "查询枚举";
            this.查询枚举.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // 查询序号
            // 
            this.查询序号.FillWeight = 73.85786F;
            this.查询序号.HeaderText = "查询序号";
            this.查询序号.Name = "查询序号";
            // 
            // 字段名
            // 
            this.字段名.FillWeight = 152.2843F;
            this.字段名.HeaderText = "字段名";
            this.字段名.MinimumWidth = 100;
            this.字段名.Name = "字段名";
            this.字段名.ReadOnly = true;
            this.字段名.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // 显示标题
            // 
            this.显示标题.FillWeight = 73.85786F;
            this.显示标题.HeaderText = "显示标题";
            this.显示标题.MinimumWidth = 140;
            this.显示标题.Name = "显示标题";
            this.显示标题.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // 按委托导出规则
            // 
            this.按委托导出规则.HeaderText = "按委托导出规则";
            this.按委托导出规则.Name = "按委托导出规则";
            this.按委托导出规则.ReadOnly = true;
            this.按委托导出规则.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.按委托导出规则.Visible = false;
            // 
            // 包含龄期
            // 
            this.包含龄期.HeaderText = "包含龄期";
            this.包含龄期.Name = "包含龄期";
            // 
            // 隐藏
            // 
            this.隐藏.HeaderText = "隐藏";
            this.隐藏.Name = "隐藏";
            // 
            // 表名
            // 
            this.表名.HeaderText = "表名";
            this.表名.Name = "表名";
            this.表名.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.表名.Visible = false;
            // 
            // 序号
            // 
            this.序号.FillWeight = 73.85786F;
            this.序号.HeaderText = "序号";
            this.序号.Name = "序号";
            this.序号.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.序号.Visible = false;
            // 
            // 查询条件
            // 
            this.查询条件.HeaderText = "查询条件";
            this.查询条件.Name = "查询条件";
            this.查询条件.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.查询条件.Visible = false;
            // 
            // FormSortIndex
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(812, 408);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStripOperate);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormSortIndex";
            this.Text = "顺序调整";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvShowColumn)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tpColumn.ResumeLayout(false);
            this.tpWhere.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvShowWhere)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        
    }
}
