/*
 * Lays out a three-level menu tree for the APP管理 group. V20180622 adds APP管理 itself with an empty
 * ParentName. V2018062202 through V2018062213 add entries whose ParentName is APP管理, and the last
 * of these, 查看详情, is in turn the ParentName of V2018062214 through V2018062220. No entry here sets
 * DllName, NameSpace, FormName or CallParams to anything but an empty string, and none sets
 * NewName or MenuButton. Each Up builds one MenuParams, passes it to Add and returns null.
 */
using TalriDex.AfterLogin;
using ZrDbHelper;

namespace TalriDex.AfterLogin
{
    /// <summary>
    /// Adds the APP管理 root. ParentName is set to an empty string rather than to another entry's
    /// name, and no assembly or form is given.
    /// </summary>
    internal class V20180622 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-APP管理"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "APP管理";
            m.ParentName = "";
            m.DllName = "";
            m.NameSpace = "";
            m.FormName = "";
            m.CallParams = "";
            Add(m);
            return null;
        }
    }

    /// <summary>
    /// Adds 公司新闻 beneath APP管理. Like its siblings, it carries only a name and a parent.
    /// </summary>
    internal class V2018062202 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-公司新闻"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "公司新闻";
            m.ParentName = "APP管理";
            m.DllName = "";
            m.NameSpace = "";
            m.FormName = "";
            m.CallParams = "";
            Add(m);
            return null;
        }
    }

    /// <summary>
    /// Adds 公司通知, another APP管理 child with every loading field left empty.
    /// </summary>
    internal class V2018062203 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-公司通知"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "公司通知";
            m.ParentName = "APP管理";
            m.DllName = "";
            m.NameSpace = "";
            m.FormName = "";
            m.CallParams = "";
            Add(m);
            return null;
        }
    }

    /// <summary>
    /// Adds 标准更新 under APP管理, with empty assembly, namespace, form and call parameters.
    /// </summary>
    internal class V2018062204 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-标准更新"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "标准更新";
            m.ParentName = "APP管理";
            m.DllName = "";
            m.NameSpace = "";
            m.FormName = "";
            m.CallParams = "";
            Add(m);
            return null;
        }
    }

    /// <summary>
    /// Adds 任务提醒 as a further APP管理 child that names no form.
    /// </summary>
    internal class V2018062205 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-任务提醒"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "任务提醒";
            m.ParentName = "APP管理";
            m.DllName = "";
            m.NameSpace = "";
            m.FormName = "";
            m.CallParams = "";
            Add(m);
            return null;
        }
    }

    /// <summary>
    /// Adds 待处理 under APP管理. V2018062207 adds the matching 已处理 entry in the same way.
    /// </summary>
    internal class V2018062206 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-待处理"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "待处理";
            m.ParentName = "APP管理";
            m.DllName = "";
            m.NameSpace = "";
            m.FormName = "";
            m.CallParams = "";
            Add(m);
            return null;
        }
    }

    /// <summary>
    /// Adds 已处理 under APP管理, beside the 待处理 entry from V2018062206.
    /// </summary>
    internal class V2018062207 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-已处理"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "已处理";
            m.ParentName = "APP管理";
            m.DllName = "";
            m.NameSpace = "";
            m.FormName = "";
            m.CallParams = "";
            Add(m);
            return null;
        }
    }

    /// <summary>
    /// Adds 样品查询 under APP管理. Its fields match its siblings except for Name.
    /// </summary>
    internal class V2018062208 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-样品查询"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "样品查询";
            m.ParentName = "APP管理";
            m.DllName = "";
            m.NameSpace = "";
            m.FormName = "";
            m.CallParams = "";
            Add(m);
            return null;
        }
    }

    /// <summary>
    /// Adds 报告查询 under APP管理 with empty DllName, NameSpace and FormName.
    /// </summary>
    internal class V2018062209 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-报告查询"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "报告查询";
            m.ParentName = "APP管理";
            m.DllName = "";
            m.NameSpace = "";
            m.FormName = "";
            m.CallParams = "";
            Add(m);
            return null;
        }
    }

    /// <summary>
    /// Adds 曲线查询 under APP管理. This is distinct from the 曲线查看 entry that V2018062220 puts under
    /// 查看详情.
    /// </summary>
    internal class V2018062210 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-曲线查询"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "曲线查询";
            m.ParentName = "APP管理";
            m.DllName = "";
            m.NameSpace = "";
            m.FormName = "";
            m.CallParams = "";
            Add(m);
            return null;
        }
    }

    /// <summary>
    /// Adds 不合格报告 under APP管理, again with no assembly or form.
    /// </summary>
    internal class V2018062211 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-不合格报告"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "不合格报告";
            m.ParentName = "APP管理";
            m.DllName = "";
            m.NameSpace = "";
            m.FormName = "";
            m.CallParams = "";
            Add(m);
            return null;
        }
    }

    /// <summary>
    /// Adds 报告验证 as the last leaf placed directly under APP管理 in this file.
    /// </summary>
    internal class V2018062212 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-报告验证"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "报告验证";
            m.ParentName = "APP管理";
            m.DllName = "";
            m.NameSpace = "";
            m.FormName = "";
            m.CallParams = "";
            Add(m);
            return null;
        }
    }

    /// <summary>
    /// Adds 查看详情 under APP管理. It is the one entry in this file that other entries name as their
    /// ParentName: the seven classes after it do so, and V2018071703 does as well. This makes it
    /// the middle level of the tree.
    /// </summary>
    internal class V2018062213 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-查看详情"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "查看详情";
            m.ParentName = "APP管理";
            m.DllName = "";
            m.NameSpace = "";
            m.FormName = "";
            m.CallParams = "";
            Add(m);
            return null;
        }
    }

    /// <summary>
    /// Adds 样品信息 as the first child of 查看详情, two levels below APP管理.
    /// </summary>
    internal class V2018062214 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-样品信息"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "样品信息";
            m.ParentName = "查看详情";
            m.DllName = "";
            m.NameSpace = "";
            m.FormName = "";
            m.CallParams = "";
            Add(m);
            return null;
        }
    }

    /// <summary>
    /// Adds 报告信息 under 查看详情, with the same empty loading fields as its siblings.
    /// </summary>
    internal class V2018062215 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-报告信息"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "报告信息";
            m.ParentName = "查看详情";
            m.DllName = "";
            m.NameSpace = "";
            m.FormName = "";
            m.CallParams = "";
            Add(m);
            return null;
        }
    }

    /// <summary>
    /// Adds 电子报告 under 查看详情.
    /// </summary>
    internal class V2018062216 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-电子报告"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "电子报告";
            m.ParentName = "查看详情";
            m.DllName = "";
            m.NameSpace = "";
            m.FormName = "";
            m.CallParams = "";
            Add(m);
            return null;
        }
    }

    /// <summary>
    /// Adds 委托书 under 查看详情, with a name and a parent only.
    /// </summary>
    internal class V2018062217 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-委托书"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "委托书";
            m.ParentName = "查看详情";
            m.DllName = "";
            m.NameSpace = "";
            m.FormName = "";
            m.CallParams = "";
            Add(m);
            return null;
        }
    }

    /// <summary>
    /// Adds 记录表 under 查看详情, with every other field empty.
    /// </summary>
    internal class V2018062218 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-记录表"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "记录表";
            m.ParentName = "查看详情";
            m.DllName = "";
            m.NameSpace = "";
            m.FormName = "";
            m.CallParams = "";
            Add(m);
            return null;
        }
    }

    /// <summary>
    /// Adds 检测日志 under 查看详情.
    /// </summary>
    internal class V2018062219 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-检测日志"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "检测日志";
            m.ParentName = "查看详情";
            m.DllName = "";
            m.NameSpace = "";
            m.FormName = "";
            m.CallParams = "";
            Add(m);
            return null;
        }
    }

    /// <summary>
    /// Adds 曲线查看 as the last 查看详情 child in this file.
    /// </summary>
    internal class V2018062220 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-曲线查看"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "曲线查看";
            m.ParentName = "查看详情";
            m.DllName = "";
            m.NameSpace = "";
            m.FormName = "";
            m.CallParams = "";
            Add(m);
            return null;
        }
    }
}
