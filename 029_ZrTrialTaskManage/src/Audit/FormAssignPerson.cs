/*
 * Lets a user pick one to three people to receive a task for one sample's flow step, the tag, and
 * hands the choice back to the caller. Init loads the candidate people once into dtUser and binds
 * them to the grid. When the form is shown, initSelected ticks the people who already hold open
 * tasks for this sample, age day and tag. The selected-people strip holds "code:name;" entries and
 * is the shared record of the choice: ticks add or remove entries, name filtering rebuilds ticks
 * from it, and saving reads both. On save the caller gets either the dictionary of people or a
 * list of SQL statements, never both.
 */
using ZrUserFormBase;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Sample;
using ZR.Runtime;

using BRARITOR.Model;
namespace ZrTrialTaskManage.Audit
{
    using Helper = ZrUserFormBase.Helper;
    /// <summary>
    /// 任务指派
    /// </summary>
    public partial class FormAssignPerson : FormEditBase
    {
        /// <summary>
        /// Set only after a successful save; ShowForm turns it into its return value.
        /// </summary>
        private bool isSaved = false;
        private SampleInfo _model;
        Bll bll;
        /// <summary>
        /// True when no open task exists yet for this sample, age day and tag, so saving emits
        /// inserts without the cancelling update.
        /// </summary>
        bool isAdd = false;
        /// <summary>
        /// Full unfiltered candidate list; name filtering binds copies, so this table keeps every
        /// candidate for getUserInfo and later filters.
        /// </summary>
        DataTable dtUser;
        private string _tag;

        /// <summary>
        /// 传出sql语句集合
        /// </summary>
        /// <param name="listSql"></param>
        public delegate void SelectedHanlder(List<string> listSql);
        /// <summary>
        /// Receives UPDATE/INSERT statements for T_CK_TaskList; the form does not run them itself.
        /// </summary>
        public event SelectedHanlder SelectedEvent;
        /// <summary>
        /// 传入userInfo，自行处理
        /// 例如实验室检验可直接传入(这样设计，以便后续作为通用组件使用。如通知公告也可采用此组件。)
        /// </summary>
        public delegate void SelectedUserInfoHanlder(Dictionary<string, string> userInfo);
        /// <summary>
        /// When subscribed, it receives the chosen code-to-name pairs instead, and no SQL is built.
        /// </summary>
        public event SelectedUserInfoHanlder SelectedUserInfoEvent;
        #region 构造函数
        public FormAssignPerson(SampleInfo model)
        {
            InitializeComponent();
            _model = model;
            _tag = model.SampleFlowInfo.Step;
            // Init must run before Shown is hooked up, so that the grid is already bound when
            // initSelected looks for existing assignees.
            Init();
            this.Shown += (s, e) => initSelected();
        }
        /// <summary>
        /// 由外部传入必要参数
        /// **** 调用不需要引用ZR.Sample  直接调用ZR.Sample.Extend.Extend.GetSampleInfo(zrCode, sampleID, ageDay, fc)方法获取对象即可。
        /// 使用场景【实验室检验】
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="sampleID"></param>
        /// <param name="tag"></param>
        /// <param name="ageDay"></param>
        public FormAssignPerson(string zrCode, string sampleID, string tag, string ageDay)
        {
            InitializeComponent();
            _tag = tag;
            _model = BRARITOR.Sample.Extend.Extend.GetSampleInfo(sampleID, zrCode, ageDay, ApplicationData.FC1);
            Init();
            this.Shown += (s, e) => initSelected();
        }

