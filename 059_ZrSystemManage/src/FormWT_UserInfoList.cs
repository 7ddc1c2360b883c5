/*
 * Lists delegated users of the current FC1 in a paged grid, optionally limited to given role names
 * and filtered by account or name text. bindingData builds a WHERE clause and passes it to
 * BllWTUserInfo.GetUserPageInfo; the pager then serves pages to the grid. In select mode, 选择 or a
 * double-click copies the current row into the public fields and closes the dialog with
 * DialogResult.OK.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZrApplicationMap;
using ZrSystemManage.BLL;

namespace ZrSystemManage
{
    /// <summary>
    /// 委托用户列表；isSelect 时双击或“选择”返回所选用户（DialogResult.OK），roleNames 限定角色
    /// </summary>
    public class FormWT_UserInfoList : ZrUserFormBase.FormListBase
    {
        /// <summary>
        /// Filled by select for the caller to read after the dialog returns OK; they stay null
        /// otherwise.
        /// </summary>
        public string userCode;
        public string userName;
        public string contactTel;

        readonly bool isSelect;
        readonly string[] roleNames;
        BllWTUserInfo bll = new BllWTUserInfo();
        TextBox txbUser = new TextBox { Left = 70, Top = 7, Width = 160 };
        Button btnQuery = new Button { Text = "查询", Left = 240, Top = 6, Width = 70 };
        Button btnSelect = new Button { Text = "选择", Left = 320, Top = 6, Width = 70 };
        DataGridView dgv = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, MultiSelect = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect };
        ZrDbComponent.WinFormPager winFormPager1 = new ZrDbComponent.WinFormPager { Dock = DockStyle.Bottom };

        /// <summary>菜单打开（不传参数）：浏览，不选择</summary>
        public FormWT_UserInfoList() : this(false) { }

        public FormWT_UserInfoList(bool isSelect, string[] roleNames = null)
        {
            this.isSelect = isSelect;
            this.roleNames = roleNames;
            Text = "委托用户";
            Size = new System.Drawing.Size(800, 500);
            var panel = new Panel { Dock = DockStyle.Top, Height = 36 };
            panel.Controls.AddRange(new Control[] { new Label { Text = "账号/姓名", Left = 8, Top = 10, Width = 60 }, txbUser, btnQuery, btnSelect });
            // The Fill grid is added before the docked pager and panel so it takes only the space
            // they leave.
            Controls.Add(dgv);
            Controls.Add(winFormPager1);
            Controls.Add(panel);
            btnSelect.Visible = isSelect;
            btnQuery.Click += (s, e) => bindingData();
            btnSelect.Click += (s, e) => select();
            dgv.DoubleClick += (s, e) => { if (this.isSelect) select(); };
            winFormPager1.PageIndexChanged += (s, e) => dgv.DataSource = winFormPager1.GetPageData();
            bindingData();
        }

        static string esc(string v)
        {
            // Doubles single quotes, so O'Neil becomes O''Neil inside the quoted literal; null
            // becomes an empty string.
            return (v ?? "").Replace("'", "''");
        }

        private void bindingData()
        {
            // With roleNames {a, b} and search text li, the clause reads WHERE IsDel=0 AND FC='…'
            // AND RoleName IN ('a','b') AND (UserCode LIKE '%li%' OR UserName LIKE '%li%').
            var where = new StringBuilder(string.Format(" WHERE IsDel=0 AND FC='{0}'", esc(ApplicationData.FC1)));
            if (roleNames != null && roleNames.Length > 0)
                where.AppendFormat(" AND RoleName IN ({0})", string.Join(",", roleNames.Select(r => "'" + esc(r) + "'")));
            if (txbUser.Text.Trim().Length > 0)
                where.AppendFormat(" AND (UserCode LIKE '%{0}%' OR UserName LIKE '%{0}%')", esc(txbUser.Text.Trim()));
            winFormPager1.Initial(bll.GetUserPageInfo(where));
            dgv.DataSource = winFormPager1.GetPageData();
            if (dgv.Columns.Contains("RowID")) dgv.Columns["RowID"].Visible = false;
        }

        private void select()
        {
            if (dgv.CurrentRow == null) return;
            // Cells are looked up by the Chinese column headers of the paged result, so these
            // names must match what GetUserPageInfo returns.
            userCode = dgv.CurrentRow.Cells["账号"].Value.ToString();
            userName = dgv.CurrentRow.Cells["姓名"].Value.ToString();
            contactTel = dgv.CurrentRow.Cells["联系电话"].Value.ToString();
            DialogResult = DialogResult.OK;
        }
    }
}
