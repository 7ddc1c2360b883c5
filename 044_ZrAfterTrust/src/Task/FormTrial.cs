/*
 * Shows the users who can be assigned the trial task for parameters.ZrCode, lets the user tick up
 * to three of them, and sets a due date, then hands the choice to BllAfterTrust as SQL. At
 * construction, Init binds the grid to a user list and adds the 选择 check-box column. GetShowInfo
 * then rebinds the grid to the permission query and, once the form is shown, ticks either every
 * row or the rows saved earlier. BeforeSaveVerify fills dictUsers, which GetSaveSQL reads, so the
 * host has to call them in that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZrSystemManage.Helpers;
using BRARITOR.Base.CommonFunctions;
using ZrAfterTrust;

namespace ZrAfterTrust.Task
{
    partial class FormTrial : ZrUserFormBase.FormEditBase,IAfterTrust
    {
        BllAfterTrust bllAfterTrust;
        AfterTrustParameters parameters;

        /// <summary>
        /// Bound to the grid only until showTaskUsers replaces the data source with its query
        /// result.
        /// </summary>
        DataTable dtUserList;
        /// <summary>
        /// Maps user code to user name for the ticked rows; getUsersInfo rebuilds it on each check
        /// and GetSaveSQL passes it on as it stands.
        /// </summary>
        Dictionary<string, string> dictUsers;

        public FormTrial()
        {
            InitializeComponent();
            ZrLog4Net.File.WriteLine("ctor:" + this.GetType().FullName);

            // Runs here, so the grid already holds rows and the 选择 column before any IAfterTrust
            // member is called.
            this.Init();
        }

        public override void Init()
        {
            bllAfterTrust = new BllAfterTrust();

            ZrLog4Net.File.WriteLine("Init:"+this.GetType().FullName);

            initUsers();

         
        }

        /// <summary>
        /// Every column is made read-only except 选择, so users can only tick rows. The check-box
        /// column is added only when the bound table has no 选择 column and has at least one column;
        /// an empty schema leaves the grid without it.
        /// </summary>
        private void initUsers()
        {
            ZrLog4Net.File.WriteLine("initUsers:" + this.GetType().FullName);

            User user = new User();
            dtUserList = user.GetCodeNameRole(null, null, ZrApplicationMap.ApplicationData.FC1);

         

            dataGridView1.DataSource = dtUserList;

            if (dataGridView1.Columns.Contains("RoleGuid"))
            {
                dataGridView1.Columns["RoleGuid"].Visible = false;
            }

            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                dataGridView1.Columns[i].ReadOnly = true;
            }

            if (dataGridView1.Columns.Contains("选择"))
            {
                dataGridView1.Columns["选择"].Width = 50;
                dataGridView1.Columns["选择"].ReadOnly = false;
            }
            else
            {
                if (dataGridView1.Columns.Count > 0)
                {
                    // false makes it a two-state box, so EditedFormattedValue in getUsersInfo
                    // comes back as a bool that can be cast directly.
                    DataGridViewCheckBoxColumn newColumn = new DataGridViewCheckBoxColumn(false);
                    newColumn.Name = "选择";
                    newColumn.HeaderText = "选择";
                    dataGridView1.Columns.Insert(0, newColumn);
                    dataGridView1.Columns["选择"].Width = 50;
                    dataGridView1.Columns["选择"].ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; null stays
        /// null and formats as an empty string.
        /// </summary>
        private static string escapeSql(object value)
        {
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        private void showTaskUsers()
        {
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("SELECT a.PermissionName,a.PermissionList,b.UserCode 账号,b.UserName 姓名 FROM T_CK_ZrCodePermissionConfig a LEFT JOIN T_SYS_UserInfo b ON a.UserCode=b.UserCode AND a.FC=b.FC");
            // The LIKE patterns match the code as a whole entry at the start or middle of the list,
            // at the end of the list, or as the only entry, so users whose permission list names this code are included.
            sbSql.Append(string.Format(" WHERE a.FC='{2}' AND a.IsDel=0 AND b.IsDel=0 AND b.IsFilterZrCode=1 AND a.PermissionName='{0}' AND (a.PermissionList LIKE '{1},%' OR a.PermissionList LIKE '%,{1},%') ", "试验", escapeSql(parameters.ZrCode), ZrApplicationMap.ApplicationData.FC1));
            sbSql.Append("UNION ALL SELECT a.PermissionName,a.PermissionList,b.UserCode 账号,b.UserName 姓名 FROM T_CK_ZrCodePermissionConfig a LEFT JOIN T_SYS_UserInfo b ON a.UserCode=b.UserCode AND a.FC=b.FC");
            sbSql.Append(string.Format(" WHERE a.FC='{2}' AND a.IsDel=0 AND b.IsDel=0 AND b.IsFilterZrCode=1 AND a.PermissionName='{0}' AND (a.PermissionList LIKE '%,{1}' OR a.PermissionList='{1}') ", "试验", escapeSql(parameters.ZrCode), ZrApplicationMap.ApplicationData.FC1));

            // Users with IsFilterZrCode=0 are listed whatever their permission list holds, while
            // the two queries above only return users with IsFilterZrCode=1.
            sbSql.Append(string.Format(" UNION ALL SELECT '{0}','',UserCode 账号,UserName 姓名 FROM T_SYS_UserInfo WHERE FC='{1}' AND IsDel=0 AND IsFilterZrCode=0", "试验", ZrApplicationMap.ApplicationData.FC1));

            dataGridView1.DataSource = BRARITOR.Runtime.SQLObbeVik.QueryTable(sbSql.ToString());

            // With no age entries, the due date falls back to ten days after the trust date.
            if (parameters.AllAgeDay == null)
            {
                dateTimePicker1.Value = parameters.TrustDate.AddDays(10);
            }
            else
            {
                // The last age entry decides the due date: {"7d","28d"} joins to "7d、28d", splits
                // back, and "28d" trimmed of 'd' gives 28, so the due date is TrustDate + 28 days.
                string[] strArray = string.Join("、", parameters.AllAgeDay).Split('、');
                int intVal = 10;
                // TryParse overwrites intVal, so an entry such as "72h" that does not parse gives
                // 0 and the due date equals the trust date.
                int.TryParse(strArray[strArray.Length - 1].Trim(new char[]{'d'}), out intVal);
                dateTimePicker1.Value = parameters.TrustDate.AddDays(intVal);
            }
         

            // Both branches only attach a Shown handler, so the ticks are applied after the form
            // is first displayed and its grid rows exist.
            if(parameters.IsAdd)
            {
                selectAll();
            }
            else
            {
                selectAlreadySelected();
            }
        }

        private void selectAll()
        {
            this.Shown += delegate(object s, EventArgs e)
                {
                    // The 任务分配自动全选 setting decides whether a new task starts with every listed
                    // user ticked; when it is off, nothing is ticked.
                    bool isOpen = ZrSystemSet.GetValue.GetBool(ZrSystemSet.ConfigKey.任务分配自动全选, null, ZrApplicationMap.ApplicationData.FC1);
                    if (!isOpen)
                        return;

                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        dataGridView1.Rows[i].Cells["选择"].Value = isOpen;
                    }
                };
        }

        private void selectAlreadySelected()
        {
            this.Shown += delegate(object s, EventArgs e)
            {
                // Looks up the saved task for the first sample only; a null result keeps the
                // default date and leaves all rows unticked.
                Tuple<List<string>,DateTime> tuple= bllAfterTrust.GetAlreadySetTask(parameters.ZrCode, parameters.SampleID[0], parameters.NowAgeDay,ZrApplicationMap.ApplicationData.FC1);
                if (tuple == null)
                    return;

                dateTimePicker1.Value = tuple.Item2;
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    // Matches rows by user code, read from 编号 if the grid has it and otherwise
                    // from 账号, the alias used by showTaskUsers.
                    if(tuple.Item1.Contains(dataGridView1.Rows[i].Cells[dataGridView1.Columns.Contains("编号") ? "编号" : "账号"].Value.ToString()) )
                    {
                        dataGridView1.Rows[i].Cells["选择"].Value = true;
                    }
                }
            };
        }

      
        /// <summary>
        /// Returns an error message, or null when one to three users are ticked, which the host
        /// treats as passing.
        /// </summary>
        private string getUsersInfo()
        {
            if (dataGridView1.Rows.Count == 0)
                return "没有任务分配的人员。";

            // dictUsers lives on the form; it is cleared first so a second call after a successful
            // check does not add the same user codes again, as Dictionary.Add throws on a duplicate key.
            if (dictUsers == null)
                dictUsers = new Dictionary<string, string>();
            dictUsers.Clear();
            string codeColumn = dataGridView1.Columns.Contains("编号") ? "编号" : "账号";


            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // EditedFormattedValue reflects a box that is still being edited, which Value
                // would not yet hold.
                if ((bool)dataGridView1.Rows[i].Cells["选择"].EditedFormattedValue)
                {
                    // A code that appears in two ticked rows makes Dictionary.Add throw.
                    dictUsers.Add(dataGridView1.Rows[i].Cells[codeColumn].Value.ToString(), dataGridView1.Rows[i].Cells["姓名"].Value.ToString());
                }
            }

            if (dictUsers.Count == 0)
            {
                return "没有选择任务分配的人员。";
            }
            else if (dictUsers.Count >3)
            {
                dictUsers.Clear();
                return "最多选择三个人员。";
            }
            else
                return null;
        }

        #region IAfterTrust 成员

        bool IAfterTrust.IsOpen(AfterTrustParameters parameters)
        {
            return false;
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

        /// <summary>
        /// dictUsers must already be filled by BeforeSaveVerify, and the due date is read from the
        /// picker at this moment.
        /// </summary>
        List<string> IAfterTrust.GetSaveSQL()
        {
            return bllAfterTrust.GetAddTaskSQL(parameters, dictUsers, dateTimePicker1.Value, ZrApplicationMap.ApplicationData.FC1);
        }

        /// <summary>
        /// Height follows the row count, capped at 10: 4 rows give (4+2)*30+30 = 210, and 15 rows
        /// give 10*30+30 = 330, each plus toolStripLabel1's height.
        /// </summary>
        void IAfterTrust.SetSize()
        {
            int intLen = 10;
            if (dataGridView1.Rows.Count < 10)
                intLen = dataGridView1.Rows.Count +2;

            this.Height = intLen * 30+30+toolStripLabel1.Height;
        }

        #endregion

        int IAfterTrust.Index()
        {
            return 0;//任务分配
        }
    }
}
