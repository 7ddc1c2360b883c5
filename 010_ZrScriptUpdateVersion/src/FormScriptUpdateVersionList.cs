/*
 * Lists script update version records in a paged grid, filters them by search criteria and lets
 * the user confirm updates or stop notices for chosen records. Filter controls are turned into a
 * SQL where fragment by getWhere, which bindingData passes to the business object to load a
 * PageInfo into the pager; the grid always shows only the pager's current page. The toolbar
 * actions read script IDs from the grid, either from rows ticked in the "选择" column or, when none
 * are ticked, from the highlighted row. Each action then calls the business object once per ID and
 * refreshes the pager.
 */
using ZrUserFormBase;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRARITOR.SystemExtendFunction;
using BRARITOR.Base.CommonFunctions;
using System.Data;
using ZrDbComponent;
using ZrScriptUpdateVersion.BLL;

namespace ZrScriptUpdateVersion
{
    /// <summary>
    /// List form built on FormListBase; its constructor runs InitializeComponent before Init,
    /// because Init wires events on controls the designer code creates.
    /// </summary>
    public class FormScriptUpdateVersionList : FormListBase
    {
        private ToolStrip toolStripOperate;
        private ToolStripButton btnOpen;
        private ZrControl.DataGridViewDefault dgvData;
        private ZrDbComponent.WinFormPager winFormPager1;
        private Button btnSearch;
        private ToolStripButton btnNoNotice;
        private TextBox textScriptName;
        private Label label3;
        public DateTimePicker dtp更新From;
        public DateTimePicker dtp更新Tooo;
        private Label label19;
        public CheckBox chb更新;
        private TextBox textScriptID;
        private Label label6;
        private Label label9;
        private ComboBox comUpdatestatus;
        private Button Resetbtn;
        private Panel Searchpanel;
        private ToolStripButton btn导出;
        private SplitContainer splitContainer2;
        private Panel panel1;
        public CheckBox chb确认;
        private Label label1;
        public DateTimePicker dtp确认Tooo;
        public DateTimePicker dtp确认From;
        private ComboBox comConfirmed;
        private Label label2;
        private Label label4;
        private TextBox textConfirmedUser;
        private CheckBox checkBox全选;
        private ToolStripButton btnConfirmUpdate;
        private ToolStripButton btnNotice;
        /// <summary>
        /// Single business object used both to load pages and to write confirm and stop-notice
        /// changes.
        /// </summary>
        private BllScriptUpdateVersion bllScriptUpdateVersion = new BllScriptUpdateVersion();
        private string currentZrCode = "";
        private string currentName = "";
        private List<string> listZrCode = new List<string>();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The data is loaded during construction, since Init ends by calling bindingData.
        /// </summary>
        public FormScriptUpdateVersionList()
        {
            InitializeComponent();
            Init();
            // Runs after Init so it replaces the designer's Fill column sizing once the first page
            // is bound.
            dgvData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
        }

        public override void Init()
        {
            base.Init();
            // The page change handler reloads the grid from the pager without querying again, so
            // the filter in effect is the one given to the last Initial call.
            this.winFormPager1.PageIndexChanged += new System.EventHandler(this.winFormPager1_PageIndexChanged);
            SetDataGridViewBinding(this.dgvData);

            // Any column whose name contains "日期" has its displayed value reformatted, while the
            // underlying cell value is left as it is.
            this.dgvData.CellFormatting += delegate (object s, DataGridViewCellFormattingEventArgs e)
            {
                
                if (dgvData.Columns[e.ColumnIndex].Name.Contains("日期") && !string.IsNullOrEmpty(e.Value.ToString()))
                {
                    e.Value = e.Value.ObjectToDateString();
                }
            };
            bindingData();
        }

       
        /// <summary>
        /// Replaces the grid source with the pager's new current page, which drops ticks made in
        /// the selection column on the previous page.
        /// </summary>
        private void winFormPager1_PageIndexChanged(object sender, EventArgs e)
        {
            DataTable dt = winFormPager1.GetPageData();
            dgvData.DataSource = dt;
        }

