/*
 * Builds and runs the application's main MDI window after login. A splash shows on a worker thread
 * while the user's menus, quick toolbar and status line are built; another worker then does the
 * after-login setup, and the window shows itself. Menu items and toolbar buttons both lead to
 * menuClick, which creates a form type by name from an assembly in the start folder, opens it as
 * an MDI child, a modal dialog or a separate window, and logs how long that took. A timer
 * refreshes the counts drawn on toolbar buttons, read from types in an optional plug-in assembly.
 * Switching user closes the other windows and runs init again; closing asks for confirmation,
 * waits on background work and ends the process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Timers;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using System.Reflection;



using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.DynamicFormBase;
using ZrCache;
using ZrCommon;
using BRARITOR.Base.SystemInfo;
using TalriDex;
using BRARITOR.Base.ZrLog;
using ZrNotice;
using ZrQuicklyTools;
using ObraTo;
using BRARITOR.Report;
using BRARITOR.SystemExtendFunction;
using ZrSystemManage;
using ZrSystemManage.BLL;
using ZrSystemThemeManage;
using PelraNo.Initialize;
using PelraNo.RemoteAuditLocalSite;
using ZrUserFormBase;
using ZrLog4Net;
using ZrSystemManage.Model;
using Newtonsoft.Json;
using ZrSystemSet;
using ZrResources.Properties;
using ZrSocket;
using ZrRegistration;
using ZrScriptUpdateVersion;
using ZrScriptUpdateVersion.Notice;

namespace PelraNo
{
    public partial class FormMain : FormBase
    {
        #region 变量声明

        /// <summary>
        /// 工具栏按钮上的提示数量 定时刷新
        /// </summary>
        private static System.Timers.Timer drawNumberInToolButtonTimer = null;

        /// <summary>
        /// 工具栏配置的菜单编码
        /// </summary>
        private List<string> listToolButtonTips = null;

        /// <summary>
        /// Counts refreshes of the toolbar numbers; it only tags log lines so that a refresh's
        /// start, completion or failure can be matched.
        /// </summary>
        int _drawNumberCount = 0;
        /// <summary>
        /// Draws counts onto toolbar buttons. It is created in initToolStrip and used inside the
        /// Invoke in DrawNumberInToolButton, so that method needs initToolStrip to have run first.
        /// </summary>
        DrawNumberInToolButton _drawNumber = null;

        /// <summary>
        /// 缓存所有菜单，被登录部分赋值使用.
        /// </summary>
        private IList<T_SYS_Menu> _listMenu = null;

        /// <summary>
        /// Restarted and stopped around each menu load in menuClick; its elapsed milliseconds go to
        /// the menu log.
        /// </summary>
        private Stopwatch _watch = null;

        /// <summary>
        /// 登录后初始化任务已结束（无论成功与否）
        /// </summary>
        private volatile bool _afterLoginWorkDone = false;
        #endregion

        /// <summary>
        /// init does all the building and returns only once the window has been made visible; the
        /// stopwatch and the message icon are set after it.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();
            this.Activated += FormMain_Activated;
            init();
            _watch = new Stopwatch();//task的时间其实是一种模糊时间，不可用于精确的测定操作时间,这应该是最精确的测量方法.
            pbMessage.Image = Icon24.消息16;
        }

        /// <summary>
        /// Runs from the constructor and again from switchUser after a new login. Menus and toolbar
        /// are cleared and rebuilt on each pass, and each event subscription made here or in the
        /// methods it calls is made again on each call.
        /// </summary>
        private void init()
        {
            ZrApplicationMap.ApplicationData.FormMain = this;//- 3.1版
            // The window stays hidden and fully transparent while menus and toolbar are built;
            // both are restored at the end of init.
            Visible = false;
            Opacity = 0;
            ZrApplicationMap.ApplicationData.FormMain = this;

            // The theme runs before the toolbar is filled because it sets the toolbar and
            // status-strip background images and loads button images for FC1.
            initSystemTheme();//可能有颜色变化

            // fs and splashOver are shared with the splash worker and guarded by locking bf.
            // Either the worker creates the splash before splashOver is set, or it sees splashOver
            // and returns without one.
            FormSplash fs = null;
            bool splashOver = false;
            var bf = new BackgroundWorker();//启动闪屏窗体
            bf.DoWork += (send, e) =>
            {
                // A worker that starts only after the menus are built shows no splash: its message
                // loop on this other thread would take X events the window's thread waits for.
                lock (bf)
                {
                    if (splashOver) return;
                    fs = new FormSplash();
                }
                // ShowDialog runs a message loop on the worker thread until the splash closes;
                // using then disposes it, and the wait loop further down watches for that.
                using (fs) fs.ShowDialog();
            };
            bf.RunWorkerAsync();
            // Gives the splash worker a second to create and show its window before menu loading
            // begins on this thread.
            Thread.Sleep(1000);

            // Order matters: initToolStrip reads _listMenu, which initShowMenu fills, and
            // initShowMenu must also run before the splash is ended.
            initShowMenu();
            initToolStrip();
            initShowBottomInfo();//下方信息
            
            var bgAfterLogin = new BackgroundWorker();//登录后初始化信息
            // Reset here because init runs again after switching user; FormMain_Shown waits on
            // this flag.
            _afterLoginWorkDone = false;
            bgAfterLogin.DoWork += (s, e) =>   //业务相关的初始化,造假数据等
            {
                // The finally sets the flag even when one of these steps throws, so the wait loop
                // in FormMain_Shown ends; the exception itself reaches RunWorkerCompleted through
                // e.Error.
                try
                {
                    // The work is done by the constructors: system configuration first, then the
                    // after-login steps, then Helper<IUpAfterLogin>.Up, and the socket server
                    // last.
                    new InitSystemConfig();
                    new AfterLogin();
                    var up = new Helper<IUpAfterLogin>();
                    up.Up();
                    new InitSocketServer();
                }
                finally
                {
                    _afterLoginWorkDone = true;
                }
            };
            bgAfterLogin.RunWorkerAsync();
            // The title and server line use values loaded by the worker's work. Server and
            // database appear only for super admins and IsBratalin users.
            bgAfterLogin.RunWorkerCompleted += (s, e) =>   //更新标题栏
            {
                // A worker exception is logged in full and shown by message only. The title and
                // server line are still updated afterwards with whatever values were set.
                if (e.Error != null)
                {
                    ZrLog4Net.File.WriteLine("登录后初始化发生异常：" + e.Error);
                    MsgShow.MsgError("登录后初始化发生异常：" + e.Error.Message, "系统消息");
                }
                if (!string.IsNullOrEmpty(ZrApplicationMap.ApplicationData.ApplicationName))
                    this.Text = ZrApplicationMap.ApplicationData.ApplicationName;
                // Example: an ordinary user sees only the company; a super admin sees the company
                // followed by the server and, when one is set, the database.
                lblServerInfo.Text = "公司名称：" + ZrApplicationMap.ApplicationData.EnterpriseName;
                if (ZrApplicationMap.ApplicationData.IsSuperAdmin
                    || ZrApplicationMap.ApplicationData.IsBratalin)
                {
                    lblServerInfo.Text += $"  服务器：{ZrApplicationMap.ApplicationData.Server}" ;
                    if (!string.IsNullOrEmpty(ZrApplicationMap.ApplicationData.DataBase))
                        lblServerInfo.Text += $" ，数据库：{ZrApplicationMap.ApplicationData.DataBase}";
                }
            };

            ZrLog4Net.File.WriteLine("this.initOtherEvent");
            // Attached after the menus are built, so it affects only items added later, such as
            // the ones a maximized MDI child adds to the menu bar.
            initOtherEvent();//各种事件

            // This takes the same lock as the worker. From here on, a worker that has not yet
            // created the splash returns without showing one.
            lock (bf)
                splashOver = true;
            // If the worker created a splash, setting CloseSplash lets it end its dialog; fs stays
            // null when no splash was made, and then nothing is waited for.
            if (fs != null)
                fs.CloseSplash = true;
            // The window goes on once the splash's loop has ended, for the same reason.
            while (fs != null && !fs.IsDisposed)
                Thread.Sleep(50);

            ZrLog4Net.File.WriteLine("this.Shown");
            Shown += FormMain_Shown;
            // Shown is attached before the window shows: .NET raises it later from the message
            // loop, Mono at once when Visible first turns true.
            Visible = true;
            Opacity = 1;
        }

        /// <summary>
        /// Runs once the window first shows. The checks below start only after the after-login
        /// worker has finished.
        /// </summary>
        private void FormMain_Shown(object sender, EventArgs e)
        {
            ZrLog4Net.File.WriteLine("FormMain_Shown");
            // Blocks here, polling every 500 ms, until the after-login worker started in init()
            // has finished. The reminder, theme, update and version checks below run only if it
            // set the after-login flag.
            while (!PelraNo.Initialize.Runtime.IsAfterLogin && !_afterLoginWorkDone)
            {
                Thread.Sleep(500);
            }
            // If the worker finished without setting Runtime.IsAfterLogin, none of the reminder,
            // theme, update or version checks run.
            if (!PelraNo.Initialize.Runtime.IsAfterLogin) return;

            ZrLog4Net.File.WriteLine("this.initShowSmpDisposalRemind");
            // Needs _listMenu from initShowMenu, which init fills before the window is shown.
            initShowSmpDisposalRemind();
            new ZrSystemThemeManage.Helper().DownNewTheme();

            new PelraNo.BLL.UpdateAuto();
            new PelraNo.BLL.MinVersionCheck();
            VersionTool vt = new VersionTool();
            // When VersionTool finds no configuration, it writes one with AutoConfig and then
            // opens FormSetConfig modally before the remaining checks.
            if (!vt.HaveConfig())
            {
                vt.AutoConfig();
                new FormSetConfig().ShowDialog();
            }

            new PelraNo.BLL.CodeAndFCCheck();
            // MsgTips.Init comes last, after any settings dialog above has been closed.
            MsgTips.Init();
        }

        /// <summary>
        /// Hides the untitled items that Mono adds to the menu bar for a maximized child, and gives
        /// the child's close, restore and minimize items a white background.
        /// </summary>
        private void initOtherEvent()
        {
            if (myMenu1 == null) return;
            myMenu1.ItemAdded += (s, e) =>
            {
                if (string.IsNullOrEmpty(e.Item.Text))//Mono 最大化子窗体时加入的按钮没有 Text
                {
                    e.Item.Visible = false;
                }
                else if (
                    e.Item.Text == "关闭(&C)" ||
                    e.Item.Text == "还原(&R)" ||
                    e.Item.Text == "最小化(&N)"
                    )
                {
                    e.Item.BackColor = Color.White;
                }
            };
        }

        /// <summary>
        /// 底部 状态栏
        /// </summary>
        private void initShowBottomInfo()
        {
            // The prefix is fixed text; only the user name comes from the login data, so after
            // switching user it changes only when init runs again.
            lblName.Text = "(4.0) 登录人员：" + ZrApplicationMap.ApplicationData.CurrentUserName;
        }

        /// <summary>
        /// 检测未完成提醒
        /// <para>要放在菜单读取之后</para>
        /// </summary>
        private void initShowSmpDisposalRemind()
        {
            // No reminder when menus were never loaded. The reminder opens only if some menu
            // entry's FrmNameSapce names the disposal reminder form.
            if (_listMenu == null) return;
            var temp = _listMenu.FirstOrDefault(i => i.FrmNameSapce == "ObraTo.SmpDisposal.Remind");
            if (temp != null)
            {
                new ObraTo.Helper().ShowFormSmpDisposalRemind(this);
            }
        }

        #region 绑定菜单
        /// <summary>
        /// Rebuilds the menu bar from the menus granted to the current user for FC1. Clearing first
        /// lets init run again after a user switch without duplicating items.
        /// </summary>
        private void initShowMenu()
        {
            myMenu1.Items.Clear();
            _listMenu = ZrUserLoginFactory.CreateInstace().GetUserMenu(ZrApplicationMap.ApplicationData.CurrentUserCode, ZrApplicationMap.ApplicationData.FC1);
            #region 第一级
            if (_listMenu == null) return;
            // Top-level entries are those whose ParentMenuCode is an empty string, ordered by
            // OrderId; each one gets its whole subtree added below it.
            var listFirst = _listMenu.Where(t => t.ParentMenuCode == "").OrderBy(t => t.OrderId);
            foreach (var menuInfo in listFirst)
            {
                ToolStripMenuItem pMenu = AddFirstMenu(myMenu1, menuInfo);

                #region 第二级
                // _listMenu.ToList() is built once per top-level entry, and that list is shared by
                // every recursion level below it.
                AddChildMenu(menuInfo.MenuCode, _listMenu.ToList(), pMenu == null ? null : pMenu.DropDownItems);
                #endregion
            }
            #endregion
            
            // Order matters: hiding runs before Help and the super-admin item are added, because
            // the super-admin item has no drop-down and would otherwise be hidden too.
            hideNoChildMenu();
            addOtherMenu();
            addSuperAdminMenu();
            // Permissions are applied with the full menu list only after the menu bar is built.
            new BllPelraNo().SetUserPermission(_listMenu);
        }

        /// <summary>
        /// Depth-first: each entry's children are added under it before its next sibling, and each
        /// level is ordered by OrderId. Recursion stops at entries with no children or where
        /// AddMenu returns no item.
        /// </summary>
        private void AddChildMenu(string ParentMenuCode, List<T_SYS_Menu> list, ToolStripItemCollection cms)
        {
            var temp = list.Where(t => t.ParentMenuCode == ParentMenuCode).OrderBy(t => t.OrderId);
            foreach (var menuInfo in temp)
            {
                ToolStripMenuItem that = AddMenu(cms, menuInfo);

                AddChildMenu(menuInfo.MenuCode, list, that==null?null:that.DropDownItems);
            }
        }

        private ToolStripMenuItem AddMenu(ToolStripItemCollection cms, T_SYS_Menu menuInfo)
        {
            // Names starting with '-' or 'split' become separators. No item is returned, so
            // entries listed under such a name are not shown.
            if (menuInfo.MenuName.StartsWith("-") || menuInfo.MenuName.StartsWith("split"))
            {
                ToolStripSeparator sep = new ToolStripSeparator();
                cms.Add(sep);
                return null;
            }
            else if (!string.IsNullOrEmpty(menuInfo.MenuName))
            {
                ToolStripMenuItem it = new ToolStripMenuItem(menuInfo.MenuName);
                it.Image = BitmapHelper.BytesToBitmap(menuInfo.MenuImage);
                it.Text = menuInfo.MenuName;
                
                // The menu record rides in Tag so that tsmi_Click can recover it without a lookup.
                it.Tag = menuInfo;
                it.Click += new EventHandler(tsmi_Click);
                cms.Add(it);
                return it;
            }
            else
            {
                // An empty name adds nothing and stops that branch.
                return null;
            }
        }
        
        /// <summary>
        /// Unlike AddMenu, top-level items get neither a Tag nor a click handler, since they only
        /// open their drop-downs; separator names are dropped here rather than added.
        /// </summary>
        private ToolStripMenuItem AddFirstMenu(MyMenu ms, T_SYS_Menu menuInfo)
        {
            if (menuInfo.MenuName.StartsWith("-") || menuInfo.MenuName.StartsWith("split"))
            {
                return null;
            }
            else if (!string.IsNullOrEmpty(menuInfo.MenuName))
            {
                ToolStripMenuItem it = new ToolStripMenuItem(menuInfo.MenuName);
                it.Image = BitmapHelper.BytesToBitmap(menuInfo.MenuImage);     
                ms.Items.Add(it);
                return it;
            }
            else return null;
        }
        /// <summary>
        /// 隐藏业务菜单栏没有子菜单的菜单
        /// </summary>
        private void hideNoChildMenu()
        {
            // Visible is reset for each top-level item, so an item whose children were all unnamed
            // or not granted ends up hidden.
            foreach (ToolStripMenuItem ts in myMenu1.Items)
            {
                ts.Visible = ts.HasDropDownItems;
            }
        }

        private void addOtherMenu()
        {
            #region 帮助菜单
            // Help is added for every user, independent of the menu data. The click handlers below
            // are tied to array positions, so inserting an item means renumbering them.
            ToolStripMenuItem oMenu = new ToolStripMenuItem("帮助");
            ToolStripMenuItem[] toolStripMenuItems ={
                                                    new ToolStripMenuItem("今日"),
                                                    new ToolStripMenuItem("软件更新"),
                                                    new ToolStripMenuItem("桌面快捷方式"),
                                                    new ToolStripMenuItem("办公软件版本设置"),
                                                    new ToolStripMenuItem("注册软件"),
                                                    new ToolStripMenuItem("脚本更新"),
                                                    new ToolStripMenuItem("数据服务响应测试"),
                                                    new ToolStripMenuItem("用户配置"),
                                                    new ToolStripMenuItem("刷新工具栏 Ctrl R")
            };
            toolStripMenuItems[0].Click += (s, e) => new ZrToday.FormMain().Show();
            toolStripMenuItems[1].Click += (s, e) =>
            {
                // The token overload is used only when a token is present.
                if (ObbeVikUp.Runtime.ZrOPM_Token == null)
                    new UpdateHelper(false, null);
                else new UpdateHelper(false, null, ObbeVikUp.Runtime.ZrOPM_Token);
            };
            toolStripMenuItems[2].Click += (s, e) =>
            {
                // Points the shortcut at the running executable, with app.ico from the start
                // folder as its icon when that file exists.
                string icoFile = string.Format($"{ZrApplicationMap.ApplicationData.StartupPath}\\app.ico");
                ShortCut.CreateOnDesktop(ZrApplicationMap.ApplicationData.ApplicationName,
                    System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName,
                    ZrApplicationMap.ApplicationData.ApplicationName,
                   System.IO.File.Exists(icoFile) ? icoFile : null);
                MsgTips.Show("创建成功.");
            };
            toolStripMenuItems[3].Click += (s, e) =>
            {
                new FormSetConfig().ShowDialog();
            };
            toolStripMenuItems[4].Click += (s, e) =>
            {
                new FormReg("注册软件", true).ShowDialog();
            };
            toolStripMenuItems[5].DropDownItems.Add(new ToolStripMenuItem("脚本更新-通知消息"));
            toolStripMenuItems[5].DropDownItems.Add(new ToolStripMenuItem("脚本更新-通知台账"));
            toolStripMenuItems[5].DropDownItems[0].Click += (s, e) =>
            {
                new ScriptUpdateNoticeList().ShowDialog();
            };
            toolStripMenuItems[5].DropDownItems[1].Click += (s, e) =>
            {
                new FormScriptUpdateVersionList().ShowDialog();
            };
            toolStripMenuItems[6].Click += (s, e) =>
             {
                 // Each click opens a new instance of the response test as an MDI child.
                 ZrSuperAdminTool.AdminTool.FormApiDatabaseTest f = new ZrSuperAdminTool.AdminTool.FormApiDatabaseTest();
                 f.MdiParent = this;
                 f.Show();
             };
            toolStripMenuItems[7].Click += (s, e) =>
            {
                FormUserConfig f = new FormUserConfig();
                f.MdiParent = this;
                f.Show();
            };
            // Same refresh as Ctrl+R, and subject to the same 10-second limit in
            // DrawNumberInToolButton.
            toolStripMenuItems[8].Click += (s, e) => DrawNumberInToolButton();

            foreach (ToolStripMenuItem t in toolStripMenuItems)
            {
                oMenu.DropDownItems.Add(t);
            }
            myMenu1.Items.Add(oMenu);
            #endregion
        }

        /// <summary>
        /// 超级管理员菜单 - 在 帮助 菜单的右面 加上 超级管理员工具
        /// </summary>
        private void addSuperAdminMenu()
        {
            // KeyPreview is set for all users so that Ctrl+R reaches the form even when a child
            // control has focus; only the F-keys are limited to super admins.
            this.KeyPreview = true;   // KeyPreview 窗体能先捕捉到快捷键
            this.KeyDown += (s, e) =>
            {
                //在窗体可使用快捷 F8进入 超级管理员界面
                if (e.Control && e.KeyCode == Keys.R)//刷新工具栏
                {
                    DrawNumberInToolButton();
                    return;
                }

                 if (!ZrApplicationMap.ApplicationData.IsSuperAdmin)
                {
                    return;
                }
                if (e.KeyCode == Keys.F8)
                {
                    //进入 超级管理员界面
                    openSuperAdminTool();
                }
                else if (e.KeyCode == Keys.F7)
                {
                    // F7 shows a sample task tip. Random.Next(10, 99) excludes its upper bound, so
                    // the two-digit suffix runs from 10 to 98.
                    ShowTaskTips("试验", "YP-2018-10"+new Random().Next(10,99).ToString(),"1");
                }
                else if (e.KeyCode == Keys.F9)
                {
                    // F9 forces a garbage collection and posts a notice for FC1 recording that it
                    // ran.
                    GC.Collect();
                    ZrNotice.Helper.Add(ZrApplicationMap.ApplicationData.FC1,false, "GC.Collect");
                }
                
            };
            // The key handler above is attached for everyone; the menu item is added only for
            // super admins.
            if (!ZrApplicationMap.ApplicationData.IsSuperAdmin) return;
            ToolStripMenuItem superAdminTool = new ToolStripMenuItem("超级管理员工具");
            superAdminTool.Click += (s, e) =>
                {
                    openSuperAdminTool();
                };
            // On a window narrower than 1200 px, the item goes into the first top-level menu's
            // drop-down instead of onto the bar.
            if (Width < 1200)
            {
                (myMenu1.Items[0] as ToolStripMenuItem).DropDownItems.Add(superAdminTool);
            }
            else
            {
                myMenu1.Items.Add(superAdminTool);
            }
        }

        private void openSuperAdminTool()
        {
            // Any open form titled as the super-admin tool is brought forward rather than opening
            // a second one.
            foreach (Form f in Application.OpenForms)
            {
                if (f.Text == "超级管理员工具")
                {
                    f.Activate();
                    return;
                }
            }
            ZrSuperAdminTool.Helper h = new ZrSuperAdminTool.Helper();
            
            h.Show(this);
        }
        #endregion

        #region 菜单按钮点击事件
        /// <summary>
        /// 菜单按钮点击事件
        /// <para>数据库菜单的数据库模板名处理</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmi_Click(object sender, EventArgs e)
        {
            // Only items built by AddMenu reach here, and each of those carries its T_SYS_Menu in
            // Tag.
            var mi = sender as ToolStripDropDownItem;
            if (mi.Tag == null)
            {
                MsgShow.MsgError("菜单没有配置。", "系统消息");
            }
            else menuClick(mi.Tag as T_SYS_Menu);
        }
        private void menuClick(T_SYS_Menu model)
        {
            // Special names are handled in place and skip loading and timing entirely.
            if (isSpecialMenu(model)) return;
            // Timing covers both creating the form by reflection and showing it; a null result
            // from loadForm is still logged with its elapsed time.
            _watch.Restart();

            object n = loadForm(model.DllName, model.FrmNameSapce, model.FrmName, model.MenuParamter);
            openShowForm(n, model.MenuButton);

            _watch.Stop();
            BLL.MenuLog.Operate(_watch.ElapsedMilliseconds, model,ZrApplicationMap.ApplicationData.FC1);
        }

        /// <summary>
        /// 特殊菜单处理,例如：切换用户,  清除缓存 ，系统初始化
        /// </summary>
        /// <param name="model">菜单信息</param>
        private bool isSpecialMenu(T_SYS_Menu model)
        {
            // Matching is on the displayed MenuName, so renaming one of these menus in the data
            // turns it into an ordinary form load.
            if (model.MenuName == "切换用户")
            {
                // The cache clear and InitSwitchUser run after switchUser returns, even when the
                // new login was cancelled.
                switchUser();
                ZrCache.Helper.RemoveAll();
                new InitSwitchUser();
                return true;
            }
            else if (model.MenuName == "清除缓存")
            {
                // Cancelling still returns true, so nothing else is loaded.
                if (!MsgShow.MsgOK("确认清除缓存？", "系统消息")) return true;
        
                ZrCache.Helper.RemoveAll();
                MsgTips.Show("操作成功.");
                return true;
            }
            else if (model.MenuName == "系统初始化")
            {
                MsgShow.MsgInfo("请联系管理员处理。", "系统消息");
                return true;
            }
            return false;
        }

        /// <summary>
        /// <remarks>切换用户后相关操作，如：关闭所有窗口，重新读取用户配置信息，重置当前用户权限到menu上去。</remarks>
        /// </summary>
        private void switchUser()
        {
            // Holds Application.OpenForms, which is used after the login dialog to close the
            // remaining windows.
            var oldForm = Application.OpenForms;

            // Nothing is closed if the new login is cancelled.
            if (!FormLogin.ShowChange()) return;

            ZrLog4Net.File.WriteLine("切换用户");
            foreach (var f in MdiChildren)
            {
                f.Close();
            }
            bool alreadyClose = false;
            ZrLog4Net.File.WriteLine($"switchUser OpenForms count :{oldForm.Count}");
            // Walks backwards because closing a form takes it out of the collection. Null slots
            // are skipped, the first form of FormMain's own type met is kept, and every other form
            // is closed.
            for (int i = oldForm.Count - 1; i >= 0; i--)
            {
                if (oldForm[i] == null)
                {
                    continue;
                }

                ZrLog4Net.File.WriteLine($"switchUser OpenForms index:{i},FormText:{oldForm[i].Text}");
                if (!alreadyClose)
                {
                    if (oldForm[i].GetType() == this.GetType())
                    {
                        alreadyClose = true;
                        continue;
                    }
                }
                oldForm[i].Close();
            }
            
            ZrUserFormBase.Helper.CloseMaxWindows();//修复ZSB，推出登录时Maxwindow后台存在问题。
            // init rebuilds menus, toolbar and status line for the new user and starts the
            // after-login work again.
            init();
        }

        #endregion

        #region 快速菜单        
        private void initToolStrip()
        {
            // No menus means no toolbar: it is hidden and no count timer is started.
            if (_listMenu == null || _listMenu.Count == 0)
            {
                toolStrip1.Visible = false;
                return;
            }
            toolStrip1.Items.Clear();
            toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            // These settings are applied on every rebuild; the height leaves room for the 48 px
            // images.
            toolStrip1.Height = 58;
            toolStrip1.ImageScalingSize = new System.Drawing.Size(48, 48);
            toolStrip1.LayoutStyle = ToolStripLayoutStyle.Flow;

            //1.按钮上的数字处理器
            _drawNumber = new DrawNumberInToolButton();
            //2.工具栏按钮加载器
            ZrQuicklyTools.Helper toolHelper = new ZrQuicklyTools.Helper();
            //3.初始化工具栏
            toolHelper.InitToolStrip(toolStrip1,null, ZrApplicationMap.ApplicationData.FC1);
            // Mono's first layout of the fixed-height strip sizes the buttons without their 48 px
            // images (text only, the counts drawn on the images unseen); a second one sizes them whole.
            toolStrip1.PerformLayout();
            //4.处理工具栏按钮的点击事件
            toolHelper.ToolStripButtonClickEvent += (menuCode) =>
            {
                // The toolbar configuration may name menus the user has not been granted; only
                // codes found in _listMenu open anything.
                var menuModel = _listMenu.Where(i => i.MenuCode == menuCode).FirstOrDefault();
                if (menuModel == null)
                {
                    MsgTips.Show("操作受限。");
                    return;
                }
                menuClick(menuModel);
            };
            //5.在工具栏按钮上绘制数字
            drawNumberInToolButton(toolHelper);
        }

        /// <summary>
        /// 使用定时器刷新数字，再使用invoke更新工具栏上的数字
        /// </summary>
        private void drawNumberInToolButton(ZrQuicklyTools.Helper toolHelper)
        {
            // Each ToolStripButton with a non-empty Tag contributes that Tag as a count name;
            // other item types and untagged buttons are skipped.
            listToolButtonTips = new List<string>();
            foreach (var ts in toolStrip1.Items)
            {
                if (ts is ToolStripButton)
                {
                    if (((ToolStripButton)ts).Tag == null || string.IsNullOrEmpty(((ToolStripButton)ts).Tag.ToString()))
                    {
                        continue;
                    }
                    listToolButtonTips.Add(((ToolStripButton)ts).Tag.ToString());
                }
            }
            // With no tagged button, no timer is created, and any earlier timer is left as it was.
            if (listToolButtonTips.Count == 0) return;
            // The timer is static, so a rebuild after switching user stops and disposes the
            // previous one before creating a new one.
            if (drawNumberInToolButtonTimer != null)
            {
                drawNumberInToolButtonTimer.Enabled = false;
                drawNumberInToolButtonTimer.Dispose();
                drawNumberInToolButtonTimer = null;
            }
            // The first tick comes after 2 seconds; each tick then sets the interval to rate
            // seconds.
            drawNumberInToolButtonTimer = new System.Timers.Timer(2000);
            // Configured values of 60 or less become 120. Example: 30 gives a 120 s interval, and
            // 300 gives 300 s.
            int rate = Extend.ToInt(GetValue.Get(ConfigKey.工具栏红标刷新频率));
            if (rate <= 60)
                rate = 120;
            drawNumberInToolButtonTimer.Enabled = true;
            drawNumberInToolButtonTimer.Elapsed += (s, e) =>
            {
                drawNumberInToolButtonTimer.Enabled = true;//不是一次性的定时器
                // Ticks run on a thread-pool thread, which is why DrawNumberInToolButton switches
                // to the window's thread with Invoke before touching the buttons.
                drawNumberInToolButtonTimer.Interval = rate * 1000;
                DrawNumberInToolButton();
            };
        }

        /// <summary>
        /// Path of the optional plug-in assembly, built once from the start folder on the first
        /// refresh.
        /// </summary>
        string zrTipsCountDllFile = null;
        /// <summary>
        /// A year of 2000 marks "never refreshed"; the first call only records the time.
        /// </summary>
        DateTime lastDateTimeRehreshQuickBar = new DateTime(2000, 1, 1);
        //刷新工具栏按钮
        public void DrawNumberInToolButton()
        {
            if (Extend.IsBlank( zrTipsCountDllFile))
                zrTipsCountDllFile = System.IO.Path.Combine(ZrApplicationMap.ApplicationData.StartupPath, "ZrTipsCount.dll");
            //定义匿名方法，使用创建的实例方法获取数量.
            Func<string, int> func = (str) =>
            {
                //如果没有Dll文件这步操作没有必要进行，应该返回－1.   
                if (!System.IO.File.Exists(zrTipsCountDllFile))
                {
                    return -1;
                }
                // The assembly is loaded and its types are scanned on every call, once per
                // distinct tag. The first type implementing ITipsCount whose GetTipsName equals
                // the tag supplies the count.
                Assembly assembly = Assembly.LoadFrom(zrTipsCountDllFile);//加载单个文件，用下面的方法实例化接口实现类

                foreach (Type type in assembly.GetTypes())
                {
                    //如果类实现了我们指定的类接口
                    if (type.GetInterfaces().Contains(typeof(ZrTipsCount.ITipsCount)))
                    {
                        //创建实例，获取工具栏上显示的提示，工具栏上的Button的Tag 用 TipName 表示  测试任务：TestTask
                        ZrTipsCount.ITipsCount tipsCount = Activator.CreateInstance(type) as ZrTipsCount.ITipsCount;
                        if (tipsCount != null && tipsCount.GetTipsName() == str)
                        {
                            return tipsCount.GetTipsCount(ZrApplicationMap.ApplicationData.CurrentUserCode, ZrApplicationMap.ApplicationData.FC1);
                        }
                    }
                }
                // -1 when no type answers to the tag.
                return -1;
            };

            // Any refresh, whether from the timer, Ctrl+R or the Help menu, that comes within 10
            // seconds of the last accepted one shows a warning and does nothing. Example: t=0 is
            // accepted, t=7 is refused, t=12 is accepted.
            if (lastDateTimeRehreshQuickBar.Year == 2000)//第一次刷新，赋值时间
            {
                lastDateTimeRehreshQuickBar = DateTime.Now;
            }
            else
            {
                double seconds= Extend.IntervalSeconds(lastDateTimeRehreshQuickBar, DateTime.Now);
                if(seconds < 10)
                {
                    MsgShow.MsgWarm("刷新频率过快，请稍候再试。","系统消息");
                    return;
                }
                lastDateTimeRehreshQuickBar = DateTime.Now;
            }

            _drawNumberCount++;
            ZrLog4Net.File.WriteLine($"第{_drawNumberCount}次刷新工具栏提示");
            //1.获取工具栏按钮上需要显示的数字
            try
            {
                // Counts are gathered on the calling thread before Invoke, and a tag shared by
                // several buttons is counted only once.
                Dictionary<string, int> dict = new Dictionary<string, int>(listToolButtonTips.Count);
                foreach (string str in listToolButtonTips)//需要使用另外的工具栏目只是通过tag属性取得数量.
                {
                    if (dict.ContainsKey(str)) continue;
                    dict.Add(str, func(str));
                }
                //2.更改工具栏按钮上的值
                Invoke(new Action(() =>
                {
                    // On the window's thread: every tagged button whose tag was counted gets its
                    // number drawn, -1 included, and then the strip is repainted.
                    foreach (var ts in toolStrip1.Items)
                    {
                        if (ts is ToolStripButton)
                        {
                            if (((ToolStripButton)ts).Tag == null || string.IsNullOrEmpty(((ToolStripButton)ts).Tag.ToString()))
                            {
                                continue;
                            }
                            if (!dict.ContainsKey(((ToolStripButton)ts).Tag.ToString()))
                            {
                                continue;
                            }
                            _drawNumber.DrawNumber(dict[((ToolStripButton)ts).Tag.ToString()], ts as ToolStripButton, Font);
                        }
                    }
                    toolStrip1.Refresh();
                    ZrLog4Net.File.WriteLine($"第{_drawNumberCount}次刷新工具栏提示 完成。");
                }));
            }
            catch (Exception ex)
            {
                // Any failure, whether loading the plug-in or invoking on the window, is logged
                // with its stack trace only; the user sees nothing and the timer carries on.
                ZrLog4Net.File.WriteLine($"第{_drawNumberCount}次刷新工具栏提示发生异常：" + ex.StackTrace);
            }
        }

        #endregion

        /// <summary>
        /// 根据Dll加载参数信息加载form
        /// </summary>
        /// <param name="dllName">程序集名称</param>
        /// <param name="formNameSapce">命名空间名称</param>
        /// <param name="formName">form名称</param>
        /// <param name="menuParamter">参数信息</param>
        /// <returns></returns>
        private object loadForm(string dllName, string formNameSapce, string formName, string menuParamter)
        {
            // Returns null with no message if any of the three names is missing; openShowForm then
            // does nothing.
            if (string.IsNullOrEmpty(dllName) || string.IsNullOrEmpty(formNameSapce)
                || string.IsNullOrEmpty(formName)) return null;
            // dllName is relative to the start folder, and the type name joins namespace and form
            // name: namespace A.B and form FormX give A.B.FormX.
            var filePath = Path.Combine(ZrApplicationMap.ApplicationData.StartupPath, dllName);
            string typestr = formNameSapce + "." + formName;
            try
            {
                Assembly assembly = Assembly.LoadFrom(filePath);
                var type = assembly.GetType(typestr);
                if (type == null)
                {
                    string msg = string.Format("菜单事件无效，dllName:{0},formNameSapce:{1},formName:{2},参数：{3}.",
                        dllName, formNameSapce, formName, menuParamter);
                    ZrLog4Net.File.WriteLine(msg);
                    MsgShow.MsgError(msg, "系统消息");
                    return null;
                }
                List<object> list = new List<object>();
                if (!string.IsNullOrEmpty(menuParamter))//如果传参数情况下
                {
                    // Each piece from SplitComma is passed as a string argument, so the type needs
                    // a constructor taking that many strings. With no parameter text the array is
                    // empty and the parameterless constructor is used.
                    string[] paras = menuParamter.SplitComma();
                    foreach (string str in paras)
                    {
                        list.Add(str);
                    }
                }

                return Activator.CreateInstance(type, list.ToArray());
            }
            catch (Exception ex)
            {
                // Load, lookup and constructor failures all end here. The inner exception is
                // logged separately because a constructor failure raised through Activator carries
                // its real cause inside it.
                ZrLog4Net.File.WriteLine(string.Format("未能加载{0} {1} {2}的窗体，参数：{3},错误信息：{4} {5}", dllName, formNameSapce, formName, menuParamter, ex.Message, ex.StackTrace));
                if (ex.InnerException != null)
                {
                    ZrLog4Net.File.WriteLine(ex.InnerException.ToString());
                }
                MsgShow.MsgError(string.Format("未能加载{0} {1} {2}的窗体.{3}错误信息：{4}", dllName, formNameSapce, formName, Environment.NewLine, ex.Message), "系统消息");
                return null;
            }
        }

        #region 窗体处理
        /// <summary>
        /// switch的方式打开窗体 
        /// </summary>
        /// <param name="form"></param>
        /// <param name="currentRights"></param>
        private void openShowForm(object form, string currentRights)
        {
            // Three cases. List forms become MDI children or separate windows as openForm decides.
            // Dynamic forms show themselves modally. Anything else must be a Form and opens as a
            // centered MDI child.
            if (form == null) return;
            if (form is FormListBase)
            {
                FormListBase flb = (FormListBase)form;
                flb.CurrentRights = currentRights;
                flb.IsLoadFromMenu = true;
                // An MDI child with the same Name and Text is activated instead of opening a
                // second copy, and the newly created instance is left unshown.
                foreach (Form fm in this.MdiChildren)
                {
                    if (fm.Name == flb.Name && fm.Text == flb.Text)
                    {
                        fm.Activate();
                        return;
                    }
                }
                openForm(flb);
            }
            else if (form is bratalinDynamicFormBase)
            {
                (form as bratalinDynamicFormBase).ShowFormForModal();
            }
            else
            {
                Form fm = (Form)form;
                foreach (Form f in this.MdiChildren)
                {
                    if (f.Name == fm.Name && f.Text == fm.Text)
                    {
                        f.Activate();
                        return;
                    }
                }
                fm.MdiParent = this;
                fm.ShowInTaskbar = false;
                fm.StartPosition = FormStartPosition.CenterScreen;
                fm.Show();
            }
        }
        /// <summary>
        /// 以读取ini配置的方式打开窗体
        /// </summary>
        /// <param name="form"></param>
        private void openForm(Form form)
        {
            // The ini value holds entries such as [Title=0] or [Title=1], keyed by the form's
            // title. A match with 0, or no entry at all, opens the form as a centered MDI child;
            // any other match opens it as a separate maximized window with a taskbar button.
            string ss = IniSet.ReadKey("系统设置", "窗体显示方式");
            // Example: for a form titled Orders, the value [Orders=1] captures 1.
            string pattern = string.Format(@"\[{0}=([0,1])\]", form.Text);
            if (Regex.IsMatch(ss, pattern))
            {
                string m = Regex.Match(ss, pattern).Groups[1].Value;
                if (m == "0")
                {
                    form.MdiParent = this;
                    form.WindowState = FormWindowState.Normal;
                    form.ShowInTaskbar = false;
                    form.StartPosition = FormStartPosition.CenterScreen;
                }
                else
                {
                    form.ShowInTaskbar = true;
                    form.WindowState = FormWindowState.Maximized;
                }
            }
            else
            {
                form.MdiParent = this;
                form.WindowState = FormWindowState.Normal;
                form.ShowInTaskbar = false;
                form.StartPosition = FormStartPosition.CenterScreen;
            }
            form.Show();
        }
        #endregion

        #region 工作任务温馨提示
        /// <summary>
        /// 系统首页 显示 温馨提示 - 显示样品已进入某,成功或失败
        /// </summary>
        /// <param name="taskTag"></param>
        /// <param name="sampleID"></param>
        /// <param name="zrCode"></param>
        public void ShowTaskTips(string taskTag, string sampleID, string zrCode)
        {
            FormTaskTips f = new FormTaskTips( taskTag, sampleID,zrCode);
            f.StartPosition = FormStartPosition.Manual;
            f.MdiParent = this;
            // Places the tip 30 px from the right edge and 180 px above the bottom of the main
            // window. Example: a height of 682 and a 200 px tip give Top 302; a width of 1278 and
            // a 300 px tip give Left 948.
            f.Top = this.Height - f.Height - 180;
            f.Left = this.Width - f.Width - 30;

            ZrLog4Net.File.WriteLine($"FormTaskTips Location:{f.Location.X},{f.Location.Y};" +
                $"FormTaskTips Size:{f.Size.Width},{f.Height};FormMain Size:{Size.Width},{Size.Height}");

            f.Show();
        }
        #endregion

        #region 换肤
        /// <summary>
        /// 处理皮肤
        /// <para>1.处理背景图片</para>
        /// <para>2.快速栏按钮图片</para>
        /// <para>3.工具栏背景图片</para>
        /// <para>4.所有菜单图片</para>
        /// <para>5.快速栏字体颜色</para> 
        /// </summary>
        private void initSystemTheme()
        {
            // Button images are loaded for FC1 unless the user has turned button icons off; the
            // background is set now and again after every resize.
            if(!ZrApplicationMap.UserConfig.IsNoButtonIcon)
                new ZrSystemThemeManage.Helper().GetDictButtonImage(ZrApplicationMap.ApplicationData.FC1);
            processBackground();
            ResizeEnd += (s, e) => processBackground();
            bool b = false;
            string skinFile = string.Format("{0}\\Images\\BGTool.png", ZrApplicationMap.ApplicationData.StartupPath);
            // The skin file under Images is copied to a GUID-named file in the report temp folder
            // and loaded from there, so Image.FromFile holds the copy open rather than the skin
            // file. Without the file, the built-in resource is used.
            if (System.IO.File.Exists(skinFile))
            {
                string tempFile = Path.Combine(ZrApplicationMap.ApplicationData.StartupPath, ZrApplicationMap.ApplicationData.ReportTempFolder);
                tempFile = Path.Combine(tempFile, Guid.NewGuid().ToString() + ".png");
                System.IO.File.Copy(skinFile, tempFile);
                if (System.IO.File.Exists(tempFile))
                {
                    toolStrip1.BackgroundImage = Image.FromFile(tempFile);
                    b = true;
                }
            }
            if (!b)
            {
                toolStrip1.BackgroundImage = Background.BGTool;
            }

            // The status-strip background follows the same copy-then-load pattern.
            bool b1 = false;
            var p = string.Format("{0}\\Images\\BGStatusStrip.png", ZrApplicationMap.ApplicationData.StartupPath);
            if (System.IO.File.Exists(p))
            {
                string tempFile1 = Path.Combine(ZrApplicationMap.ApplicationData.StartupPath, ZrApplicationMap.ApplicationData.ReportTempFolder);
                tempFile1 = Path.Combine(tempFile1, Guid.NewGuid().ToString() + ".png");
                System.IO.File.Copy(p, tempFile1);
                if (System.IO.File.Exists(tempFile1))
                {
                    toolStripContainer1.ContentPanel.BackgroundImage = Image.FromFile(tempFile1);
                    b1 = true;
                }
            }
            if (!b1)
            {
                toolStripContainer1.ContentPanel.BackgroundImage = Background.BGStatusStrip;
            }
        }

        /// <summary>
        /// Called at start and after every ResizeEnd; each call made while a skin file is present
        /// creates another temp copy.
        /// </summary>
        private void processBackground()
        {
            #region 背景  皮肤图
            string skinFile1 = string.Format("{0}\\Images\\BGMain.png", ZrApplicationMap.ApplicationData.StartupPath);
            if (System.IO.File.Exists(skinFile1))
            {
                string tempFile = Path.Combine(ZrApplicationMap.ApplicationData.StartupPath, ZrApplicationMap.ApplicationData.ReportTempFolder);
                tempFile = Path.Combine(tempFile, Guid.NewGuid().ToString() + ".png");
                System.IO.File.Copy(skinFile1, tempFile);
                if (System.IO.File.Exists(tempFile))
                {
                    ZrLog4Net.File.WriteLine("加载了 " + tempFile + " 为背景图");
                    BackgroundImage = System.Drawing.Image.FromFile(tempFile);
                }
            }
            else
            {
                ZrLog4Net.File.WriteLine("加载 默认图片 为背景图");
                BackgroundImage = Background.BGMain;
            }
            #endregion
        }
        #endregion

        #region 窗体关闭
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A running background task blocks closing outright; otherwise the user must confirm.
            string msg = isCanExit();
            if (msg.IsNotBlank())
            {
                e.Cancel = true;
                MsgShow.MsgWarm(msg, "系统消息");
            }
            else if (MsgShow.MsgOK("是否确定关闭系统？ ", "系统消息"))
            {
                Hide();//- 1.非常的重要.2020.10 - 1 不隐藏的话使用socket tcplistener 之类的会把进程卡住，本来使用太明了端口的话关闭进场应该很快.
                // The socket helper, if one exists, is closed before the wait begins.
                ZrSocket.Instance.SocketHelper?.Close();
                // Checks Task.IsEmpty once a second, logging each wait, and ends the process with
                // exit code 0 once it reports empty, so the form never completes a normal close.
                for (int i = 0; i < int.MaxValue; i++)//等待任务队列空
                {
                    if (Task.IsEmpty)
                    {
                        Environment.Exit(0);
                    }
                    ZrLog4Net.File.WriteLine($"任务队列未空，等待退出，{i}");
                    Thread.Sleep(1000);
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 是否可以退出
        /// </summary>
        /// <returns></returns>
        private string isCanExit()
        {
            // Null means closing may go on; otherwise the running task names appear in the warning
            // and the task list is logged as JSON.
            string msg = ZrApplicationMap.BackgroundTaskInfo.GetRunningTaskName();
            if (msg.IsNotBlank())
            {
                ZrLog4Net.File.WriteLine("M1" + JsonConvert.SerializeObject(ZrApplicationMap.BackgroundTaskInfo.RunningTasks));
                return "后台任务 " + msg + " 正在运行无法退出，请稍后再试. ";
            }
            return null;
        }

        #endregion

        private void FormMain_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each click opens a new FormList as an MDI child.
        /// </summary>
        private void pbMessage_Click(object sender, EventArgs e)
        {
            FormList f = new FormList();
            f.MdiParent = this;
            f.Show();
        }
    }
}
