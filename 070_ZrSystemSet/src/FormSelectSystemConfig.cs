/*
 * Loads the known settings once into dtAll, then refilters that same table's DefaultView on every
 * keystroke instead of querying again. The grid shows the filtered view, and selection reads the
 * chosen row's cells by column name, so the table must keep the columns 配置项, 说明备注 and 分类.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrUserFormBase;

namespace ZrSystemSet
{
    /// <summary>
    /// 选择系统参数：lists the settings the program knows (ConfigKey with its attribute, see
    /// Helper.GetAllConfigKeyList), filtered by the typed text; choosing one (双击 or 选择) hands its
    /// name, remark and tag to SelectedEvent and closes.
    /// </summary>
    public class FormSelectSystemConfig : FormListBase
    {
        public delegate void SelectedHandler(string key, string remark, string tag);
        public event SelectedHandler SelectedEvent;

        private DataTable dtAll;
        private ToolStrip toolStripOperate;
        private ToolStripButton btnSelected;
        private ToolStripLabel lblKey;
        private ToolStripTextBox txbKey;
        private DataGridView dgvData;

        public FormSelectSystemConfig()
        {
            InitializeComponent();
            dtAll = new Helper().GetAllConfigKeyList();
            bindingData();
        }

        private void bindingData()
        {
            // Escapes the text for a DataView LIKE filter: quotes are doubled, and [, % and * are
            // wrapped in brackets so they match literally. [ is handled first so the brackets
            // added after it are not escaped again. Example: 50% becomes 50[%], giving LIKE
            // '%50[%]%'.
            string key = txbKey.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
            // Empty text clears the filter, so every row shows.
            dtAll.DefaultView.RowFilter = key.Length == 0 ? "" : string.Format("配置项 LIKE '%{0}%' OR 说明备注 LIKE '%{0}%'", key);
            dgvData.DataSource = dtAll.DefaultView;
        }

        private void btnSelected_Click(object sender, EventArgs e)
        {
            if (SelectedEvent != null && dgvData.SelectedRows.Count > 0)
            {
                DataGridViewRow row = dgvData.SelectedRows[0];
                SelectedEvent(row.Cells["配置项"].Value.ToString(), row.Cells["说明备注"].Value.ToString(), row.Cells["分类"].Value.ToString());
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MsgShow.MsgWarm("事件未初始化或没有可操作的数据", "系统消息");
            }
        }

        private void InitializeComponent()
        {
            this.toolStripOperate = new ToolStrip();
            this.btnSelected = new ToolStripButton();
            this.lblKey = new ToolStripLabel();
            this.txbKey = new ToolStripTextBox();
            this.dgvData = new DataGridView();
            this.toolStripOperate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            this.toolStripOperate.Items.AddRange(new ToolStripItem[] { this.btnSelected, this.lblKey, this.txbKey });
            this.toolStripOperate.Name = "toolStripOperate";
            this.btnSelected.Name = "btnSelected";
            this.btnSelected.Text = "选择";
            this.btnSelected.Click += new EventHandler(this.btnSelected_Click);
            this.lblKey.Text = "配置名称";
            this.txbKey.Name = "txbKey";
            this.txbKey.Size = new System.Drawing.Size(160, 25);
            this.txbKey.TextChanged += (s, e) => bindingData();
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvData.BackgroundColor = System.Drawing.Color.White;
            this.dgvData.Dock = DockStyle.Fill;
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) btnSelected_Click(s, e); };
            this.ClientSize = new System.Drawing.Size(900, 520);
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.toolStripOperate);
            this.Name = "FormSelectSystemConfig";
            this.Text = "选择系统参数";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