        private void initFormPager()
        {


            this.winFormPager1.PageIndexChanged += delegate (object s, EventArgs e)
            {
                dgvData.DataSource = winFormPager1.GetPageData();
            };

            this.dgvData.CellFormatting += delegate (object s, DataGridViewCellFormattingEventArgs e)
            {
                if (dgvData.Columns[e.ColumnIndex].Name.Contains("日期") && !string.IsNullOrEmpty(e.Value.ToString()))
                {
                    e.Value = ((DateTime)e.Value).ToZrDate();
                }
            };
        }

        //根据查询条件绑定数据
        private void bindingData()
        {
            // The where text from getWhere goes straight to GetPage; an empty string means no
            // filter conditions were set.
            PageInfo pageInfo = bllScriptUpdateVersion.GetPage(getWhere());

            // Initial must come before GetPageData so the pager returns the first page of the new
            // result set.
            this.winFormPager1.Initial(pageInfo);
            DataTable dt = winFormPager1.GetPageData();
            dgvData.DataSource = dt;


            // Runs after the DataSource is set, because the columns to hide only exist once the
            // grid has built them from the table.
            Helper.HideDataGridViewColumns(dgvData, "RowID");
            Helper.AddColumnSelect(dgvData, 30);

        }


        /// <summary>
        /// Each condition adds a clause ending in " and"; the TrimEnd call strips the trailing
        /// characters a, n and d so the last " and" is removed. For example, an ID of 12 and status
        /// 已更新 give " ScriptID like '%12%' and IsUpdate = 1 ". Text inputs double single quotes
        /// before being placed inside the quoted like pattern.
        /// </summary>
        private string getWhere()
        {
            string where = "";
            //看是否有编号查询
            if (!string.IsNullOrEmpty(textScriptID.Text))
            {
                where += string.Format(" ScriptID like '%{0}%' and", textScriptID.Text.Replace("'", "''"));

            }

            if (!string.IsNullOrEmpty(textScriptName.Text))
            {
                where += string.Format(" ScriptName like '%{0}%' and", textScriptName.Text.Replace("'", "''"));

            }
            if (!string.IsNullOrEmpty(textConfirmedUser.Text))
            {
                where += string.Format(" ConfirmedUser like '%{0}%' and", textConfirmedUser.Text.Replace("'", "''"));

            }
            
            

            // The combo's blank first item trims to empty, which adds no condition; 已更新 needs
            // IsUpdate = 1, and any other text also matches rows whose flag is 0 or NULL.
            if (!string.IsNullOrEmpty(comUpdatestatus.Text.Trim()))
            {
                if (comUpdatestatus.Text.Trim() == "已更新")
                {
                    where += " IsUpdate = 1 and";
                }
                else
                    where += " (IsUpdate = 0  or  IsUpdate  IS NULL) and";
            }
            // Same three-way rule as the update status, applied to IsConfirmed with 已确认 as the
            // match value.
            if (!string.IsNullOrEmpty(comConfirmed.Text.Trim()))
            {
                if (comConfirmed.Text.Trim() == "已确认")
                {
                    where += " IsConfirmed = 1 and";
                }
                else
                    where += " (IsConfirmed = 0  or  IsConfirmed  IS NULL) and";
            }
         
          
            
            //更新时间
            if (chb更新.Checked)
            {
                // The upper bound is the To date plus one day with a strict less-than, so every
                // time on the To day is included; choosing the same day for both pickers selects
                // that whole day.
                if (dtp更新From != null && dtp更新Tooo != null)
                {
                    where += string.Format(" '{0}'<=UpdateTime and UpdateTime<'{1}' and", dtp更新From.Value.ToString("yyyy-MM-dd"), dtp更新Tooo.Value.AddDays(1).ToString("yyyy-MM-dd"));

                }
            }
            //确认时间
            if (chb确认.Checked)
            {
                // Uses the same half-open day range as the update time filter, applied to
                // ConfirmedTime.
                if (dtp确认From != null && dtp确认Tooo != null)
                {
                    where += string.Format(" '{0}'<=ConfirmedTime and ConfirmedTime<'{1}' and", dtp确认From.Value.ToString("yyyy-MM-dd"), dtp确认Tooo.Value.AddDays(1).ToString("yyyy-MM-dd"));

                }
            }

           
            where = where.TrimEnd("and".ToCharArray());
            return where;
        }

