/*
 * Shows a small window listing retained samples whose disposal date is near, and lets the user
 * open one for editing or mark ticked rows as disposed. Rows come from
 * bllSampleDisposal.GetSmpDisposalRemindData and always reach the grid through RefreshData.
 * RefreshData is called by button handlers and by a background loop, and it hands itself to the UI
 * thread when needed. The auto-refresh checkbox runs that loop through bSign and areRefresher.
 * Load creates the thread and ticks the box, which starts it; FormClosed clears bSignAlive, wakes
 * the thread, aborts it and joins it.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Data;
using BRARITOR.Base.CommonFunctions;
using ZrUserFormBase;
using ZrApplicationMap;
using BRARITOR.SystemExtendFunction;
using System.Linq;

namespace ObraTo.SmpDisposal.Remind
{
    /// <summary>
    /// 样品处置提醒界面
    /// </summary>
    public class FormSmpDisposalRemind : Form
    {
        string day_set = null;
        /// <summary>
        /// Used both from the UI thread and from the refresher thread, and carries the day_set
        /// lookahead set in the constructor.
        /// </summary>
        BLL.BLLSampleDisposal bllSampleDisposal = new BLL.BLLSampleDisposal();
        int refreshTime;
        Thread thrRefresher;    //开启定时刷新数据线程
        /// <summary>
        /// The refresher thread blocks on this while auto refresh is off; each Set releases one
        /// waiting call and the event then resets itself.
        /// </summary>
        AutoResetEvent areRefresher = new AutoResetEvent(false); //避免trun is false同时线程挂起
        DataGridView dgv;   //显示数据文件的datagridview
        SplitContainer splitContainer1;
        CheckBox chkAutoRefresh;    //是否自动刷新
        bool bSign = true;  //标志，判断自动刷新
        bool bSignAlive = true; //标志，判断线程是否存活
        Label label1;
        private Button btnRefresher;
        CheckBox checkBox全选;
        Button btnComplete_Click;
        string currentZrCode = "";//样品处置流程流水号
        string currentName = ""; //当前步骤的名称
        private System.ComponentModel.IContainer components = null;

        public FormSmpDisposalRemind()
        {
            InitializeComponent();

            // Interval in milliseconds: if the configured value converts to 0, one minute (60000);
            // otherwise seconds times 1000, so 30 gives 30000.
            refreshTime = Extend.ToInt(ApplicationData.ObraToRemindRefreshTime) == 0 ? 60000 : Extend.ToInt(ApplicationData.ObraToRemindRefreshTime) * 1000;

            // Hands the business object a T-SQL expression for the cutoff date in yyyy-mm-dd form
            // (style 121 cut to 10 characters): tomorrow when nothing is configured, otherwise
            // today plus the configured days, so 3 becomes DATEADD(DAY,3,GETDATE()).
            bllSampleDisposal.day_set = string.IsNullOrEmpty(ApplicationData.ObraToRemindDaysInAdvance) ? "CONVERT(nvarchar(10), DATEADD(DAY,1,GETDATE()), 121)"
                                            :"CONVERT(nvarchar(10),DATEADD(DAY,"+Extend.ToInt(ApplicationData.ObraToRemindDaysInAdvance)+",GETDATE()), 121)";
        }

        /// <summary>
        /// 设置自动刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAutoRefresh_CheckedChanged(object sender, EventArgs e)
        {
            // A thread can be started only once, so Start runs only while it is still Unstarted;
            // the Set calls wake a loop parked in WaitOne. Unticking just clears bSign, so the
            // loop finishes its current sleep and then waits.
            if (chkAutoRefresh.Checked)
            {
                bSign = true;
                if (thrRefresher.ThreadState == ThreadState.Unstarted)
                {
                    thrRefresher.Start();
                    areRefresher.Set();
                }
                areRefresher.Set();
            }
            else
            {
                bSign = false;
            }
        }

        /// <summary>
        /// 循环自动刷新列表数据
        /// </summary>
        private void KeepOnRefreshData()
        {
            // Each pass refreshes at once, sleeps refreshTime, and then, if auto refresh is off,
            // blocks until the checkbox sets the event. bSignAlive is checked between steps so a
            // closing form ends the loop at the next check.
            while (true)
            {
                if (!bSignAlive)
                    return;
                RefreshData(this.dgv, GetRemindData());
                if (bSignAlive)
                    System.Threading.Thread.Sleep(refreshTime);
                else
                    return;
                if (!bSignAlive)
                    return;
                if (!bSign)
                    areRefresher.WaitOne();
            }
        }

        /// <summary>
        /// dgv数据刷新方法
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="dt"></param>
        private void RefreshData(DataGridView dgv, DataTable dt)
        {
            // On the refresher thread the same call is re-sent synchronously to the UI thread,
            // because grid controls may only be touched by the thread that owns them.
            if (this.InvokeRequired)
            {
                this.Invoke(new RefreshDataDelegate(RefreshData), new object[] { dgv,dt });
            }
            else
            {
                // Any exception while binding or formatting is swallowed, so a failed pass leaves
                // the grid as the binding left it.
                try
                {
                    // ZrCode, 处置状态 and RowID stay bound because btnOpen_Click and
                    // btnComplete_Click_Click read them, but they are hidden. The select column
                    // added at the end is read by the handlers below as column 0 and as the column
                    // named 选择.
                    dgv.DataSource = null;
                    dgv.DataSource = dt;
                    dt = null;
                    if (dgv.Columns.Contains("ZrCode"))
                        dgv.Columns["ZrCode"].Visible = false;
                    if (dgv.Columns.Contains("处置状态"))
                        dgv.Columns["处置状态"].Visible = false;
                    if (dgv.Columns.Contains("RowID"))
                        dgv.Columns["RowID"].Visible = false;
                    //以下不显示时分秒
                    if (dgv.Columns.Contains("处置日期"))
                        dgv.Columns["处置日期"].DefaultCellStyle.Format = "yyyy-MM-dd";
                    if (dgv.Columns.Contains("委托日期"))
                        dgv.Columns["委托日期"].DefaultCellStyle.Format = "yyyy-MM-dd";
                    if (dgv.Columns.Contains("试验日期"))
                        dgv.Columns["试验日期"].DefaultCellStyle.Format = "yyyy-MM-dd";
                    //添加一个选择列
                    ZrUserFormBase.Helper.AddColumnSelect(this.dgv,30,false);
                }
                catch { }
            }
        }

        /// <summary>
        /// Matches RefreshData's signature so Invoke can call it on the UI thread.
        /// </summary>
        delegate void RefreshDataDelegate(DataGridView dgv, DataTable dt);

        /// <summary>
        /// 获取提醒样品的数据
        /// </summary>
        /// <returns></returns>
        private DataTable GetRemindData()
        {
            DataTable dt = new DataTable();

            //将提前提醒未入库的样品数据一起提出来，这个组织可能有需求了(2020-02-10)
            //获取已到委托日期和到管控，但未入库的样品，之前是没有提出来的
            //非样品管控模块
            dt = bllSampleDisposal.GetSmpDisposalRemindData(ApplicationData.FC1);
            return dt;
        }

        /// <summary>
        /// Places the window at the left edge, 145 pixels above the bottom of the working area less
        /// its height: with a 1040-pixel working area and a 320-pixel form, y is 575.
        /// </summary>
        private void FormSmpDisposalRemind_Load(object sender, EventArgs e)
        {
            //界面位于左下角的定位
            int sh = Screen.PrimaryScreen.WorkingArea.Height;
            int dlgdefy = sh - this.Height - 145;
            this.Location = new System.Drawing.Point(0, dlgdefy);
            //启动线程刷新数据
            thrRefresher = new Thread(new ThreadStart(KeepOnRefreshData));
            // The thread is only created here; ticking the box raises CheckedChanged, which starts
            // it.
            chkAutoRefresh.Checked = true;
        }

        /// <summary>
        /// The order matters: the flag is cleared first so the loop exits at its next check, and
        /// Set wakes a thread blocked in WaitOne. Only then are Abort and Join called.
        /// </summary>
        private void FormSmpDisposalRemind_FormClosed(object sender, FormClosedEventArgs e)
        {
            bSignAlive = false; //退出线程存活循环
            areRefresher.Set();
            thrRefresher.Abort();
            thrRefresher.Join();    //强行中止线程
        }
        
        private void btnRefresher_Click(object sender, EventArgs e)
        {
            RefreshData(this.dgv, GetRemindData());
        }
        /// <summary>
        /// 打开样品处置信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            // Reads only the first selected row; MultiSelect is off, so there is at most one.
            if (dgv.SelectedRows.Count == 0)
            {
                MsgShow.ShowSelectRowToUpdate();
                return;
            }

            //将选择行的信息传递过去
            DataGridViewRow editedRow = dgv.SelectedRows[0];
            T_CK_SampleDisposal smpDisposal = new T_CK_SampleDisposal();
            smpDisposal.SampleID = dgv.SelectedRows[0].Cells["样品编号"].Value.ToString();
            smpDisposal.ZrCode = currentZrCode = dgv.SelectedRows[0].Cells["ZrCode"].Value.ToString();
            smpDisposal.DisposalTime = dgv.SelectedRows[0].Cells["处置日期"].Value.ObjectToDate();
            smpDisposal.RowID = Convert.ToInt32(dgv.SelectedRows[0].Cells["RowID"].Value.ToString());
            smpDisposal.CheckItemName = dgv.SelectedRows[0].Cells["检测参数"].Value.ToString();

            // The 天数 column is passed as the current flow.
            smpDisposal.CurrentFlow = dgv.SelectedRows[0].Cells["天数"].Value.ToString();//当前流程
            smpDisposal.FC = ApplicationData.FC1;

            // A DBNull or false status both mean not yet disposed.
            if (dgv.SelectedRows[0].Cells["处置状态"].Value == System.DBNull.Value)
                smpDisposal.OperateStatus = false; //没有处置时显示灰度图标
            else if (Convert.ToBoolean(dgv.SelectedRows[0].Cells["处置状态"].Value))
                smpDisposal.OperateStatus = true;
            else
                smpDisposal.OperateStatus = false;

            FormSampleDisposalListEdit frm = new FormSampleDisposalListEdit();

            /*2020-03-02 取样品处置方案名字给处置界面显示*/
            Tuple<bool, T_CK_SampleDisposal> ret = frm.MyShowDialog(false, currentZrCode, smpDisposal, currentName);

            // On confirm, the edited row is patched in place; if the list was rebound meanwhile, it is reloaded instead.
            if (ret.Item1)
            {
                if (editedRow.DataGridView == this.dgv)
                {
                    // Status and date from the dialog are written straight into the captured row,
                    // which spares a database reload.
                    editedRow.Cells["处置状态"].Value = ret.Item2.OperateStatus;
                    editedRow.Cells["处置日期"].Value = ret.Item2.DisposalTime;
                }
                else
                    RefreshData(this.dgv, GetRemindData());
            }
        }

        private void dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            btnOpen_Click(null, null);
        }

        /// <summary>
        /// Counts ticked rows first. With any ticked rows, the prompt opens once, seeded with the
        /// 样品处置 value of the first ticked row, and its answer is applied to every ticked row. With
        /// none ticked, the single selected row is used and its keys are kept in selKey. t starts
        /// as (false, "") so nothing is updated when no row is chosen or the prompt is cancelled.
        /// </summary>
        private void btnComplete_Click_Click(object sender, EventArgs e)
        {
            int check=0;
            //2020-12 增加 确认要更改吗弹框 and 页面接受值
            Tuple<bool, String> t;//接受值
            string[] selKey = null;
            for (int i=0;i<this.dgv.Rows.Count;i++)
            {
                // EditedFormattedValue is read instead of Value so a tick still being edited
                // counts.
                if ((Boolean)(this.dgv.Rows[i].Cells["选择"].EditedFormattedValue))
                {
                    check++;
                }
            }
            t = new Tuple<bool, string>(false, "");
            if (check > 0)
            {
                for (int i = 0; i < this.dgv.Rows.Count; i++)
                {
                    if ((Boolean)(this.dgv.Rows[i].Cells["选择"].EditedFormattedValue))
                    {
                        t = new FormSampleDisPromptInfo().ShowMessage(dgv.Rows[i].Cells["样品处置"].Value.ToString());//状态
                        break;
                    }
                }
            }
            else if (check == 0)
            {
                if (this.dgv.SelectedRows.Count > 0)
                {
                    selKey = new string[] { dgv.SelectedRows[0].Cells["ZrCode"].Value.ToString(),
                        dgv.SelectedRows[0].Cells["样品编号"].Value.ToString(), dgv.SelectedRows[0].Cells["检测参数"].Value.ToString() };
                    t = new FormSampleDisPromptInfo().ShowMessage(dgv.SelectedRows[0].Cells["样品处置"].Value.ToString());//状态
                }
            }

            if (t.Item1)
            {
                int retcount = 0;
                if (check == 0)
                {
                    if (selKey != null)//可实现多选checkerbox实现修改，保留以前代码
                    {
                        var retfalg =  bllSampleDisposal.UpdateSampleState(t.Item2, selKey[0],
                               selKey[1], selKey[2], ApplicationData.FC1);
                        if (retfalg)
                            retcount++;
                    }
                }
                else if (check > 0)
                {
                    for (int i = 0; i < this.dgv.Rows.Count; i++)
                    {
                        if ((Boolean)(this.dgv.Rows[i].Cells["选择"].EditedFormattedValue))
                        {
                            var retf = bllSampleDisposal.UpdateSampleState(t.Item2, dgv.Rows[i].Cells["ZrCode"].Value.ToString(),
                               dgv.Rows[i].Cells["样品编号"].Value.ToString(), dgv.Rows[i].Cells["检测参数"].Value.ToString(), ApplicationData.FC1);
                            if (retf)
                                retcount++;
                        }
                    }
                }
                // Success is shown if at least one update returned true, so with 3 ticked rows and
                // 1 success the user sees success. The list is reloaded either way.
                if (retcount > 0)
                    ZrUserFormBase.Helper.ShowOperateResult(true);
                else
                    MsgShow.MsgError("处置失败。", "系统消息");
                RefreshData(this.dgv, GetRemindData());
            }
        }
        /// <summary>
        /// 点击选择列时切换勾选状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgv_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Flips column 0 by hand between 1 and 0, treating null as unticked, so a first click
            // gives 1 and a second gives 0.
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
            {
                if (this.dgv.Rows[e.RowIndex].Cells[0].Value == null)
                {
                    this.dgv.Rows[e.RowIndex].Cells[0].Value = 1;
                }
                else
                {
                    if (this.dgv.Rows[e.RowIndex].Cells[0].Value.ToString() == "1")
                    {
                        this.dgv.Rows[e.RowIndex].Cells[0].Value = 0;
                    }
                    else
                    {
                        this.dgv.Rows[e.RowIndex].Cells[0].Value = 1;
                    }
                }
            }
        }
        /// <summary>
        /// 全选按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox全选_Click(object sender, EventArgs e)
        {
            // An empty grid unticks the box itself. Otherwise every row's column 0 is forced to 1
            // or 0 to match the box, with null treated as the opposite state.
            if(this.dgv.Rows.Count==0)//空值不用处理
            { this.checkBox全选.Checked = false; }
            else if (this.checkBox全选.Checked)
            {
                for (int i = 0; i < this.dgv.Rows.Count; i++)
                {
                    if(this.dgv.Rows[i].Cells[0].Value == null)
                      this.dgv.Rows[i].Cells[0].Value =  1;
                    else if (this.dgv.Rows[i].Cells[0].Value.ToString()=="0")
                       this.dgv.Rows[i].Cells[0].Value = 1;
                }
            }
            else
            {
                for (int i = 0; i < this.dgv.Rows.Count; i++)
                {
                    if (this.dgv.Rows[i].Cells[0].Value == null)
                        this.dgv.Rows[i].Cells[0].Value = 0;
                    else if (this.dgv.Rows[i].Cells[0].Value.ToString() == "1")
                        this.dgv.Rows[i].Cells[0].Value = 0;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a top strip holding the label, refresh and dispose buttons, and the two
        /// checkboxes. The grid below is read-only, full-row, single-select, with alternate row
        /// shading.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSmpDisposalRemind));
            this.dgv = new DataGridView();
            this.splitContainer1 = new SplitContainer();
            this.btnComplete_Click = new Button();
            this.checkBox全选 = new CheckBox();
            this.label1 = new Label();
            this.btnRefresher = new Button();
            this.chkAutoRefresh = new CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(245, 245, 255);
            this.dgv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv.BackgroundColor = System.Drawing.Color.White;
            this.dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Dock = DockStyle.Fill;
            this.dgv.GridColor = System.Drawing.Color.PowderBlue;
            this.dgv.Location = new System.Drawing.Point(0, 0);
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.RowHeadersVisible = false;
            this.dgv.RowTemplate.Height = 23;
            this.dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(566, 252);
            this.dgv.TabIndex = 1;
            this.dgv.CellContentClick += new DataGridViewCellEventHandler(this.dgv_CellContentClick);
            this.dgv.CellDoubleClick += new DataGridViewCellEventHandler(this.dgv_CellDoubleClick);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.splitContainer1.Panel1.Controls.Add(this.btnComplete_Click);
            this.splitContainer1.Panel1.Controls.Add(this.checkBox全选);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.btnRefresher);
            this.splitContainer1.Panel1.Controls.Add(this.chkAutoRefresh);
            this.splitContainer1.Panel2.Controls.Add(this.dgv);
            this.splitContainer1.Size = new System.Drawing.Size(566, 281);
            this.splitContainer1.SplitterDistance = 25;
            this.splitContainer1.TabIndex = 2;
            // 
            // btnComplete_Click
            // 
            this.btnComplete_Click.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnComplete_Click.Location = new System.Drawing.Point(444, 1);
            this.btnComplete_Click.Name = "btnComplete_Click";
            this.btnComplete_Click.Size = new System.Drawing.Size(56, 23);
            this.btnComplete_Click.TabIndex = 145;
            this.btnComplete_Click.Text = "处置";
            this.btnComplete_Click.UseVisualStyleBackColor = true;
            this.btnComplete_Click.Click += new EventHandler(this.btnComplete_Click_Click);
            // 
            // checkBox全选
            // 
            this.checkBox全选.AutoSize = true;
            this.checkBox全选.Location = new System.Drawing.Point(394, 5);
            this.checkBox全选.Name = "checkBox全选";
            this.checkBox全选.Size = new System.Drawing.Size(48, 16);
            this.checkBox全选.TabIndex = 144;
            this.checkBox全选.Text = "全选";
            this.checkBox全选.UseVisualStyleBackColor = true;
            this.checkBox全选.Click += new EventHandler(this.checkBox全选_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(11, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(257, 12);
            this.label1.TabIndex = 23;
            this.label1.Text = "以下留样样品的处置日期即将到期，请及时处理";
            // 
            // btnRefresher
            // 
            this.btnRefresher.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresher.Image")));
            this.btnRefresher.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefresher.Location = new System.Drawing.Point(504, 1);
            this.btnRefresher.Name = "btnRefresher";
            this.btnRefresher.Size = new System.Drawing.Size(56, 23);
            this.btnRefresher.TabIndex = 22;
            this.btnRefresher.Text = "   刷新";
            this.btnRefresher.UseVisualStyleBackColor = true;
            this.btnRefresher.Click += new EventHandler(this.btnRefresher_Click);
            // 
            // chkAutoRefresh
            // 
            this.chkAutoRefresh.AutoSize = true;
            this.chkAutoRefresh.Location = new System.Drawing.Point(319, 5);
            this.chkAutoRefresh.Name = "chkAutoRefresh";
            this.chkAutoRefresh.Size = new System.Drawing.Size(72, 16);
            this.chkAutoRefresh.TabIndex = 0;
            this.chkAutoRefresh.Text = "自动刷新";
            this.chkAutoRefresh.UseVisualStyleBackColor = true;
            this.chkAutoRefresh.CheckedChanged += new EventHandler(this.chkAutoRefresh_CheckedChanged);
            // 
            // FormSmpDisposalRemind
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(566, 281);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FormSmpDisposalRemind";
            this.Text = "样品处置提醒";
            this.FormClosed += new FormClosedEventHandler(this.FormSmpDisposalRemind_FormClosed);
            this.Load += new EventHandler(this.FormSmpDisposalRemind_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