        #endregion
        public override void Init()
        {
            base.Init();
            #region 事件设置
            // Commits a checkbox edit at once, so CellContentClick reads the new tick state from
            // Cells[0].Value rather than the old one.
            dgvData.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (dgvData.IsCurrentCellDirty)
                {
                    dgvData.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            };
            dgvData.CellContentClick += (s, e) =>
            {
                //选择标题，全选，用于段长签字分配。
                if (e.RowIndex == -1)
                {
                    // Resyncs every row's entry in the strip with its current tick value after a
                    // header click.
                    for (int i = 0; i < dgvData.Rows.Count; i++)
                    {
                        setUserInfo(dgvData.Rows[i].Cells["账号"].Value.ToString(), dgvData.Rows[i].Cells["姓名"].Value.ToString(), (bool)dgvData.Rows[i].Cells[0].Value);
                    }
                }
                //选择选择框，设置已选人员。
                else if (e.ColumnIndex == 0 && e.RowIndex > -1)
                {
                    setUserInfo(dgvData.Rows[e.RowIndex].Cells["账号"].Value.ToString(), dgvData.Rows[e.RowIndex].Cells["姓名"].Value.ToString(), (bool)dgvData.Rows[e.RowIndex].Cells[0].Value);
                }
            };
            bll = new Bll();
            #endregion
            // Builds the candidate query: users whose permission config for this tag lists the ZR
            // code as a comma-separated item, plus users with IsFilterZrCode=0, who qualify for
            // any code.
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("WITH temp AS(");
            sbSql.Append("SELECT a.PermissionName,a.PermissionList,b.UserCode 账号,b.UserName 姓名 FROM T_CK_ZrCodePermissionConfig a LEFT JOIN T_SYS_UserInfo b ON a.UserCode=b.UserCode AND a.FC=b.FC");
            // The four LIKE/equality tests across this and the next branch cover the code as
            // first, middle, last or only item; for "A1,B2,C3" and code B2 the '%,B2,%' test
            // matches.
            sbSql.Append(string.Format(" WHERE a.FC='{2}' AND a.IsDel=0 AND b.IsDel=0 AND b.IsFilterZrCode=1 AND a.PermissionName='{0}' AND (a.PermissionList LIKE '{1},%' OR a.PermissionList LIKE '%,{1},%') ", SqlText(_tag), SqlText(_model.SampleKeyInfo.ZRCode), SqlText(ApplicationData.FC1)));
            sbSql.Append("UNION ALL SELECT a.PermissionName,a.PermissionList,b.UserCode 账号,b.UserName 姓名 FROM T_CK_ZrCodePermissionConfig a LEFT JOIN T_SYS_UserInfo b ON a.UserCode=b.UserCode AND a.FC=b.FC");
            sbSql.Append(string.Format(" WHERE a.FC='{2}' AND a.IsDel=0 AND b.IsDel=0 AND b.IsFilterZrCode=1 AND a.PermissionName='{0}' AND (a.PermissionList LIKE '%,{1}' OR a.PermissionList='{1}') ", SqlText(_tag), SqlText(_model.SampleKeyInfo.ZRCode), SqlText(ApplicationData.FC1)));
            sbSql.Append(string.Format(" UNION ALL SELECT '{0}','',UserCode 账号,UserName 姓名 FROM T_SYS_UserInfo WHERE FC='{1}' AND IsDel=0 AND IsFilterZrCode=0)", SqlText(_tag), SqlText(ApplicationData.FC1)));
            // Keeps only candidates whose role has the FormAudit menu entry whose MenuParamter
            // equals this tag.
            sbSql.Append(" SELECT * from temp WHERE 账号 IN(SELECT a.UserCode FROM T_SYS_UserInfo a WHERE a.RoleGuid IN(");
            sbSql.Append(" SELECT b.RoleGuid FROM T_SYS_Role_Menu b WHERE b.MenuID IN(");
            sbSql.Append(string.Format("SELECT x.MenuID FROM T_SYS_Menu x WHERE FrmName='FormAudit' AND FrmNameSapce='ZrAudit' AND fc='{0}' AND MenuParamter='{1}' AND IsDel=0)))", SqlText(ApplicationData.FC1), SqlText(_tag)));
            sbSql.Append(" ORDER BY 账号");
            dtUser = SQLObbeVik.QueryTable(sbSql.ToString());
            // With no candidates the grid stays unbound, so later steps see zero rows: getUserInfo
            // returns null and the filter box does nothing.
            if (dtUser == null || dtUser.Rows.Count == 0) return;
            dgvData.DataSource = dtUser;
            Helper.AddColumnSelect(dgvData, 30, false);
            Helper.HideDataGridViewColumns(dgvData, new string[] { "PermissionName", "PermissionList" });
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlText(object value)
        {
            // Doubles single quotes so values fit inside '...' literals, e.g. O'Neil becomes
            // O''Neil; a null value formats as an empty string.
            return value == null ? null : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// 设置已选的用户信息
        /// </summary>
        /// <param name="userCode"></param>
        /// <param name="userName"></param>
        /// <param name="isChecked"></param>
        private void setUserInfo(string userCode, string userName, bool isChecked)
        {
            // For account u01 named Li the entry is "u01:Li;"; the trailing semicolon separates
            // entries in the strip text.
            string strInfo = string.Format("{0}:{1};", userCode, userName);

            if (isChecked)
            {
                // Checked adds the entry only once, so repeated clicks do not duplicate it.
                if (!lblAlreadyUser.Text.Contains(strInfo))
                {
                    lblAlreadyUser.Text += strInfo;
                }
            }
            else
            {
                if (lblAlreadyUser.Text.Contains(strInfo))
                {
                    // Replace removes every occurrence of the entry from the strip text.
                    lblAlreadyUser.Text = lblAlreadyUser.Text.Replace(strInfo, "");
                }
            }
        }

        /// <summary>
        /// 是已签闭的人员 默认选中。
        /// </summary>
        private void initSelected()
        {
            TopMost = true;
            //查询数据库是否已有审核人员，根据需求：进度安排中每个项目可指定多名审核人员
            //已指定的审核人员
            string sql = string.Format("SELECT ToUserCode FROM T_CK_TaskList WHERE IsDel=0 AND IsEnd=0 AND Tag='{4}' AND ZrCode='{0}' AND SampleID='{1}' AND AgeDay='{2}' AND FC='{3}'"
                , SqlText(_model.SampleKeyInfo.ZRCode), SqlText(_model.SampleKeyInfo.SampleID), SqlText(_model.SampleFlowInfo.NowAgeDay), SqlText(ApplicationData.FC1), SqlText(_tag));

            // Open tasks only (IsEnd=0) count as existing assignees.
            DataTable dtAudit = SQLObbeVik.QueryTable(sql);
            if (dtAudit == null || dtAudit.Rows.Count == 0)
            {
                // Nothing exists to cancel, so saving will only insert.
                isAdd = true;
                return;
            }
            List<string> userList = dtAudit.AsEnumerable().Select(d => d.Field<string>("ToUserCode")).ToList();
            if (userList == null || userList.Count == 0) return;
            for (int i = 0; i < dgvData.Rows.Count; i++)
            {
                // Ticks the matching rows and adds their entries to the strip, so existing
                // assignees count as chosen unless they are unticked.
                if (userList.Contains(dgvData.Rows[i].Cells["账号"].Value.ObjectToString()))
                {
                    dgvData.Rows[i].Cells["选择"].Value = true;
                    lblAlreadyUser.Text += string.Format("{0}:{1};",dgvData.Rows[i].Cells["账号"].Value.ToString(), dgvData.Rows[i].Cells["姓名"].Value.ToString());
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A null result means no valid choice, and the user has already been warned if the
            // grid has rows.
            Dictionary<string, string> userInfo = getUserInfo();
            if (userInfo == null) return;
            //SelectedUserInfoEvent 事件传入userInfo，自行处理
            //例如实验室检验可直接传入(这样设计，以便后续作为通用组件使用。如通知公告也可采用此组件。)
            if (SelectedUserInfoEvent != null)
            {
                // The caller handles the people itself; the form closes as saved with no SQL
                // built.
                SelectedUserInfoEvent(userInfo);
                isSaved = true;
                DialogResult = DialogResult.OK;
                return;
            }
            List<string> cmds = new List<string>();
            // The update comes before the inserts so that, if the list is run in order, it closes
            // the previous assignments without touching the new rows.
            if (!isAdd)
            {
                // This statement filters on _tag, the same tag the insert uses.
                cmds.Add(string.Format("UPDATE T_CK_TaskList SET IsEnd=1,IsCancelled=1,CancelledReason='被转派' WHERE IsDel=0 AND ZRCode='{0}' AND SampleID='{1}' AND AgeDay='{2}' AND FC='{3}' AND Tag='{4}'", SqlText(_model.SampleKeyInfo.ZRCode), SqlText(_model.SampleKeyInfo.SampleID), SqlText(_model.SampleFlowInfo.NowAgeDay), SqlText(ApplicationData.FC1), SqlText(_tag)));
            }
            foreach (KeyValuePair<string, string> kv in userInfo)
            {
                // Inserts one open task per chosen person, from the current user; StartDate and
                // EndDate both take the same current timestamp.
                cmds.Add(string.Format("INSERT INTO T_CK_TaskList(FC,ZrCode,SampleID,FromUserCode,FromUserName,ToUserCode,ToUserName,StartDate,EndDate,AgeDay,Tag,IsEnd) VALUES('{0}','{1}','{2}','{3}','{4}','{5}','{6}','{7}','{7}','{8}','{9}','0')"
                    , SqlText(ApplicationData.FC1), SqlText(_model.SampleKeyInfo.ZRCode), SqlText(_model.SampleKeyInfo.SampleID), SqlText(ApplicationData.CurrentUserCode), SqlText(ApplicationData.CurrentUserName), SqlText(kv.Key), SqlText(kv.Value), Extend.ToZrDateTimeAndSecond(System.DateTime.Now), SqlText(_model.SampleFlowInfo.NowAgeDay), SqlText(_tag)));
            }
            // A subscriber to SelectedEvent is expected on this path, since it is raised without a
            // null check.
            SelectedEvent(cmds);
            isSaved = true;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 获取用户信息 
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, string> getUserInfo()
        {
            if (dgvData.Rows.Count == 0) return null;
            Dictionary<string, string> infos = new Dictionary<string, string>();
            for (int i = 0; i < dgvData.Rows.Count; i++)
            {
                // EditedFormattedValue also sees a tick whose edit has not been committed yet.
                if ((bool)dgvData.Rows[i].Cells["选择"].EditedFormattedValue)
                {
                    infos.Add(dgvData.Rows[i].Cells["账号"].Value.ToString(), dgvData.Rows[i].Cells["姓名"].Value.ToString());
                }
            }
            // Adds people who are ticked in the strip but absent from the filtered grid, checked
            // against the full dtUser list; ContainsKey stops rows from the first pass being added
            // twice.
            foreach (DataRow dr in dtUser.Rows)
            {
                string code = dr["账号"].ToString();
                string name = dr["姓名"].ToString();
                if (!infos.ContainsKey(code) && lblAlreadyUser.Text.Contains(string.Format("{0}:{1};", code, name)))
                {
                    infos.Add(code, name);
                }
            }
            // The valid range is one to three people; for example four ticks give the warning and
            // nothing is saved.
            if (infos.Count == 0)
            {
                MsgShow.MsgWarm("没有选择任务分配的人员。", "系统消息");
                return null;
            }
            else if (infos.Count > 3)
            {
                MsgShow.MsgWarm("最多选择三个人员。", "系统消息");
                return null;
            }
            return infos;
        }

        /// <summary>
        /// 根据姓名进行过滤查询。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txbKey_TextChanged(object sender, EventArgs e)
        {
            if (dtUser == null || dtUser.Rows.Count == 0) return;
            // Filters a copy so dtUser keeps every candidate for later filters and for
            // getUserInfo.
            DataView dv = dtUser.Copy().DefaultView;
            // Doubles quotes and wraps [, ], * and % in brackets so they match literally in
            // RowFilter LIKE, e.g. a%b becomes a[%]b.
            string key = Regex.Replace(txbKey.Text.Trim().Replace("'", "''"), @"[\[\]\*%]", "[$0]");
            dv.RowFilter = string.Format("姓名 LIKE '%{0}%'", key);
            // Rebinding to a new table clears checkbox state in the grid, so ticks are
            // restored from the selected-people label, which keeps its entries.
            dgvData.DataSource = dv.ToTable();
            foreach (DataGridViewRow row in dgvData.Rows)
            {
                row.Cells["选择"].Value = lblAlreadyUser.Text.Contains(string.Format("{0}:{1};", row.Cells["账号"].Value, row.Cells["姓名"].Value));
            }
        }

        private void FormAssignPerson_FormClosing(object sender, FormClosingEventArgs e)
        {
          
        }

        /// <summary>
        /// Shows the form modally; returns "false" when it closed without saving and null after a
        /// save.
        /// </summary>
        public string ShowForm()
        {
            ShowDialog();
            if (!isSaved)
            {
                return "false";
            }
            return null;
        }
    }
}