        /// <summary>
        /// Returns true when the range is invalid. The start is taken at 00:00:00 and the end at
        /// 23:59:59, so the same day in both pickers gives start &lt; end and passes, while a From
        /// day after the To day returns true.
        /// </summary>
        private bool isCheckDate(DateTimePicker fromPicker, DateTimePicker toPicker)
        {
            DateTime startTime = Convert.ToDateTime(fromPicker.Value.ToString("yyyy-MM-dd 00:00:00"));
            DateTime endTime = Convert.ToDateTime(toPicker.Value.ToString("yyyy-MM-dd 23:59:59"));
            if (startTime < endTime)
                return false;
            return true;
        }

        private void processSample(string sampleID, string ageDay)
        {

        }



        private void dgvData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            btnOpen_Click(null, null);
        }

        private void btnChangeShow_Click(object sender, EventArgs e)
        {
        }

      
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The update range is checked before the confirm range, so at most one message is
            // shown and no query runs while either enabled range is invalid.
            if (this.chb更新.Checked && isCheckDate(dtp更新From, dtp更新Tooo))
            {
                MessageBox.Show("查询的起始时间不能大于结束时间.","查询条件",MessageBoxButtons.OK, MessageBoxIcon.Error);


                return;
            }
            else if (this.chb确认.Checked && isCheckDate(dtp确认From, dtp确认Tooo))
            {
                MessageBox.Show("查询的起始时间不能大于结束时间.", "查询条件", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }
           

            bindingData();
        }

        /// <summary>
        /// Shared by both date checkboxes; it resets all four pickers from their own checkbox each
        /// time, so either event keeps both pairs in step.
        /// </summary>
        private void chb委托_CheckedChanged(object sender, EventArgs e)
        {
            dtp更新From.Enabled = chb更新.Checked;
            dtp更新Tooo.Enabled = chb更新.Checked;
            dtp确认From.Enabled = chb确认.Checked;
            dtp确认Tooo.Enabled = chb确认.Checked;
        }

        private void Resetbtn_Click(object sender, EventArgs e)
        {
            // Only clears the filter controls and does not query again; unchecking the date boxes
            // also disables their pickers through the CheckedChanged handler.
            foreach (Control C in Searchpanel.Controls)
            {
                if (C is TextBox)
                {
                    C.Text = "";
                }
                else if (C is CheckBox)
                {
                    CheckBox check = (CheckBox)C;
                    check.Checked = false;
                }
                else if (C is ComboBox)
                {
                    C.Text = "";
                }
                else if (C is DateTimePicker)
                {
                    // A DateTimePicker cannot be blank, so it is set back to the current time.
                    C.Text = DateTime.Now.ToString();//时间控件无法置空。
                }
            }

        }

