/*
 * Tests the system-management screens by showing each real form, typing into its controls by name
 * and pressing its tool strip buttons. Meanwhile the Dialogs helper answers each modal form that
 * opens: a null step accepts a message box and keeps its text, and any other step fills in and
 * saves an edit dialog. Results are checked in the grids and through Runtime.SQLObbeVik against
 * the fixture's shared database, so tests undo or retire what would upset the others. The
 * constructor resets the signed-in user, company code and paths before every test and routes the
 * password hash's logging to ZrLog4Net.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AdvancedDataGridView;
using BRARITOR;
using Xunit;
using ZrApplicationMap;
using ZrSystemManage;
using ZrSystemManage.BLL;
using ZrSystemManage.Model;

namespace Enterprise.Tests
{
    /// <summary>
    /// 059_ZrSystemManage: sign-in, users, roles and role menus, menus, departments, companies and
    /// the opening of screens from their menu rows, against the stand-in.
    /// </summary>
    public class ZrSystemManageTests : IClassFixture<StandInFixture>
    {
        /// <summary>
        /// Hands each modal form that opens to the next step, in order; a null step answers a
        /// message box with OK and keeps its text. A form no step expects is cancelled and noted,
        /// so a test fails instead of hanging.
        /// </summary>
        private sealed class Dialogs : IDisposable
        {
            /// <summary>
            /// A Windows Forms timer ticks on the UI thread whenever messages are pumped, including
            /// inside a modal dialog's own loop. It therefore keeps running while a button's
            /// ShowDialog blocks the test.
            /// </summary>
            private readonly Timer timer = new Timer { Interval = 150 };
            /// <summary>
            /// Starts out holding every form already open, so only forms opened after construction
            /// are handled. HashSet.Add returns false for a form seen before, so each form is
            /// handled at most once.
            /// </summary>
            private readonly HashSet<Form> seen;
            private readonly Queue<Action<Form>> steps;
            /// <summary>
            /// Forms given to a non-null step, kept so that Dispose can dispose them.
            /// </summary>
            private readonly List<Form> handled = new List<Form>();
            /// <summary>
            /// The text of every accepted box plus one entry for each unexpected form, in opening
            /// order. Tests compare the whole list, so an extra or missing box fails them.
            /// </summary>
            public readonly List<string> Messages = new List<string>();

            public Dialogs(params Action<Form>[] steps)
            {
                this.steps = new Queue<Action<Form>>(steps);
                seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
                timer.Tick += (s, e) =>
                {
                    // Only modal forms count, so the screen under test is never answered. ToList
                    // copies the matches first, because ending a modal form removes it from
                    // OpenForms while the loop runs.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && seen.Add(f)).ToList())
                    {
                        if (this.steps.Count == 0)
                        {
                            // The form's text is recorded before it is cancelled, so the test's
                            // message assertion fails instead of waiting on an open dialog.
                            Messages.Add("unexpected: " + f.Text + " " + Message(f));
                            f.DialogResult = DialogResult.Cancel;
                            continue;
                        }
                        // Steps are taken strictly in opening order. A message box raised from
                        // inside an edit dialog takes the next entry, which is why the tests put a
                        // null between two form steps.
                        Action<Form> step = this.steps.Dequeue();
                        if (step == null)
                        {
                            Messages.Add(Message(f));
                            // Setting DialogResult on a modal form ends its ShowDialog with that
                            // result.
                            f.DialogResult = DialogResult.OK;
                            continue;
                        }
                        handled.Add(f);
                        // Run later so that a message box the step opens is answered by this timer.
                        f.BeginInvoke((Action)(() => step(f)));
                    }
                };
                // Started last, after seen has been filled, so the first tick already treats every
                // newer modal form as new.
                timer.Start();
            }

            public void Dispose()
            {
                // Stopping the timer first means no further step starts once the using block ends.
                timer.Dispose();
                // The screens leave their closed dialogs to the finalizer; dispose them here.
                foreach (Form f in handled) f.Dispose();
            }
        }

        private static DataTable Query(string sql) => Runtime.SQLObbeVik.QueryTable(sql);

        /// <summary>
        /// Convert.ToString gives an empty string for a null result and for DBNull, so callers
        /// always compare text.
        /// </summary>
        private static string Single(string sql) => Convert.ToString(Runtime.SQLObbeVik.GetSingle(sql));

        /// <summary>
        /// The text of a message box (Mono draws it, so no label holds it).
        /// </summary>
        private static string Message(Form f)
        {
            // Falls back to the window title when the form has no msgbox_text field, so ordinary
            // dialogs report their caption instead.
            FieldInfo field = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return field == null ? f.Text : (string)field.GetValue(f);
        }

        private static T Get<T>(Control form, string name) where T : Control
        {
            // Find searches all descendants. Single fails when the name is missing or repeated,
            // and the cast fails when the control has another type.
            return (T)form.Controls.Find(name, true).Single();
        }

        private static void Set(Control form, string name, string text)
        {
            // Assigns Text directly, which raises TextChanged but no key events. It works for text
            // boxes and combo boxes alike.
            Get<Control>(form, name).Text = text;
        }

        private static void Click(Control form, string button)
        {
            // Every screen keeps its buttons in a tool strip named toolStripOperate. PerformClick
            // runs the handler synchronously, so a dialog the button opens is shown and answered
            // before this returns.
            Get<ToolStrip>(form, "toolStripOperate").Items[button].PerformClick();
        }

        /// <summary>
        /// A mouse click on a row as Mono's grid takes it: the press raises CellClick, then moves
        /// the selection.
        /// </summary>
        private static void ClickRow(DataGridView grid, DataGridViewRow row)
        {
            // Aims 5 pixels inside the row's RoleName cell, so the grid must have that column and
            // the row must be on screen to give a usable rectangle.
            System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns["RoleName"].Index, row.Index, false);
            var press = new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + 5, 0);
            // The protected mouse handlers are invoked by reflection, press then release, with the
            // same arguments.
            foreach (string raise in new[] { "OnMouseDown", "OnMouseUp" })
                typeof(DataGridView).GetMethod(raise, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(MouseEventArgs) }, null).Invoke(grid, new object[] { press });
        }

        private static void Show(Form form)
        {
            form.Show();
            // DoEvents lets Load and the first layout run, so the grids and trees are filled
            // before the test reads them.
            Application.DoEvents();
        }

        public ZrSystemManageTests(StandInFixture standIn)
        {
            // Runs before every test, so each one starts signed in as admin of ZR001ZR and not as
            // a super administrator, whatever an earlier test changed.
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            // Both paths point at the fixture's folder, and tests that load screens from
            // assemblies move StartupPath themselves.
            ApplicationData.StartupPath = standIn.Folder;
            Runtime.Init();
            ApplicationData.FC1 = "ZR001ZR";
            ApplicationData.CurrentUserCode = "admin";
            ApplicationData.IsSuperAdmin = false;
            // The password hash logs through ZrLog4Net.dll, which it looks for beside the runner.
            typeof(BRARITOR.Base.CommonFunctions.ReflectZrLog4Net).GetField("funcWriteLine", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, typeof(ZrLog4Net.File).GetMethod("WriteLine", new[] { typeof(string) }));
        }

        [Fact]
        public void SignInChecksThePasswordAndGivesTheRolesMenus()
        {
            IZrUserLogin login = ZrUserLoginFactory.CreateInstace();
            // The factory returns the same instance on every call.
            Assert.Same(login, ZrUserLoginFactory.CreateInstace());
            // A correct password returns exactly this tuple, and a successful sign-in fills
            // LastLoginTime.
            Assert.Equal(Tuple.Create(true, "管理员", "ZR001ZR", true), login.LoginUser("admin", "123456"));
            Assert.NotEqual("", Single("SELECT LastLoginTime FROM T_SYS_UserInfo WHERE UserCode='admin'"));
            // A wrong password and an unknown account both fail on Item1.
            Assert.False(login.LoginUser("admin", "12345").Item1);
            Assert.False(login.LoginUser("nobody", "123456").Item1);

            // The administrator's role holds the system-management menus with their buttons.
            IList<T_SYS_Menu> menus = login.GetUserMenu("admin", "ZR001ZR");
            T_SYS_Menu users = menus.Single(m => m.FrmName == "FormUserInfoList");
            Assert.Equal("ZrSystemManage.dll", users.DllName);
            Assert.Equal("添加,修改,删除,导入,选定", users.MenuButton);
            // No MenuID appears twice in the list the role yields.
            Assert.Equal(menus.Count, menus.Select(m => m.MenuID).Distinct().Count());
        }

        [Fact]
        public void MenuRowsOpenTheirScreens()
        {
            var bll = new BllMenu();
            // The screens' assemblies are looked up beside the program.
            ApplicationData.StartupPath = Path.GetDirectoryName(typeof(BllMenu).Assembly.Location);
            foreach (T_SYS_Menu m in ZrUserLoginFactory.CreateInstace().GetUserMenu("admin", "ZR001ZR").Where(m => m.DllName == "ZrSystemManage.dll"))
            {
                // Each of the admin's ZrSystemManage menu rows is opened with its own namespace,
                // form name and parameter. The result must be exactly that type, and it is
                // disposed without ever being shown.
                using (var form = (Form)bll.loadForm(m.DllName, m.FrmNameSapce, m.FrmName, m.MenuParamter))
                {
                    Assert.Equal(m.FrmName, form.GetType().Name);
                }
            }
            // The menu parameter is the constructor's argument: "0" opens the department picker.
            using (var picker = (Form)bll.loadForm("ZrSystemManage.dll", "ZrSystemManage", "FormDepartmentManage", "0"))
            {
                // With parameter 0, btnSelected is available and btnAdd is not.
                ToolStripItemCollection items = Get<ToolStrip>(picker, "toolStripOperate").Items;
                Assert.True(items["btnSelected"].Available);
                Assert.False(items["btnAdd"].Available);
            }
            // 委托用户管理 (the row of step V20191008) passes nothing: the list opens for browsing.
            using (var list = (Form)bll.loadForm("ZrSystemManage.dll", "ZrSystemManage", "FormWT_UserInfoList", ""))
                Assert.Equal("委托用户", list.Text);
            // loadForm returns null rather than throwing for an unknown form, an unknown assembly
            // or an empty assembly name.
            Assert.Null(bll.loadForm("ZrSystemManage.dll", "ZrSystemManage", "FormMissing", ""));
            Assert.Null(bll.loadForm("Missing.dll", "ZrSystemManage", "FormMenu", ""));
            Assert.Null(bll.loadForm("", "ZrSystemManage", "FormMenu", ""));
        }

        [Fact]
        public void UsersAreAddedEditedAndListed()
        {
            // Created outside a using block and closed in finally, so the list window goes away
            // even when an assertion fails.
            var list = new FormUserInfoList();
            try
            {
                Show(list);
                // Three steps for two add clicks. The first dialog saves without a name, the null
                // step takes the refusal box, and the same dialog then saves complete. The second
                // dialog saves at once.
                using (var d = new Dialogs(f =>
                {
                    // No name: refused, then completed and saved.
                    Set(f, "txbUserCode", "zhangsan");
                    Set(f, "txbPassWord", "pw-1");
                    Click(f, "btnSave");
                    Set(f, "txbUserName", "张三");
                    // The department combo is set by its text.
                    Set(f, "cmbDepartment", "检测部");
                    Click(f, "btnSave");
                }, null, f =>
                {
                    Set(f, "txbUserCode", "lisi");
                    Set(f, "txbUserName", "李四");
                    Set(f, "txbPassWord", "pw-2");
                    Click(f, "btnSave");
                }))
                {
                    Click(list, "btnAdd");
                    Click(list, "btnAdd");
                    // The refusal is the only box: both successful saves close their dialogs
                    // without one.
                    Assert.Equal(new[] { "账号、用户姓名不能为空。" }, d.Messages);
                }
                DataGridView grid = Get<DataGridView>(list, "dgvData");
                // All rows are compared in order, seeded accounts included, which puts zhangsan at
                // index 3 for the edit below.
                Assert.Equal(new[] { "888", "admin", "lisi", "zhangsan" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["账号"].Value.ToString()));

                // Edit 张三: the account stays, the name and state change.
                grid.CurrentCell = grid.Rows[3].Cells["账号"];
                // btnEdit opens the dialog for the row made current through CurrentCell.
                using (new Dialogs(f =>
                {
                    Assert.True(Get<TextBox>(f, "txbUserCode").ReadOnly);
                    Set(f, "txbUserName", "张三丰");
                    Get<CheckBox>(f, "ckbStatus").Checked = false;
                    Click(f, "btnSave");
                }))
                {
                    Click(list, "btnEdit");
                }
                Assert.Equal("张三丰", grid.Rows[3].Cells["姓名"].Value.ToString());
                // Clearing ckbStatus shows as 无效 in the state column.
                Assert.Equal("无效", grid.Rows[3].Cells["状态"].Value.ToString());
                DataTable row = Query("SELECT UserName,Department,Status,FC FROM T_SYS_UserInfo WHERE UserCode='zhangsan'");
                Assert.Equal("检测部", row.Rows[0]["Department"].ToString());
                Assert.Equal("ZR001ZR", row.Rows[0]["FC"].ToString());

                // The stored password is the one sign-in checks; an invalid account cannot sign in.
                Assert.True(ZrUserLoginFactory.CreateInstace().LoginUser("lisi", "pw-2").Item1);
                // With its state cleared, the account fails sign-in even with its own password.
                Assert.False(ZrUserLoginFactory.CreateInstace().LoginUser("zhangsan", "pw-1").Item1);
            }
            finally
            {
                list.Close();
            }
        }

        [Fact]
        public void RolesAreAddedAndTheirMenusDecideWhatAUserSees()
        {
            var form = new FormRoleMenu();
            try
            {
                Show(form);
                // The first dialog saves empty, the null step takes the refusal, and it then saves
                // 试验员 with a remark. The second dialog saves 审核员 at once.
                using (var d = new Dialogs(f =>
                {
                    Click(f, "btnSave");
                    Set(f, "txbRoleName", "试验员");
                    Set(f, "txbRoleMeo", "做试验");
                    Click(f, "btnSave");
                }, null, f =>
                {
                    Set(f, "txbRoleName", "审核员");
                    Click(f, "btnSave");
                }))
                {
                    Click(form, "btnAdd");
                    Click(form, "btnAdd");
                    Assert.Equal(new[] { "角色名称不能为空。" }, d.Messages);
                }
                DataGridView grid = Get<DataGridView>(form, "dgvData");
                DataGridViewRow tester = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["RoleName"].Value.ToString() == "试验员");
                DataGridViewRow auditor = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["RoleName"].Value.ToString() == "审核员");
                // Three roles: the administrator's and the two just added.
                Assert.Equal(3, grid.Rows.Count);
                // A click on the role shows its menus: none yet (the administrator's row was selected).
                ClickRow(grid, tester);

                // Tick 用户管理 with only its 添加 button: its folder is ticked with it.
                TreeView tree = Get<TreeView>(form, "TreeViewMode");
                // TreeViewMode shows every menu with its buttons as child nodes; the folder and
                // menu are found by their text.
                TreeNode folder = tree.Nodes.Cast<TreeNode>().Single(n => n.Text == "系统管理");
                TreeNode users = folder.Nodes.Cast<TreeNode>().Single(n => n.Text == "用户管理");
                Assert.DoesNotContain(tree.Nodes.Cast<TreeNode>(), n => n.Checked);
                // The folder, the menu and its 添加 button node are ticked in tree order.
                folder.Checked = true;
                users.Checked = true;
                users.Nodes.Cast<TreeNode>().Single(n => n.Text == "添加").Checked = true;
                using (var d = new Dialogs((Action<Form>)null))
                {
                    Click(form, "btnSave");
                    Assert.Equal(new[] { "操作成功！" }, d.Messages);
                }
                string guid = tester.Cells["RoleGuid"].Value.ToString().Trim();
                // Rows sorted by MenuCode are compared as name:buttons, so the folder shows an
                // empty button list and the menu only 添加.
                DataTable saved = Query("SELECT b.MenuName,a.MenuButton FROM T_SYS_Role_Menu a JOIN T_SYS_Menu b ON a.MenuID=b.MenuID WHERE a.RoleGuid='" + guid + "' ORDER BY b.MenuCode");
                Assert.Equal(new[] { "系统管理:", "用户管理:添加" }, saved.Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1]));

                // The other role shows its own menus (none), takes 系统管理 alone, and the first
                // role shows its menus again; each keeps its own.
                ClickRow(grid, auditor);
                Assert.DoesNotContain(tree.Nodes.Cast<TreeNode>(), n => n.Checked);
                folder.Checked = true;
                using (new Dialogs((Action<Form>)null))
                {
                    Click(form, "btnSave");
                }
                // Clicking the first role again must bring back its ticks from the saved rows.
                ClickRow(grid, tester);
                Assert.True(users.Checked);
                string auditorGuid = auditor.Cells["RoleGuid"].Value.ToString().Trim();
                DataTable other = Query("SELECT b.MenuName FROM T_SYS_Role_Menu a JOIN T_SYS_Menu b ON a.MenuID=b.MenuID WHERE a.RoleGuid='" + auditorGuid + "'");
                Assert.Equal(new[] { "系统管理" }, other.Rows.Cast<DataRow>().Select(r => r[0].ToString()));
                // The tester's two grants survive the auditor's save, so a save replaces only the
                // selected role's rows.
                Assert.Equal(2, Query("SELECT MenuID FROM T_SYS_Role_Menu WHERE RoleGuid='" + guid + "'").Rows.Count);

                // A user of that role sees only those menus.
                Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_SYS_UserInfo(UserCode,UserName,Status,IsDel,IsFilterZrCode,RoleGuid,FC) VALUES('tester','试验员甲',1,0,0,'" + guid + "','ZR001ZR')");
                // OrderBy on a bool puts false before true, so 系统管理 sorts ahead of 用户管理 whatever
                // order GetUserMenu returns them in.
                Assert.Equal(new[] { "系统管理", "用户管理" }, ZrUserLoginFactory.CreateInstace().GetUserMenu("tester", "ZR001ZR").Select(m => m.MenuName).OrderBy(n => n == "用户管理"));
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>
        /// Seeds a role holding only menu 059000 with no buttons. Unticking it and saving must
        /// delete that grant, leaving the role with no rows.
        /// </summary>
        [Fact]
        public void ARoleWithEveryMenuUntickedKeepsNone()
        {
            string guid = Guid.NewGuid().ToString();
            Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_SYS_RoleInfo(RoleGuid,RoleName,IsDel,FC) VALUES('" + guid + "',N'资料员',0,'ZR001ZR')");
            Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_SYS_Role_Menu(RoleGuid,MenuID,MenuButton,FC) SELECT '" + guid + "',MenuID,'',FC FROM T_SYS_Menu WHERE MenuCode='059000' AND FC='ZR001ZR'");
            var form = new FormRoleMenu();
            try
            {
                Show(form);
                DataGridView grid = Get<DataGridView>(form, "dgvData");
                ClickRow(grid, grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["RoleName"].Value.ToString() == "资料员"));
                TreeNode folder = Get<TreeView>(form, "TreeViewMode").Nodes.Cast<TreeNode>().Single(n => n.Text == "系统管理");
                // The seeded grant shows as the folder already ticked.
                Assert.True(folder.Checked);
                folder.Checked = false;
                using (var d = new Dialogs((Action<Form>)null))
                {
                    Click(form, "btnSave");
                    Assert.Equal(new[] { "操作成功！" }, d.Messages);
                }
                // No row remains for the role, not even one with an empty button list.
                Assert.Equal(0, Query("SELECT MenuID FROM T_SYS_Role_Menu WHERE RoleGuid='" + guid + "'").Rows.Count);
            }
            finally
            {
                form.Close();
                // The role count of the other role test stays as it expects.
                Runtime.SQLObbeVik.ExecuteSql("UPDATE T_SYS_RoleInfo SET IsDel=1 WHERE RoleGuid='" + guid + "'");
            }
        }

        [Fact]
        public void ARolesButtonsAreTickedByWholeName()
        {
            // 收费台帐 has both 修改 and 修改委托; the role holds only 修改委托.
            string guid = Guid.NewGuid().ToString();
            // The role is retired in finally, so the role-count test still sees three roles.
            Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_SYS_RoleInfo(RoleGuid,RoleName,IsDel,FC) VALUES('" + guid + "',N'收费员',0,'ZR001ZR')");
            Runtime.SQLObbeVik.ExecuteSql("INSERT INTO T_SYS_Role_Menu(RoleGuid,MenuID,MenuButton,FC) SELECT '" + guid + "',MenuID,CASE MenuCode WHEN '046003' THEN N'修改委托' ELSE '' END,FC FROM T_SYS_Menu WHERE MenuCode IN ('017000','046003') AND FC='ZR001ZR'");
            var form = new FormRoleMenu();
            try
            {
                Show(form);
                DataGridView grid = Get<DataGridView>(form, "dgvData");
                ClickRow(grid, grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["RoleName"].Value.ToString() == "收费员"));
                TreeNode charge = Get<TreeView>(form, "TreeViewMode").Nodes.Cast<TreeNode>().Single(n => n.Text == "收费管理")
                    .Nodes.Cast<TreeNode>().Single(n => n.Text == "收费台帐");
                // Buttons are stored as comma-separated names, as the 添加,修改,删除 list of the user
                // menu shows. Here only 修改委托 may be ticked, not 修改, whose name it contains.
                Assert.Equal(new[] { "修改委托" }, charge.Nodes.Cast<TreeNode>().Where(n => n.Checked).Select(n => n.Text));
            }
            finally
            {
                form.Close();
                Runtime.SQLObbeVik.ExecuteSql("UPDATE T_SYS_RoleInfo SET IsDel=1 WHERE RoleGuid='" + guid + "'");
            }
        }

        [Fact]
        public void MenusAreAddedEditedAndOrdered()
        {
            var form = new FormMenu();
            try
            {
                Show(form);
                TreeView tree = Get<TreeView>(form, "tvMenu");
                TreeNode folder = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "系统管理");
                tree.SelectedNode = folder;
                // The first dialog saves empty, the null step takes the refusal, and it then saves
                // 日志查询 with its assembly, namespace and form. The second dialog saves 数据字典 with a
                // name only.
                using (var d = new Dialogs(f =>
                {
                    // The parent name comes from the tree node selected before btnAdd.
                    Assert.Equal("系统管理", Get<TextBox>(f, "txbParentName").Text);
                    Click(f, "btnSave");
                    Set(f, "txbMenuName", "日志查询");
                    Set(f, "txbDllName", "ZrLog.dll");
                    Set(f, "txbFrmNameSapce", "ZrLog");
                    Set(f, "txbFrmName", "FormCheckLog");
                    Click(f, "btnSave");
                }, null, f =>
                {
                    Set(f, "txbMenuName", "数据字典");
                    Click(f, "btnSave");
                }))
                {
                    Click(form, "btnAdd");
                    Click(form, "btnAdd");
                    Assert.Equal(new[] { "菜单名称不能为空。" }, d.Messages);
                }
                // 系统维护 is the folder that the upgrade steps put their maintenance screens in (Database/schema_060.sql).
                Assert.Equal(new[] { "用户管理", "角色权限", "菜单设置", "部门管理", "日志查询", "数据字典", "系统维护" }, folder.Nodes.Cast<TreeNode>().Select(n => n.Text));
                // The new row hangs under the folder's MenuCode 059000 and takes the next OrderId.
                DataTable added = Query("SELECT MenuCode,ParentMenuCode,OrderId,DllName FROM T_SYS_Menu WHERE MenuName='日志查询'");
                Assert.Equal("059000", added.Rows[0]["ParentMenuCode"].ToString());
                Assert.Equal("6", added.Rows[0]["OrderId"].ToString()); // after the five rows already under 系统管理
                Assert.Equal("ZrLog.dll", added.Rows[0]["DllName"].ToString());

                // Rename 数据字典 and move it to the front.
                tree.SelectedNode = folder.Nodes[5];
                // Nodes[5] is the second added menu, and btnUpdate edits the selected node.
                using (new Dialogs(f =>
                {
                    Set(f, "txbMenuName", "字典");
                    Click(f, "btnSave");
                }))
                {
                    Click(form, "btnUpdate");
                }
                tree.SelectedNode = folder;
                // The order dialog lists the folder's children. The item at index 5 is moved up
                // five times, to the top, before saving.
                using (new Dialogs(f =>
                {
                    var box = Get<ListBox>(f, "lsbMenu");
                    box.SelectedIndex = 5;
                    for (int i = 0; i < 5; i++) Click(f, "btnUp");
                    Click(f, "btnSave");
                }))
                {
                    Click(form, "btnOrder");
                }
                // The folder node is looked up again instead of reusing the earlier node, and the
                // moved menu's OrderId becomes 1.
                folder = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "系统管理");
                Assert.Equal("字典", folder.Nodes[0].Text);
                Assert.Equal("1", Single("SELECT OrderId FROM T_SYS_Menu WHERE MenuName='字典'"));
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void DepartmentsAreAddedUnderEachOther()
        {
            // The column that 060's step V20170922 adds.
            if (Query("SELECT * FROM T_SYS_Department WHERE 1=0").Columns.IndexOf("DisplayCode") < 0)
                Runtime.SQLObbeVik.ExecuteSql("alter table T_SYS_Department add DisplayCode varchar(20)");
            // Opened with 1 rather than the picker's 0, so the tool strip offers adding.
            var form = new FormDepartmentManage("1");
            try
            {
                Show(form);
                // 添加 with the seeded 检测部 (no code: it predates that column) as the current row.
                using (var d = new Dialogs(f =>
                {
                    Set(f, "txbDeptName", "力学室");
                    Click(f, "btnSave");
                    Set(f, "txbDisplayCode", "0101");
                    // The parent code is read from the seeded department, so 力学室 is saved as its
                    // child.
                    Set(f, "txbParentCode", Single("SELECT DeptCode FROM T_SYS_Department WHERE DeptName='检测部'"));
                    Click(f, "btnSave");
                }, null, f =>
                {
                    Set(f, "txbDeptName", "业务室");
                    Set(f, "txbDisplayCode", "0101");
                    Click(f, "btnSave");
                    Set(f, "txbDisplayCode", "02");
                    Click(f, "btnSave");
                }, null))
                {
                    Click(form, "btnAdd");
                    Click(form, "btnAdd");
                    Assert.Equal(new[] { "编码不能为空。", "部门编码已存在，请重新输入。" }, d.Messages);
                }
                TreeGridView tgv = Get<TreeGridView>(form, "tgv");
                Assert.Equal(new[] { "检测部", "业务室" }, tgv.Nodes.Select(n => n.Cells["部门名称"].Value.ToString()));
                Assert.Equal("力学室", tgv.Nodes[0].Nodes.Single().Cells["部门名称"].Value.ToString());
                // Saved with no parent, 业务室 is stored with ParentCode 0 and shows at the top
                // level.
                Assert.Equal("0", Single("SELECT ParentCode FROM T_SYS_Department WHERE DeptName='业务室'"));
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void CompaniesAreAddedAndPicked()
        {
            var form = new FormFilialeList("1");
            try
            {
                Show(form);
                // One dialog saves three times: without an FC, then with the existing ZR001ZR,
                // then with ZR002ZR and an address. Two null steps take the two refusals, and the
                // last step adds a third company in one go.
                using (var d = new Dialogs(f =>
                {
                    Set(f, "txbName", "中润二公司");
                    Set(f, "txbCode", "ZR002");
                    Click(f, "btnSave");
                    Set(f, "txbFC", "ZR001ZR");
                    Click(f, "btnSave");
                    Set(f, "txbFC", "ZR002ZR");
                    Set(f, "txbAddress", "北京");
                    Click(f, "btnSave");
                }, null, null, f =>
                {
                    Set(f, "txbName", "中润三公司");
                    Set(f, "txbCode", "ZR003");
                    Set(f, "txbFC", "ZR003ZR");
                    Click(f, "btnSave");
                }))
                {
                    Click(form, "btnAdd");
                    Click(form, "btnAdd");
                    Assert.Equal(new[] { "单位名称、单位代码、FC不能为空。", "FC已存在，请重新输入。" }, d.Messages);
                }
                DataGridView grid = Get<DataGridView>(form, "dgvData");
                // The grid lists the seeded company first, then the two added ones in the order
                // they were added.
                Assert.Equal(new[] { "中润", "中润二公司", "中润三公司" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Name"].Value.ToString()));
                Assert.Equal("北京", Single("SELECT Address FROM T_SYS_Filiale WHERE FC='ZR002ZR' AND IsDel=0"));
            }
            finally
            {
                form.Close();
            }

            // The picker that other parts open returns the chosen company.
            using (new Dialogs(f =>
            {
                // GetFiliale shows the list as a modal picker. The step makes row 2 current, the
                // company just added, and presses btnSelected; GetFiliale then returns that
                // company.
                DataGridView grid = Get<DataGridView>(f, "dgvData");
                grid.CurrentCell = grid.Rows[2].Cells["Name"];
                Click(f, "btnSelected");
            }))
            {
                Assert.Equal("ZR003ZR", new ZrSystemManage.Helpers.Filiale().GetFiliale().FC);
            }
        }

        [Fact]
        public void ThePasswordIsChangedFromItsMenuScreen()
        {
            // 密码修改 (the row of step V20171201) passes nothing: the signed-in user's password.
            ApplicationData.StartupPath = Path.GetDirectoryName(typeof(BllMenu).Assembly.Location);
            // A null parameter opens the form for the signed-in admin.
            var form = (Form)new BllMenu().loadForm("ZrSystemManage.dll", "ZrSystemManage", "FormModifyPassword", null);
            try
            {
                Show(form);
                Button ok = Get<Button>(form, "btnOK");
                // Three boxes, in order: new passwords that differ, a wrong old password, then
                // success.
                using (var d = new Dialogs(null, null, null))
                {
                    Set(form, "txbOldPassWord", "wrong");
                    Set(form, "txbNewPassWord", "pw-new");
                    Set(form, "txbNewPassWord2", "pw-other");
                    ok.PerformClick();
                    Set(form, "txbNewPassWord2", "pw-new");
                    ok.PerformClick();
                    Set(form, "txbOldPassWord", "123456");
                    ok.PerformClick();
                    Assert.Equal(new[] { "两次输入的新密码不一致。", "原密码错误。", "密码已修改。" }, d.Messages);
                }
                // The successful change disposes the form itself.
                Assert.True(form.IsDisposed);
                Assert.False(ZrUserLoginFactory.CreateInstace().LoginUser("admin", "123456").Item1);
                Assert.True(ZrUserLoginFactory.CreateInstace().LoginUser("admin", "pw-new").Item1);
            }
            finally
            {
                form.Dispose();
                // Restores admin's password, so tests that sign in with it still pass.
                new BllUserInfo().UpdatePassword("admin", "123456", "ZR001ZR");
            }
        }
    }
}
