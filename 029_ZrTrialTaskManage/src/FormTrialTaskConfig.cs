/*
 * Lets the user tick items in the tree control lorvoVel1 and assign them to a set of people, then
 * saves that assignment through BllTrialTask. The people grid and the "已选人员" checked list are kept
 * in step: clicking a tree node loads that node's saved user codes and ticks them in both; grid
 * clicks and "全选" update the list; the role box, name box and query button refilter the grid from
 * the cached table dtUserList. On save, ticked list entries, in "code:name" form, supply the user
 * codes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZrUserFormBase;
using System.Linq;
using ZrApplicationMap;
using ZrSystemManage.Helpers;

namespace ZrTrialTaskManage
{
    /// <summary>
    /// 任务设置
    /// </summary>
    partial class FormTrialTaskConfig : FormListBase
    {
        /// <summary>
        /// Code of the last tree node clicked; null until the first click, which leaves every grid
        /// row unticked.
        /// </summary>
        string _zrCode = null;
        BllTrialTask _bll = null;
        User userHelper = null;
        /// <summary>
        /// Full user table loaded once in initUserList; filtering works on copies, so name lookups
        /// in setUserCheckedStatue still see users hidden by the current filter.
        /// </summary>
        System.Data.DataTable dtUserList=null;
        public FormTrialTaskConfig()
        {
            InitializeComponent();

            Init();

        }
        public override void Init()
        {
            this.lorvoVel1.Font = this.Font;
            this.toolStripOperate.Font = this.Font;

            _bll = new BllTrialTask();

            this.lorvoVel1.Init(null, 0, null);

            initUserList();

            initEvent();

            this.lorvoVel1.SetCheckBox(true);
        }
        /// <summary>
        /// 初始化人员列表
        /// </summary>
        void initUserList()
        {
            userHelper = new User();
            // Binding here raises SelectedIndexChanged, which calls bindingData while dtUserList
            // is still null; the null check there makes those early calls do nothing.
            cmbUserRole.DataSource = userHelper.GetRoleList(ApplicationData.FC1);
            cmbUserRole.DisplayMember = "RoleName";
            cmbUserRole.ValueMember = "RoleGuid";
            cmbUserRole.SelectedIndex = -1;
            dtUserList = userHelper.GetCodeNameRole(null, null, ApplicationData.FC1);
            this.dataGridView1.DataSource = dtUserList;
            if (dataGridView1.Columns.Contains("RoleGuid"))
            {
                dataGridView1.Columns["RoleGuid"].Visible = false;
            }
            if (dataGridView1.Columns.Contains("选择"))
            {
                dataGridView1.Columns["选择"].Width = 50;
                dataGridView1.Columns["选择"].ReadOnly = false;
            }
            else if (dataGridView1.Columns.Count > 0)
            {
                // Added only when the table has no "选择" column; inserting at index 0 is what lets
                // the CellContentClick handler treat column 0 as the tick column.
                DataGridViewCheckBoxColumn dgvCheck = new DataGridViewCheckBoxColumn(false)
                {
                    Name = "选择",
                    HeaderText = "选择",
                    CellTemplate = new Elephant.FormUtils.DataGridViewCheckBoxSelectCell()
                };
                dataGridView1.Columns.Insert(0, dgvCheck);
                dataGridView1.Columns["选择"].Width = 50;
                dataGridView1.Columns["选择"].ReadOnly = false;
            }
        }
        /// <summary>
        /// 初始化事件
        /// </summary>
        void initEvent()
        {
            this.lorvoVel1.CKTreeClickEvent += (checkClassOut) =>
            {
                _zrCode = checkClassOut.ZrCode;
                setUserCheckedStatue();
            };
            btnSave.Click += (s, e) =>
            {
                // Item1 carries an error message when non-empty; the keys of Item2 are the checked
                // item codes passed to SaveTrialTaskSet.
                var resultTuple = this.lorvoVel1.GetCheckedResult(true);
                if (!string.IsNullOrEmpty(resultTuple.Item1))
                {
                    MsgShow.MsgError(resultTuple.Item1);
                    return;
                }
                List<string> keys = resultTuple.Item2.Keys.ToList();
                if (keys == null || keys.Count == 0)
                {
                    MsgShow.MsgError("请先选择项目。");
                    return;
                }
                StringBuilder sbUsers = new StringBuilder();
                for (int i = 0; i < clbAlreadySelected.Items.Count; i++)
                {
                    if (clbAlreadySelected.GetItemChecked(i))
                    {
                        // Each entry reads "code:name", so splitting on ':' keeps the code, e.g.
                        // "A01:name" gives "A01"; codes are joined with a trailing comma that is
                        // trimmed later.
                        sbUsers.Append($"{clbAlreadySelected.Items[i].ToString().Split(':')[0]},");
                    }
                }
                // The grid is read only when no list entry is ticked; ticked list entries take
                // priority.
                if (string.IsNullOrWhiteSpace(sbUsers.ToString().TrimEnd(',')))
                {
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        if (dataGridView1.Rows[i].Cells["选择"].Value != null && dataGridView1.Rows[i].Cells["选择"].Value.ToString() == "true")
                            sbUsers.Append($"{dataGridView1.Rows[i].Cells["编号"].Value.ToString()},");
                    }
                }
                if (string.IsNullOrWhiteSpace(sbUsers.ToString().TrimEnd(',')))
                {
                    MsgShow.MsgError("请先选择人员。");
                    return;
                }
                if (!MsgShow.MsgOK($"确认设置这{ keys.Count}个项目分配给这些人员:{ sbUsers.ToString().TrimEnd(',')}吗？")) return;
                if (_bll.SaveTrialTaskSet(keys, sbUsers.ToString().TrimEnd(','), ApplicationData.FC1))
                {
                    MsgTips.Show("操作成功.", 2, System.Drawing.ContentAlignment.MiddleCenter, 300);
                }
                else
                {
                    MsgShow.ShowOperationFail();
                }
            };
            this.dataGridView1.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (dataGridView1.IsCurrentCellDirty)
                {
                    // Committing at once makes a toggled checkbox's new value land in the cell
                    // before CellContentClick reads it as a bool.
                    dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            };
            this.dataGridView1.CellContentClick += (s, e) =>
            {
                if (e.ColumnIndex == 0)
                {
                    // Cells 1 and 2 are read as code and name by position, so this depends on the
                    // bound table's column order after the inserted tick column.
                    this.setUserCheckedStatue(dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString(), dataGridView1.Rows[e.RowIndex].Cells[2].Value.ToString(), (bool)dataGridView1.Rows[e.RowIndex].Cells[0].Value);
                }
            };
        }
        /// <summary>
        /// 数据过滤
        /// </summary>
        void bindingData()
        {
            if (dtUserList == null || dtUserList.Rows.Count == 0) return;
            System.Data.DataView dtView = dtUserList.Copy().DefaultView;
            // "1=1" lets each optional condition start with " AND". With role "R1" and name "x"
            // the filter becomes "1=1 AND RoleGuid='R1'   AND 姓名 LIKE '%x%'"; single quotes in the
            // name are doubled.
            dtView.RowFilter = $"1=1{(string.IsNullOrEmpty(Convert.ToString(cmbUserRole.SelectedValue)) ? "" : $" AND RoleGuid='{Convert.ToString(cmbUserRole.SelectedValue)}'  ")}{(string.IsNullOrEmpty(txbName.Text) ? "" : $" AND 姓名 LIKE '%{txbName.Text.Replace("'", "''")}%'")}";
            dataGridView1.DataSource = dtView.ToTable();
        }
        /// <summary>
        /// 设置员工选中状态
        /// </summary>
        void setUserCheckedStatue()
        {
            // A node with no code gives "", which splits to a single empty entry; nothing matches
            // it, so the list is emptied and all grid ticks cleared.
            var checkedUserstr = string.IsNullOrEmpty(_zrCode) ? "" : _bll.GetTrialTaskConfig(_zrCode, ApplicationData.FC1);
            this.setUserCheckedStatue(checkedUserstr.Split(','));
        }
        void setUserCheckedStatue(string[] users)
        {
            //先设置列表
            clbAlreadySelected.Items.Clear();
            foreach (string user in users)
            {
                // Codes missing from the full user table are skipped, so they appear neither in
                // the list nor as ticks.
                var userRows = dtUserList.Select($" 编号='{user}'");
                if (userRows == null || userRows.Length == 0)
                {
                    continue;
                }
                clbAlreadySelected.Items.Add(user + ":" + userRows[0]["姓名"].ToString(), true);
            }
            //设置员工列表
            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                string userCode = dataGridView1.Rows[i].Cells["编号"].Value.ToString();
                dataGridView1.Rows[i].Cells["选择"].Value = Array.Exists(users, userid => userid == userCode);
            }
        }
        void setUserCheckedStatue(string userCode, string userName, bool isChecked)
        {
            if (this.clbAlreadySelected.Items == null) return;
            bool isExists = false;
            for (int i = 0; i < clbAlreadySelected.Items.Count; i++)
            {
                // Matches on the full "code:name" text; an unticked user not yet listed is left
                // out rather than added unticked.
                if (this.clbAlreadySelected.Items[i].ToString() == userCode + ":" + userName)
                {
                    this.clbAlreadySelected.SetItemChecked(i, isChecked);
                    isExists = true;
                    break;
                }
            }
            if (!isExists && isChecked)
            {
                clbAlreadySelected.Items.Add(userCode + ":" + userName, true);
            }
        }
        private void btnQuery_Click(object sender, EventArgs e)
        {
            bindingData();
        }

        private void ckb_select_all_CheckedChanged(object sender, EventArgs e)
        {
            bool isChecked = ckb_select_all.Checked;
            // The list is rebuilt from the currently shown grid rows only; unticking leaves it
            // empty, dropping users hidden by the filter as well.
            clbAlreadySelected.Items.Clear();
            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                dataGridView1.Rows[i].Cells["选择"].Value = isChecked;
                if (isChecked) clbAlreadySelected.Items.Add(dataGridView1.Rows[i].Cells["编号"].Value.ToString() + ":" + dataGridView1.Rows[i].Cells["姓名"].Value.ToString(), true);
            }
        }
    }
}
