using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BRARITOR;
using PelraNo;
using TalriDex;
using Xunit;
using ZrApplicationMap;
using ZrSystemManage;
using ZrSystemManage.BLL;

namespace Enterprise.Tests
{
    /// <summary>
    /// 067_PelraNo (ObbeVik.exe): the sign-in screen, the password change through
    /// FormLogin.ShowChange, and the main window's menus, toolbar and registration menu for the
    /// administrator of Database/, against the stand-in.
    /// </summary>
    public class PelraNoTests : IClassFixture<StandInFixture>, IDisposable
    {
        public PelraNoTests(StandInFixture standIn)
        {
            ZrLog4Net.File.InitLog4Net(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Runtime.StartUp = standIn.Folder;
            // Neither ZrTask.dll nor ZrTipsCount.dll lies here: the main window starts no
            // background task and counts nothing while the tests keep this folder.
            ApplicationData.StartupPath = standIn.Folder;
            ApplicationData.ReportTempFolder = "Temp";
            Runtime.Init();
            ApplicationData.IsSuperAdmin = false;
            ApplicationData.FC1 = "ZR001ZR";
            typeof(BRARITOR.Base.CommonFunctions.ReflectZrLog4Net).GetField("funcWriteLine", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, typeof(ZrLog4Net.File).GetMethod("WriteLine", new[] { typeof(string) }));
        }

        /// <summary>
        /// The toolbar counts' timer is static and outlives the main window (the program stops it
        /// only by exiting): stopped here, it counts nothing against a later class's database.
        /// </summary>
        public void Dispose() =>
            ((System.Timers.Timer)typeof(FormMain).GetField("drawNumberInToolButtonTimer", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))?.Stop();

        private static void Set(Control form, string name, string text) => ModalSteps.Get<Control>(form, name).Text = text;

        private static void Login(Control form) => ModalSteps.Get<Button>(form, "btnLogin").PerformClick();

        [Fact]
        public void SignInRefusesAnEmptyNameAndAWrongPasswordThenSignsIn()
        {
            ApplicationData.CurrentUserName = null;
            using (var login = new FormLogin())
            {
                login.Show();
                Application.DoEvents();
                using (var steps = new ModalSteps(null, null))
                {
                    Set(login, "txtUserCode", "");
                    Login(login);
                    Set(login, "txtUserCode", "admin");
                    Set(login, "txtPassWord", "wrong");
                    Login(login);
                    Assert.Equal(new[] { "请输入用户名。", "用户名或密码错误，或者用户已停用。" }, steps.Messages);
                }
                Assert.Null(ApplicationData.CurrentUserName);
                Set(login, "txtPassWord", "123456");
                Login(login);
                Assert.Equal(DialogResult.OK, login.DialogResult);
            }
            Assert.Equal(new object[] { "admin", "管理员", "ZR001ZR", true, true },
                new object[] { ApplicationData.CurrentUserCode, ApplicationData.CurrentUserName, ApplicationData.FC1, ApplicationData.IsAdmin, ApplicationData.IsLogined });
        }

        [Fact]
        public void ShowChangeChangesThePasswordAndTheNewOneSignsIn()
        {
            ApplicationData.CurrentUserCode = "admin";
            try
            {
                using (var steps = new ModalSteps(f =>
                {
                    Set(f, "txtPassWord", "123456");
                    ModalSteps.Get<CheckBox>(f, "chkChangePassword").Checked = true;
                    Set(f, "txtNewPassWord", "654321");
                    Set(f, "txtNewPassWord2", "65432");
                    Login(f);
                    Set(f, "txtNewPassWord2", "654321");
                    Login(f);
                }, null, null))
                {
                    Assert.True(FormLogin.ShowChange());
                    Assert.Equal(new[] { "两次输入的新密码不一致。", "密码已修改。" }, steps.Messages);
                }
                IZrUserLogin login = ZrUserLoginFactory.CreateInstace();
                Assert.False(login.LoginUser("admin", "123456").Item1);
                Assert.True(login.LoginUser("admin", "654321").Item1);
            }
            finally
            {
                new BllUserInfo().UpdatePassword("admin", "123456", "ZR001ZR");
            }
        }

        [Fact]
        public void MainWindowBuildsTheAdministratorsMenusAndRefusesARegistrationCode()
        {
            // As the program's start: the upgrade steps before sign-in (TalriDex.dll beside the
            // tests), then the sign-in.
            string folder = ApplicationData.StartupPath;
            ApplicationData.StartupPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            Assert.True(new Helper<IUp>().Up());
            ApplicationData.StartupPath = folder;
            var result = ZrUserLoginFactory.CreateInstace().LoginUser("admin", "123456");
            ApplicationData.CurrentUserCode = "admin";
            ApplicationData.CurrentUserName = result.Item2;
            ApplicationData.FC1 = result.Item3;
            ApplicationData.IsAdmin = result.Item4;
            // Two samples wait at 试验, counted for the toolbar by ZrTipsCount.dll in the start folder.
            foreach (string id in new[] { "YP067a", "YP067b" })
                Runtime.SQLObbeVik.ExecuteSql($"INSERT INTO T_CK_CheckFlowInfo(IsDel,FC,ZRCode,SampleID,CurrentStep) VALUES(0,'ZR001ZR','JC0001','{id}',N'试验')");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZrTipsCount.dll"), Path.Combine(folder, "ZrTipsCount.dll"), true);
            AutoUpdateConfig.Host = null;

            // The window's Shown steps run (Mono raises Shown as the window first shows): a first
            // sign-in's office version dialog comes up.
            string shown = null;
            FormMain created;
            using (new ModalSteps(f => { shown = f.GetType().Name; f.Close(); }))
                created = new FormMain();
            Assert.Equal("FormSetConfig", shown);
            using (var main = created)
            {
                for (int i = 0; i < 600 && !PelraNo.Initialize.Runtime.IsAfterLogin; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                Assert.True(PelraNo.Initialize.Runtime.IsAfterLogin);
                // The background tasks started after sign-in stop here, as a user switch stops them.
                ((ZrTask.Helper)typeof(FormMain).Assembly.GetType("PelraNo.Initialize.AfterLogin").GetField("ZrTaskHelper").GetValue(null))?.Disposed();
                MenuStrip menu = ModalSteps.Get<MenuStrip>(main, "myMenu1");
                Func<string, IEnumerable<string>> children = name => menu.Items.Cast<ToolStripMenuItem>().Single(i => i.Text == name).DropDownItems.Cast<ToolStripItem>().Select(i => i.Text);
                // The role's rows of T_SYS_Menu, then the help menu the window adds.
                Assert.Equal(new[] { "切换用户" }, children("系统"));
                Assert.Contains("用户管理", children("系统管理"));
                Assert.Contains("特殊符号设置", children("基础管理"));
                Assert.Equal("帮助", menu.Items[menu.Items.Count - 1].Text);
                Assert.Contains("注册软件", children("帮助"));
                // The administrator's quick button, tagged with the count it shows.
                ToolStripItem button = ModalSteps.Get<ToolStrip>(main, "toolStrip1").Items.Cast<ToolStripItem>().Single();
                Assert.Equal(new object[] { "切换用户", "试验" }, new[] { button.Text, button.Tag });
                // The button is laid out with its 48 px image, on which the count timer draws the
                // two samples' badge; the update check has taken its address.
                Assert.True(button.Bounds.Height > 48, button.Bounds.ToString());
                for (int i = 0; i < 150 && ((Bitmap)button.Image).GetPixel(2, 9).ToArgb() != Color.Red.ToArgb(); i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                Assert.Equal(Color.Red.ToArgb(), ((Bitmap)button.Image).GetPixel(2, 9).ToArgb());
                Assert.NotNull(AutoUpdateConfig.Host);

                // The registration dialog refuses the code with the program's message box.
                var texts = new List<string>();
                using (var steps = new ModalSteps(f =>
                {
                    Set(f, "txtCode", "ABCD-1234-EFGH-5678");
                    ModalSteps.Get<Button>(f, "btnReg").PerformClick();
                    f.DialogResult = DialogResult.Cancel;
                }, f =>
                {
                    texts.AddRange(Labels(f));
                    f.DialogResult = DialogResult.OK;
                }))
                {
                    menu.Items.Cast<ToolStripMenuItem>().Last().DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "注册软件").PerformClick();
                }
                Assert.Contains(ZrRegistration.CodeVerification.UnregisteredMessage, string.Join("|", texts));
                Assert.Equal("0", Convert.ToString(Runtime.SQLObbeVik.GetSingle("SELECT COUNT(1) FROM T_DC_Registration")));
            }
        }

        [Fact]
        public void SuperAdminSignInShowsTheAdminToolMenuAndTheTrustLedgerOpens()
        {
            string folder = ApplicationData.StartupPath, bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            ApplicationData.StartupPath = bin;
            ApplicationData.PathConfigUser = folder;
            Assert.True(new Helper<IUp>().Up());
            ApplicationData.StartupPath = folder;
            // The shipped super administrator 888 signs in through the sign-in screen.
            using (var login = new FormLogin())
            {
                login.Show();
                Set(login, "txtUserCode", "888");
                Set(login, "txtPassWord", "123456");
                Login(login);
                Assert.Equal(DialogResult.OK, login.DialogResult);
            }
            try
            {
                Assert.True(ApplicationData.IsSuperAdmin);
                PelraNo.Initialize.Runtime.IsAfterLogin = false;
                // Windows that other tests left open (MsgTips' shared window among them) stay.
                var earlier = Application.OpenForms.Cast<Form>().ToList();
                FormMain created;
                using (new ModalSteps(f => f.Close()))
                    created = new FormMain();
                using (var main = created)
                {
                    for (int i = 0; i < 600 && !PelraNo.Initialize.Runtime.IsAfterLogin; i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                    ((ZrTask.Helper)typeof(FormMain).Assembly.GetType("PelraNo.Initialize.AfterLogin").GetField("ZrTaskHelper").GetValue(null))?.Disposed();
                    MenuStrip menu = ModalSteps.Get<MenuStrip>(main, "myMenu1");
                    var top = menu.Items.Cast<ToolStripMenuItem>().ToList();
                    // On the bar, or under the first menu on a narrow window.
                    ToolStripItem tool = top.Concat(top[0].DropDownItems.OfType<ToolStripMenuItem>()).Single(i => i.Text == "超级管理员工具");
                    tool.PerformClick();
                    Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.Text == "超级管理员工具");

                    // 委托台帐 from the menu loads its check classes from the shipped tree.
                    ApplicationData.StartupPath = bin;
                    using (var steps = new ModalSteps())
                    {
                        top.Single(i => i.Text == "查询统计").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "委托台帐").PerformClick();
                        Application.DoEvents();
                        Assert.Empty(steps.Messages);
                    }
                    Form ledger = Application.OpenForms.Cast<Form>().Single(f => f.GetType().FullName == "FenmeFen.Trust.FormTrust");
                    Assert.Contains("JC0001", (List<string>)ledger.GetType().GetField("treeZrCodes", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ledger));
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != main && !earlier.Contains(f)).ToList()) f.Dispose();
                }
            }
            finally
            {
                ApplicationData.StartupPath = folder;
                ApplicationData.IsSuperAdmin = false;
            }
        }

        private static IEnumerable<string> Labels(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child.Text;
                foreach (string t in Labels(child)) yield return t;
            }
        }
    }
}
