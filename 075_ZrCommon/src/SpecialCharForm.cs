/*
 * Modal picker that shows characters grouped by type in a fixed-width grid and collects
 * double-clicked ones into the TSZF box. On first show and on every refresh, data_Refresh rebuilds
 * the backing table, binds the grid to it, loads the types and characters from BllSpecialChar and
 * fills the grid with the first type. Picking a type refills the same table in place, and the
 * large label mirrors the current cell. MyShowDialog returns the box text only when the user
 * confirms with a non-blank selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrApplicationMap;

namespace ZrCommon
{
    public class SpecialCharForm : ZrUserFormBase.FormListBase
    {
        /// <summary>
        /// All characters for the current FC, read by CharType and CharSting columns; recreated
        /// empty on each refresh and then filled by SelectCharNumber.
        /// </summary>
        private DataTable m_CharNumber;
        /// <summary>
        /// colNum x maxRowNum grid bound to the view; cells are blanked and refilled for each type,
        /// and rows are added when a type has more characters than the grid holds.
        /// </summary>
        private DataTable m_SpeilCharTab;
        private int colNum;
        private int maxRowNum;
        private DataGridView dataGridViewTszf;
        private Label labTSZF;
        private Label labZoomText;
        /// <summary>
        /// Accumulates double-clicked characters; MyShowDialog returns its text after an OK close.
        /// </summary>
        public TextBox TSZF;
        private ListBox listBoxCharType;
        private Label label1;
        private ToolStrip toolStripOperate;
        private ToolStripButton btnOK;
        private ToolStripButton btnModify;
        private ToolStripButton btnRefresh;
        private IContainer components = null;

        public SpecialCharForm()
        {
            InitializeComponent();
            this.Shown += (s, e) => data_Refresh();
        }

        #region 数据刷新
        //加载特殊字符界面
        private void data_Refresh()
        {
            m_SpeilCharTab = new DataTable();
            m_CharNumber = new DataTable();
            // The grid starts with 10 columns and 10 rows; ReadSpeilChar adds rows for a type with
            // more than 100 characters.
            colNum = 10;
            maxRowNum = 10;
            // Creates ZD1..ZD10 and ten blank rows; the grid columns bound next find their data by
            // these names.
            InserColumn();
            BindsdDataGridView();
            // m_CharNumber is still a new empty table here, so this call only blanks the cells.
            ReadSpeilChar("");

            // The freshly created m_CharNumber always passes the zero-row check, so each refresh
            // rereads types and characters.
            SelectCharNumber();
            if (listBoxCharType.Items.Count > 0)
            {
                // Setting the index can raise SelectedIndexChanged, which also calls ReadSpeilChar
                // for the selected type.
                listBoxCharType.SelectedIndex = 0;
                ReadSpeilChar(listBoxCharType.Items[0].ToString());
            }
        }
        //绑定特殊字符DataGridView
        private void BindsdDataGridView()
        {

            this.dataGridViewTszf.Columns.Clear();
            // AllowNew=false keeps the grid from showing a blank new-row line, so only the table's
            // rows appear.
            this.m_SpeilCharTab.DefaultView.AllowNew = false;
            for (int i = 1; i <= colNum; i++)
            {
                // Ten columns of width 38 take 380 of the grid's 415 pixels.
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn()
                {
                    DataPropertyName = "ZD" + i.ToString(),
                    Width = 38,
                    ReadOnly = true,
                    SortMode = DataGridViewColumnSortMode.NotSortable//禁止列排序
                };
                this.dataGridViewTszf.Columns.Add(column);
            }

            this.dataGridViewTszf.AllowUserToResizeColumns = false; //禁止用户调整列宽度
            this.dataGridViewTszf.AllowUserToResizeRows = false; //禁止用户调整行高度
            this.dataGridViewTszf.RowHeadersVisible = false; //不显示行标题
            this.dataGridViewTszf.BackgroundColor = System.Drawing.Color.White;//背景色
            this.dataGridViewTszf.ColumnHeadersVisible = false;
            dataGridViewTszf.DataSource = this.m_SpeilCharTab;
        }

        /// <summary>
        /// 显示
        /// </summary>
        /// <returns></returns>
        public string MyShowDialog()
        {
            // Any close other than OK, including the window's close box, returns an empty string.
            if (this.ShowDialog() != DialogResult.OK)
                return "";

            return TSZF.Text;
        }

        //双击特殊字符
        private void dataGridViewTszf_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Appends rather than replaces, so several characters can be picked in one session; a
            // blank cell adds nothing.
            this.TSZF.Text = this.TSZF.Text + ((DataGridView)sender).CurrentCell.Value.ToString();

        }

        //当前字符变化
        private void dataGridViewTszf_CurrentCellChanged(object sender, EventArgs e)
        {
            if (((DataGridView)sender).CurrentCell != null)
            {
                // Shows the current cell enlarged in labZoomText; a blank cell clears the label.
                labZoomText.Text = ((DataGridView)sender).CurrentCell.Value.ToString();
            }
        }

        //加载列
        private void InserColumn()
        {
            for (int i = 1; i <= colNum; i++)
            {
                m_SpeilCharTab.Columns.Add("ZD" + i.ToString());
            }

            // Each row fills ZD1..ZD10 by name, matching colNum of 10.
            for (int j = 1; j <= maxRowNum; j++)
            {
                DataRow row = m_SpeilCharTab.NewRow();
                row["ZD1"] = "";
                row["ZD2"] = "";
                row["ZD3"] = "";
                row["ZD4"] = "";
                row["ZD5"] = "";
                row["ZD6"] = "";
                row["ZD7"] = "";
                row["ZD8"] = "";
                row["ZD9"] = "";
                row["ZD10"] = "";
                m_SpeilCharTab.Rows.Add(row);
            }
        }

        //刷新特殊字符列表
        private void ReadSpeilChar(string CharType)
        {
            DataRow[] _CharRowsByType = null;

            // An empty type selects every character; single quotes in the type are doubled for the
            // DataTable.Select filter syntax.
            if (!string.IsNullOrEmpty(CharType))
            {
                _CharRowsByType = m_CharNumber.Select("CharType='" + CharType.Replace("'", "''") + "'");
            }
            else
            {
                _CharRowsByType = m_CharNumber.Select("1=1");
            }

            // A type with more characters than the grid has cells gets extra rows, so none is
            // placed past the last row.
            while (maxRowNum * colNum < _CharRowsByType.Count())
            {
                // maxRowNum keeps the added rows for later types, so the grid only grows until the
                // next refresh resets it to 10.
                m_SpeilCharTab.Rows.Add(m_SpeilCharTab.NewRow());
                maxRowNum++;
            }

            // Every cell is blanked first so characters from a longer previous type don't remain
            // after a shorter one.
            for (int i = 0; i < maxRowNum; i++)
            {
                for (int j = 1; j <= colNum; j++)
                {
                    m_SpeilCharTab.Rows[i]["ZD" + j.ToString()] = "";
                }
            }

            for (int m = 1; m < _CharRowsByType.Count() + 1; m++)
            {
                //////////////////////列轮换计算///////////////////////////         
                int itmpA = (m % colNum) == 0 ? 0 : 1;
                // With m counted from 1 and colNum 10, m=10 gives itmpA 0, row 10/10+0=1, column
                // 10; m=11 gives row 11/10+1=2, column 1; m=23 gives row 3, column 3, so items
                // fill left to right, then down.
                int itmpB = m / colNum + itmpA;
                int itmpC = (itmpA == 0) ? colNum : m % colNum;
                m_SpeilCharTab.Rows[itmpB - 1]["ZD" + itmpC.ToString()] = _CharRowsByType[m - 1]["CharSting"].ToString();
            }
            // Refreshes the zoom label, since the current cell's value may have changed without
            // the cell itself changing.
            dataGridViewTszf_CurrentCellChanged(dataGridViewTszf, EventArgs.Empty);
        }

        //查询特殊字符
        private void SelectCharNumber()
        {
            if (m_CharNumber.Rows.Count <= 0)
            {
                m_CharNumber = GetData();
            }
        }

        //从数据库中提取字符类别及特殊字符
        private DataTable GetData()
        {
            // Fills the type list as a side effect before returning the characters, both scoped by
            // ApplicationData.FC1.
            List<string> _CharTypes = BllSpecialChar.GetCharTypes(ApplicationData.FC1);
            listBoxCharType.Items.Clear();
            foreach (string str in _CharTypes)
            {
                listBoxCharType.Items.Add(str);
            }
            return BllSpecialChar.GetAll(ApplicationData.FC1);
        }


        #endregion

        private void listBoxCharType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ReadSpeilChar(listBoxCharType.SelectedItem.ToString());
        }

        private void dataGridViewTszf_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Text of only spaces counts as empty, but the untrimmed text is what MyShowDialog
            // returns.
            if (string.IsNullOrEmpty(TSZF.Text.Trim()))
            {
                MsgShow.MsgWarm("没有选择字符。", "系统消息");
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            Form frm = new SpecialCharEdit();
            // Reloads only when the edit dialog returns OK, resetting the grid to 10 rows and
            // reselecting the first type.
            if (frm.ShowDialog() == DialogResult.OK)
                //刷新页面
                this.data_Refresh();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            data_Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dataGridViewTszf = new DataGridView();
            this.labTSZF = new Label();
            this.TSZF = new TextBox();
            this.labZoomText = new Label();
            this.listBoxCharType = new ListBox();
            this.label1 = new Label();
            this.toolStripOperate = new ToolStrip();
            this.btnOK = new ToolStripButton();
            this.btnModify = new ToolStripButton();
            this.btnRefresh = new ToolStripButton();
            ((ISupportInitialize)this.dataGridViewTszf).BeginInit();
            this.toolStripOperate.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewTszf
            // 
            this.dataGridViewTszf.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTszf.Location = new System.Drawing.Point(127, 80);
            this.dataGridViewTszf.Name = "dataGridViewTszf";
            this.dataGridViewTszf.RowTemplate.Height = 23;
            this.dataGridViewTszf.Size = new System.Drawing.Size(415, 252);
            this.dataGridViewTszf.TabIndex = 0;
            this.dataGridViewTszf.CellContentClick += new DataGridViewCellEventHandler(this.dataGridViewTszf_CellContentClick);
            this.dataGridViewTszf.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewTszf_CellDoubleClick);
            this.dataGridViewTszf.CurrentCellChanged += new EventHandler(this.dataGridViewTszf_CurrentCellChanged);
            // 
            // labTSZF
            // 
            this.labTSZF.AutoSize = true;
            this.labTSZF.Location = new System.Drawing.Point(10, 51);
            this.labTSZF.Name = "labTSZF";
            this.labTSZF.Size = new System.Drawing.Size(120, 16);
            this.labTSZF.TabIndex = 1;
            this.labTSZF.Text = "选中的特殊字符";
            // 
            // TSZF
            // 
            this.TSZF.Location = new System.Drawing.Point(127, 48);
            this.TSZF.Name = "TSZF";
            this.TSZF.Size = new System.Drawing.Size(278, 26);
            this.TSZF.TabIndex = 2;
            // 
            // labZoomText
            // 
            this.labZoomText.AutoSize = true;
            this.labZoomText.Font = new System.Drawing.Font("宋体", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labZoomText.Location = new System.Drawing.Point(423, 36);
            this.labZoomText.Name = "labZoomText";
            this.labZoomText.Size = new System.Drawing.Size(37, 40);
            this.labZoomText.TabIndex = 9;
            this.labZoomText.Tag = "";
            this.labZoomText.Text = "a";
            // 
            // listBoxCharType
            // 
            this.listBoxCharType.FormattingEnabled = true;
            this.listBoxCharType.ItemHeight = 16;
            this.listBoxCharType.Location = new System.Drawing.Point(12, 103);
            this.listBoxCharType.Name = "listBoxCharType";
            this.listBoxCharType.Size = new System.Drawing.Size(109, 228);
            this.listBoxCharType.TabIndex = 10;
            this.listBoxCharType.SelectedIndexChanged += new EventHandler(this.listBoxCharType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 83);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 16);
            this.label1.TabIndex = 12;
            this.label1.Text = "字符类型";
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new ToolStripItem[] {
            this.btnOK,
            this.btnModify,
            this.btnRefresh});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(554, 38);
            this.toolStripOperate.TabIndex = 49;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnOK
            // 
            this.btnOK.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(44, 35);
            this.btnOK.Text = "选择";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnModify
            // 
            this.btnModify.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(44, 35);
            this.btnModify.Text = "编辑";
            this.btnModify.Click += new EventHandler(this.btnModify_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(44, 35);
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // SpecialCharForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(251)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(554, 346);
            this.Controls.Add(this.toolStripOperate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listBoxCharType);
            this.Controls.Add(this.dataGridViewTszf);
            this.Controls.Add(this.labZoomText);
            this.Controls.Add(this.TSZF);
            this.Controls.Add(this.labTSZF);
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SpecialCharForm";
            this.ShowIcon = false;
            this.Text = "特殊字符选择";
            ((ISupportInitialize)this.dataGridViewTszf).EndInit();
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