        private void dgvData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is treated as the tick column: an empty cell becomes 1, and after that each
            // click switches the value between 1 and 0.
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
            {
                if (dgvData.Rows[e.RowIndex].Cells[0].Value == null)
                {
                    dgvData.Rows[e.RowIndex].Cells[0].Value = 1;
                    return;
                }

                if (dgvData.Rows[e.RowIndex].Cells[0].Value.ToString() == "1")
                {
                    dgvData.Rows[e.RowIndex].Cells[0].Value = 0;
                }
                else
                {
                    dgvData.Rows[e.RowIndex].Cells[0].Value = 1;
                }

                return;
            }
        }


        /// <summary>
        /// Ticks or unticks every row of the current page to match the checkbox; an empty grid
        /// resets the checkbox and shows a message instead.
        /// </summary>
        private void checkBox全选_Click(object sender, EventArgs e)
        {
            if (dgvData.Rows.Count == 0)
            {
                checkBox全选.Checked = false;
                MsgShow.MsgInfo("请查询出要查看的行", "系统消息");
                return;
            }

            if (this.checkBox全选.Checked)
            {

                // Only empty or 0 cells are changed to 1, so rows that are already ticked stay as
                // they are.
                for (int i = 0; i < dgvData.Rows.Count; i++)
                {
                    if (dgvData.Rows[i].Cells[0].Value == null)
                        dgvData.Rows[i].Cells[0].Value = 1;
                    else if (dgvData.Rows[i].Cells[0].Value.ToString() == "0")
                        dgvData.Rows[i].Cells[0].Value = 1;
                }
            }
            else
            {
                for (int i = 0; i < dgvData.Rows.Count; i++)
                {
                    if (dgvData.Rows[i].Cells[0].Value == null)
                        dgvData.Rows[i].Cells[0].Value = 0;
                    else if (dgvData.Rows[i].Cells[0].Value.ToString() == "1")
                        dgvData.Rows[i].Cells[0].Value = 0;
                }
            }
        }



        private void btn导出_Click(object sender, EventArgs e)
        {
            Helper.ExportGridViewToExcel(dgvData);
        }


        /// <summary>
        /// Opens the edit form modally with the 脚本编号 value of the first selected row; the list is
        /// not reloaded after the dialog closes.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (dgvData.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToUpdate();
                return;
            }

           
            FormScriptUpdateVersionListEdit myf = new FormScriptUpdateVersionListEdit(dgvData.SelectedRows[0].Cells["脚本编号"].Value.ToString());
            myf.ShowDialog();
        }

        /// <summary>
        /// Asks for confirmation first, then collects script IDs, calls UpdateIsConfirmed once per
        /// ID, and reports either full success or the success and failure counts.
        /// </summary>
        private void btnConfirmUpdate_Click(object sender, EventArgs e)
        {
            if (!MsgShow.MsgOK("确认更新后，对应脚本自动进行更新，是否继续确认操作？", "系统消息"))
                return;
            var selectCount = 0;
            var alreadyConfirmCount = 0;

            // Both counts run over every row of the current page, so alreadyConfirmCount includes
            // confirmed rows whether they are ticked or not.
            for (int i = 0; i < dgvData.Rows.Count; i++)
            {
                if ((bool)dgvData.Rows[i].Cells["选择"].EditedFormattedValue == true)
                {
                    selectCount++;

                }
                if ((bool)dgvData.Rows[i].Cells["是否确认"].EditedFormattedValue == true)
                {
                    alreadyConfirmCount++;
                }
            }
            List<string> listScriptUpdateVersion = new List<string>();

            if (selectCount > 0)
            {
                // A second prompt appears when any row on the page is already confirmed, and
                // declining it ends the whole operation.
                if(alreadyConfirmCount>0)
                    if (!MsgShow.MsgOK("所勾选的信息，已被确认过，是否继续确认操作？", "系统消息"))
                        return;
                for (int j = 0; j < dgvData.Rows.Count; j++)
                {
                    if ((bool)dgvData.Rows[j].Cells["选择"].EditedFormattedValue == true)
                    {
                        listScriptUpdateVersion.Add(dgvData.Rows[j].Cells["脚本编号"].Value.ToString());
                    }
                }
            }
            else if (selectCount == 0)
            {
                // When no row is ticked, the highlighted row is used instead; with no selection
                // either, the list stays empty and nothing is updated or refreshed.
                if (dgvData.SelectedRows.Count > 0)
                {
                    listScriptUpdateVersion.Add(dgvData.SelectedRows[0].Cells["脚本编号"].Value.ToString());
                }
            }



            if (listScriptUpdateVersion.Count > 0)
            {
                int SuccessCount = 0;
                foreach (var single in listScriptUpdateVersion)
                {
                    if (bllScriptUpdateVersion.UpdateIsConfirmed(single))
                        SuccessCount++;
                }
                // Every ID succeeded only when SuccessCount reaches the list size; otherwise the
                // message reports SuccessCount and the remainder as failures.
                if (SuccessCount >= listScriptUpdateVersion.Count)
                {
                    Helper.ShowOperateResult(true);
                }
                else
                {
                    MsgShow.MsgError(string.Format("成功：{0}条，失败{1}条。", SuccessCount, listScriptUpdateVersion.Count - SuccessCount), "系统消息");
                }

                // Reloads the current page so the grid shows the changed confirm flags.
                winFormPager1.RefreshData();

            }
        }

        /// <summary>
        /// Follows the same ID selection and result reporting as the confirm action, but calls
        /// UpdateStopNotice and has no already-confirmed prompt.
        /// </summary>
        private void btnNoNotice_Click(object sender, EventArgs e)
        {
            if (!MsgShow.MsgOK("所勾选的信息，将不再进行通知提示，是否继续确认操作？", "系统消息"))
                return;
             var selectCount = 0;

            for (int i = 0; i < dgvData.Rows.Count; i++)
            {
                if ((bool)dgvData.Rows[i].Cells["选择"].EditedFormattedValue == true)
                {
                    selectCount++;

                }

            }
            List<string> listScriptUpdateVersion = new List<string>();

            if (selectCount > 0)
            {
                
                for (int j = 0; j < dgvData.Rows.Count; j++)
                {
                    if ((bool)dgvData.Rows[j].Cells["选择"].EditedFormattedValue == true)
                    {
                        listScriptUpdateVersion.Add(dgvData.Rows[j].Cells["脚本编号"].Value.ToString());
                    }
                }
            }
            else if (selectCount == 0)
            {
                if (dgvData.SelectedRows.Count > 0)
                {
                    listScriptUpdateVersion.Add(dgvData.SelectedRows[0].Cells["脚本编号"].Value.ToString());
                }
            }



            if (listScriptUpdateVersion.Count > 0)
            {
                int SuccessCount = 0;
                foreach (var single in listScriptUpdateVersion)
                {
                    if (bllScriptUpdateVersion.UpdateStopNotice(single))
                        SuccessCount++;
                }
                if (SuccessCount >= listScriptUpdateVersion.Count)
                {
                    Helper.ShowOperateResult(true);
                }
                else
                {
                    MsgShow.MsgError(string.Format("成功：{0}条，失败{1}条。", SuccessCount, listScriptUpdateVersion.Count - SuccessCount), "系统消息");
                }

                winFormPager1.RefreshData();

            }
        }


        private void btnNotice_Click(object sender, EventArgs e)
        {
            // Shows the notice list modally; this list is not reloaded afterwards.
            new Notice.ScriptUpdateNoticeList().ShowDialog();
           

        }
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.Searchpanel = new System.Windows.Forms.Panel();
            this.checkBox全选 = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textConfirmedUser = new System.Windows.Forms.TextBox();
            this.comConfirmed = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chb确认 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtp确认Tooo = new System.Windows.Forms.DateTimePicker();
            this.dtp确认From = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.Resetbtn = new System.Windows.Forms.Button();
            this.comUpdatestatus = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.textScriptName = new System.Windows.Forms.TextBox();
            this.textScriptID = new System.Windows.Forms.TextBox();
            this.chb更新 = new System.Windows.Forms.CheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.dtp更新Tooo = new System.Windows.Forms.DateTimePicker();
            this.dtp更新From = new System.Windows.Forms.DateTimePicker();
            this.dgvData = new ZrControl.DataGridViewDefault(this.components);
            this.winFormPager1 = new ZrDbComponent.WinFormPager();
            this.toolStripOperate = new System.Windows.Forms.ToolStrip();
            this.btnOpen = new System.Windows.Forms.ToolStripButton();
            this.btnConfirmUpdate = new System.Windows.Forms.ToolStripButton();
            this.btn导出 = new System.Windows.Forms.ToolStripButton();
            this.btnNoNotice = new System.Windows.Forms.ToolStripButton();
            this.btnNotice = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.Searchpanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.toolStripOperate.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 34);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.Searchpanel);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.dgvData);
            this.splitContainer2.Size = new System.Drawing.Size(1034, 452);
            this.splitContainer2.SplitterDistance = 73;
            this.splitContainer2.TabIndex = 144;
            // 
            // Searchpanel
            // 
            this.Searchpanel.Controls.Add(this.checkBox全选);
            this.Searchpanel.Controls.Add(this.label4);
            this.Searchpanel.Controls.Add(this.textConfirmedUser);
            this.Searchpanel.Controls.Add(this.comConfirmed);
            this.Searchpanel.Controls.Add(this.label2);
            this.Searchpanel.Controls.Add(this.chb确认);
            this.Searchpanel.Controls.Add(this.label1);
            this.Searchpanel.Controls.Add(this.dtp确认Tooo);
            this.Searchpanel.Controls.Add(this.dtp确认From);
            this.Searchpanel.Controls.Add(this.label6);
            this.Searchpanel.Controls.Add(this.Resetbtn);
            this.Searchpanel.Controls.Add(this.comUpdatestatus);
            this.Searchpanel.Controls.Add(this.label9);
            this.Searchpanel.Controls.Add(this.btnSearch);
            this.Searchpanel.Controls.Add(this.label3);
            this.Searchpanel.Controls.Add(this.textScriptName);
            this.Searchpanel.Controls.Add(this.textScriptID);
            this.Searchpanel.Controls.Add(this.chb更新);
            this.Searchpanel.Controls.Add(this.label19);
            this.Searchpanel.Controls.Add(this.dtp更新Tooo);
            this.Searchpanel.Controls.Add(this.dtp更新From);
            this.Searchpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Searchpanel.Location = new System.Drawing.Point(0, 0);
            this.Searchpanel.Name = "Searchpanel";
            this.Searchpanel.Size = new System.Drawing.Size(1034, 73);
            this.Searchpanel.TabIndex = 143;
            // 
            // checkBox全选
            // 
            this.checkBox全选.AutoSize = true;
            this.checkBox全选.Font = new System.Drawing.Font("宋体", 10F);
            this.checkBox全选.Location = new System.Drawing.Point(920, 15);
            this.checkBox全选.Name = "checkBox全选";
            this.checkBox全选.Size = new System.Drawing.Size(54, 18);
            this.checkBox全选.TabIndex = 152;
            this.checkBox全选.Text = "全选";
            this.checkBox全选.UseVisualStyleBackColor = true;
            this.checkBox全选.Click += new System.EventHandler(this.checkBox全选_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 10F);
            this.label4.Location = new System.Drawing.Point(715, 16);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 14);
            this.label4.TabIndex = 150;
            this.label4.Text = "确认人";
            // 
            // textConfirmedUser
            // 
            this.textConfirmedUser.Font = new System.Drawing.Font("宋体", 10F);
            this.textConfirmedUser.Location = new System.Drawing.Point(778, 13);
            this.textConfirmedUser.Name = "textConfirmedUser";
            this.textConfirmedUser.Size = new System.Drawing.Size(136, 23);
            this.textConfirmedUser.TabIndex = 151;
            // 
            // comConfirmed
            // 
            this.comConfirmed.Font = new System.Drawing.Font("宋体", 10F);
            this.comConfirmed.FormattingEnabled = true;
            this.comConfirmed.Items.AddRange(new object[] {
            " ",
            "已确认",
            "未确认"});
            this.comConfirmed.Location = new System.Drawing.Point(634, 13);
            this.comConfirmed.Name = "comConfirmed";
            this.comConfirmed.Size = new System.Drawing.Size(68, 21);
            this.comConfirmed.TabIndex = 149;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10F);
            this.label2.Location = new System.Drawing.Point(569, 16);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 14);
            this.label2.TabIndex = 148;
            this.label2.Text = "确认情况";
            // 
            // chb确认
            // 
            this.chb确认.AutoSize = true;
            this.chb确认.BackColor = System.Drawing.Color.Transparent;
            this.chb确认.Font = new System.Drawing.Font("宋体", 10F);
            this.chb确认.ForeColor = System.Drawing.Color.Black;
            this.chb确认.Location = new System.Drawing.Point(240, 14);
            this.chb确认.Name = "chb确认";
            this.chb确认.Size = new System.Drawing.Size(82, 18);
            this.chb确认.TabIndex = 145;
            this.chb确认.Text = "确认时间";
            this.chb确认.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.chb确认.UseVisualStyleBackColor = false;
            this.chb确认.CheckedChanged += new System.EventHandler(this.chb委托_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10F);
            this.label1.ForeColor = System.Drawing.Color.DarkGray;
            this.label1.Location = new System.Drawing.Point(434, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 14);
            this.label1.TabIndex = 144;
            this.label1.Text = "-";
            // 
            // dtp确认Tooo
            // 
            this.dtp确认Tooo.CustomFormat = "yyyy-MM-dd";
            this.dtp确认Tooo.Enabled = false;
            this.dtp确认Tooo.Font = new System.Drawing.Font("宋体", 10F);
            this.dtp确认Tooo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp确认Tooo.Location = new System.Drawing.Point(450, 10);
            this.dtp确认Tooo.Name = "dtp确认Tooo";
            this.dtp确认Tooo.Size = new System.Drawing.Size(108, 23);
            this.dtp确认Tooo.TabIndex = 147;
            // 
            // dtp确认From
            // 
            this.dtp确认From.CustomFormat = "yyyy-MM-dd";
            this.dtp确认From.Enabled = false;
            this.dtp确认From.Font = new System.Drawing.Font("宋体", 10F);
            this.dtp确认From.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp确认From.Location = new System.Drawing.Point(324, 10);
            this.dtp确认From.Name = "dtp确认From";
            this.dtp确认From.Size = new System.Drawing.Size(108, 23);
            this.dtp确认From.TabIndex = 146;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 10F);
            this.label6.Location = new System.Drawing.Point(31, 14);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 14);
            this.label6.TabIndex = 134;
            this.label6.Text = "脚本编号";
            // 
            // Resetbtn
            // 
            this.Resetbtn.Font = new System.Drawing.Font("宋体", 10F);
            this.Resetbtn.Location = new System.Drawing.Point(718, 40);
            this.Resetbtn.Name = "Resetbtn";
            this.Resetbtn.Size = new System.Drawing.Size(92, 23);
            this.Resetbtn.TabIndex = 142;
            this.Resetbtn.Text = "重置";
            this.Resetbtn.UseVisualStyleBackColor = true;
            this.Resetbtn.Click += new System.EventHandler(this.Resetbtn_Click);
            // 
            // comUpdatestatus
            // 
            this.comUpdatestatus.Font = new System.Drawing.Font("宋体", 10F);
            this.comUpdatestatus.FormattingEnabled = true;
            this.comUpdatestatus.Items.AddRange(new object[] {
            " ",
            "已更新",
            "未更新"});
            this.comUpdatestatus.Location = new System.Drawing.Point(634, 41);
            this.comUpdatestatus.Name = "comUpdatestatus";
            this.comUpdatestatus.Size = new System.Drawing.Size(68, 21);
            this.comUpdatestatus.TabIndex = 141;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 10F);
            this.label9.Location = new System.Drawing.Point(569, 44);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 14);
            this.label9.TabIndex = 140;
            this.label9.Text = "更新情况";
            // 
            // btnSearch
            // 
            this.btnSearch.Font = new System.Drawing.Font("宋体", 10F);
            this.btnSearch.Location = new System.Drawing.Point(822, 40);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(92, 23);
            this.btnSearch.TabIndex = 117;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 10F);
            this.label3.Location = new System.Drawing.Point(31, 43);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 14);
            this.label3.TabIndex = 120;
            this.label3.Text = "脚本名称";
            // 
            // textScriptName
            // 
            this.textScriptName.Font = new System.Drawing.Font("宋体", 10F);
            this.textScriptName.Location = new System.Drawing.Point(94, 40);
            this.textScriptName.Name = "textScriptName";
            this.textScriptName.Size = new System.Drawing.Size(136, 23);
            this.textScriptName.TabIndex = 121;
            // 
            // textScriptID
            // 
            this.textScriptID.Font = new System.Drawing.Font("宋体", 10F);
            this.textScriptID.Location = new System.Drawing.Point(94, 10);
            this.textScriptID.Name = "textScriptID";
            this.textScriptID.Size = new System.Drawing.Size(136, 23);
            this.textScriptID.TabIndex = 135;
            // 
            // chb更新
            // 
            this.chb更新.AutoSize = true;
            this.chb更新.BackColor = System.Drawing.Color.Transparent;
            this.chb更新.Font = new System.Drawing.Font("宋体", 10F);
            this.chb更新.ForeColor = System.Drawing.Color.Black;
            this.chb更新.Location = new System.Drawing.Point(240, 43);
            this.chb更新.Name = "chb更新";
            this.chb更新.Size = new System.Drawing.Size(82, 18);
            this.chb更新.TabIndex = 123;
            this.chb更新.Text = "更新时间";
            this.chb更新.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.chb更新.UseVisualStyleBackColor = false;
            this.chb更新.CheckedChanged += new System.EventHandler(this.chb委托_CheckedChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("宋体", 10F);
            this.label19.ForeColor = System.Drawing.Color.DarkGray;
            this.label19.Location = new System.Drawing.Point(434, 44);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(14, 14);
            this.label19.TabIndex = 122;
            this.label19.Text = "-";
            // 
            // dtp更新Tooo
            // 
            this.dtp更新Tooo.CustomFormat = "yyyy-MM-dd";
            this.dtp更新Tooo.Enabled = false;
            this.dtp更新Tooo.Font = new System.Drawing.Font("宋体", 10F);
            this.dtp更新Tooo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp更新Tooo.Location = new System.Drawing.Point(450, 40);
            this.dtp更新Tooo.Name = "dtp更新Tooo";
            this.dtp更新Tooo.Size = new System.Drawing.Size(108, 23);
            this.dtp更新Tooo.TabIndex = 125;
            // 
            // dtp更新From
            // 
            this.dtp更新From.CustomFormat = "yyyy-MM-dd";
            this.dtp更新From.Enabled = false;
            this.dtp更新From.Font = new System.Drawing.Font("宋体", 10F);
            this.dtp更新From.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp更新From.Location = new System.Drawing.Point(324, 40);
            this.dtp更新From.Name = "dtp更新From";
            this.dtp更新From.Size = new System.Drawing.Size(108, 23);
            this.dtp更新From.TabIndex = 124;
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AllowUserToResizeRows = false;
            this.dgvData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvData.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.GridColor = System.Drawing.Color.LightGray;
            this.dgvData.Location = new System.Drawing.Point(0, 0);
            this.dgvData.MultiSelect = false;
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(1034, 375);
            this.dgvData.TabIndex = 55;
            this.dgvData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellContentClick);
            this.dgvData.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellDoubleClick);
            // 
            // winFormPager1
            // 
            this.winFormPager1.BackColor = System.Drawing.Color.AliceBlue;
            this.winFormPager1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.winFormPager1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.winFormPager1.Location = new System.Drawing.Point(0, 486);
            this.winFormPager1.Name = "winFormPager1";
            this.winFormPager1.PageIndex = 0;
            this.winFormPager1.RecordCount = 0;
            this.winFormPager1.Size = new System.Drawing.Size(1034, 31);
            this.winFormPager1.TabIndex = 56;
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripOperate.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnOpen,
            this.btnConfirmUpdate,
            this.btn导出,
            this.btnNoNotice,
            this.btnNotice});
            this.toolStripOperate.Location = new System.Drawing.Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new System.Drawing.Size(1034, 34);
            this.toolStripOperate.TabIndex = 54;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnOpen
            // 
            this.btnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(44, 31);
            this.btnOpen.Text = "查看";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnConfirmUpdate
            // 
            this.btnConfirmUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnConfirmUpdate.Name = "btnConfirmUpdate";
            this.btnConfirmUpdate.Size = new System.Drawing.Size(76, 31);
            this.btnConfirmUpdate.Text = "确认更新";
            this.btnConfirmUpdate.Click += new System.EventHandler(this.btnConfirmUpdate_Click);
            // 
            // btn导出
            // 
            this.btn导出.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn导出.Name = "btn导出";
            this.btn导出.Size = new System.Drawing.Size(44, 31);
            this.btn导出.Text = "导出";
            this.btn导出.Visible = false;
            this.btn导出.Click += new System.EventHandler(this.btn导出_Click);
            // 
            // btnNoNotice
            // 
            this.btnNoNotice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNoNotice.Name = "btnNoNotice";
            this.btnNoNotice.Size = new System.Drawing.Size(76, 31);
            this.btnNoNotice.Text = "不再通知";
            this.btnNoNotice.Click += new System.EventHandler(this.btnNoNotice_Click);
            // 
            // btnNotice
            // 
            this.btnNotice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNotice.Name = "btnNotice";
            this.btnNotice.Size = new System.Drawing.Size(76, 31);
            this.btnNotice.Text = "消息通知";
            this.btnNotice.Click += new System.EventHandler(this.btnNotice_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.splitContainer2);
            this.panel1.Controls.Add(this.toolStripOperate);
            this.panel1.Controls.Add(this.winFormPager1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1034, 517);
            this.panel1.TabIndex = 1;
            // 
            // FormScriptUpdateVersionList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1034, 517);
            this.Controls.Add(this.panel1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormScriptUpdateVersionList";
            this.Text = "脚本更新通知台账";
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.Searchpanel.ResumeLayout(false);
            this.Searchpanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
