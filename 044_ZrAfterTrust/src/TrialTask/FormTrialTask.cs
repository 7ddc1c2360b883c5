/*
 * One page of the post-publication dialog. It lists the users who may receive test tasks for the
 * commission, lets the user tick up to three, and turns that choice into task SQL with a due date
 * derived from the parameters. The host calls IsOpen first, which stores the parameters, then
 * GetShowInfo, which runs the user query and schedules preselection for Shown, then SetSize. On
 * save, BeforeSaveVerify fills dictUsers and GetSaveSQL reads it, so verification must come first.
 * A strip text box mirrors the ticked users as code:name; tokens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZR.Runtime;
using BRARITOR.Sample.Extend;
using ZrApplicationMap;
using ZrLog4Net;
using ZrSystemManage.Helpers;
using ZrSystemSet;
using ZrUserFormBase;

namespace ZrAfterTrust.TrialTask
{
    class FormTrialTask : FormEditBase, IAfterTrust
    {
        BllAfterTrust bllAfterTrust;

        AfterTrustParameters parameters;

        /// <summary>
        /// The grid source set in initUsers. showTaskUsers later replaces the grid's DataSource
        /// with its own query result.
        /// </summary>
        DataTable dtUserList;

        /// <summary>
        /// Keys are account codes and values are names. This is rebuilt only by getUsersInfo, and
        /// GetSaveSQL passes it on unchanged.
        /// </summary>
        Dictionary<string, string> dictUsers;

        private Panel panel2;

        private Panel panel1;

        private DateTimePicker dateTimePicker1;

        private ToolStrip toolStrip1;

        private ToolStripLabel toolStripLabel1;

        private ToolStripTextBox lblAlreadyUser;

        private DataGridView dgvData;

        private IContainer components = null;

        public FormTrialTask()
        {
            InitializeComponent();
            File.WriteLine("ctor:" + GetType().FullName);

            Init();
        }

        public override void Init()
        {
            File.WriteLine("Init:" + GetType().FullName);

            // Checkbox edits are committed at once, so the cell's Value is already updated when
            // CellContentClick reads it.
            dgvData.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (dgvData.IsCurrentCellDirty)
                {
                    dgvData.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            };

            dgvData.CellContentClick += (s, e) =>
            {
                // Header clicks on the first column are ignored. A click on a row's first-column
                // cell syncs the status text with that row's tick.
                if (e.ColumnIndex == 0 && e.RowIndex == -1)
                {
                }
                else if (e.ColumnIndex == 0 && e.RowIndex > -1)
                {
                    setUserInfo(dgvData.Rows[e.RowIndex].Cells["账号"].Value.ToString(), dgvData.Rows[e.RowIndex].Cells["姓名"].Value.ToString(), (bool)dgvData.Rows[e.RowIndex].Cells[0].Value);
                }
            };

            bllAfterTrust = new BllAfterTrust();

            initUsers();
        }

        private void initUsers()
        {
            User user = new User();
            dtUserList = user.GetCodeNameRole(null, null, ApplicationData.FC1);

            dgvData.DataSource = dtUserList;
            if (dgvData.Columns.Contains("RoleGuid"))
            {
                dgvData.Columns["RoleGuid"].Visible = false;
            }

            for (int i = 0; i < dgvData.Columns.Count; i++)
            {
                dgvData.Columns[i].ReadOnly = true;
            }

            // A missing 选择 column is inserted at position 0, which is the column index the click
            // handler tests for.
            if (dgvData.Columns.Contains("选择"))
            {
                dgvData.Columns["选择"].Width = 50;
                dgvData.Columns["选择"].ReadOnly = false;
            }
            else if (dgvData.Columns.Count > 0)
            {
                DataGridViewCheckBoxColumn dgvsCboxCol = new DataGridViewCheckBoxColumn(false);
                dgvsCboxCol.Name = "选择";
                dgvsCboxCol.HeaderText = "选择";
                // Mono raises no CurrentCellDirtyStateChanged: this cell commits a click itself.
                dgvsCboxCol.CellTemplate = new Elephant.FormUtils.DataGridViewCheckBoxSelectCell();

                dgvData.Columns.Insert(0, dgvsCboxCol);

                dgvData.Columns["选择"].Width = 50;
                dgvData.Columns["选择"].ReadOnly = false;
            }
        }

        /// <summary>
        /// 显示有委托权限的用户。
        /// </summary>
        private void showTaskUsers()
        {
            string zrCode = BllAfterTrust.SafeSql(parameters.ZrCode);
            string fc = BllAfterTrust.SafeSql(ApplicationData.FC1);

            StringBuilder temp = new StringBuilder();
            // A commission code C matches filtered users whose list for '试验' is, for example,
            // 'C,X' or 'X,C,Y' in the first branch, and 'X,C' or 'C' in the second. Unfiltered
            // users (IsFilterZrCode=0) are added with an empty list.
            temp.Append("WITH temp AS(");

            temp.Append("SELECT a.PermissionName,a.PermissionList,b.UserCode 账号,b.UserName 姓名 FROM T_CK_ZrCodePermissionConfig a LEFT JOIN T_SYS_UserInfo b ON a.UserCode=b.UserCode AND a.FC=b.FC");
            // Matches the commission code as a whole entry before the last item of PermissionList,
            // at its start or after a comma.
            temp.Append(string.Format(" WHERE a.FC='{2}' AND a.IsDel=0 AND b.IsDel=0 AND b.IsFilterZrCode=1 AND a.PermissionName='{0}' AND (a.PermissionList LIKE '{1},%' OR a.PermissionList LIKE '%,{1},%') ", "试验", zrCode, fc));

            temp.Append("UNION ALL SELECT a.PermissionName,a.PermissionList,b.UserCode 账号,b.UserName 姓名 FROM T_CK_ZrCodePermissionConfig a LEFT JOIN T_SYS_UserInfo b ON a.UserCode=b.UserCode AND a.FC=b.FC");
            // Matches the commission code at the end of PermissionList after a comma, or a list
            // holding only the code, with no comma.
            temp.Append(string.Format(" WHERE a.FC='{2}' AND a.IsDel=0 AND b.IsDel=0 AND b.IsFilterZrCode=1 AND a.PermissionName='{0}' AND (a.PermissionList LIKE '%,{1}' OR a.PermissionList='{1}') ", "试验", zrCode, fc));

            temp.Append(string.Format(" UNION ALL SELECT '{0}','',UserCode 账号,UserName 姓名 FROM T_SYS_UserInfo WHERE FC='{1}' AND IsDel=0 AND IsFilterZrCode=0)"
                 , "试验", fc));

            // The outer query keeps only users whose role has a menu entry for FormProcessData in
            // ZrProcess for this fc. UNION ALL keeps any duplicates from the branches.
            temp.Append(" SELECT * from temp WHERE 账号 IN(SELECT a.UserCode FROM T_SYS_UserInfo a WHERE a.RoleGuid IN(");
            temp.Append(" SELECT b.RoleGuid FROM T_SYS_Role_Menu b WHERE b.MenuID IN(");
            temp.Append(string.Format("SELECT x.MenuID FROM T_SYS_Menu x WHERE FrmName='FormProcessData' AND FrmNameSapce='ZrProcess' AND fc='{0}' AND IsDel=0)))"
                 , fc));

            temp.Append(" ORDER BY 账号");

            dgvData.DataSource = SQLObbeVik.QueryTable(temp.ToString());

            ZrUserFormBase.Helper.AddColumnSelect(dgvData, 30, false);
            ZrUserFormBase.Helper.HideDataGridViewColumns(dgvData, "PermissionName", "PermissionList");

            // With no rounds, the due date is the trust date plus 10 days. Otherwise the last
            // round's number is used: {"3d","7d、28d"} joins to 3d、7d、28d, the last token 28d trims
            // to 28, giving TrustDate+28. An unparsable token makes TryParse set testDay to 0, so
            // the due date equals the trust date.
            if (parameters.AllAgeDay == null)
            {
                dateTimePicker1.Value = parameters.TrustDate.AddDays(10);
            }
            else
            {
                string[] ss = string.Join("、", parameters.AllAgeDay).Split(new char[] { '、' });
                int testDay = 10;

                int.TryParse(ss[ss.Length - 1].Trim(new char[] { 'd' }), out testDay);

                dateTimePicker1.Value = parameters.TrustDate.AddDays(testDay);
            }

            // 初始化已选择的委托人员。
            if (parameters.IsAdd)
            {
                selectAll();
            }
            else
            {
                selectAlreadySelected();
            }
        }

        /// <summary>
        /// 选中所有用户。
        /// </summary>
        private void selectAll()
        {
            // This runs on Shown, after binding has created the rows. It ticks every row only when
            // the 任务分配自动全选 setting is on.
            Shown += (s, e) =>
            {
                bool isSelectAll = GetValue.GetBool(ConfigKey.任务分配自动全选, null, ApplicationData.FC1);
                if (!isSelectAll) return;

                for (int i = 0; i < dgvData.Rows.Count; i++)
                {
                    dgvData.Rows[i].Cells["选择"].Value = isSelectAll;
                }
            };
        }

        /// <summary>
        /// 选中已选择的用户。
        /// </summary>
        private void selectAlreadySelected()
        {
            Shown += (s, e) =>
            {
                // Only the first sample is looked up, and its users and due date stand for every
                // sample. A null result leaves the computed defaults in place.
                Tuple<List<string>, DateTime> dict = bllAfterTrust.GetAlreadySetTask(parameters.ZrCode, parameters.SampleID[0], parameters.NowAgeDay, ApplicationData.FC1);

                if (dict == null) return;

                dateTimePicker1.Value = dict.Item2;

                for (int i = 0; i < dgvData.Rows.Count; i++)
                {
                    // The status text is appended here directly, because setting Value in code
                    // does not raise CellContentClick.
                    if (dict.Item1.Contains(dgvData.Rows[i].Cells["账号"].Value.ToString()))
                    {
                        dgvData.Rows[i].Cells["选择"].Value = true;

                        lblAlreadyUser.Text += string.Format("{0}:{1};", dgvData.Rows[i].Cells["账号"].Value.ToString(), dgvData.Rows[i].Cells["姓名"].Value.ToString());
                    }
                }
            };
        }

        private string getUsersInfo()
        {
            // An empty grid fails verification before any tick is read.
            if (dgvData.Rows.Count == 0) return "没有任务分配的人员。";

            if (dictUsers == null) dictUsers = new Dictionary<string, string>();
            // The dictionary is cleared on each call, so a repeated save rebuilds it from the
            // current ticks.
            dictUsers.Clear();
            //  key：账号，value：姓名
            for (int i = 0; i < dgvData.Rows.Count; i++)
            {
                // EditedFormattedValue also sees a tick whose edit has not yet been committed to
                // Value.
                if ((bool)dgvData.Rows[i].Cells["选择"].EditedFormattedValue)
                {
                    dictUsers.Add(dgvData.Rows[i].Cells["账号"].Value.ToString(), dgvData.Rows[i].Cells["姓名"].Value.ToString());
                }
            }

            if (dictUsers.Count == 0)
            {
                return "没有选择任务分配的人员。";
            }
            else if (dictUsers.Count > 3)
            {
                // More than three ticks fails and empties dictUsers. For example, four ticked rows
                // return this message, and btnSave then does not save.
                dictUsers.Clear();
                return "最多选择三个人员。";
            }

            return null;
        }

        private void setUserInfo(string userCode, string userName, bool isChecked)
        {
            // Uses the same code:name; token format as selectAlreadySelected, so adding and
            // removing match its entries; Replace removes every occurrence.
            string temp = string.Format("{0}:{1};", userCode, userName);

            if (isChecked)
            {
                if (!lblAlreadyUser.Text.Contains(temp))
                {
                    lblAlreadyUser.Text += temp;
                }
            }
            else
            {
                if (lblAlreadyUser.Text.Contains(temp))
                {
                    lblAlreadyUser.Text = lblAlreadyUser.Text.Replace(temp, "");
                }
            }
        }

        #region IAfterTrust 成员

        bool IAfterTrust.IsOpen(AfterTrustParameters parameters)
        {
            this.parameters = parameters;

            // The return value decides whether the page is shown, and the parameters stored above
            // are what GetShowInfo and GetSaveSQL rely on.
            return Extend.IsOpenAssignPerson(parameters.ZrCode, ApplicationData.FC1);
        }

        Form IAfterTrust.GetShowInfo()
        {
            showTaskUsers();

            return this;
        }

        string IAfterTrust.BeforeSaveVerify()
        {
            return getUsersInfo();
        }

        List<string> IAfterTrust.GetSaveSQL()
        {
            // The due date comes from the hidden picker's value. The result is null when dictUsers
            // is empty.
            return bllAfterTrust.GetAddTaskSQL(parameters, dictUsers, dateTimePicker1.Value, ApplicationData.FC1);
        }

        void IAfterTrust.SetSize()
        {
            // Up to ten rows are fitted, with two spare rows below ten. For example, 4 rows give
            // 6×30+30+44 = 254.
            int row = 10;
            if (dgvData.Rows.Count < 10) row = dgvData.Rows.Count + 2;

            Height = row * 30 + 30 + panel2.Height;
        }

        int IAfterTrust.Index()
        {
            // Slot 0 in the host's tab array, so this page's tab comes first.
            return 0;
        }

        #endregion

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
            this.panel2 = new Panel();
            this.dateTimePicker1 = new DateTimePicker();
            this.panel1 = new Panel();
            this.toolStrip1 = new ToolStrip();
            this.toolStripLabel1 = new ToolStripLabel();
            this.lblAlreadyUser = new ToolStripTextBox();
            this.dgvData = new DataGridView();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dateTimePicker1);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(396, 44);
            this.panel2.TabIndex = 55;
            this.panel2.Visible = false;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "yyyy-MM-dd";
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new Point(87, 12);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(134, 26);
            this.dateTimePicker1.TabIndex = 54;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgvData);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(396, 322);
            this.panel1.TabIndex = 54;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = DockStyle.Bottom;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripLabel1, this.lblAlreadyUser });
            this.toolStrip1.Location = new Point(0, 297);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(396, 25);
            this.toolStrip1.TabIndex = 62;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new Size(53, 22);
            this.toolStripLabel1.Text = "已选人员";
            // 
            // lblAlreadyUser
            // 
            this.lblAlreadyUser.AutoSize = false;
            this.lblAlreadyUser.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblAlreadyUser.ForeColor = Color.Blue;
            this.lblAlreadyUser.Name = "lblAlreadyUser";
            this.lblAlreadyUser.Size = new Size(300, 21);
            // Mono lays a strip's text box out at its text's width, not at this Size.
            this.lblAlreadyUser.TextBox.MinimumSize = new Size(300, 0);
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = DockStyle.Fill;
            this.dgvData.Location = new Point(0, 44);
            this.dgvData.Name = "dgvData";
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new Size(396, 253);
            this.dgvData.TabIndex = 63;
            // 
            // FormTrialTask
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(396, 322);
            this.Controls.Add(this.panel1);
            this.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new Padding(4);
            this.Name = "FormTrialTask";
            this.Text = "任务分配";
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
