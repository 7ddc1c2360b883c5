/*
 * Five steps that each add one entry to the 收费管理 group. Each Up fills a fresh MenuParams, passes
 * it to Add and returns null. The forms come from three assemblies: SelviLia, ZrPayRecord (used
 * twice) and ZrProjectManage. No class holds fields, so each Up stands on its own and builds the
 * same MenuParams every time it runs.
 */
using TalriDex.AfterLogin;
using ZrDbHelper;

namespace TalriDex.AfterLogin
{
    internal class V2018061906 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-其它收费"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "其它收费";
            m.NewName = "其它收费";
            m.ParentName = "收费管理";
            m.DllName = "SelviLia.dll";
            m.NameSpace = "SelviLia";
            m.FormName = "FormOtherCharge";
            m.CallParams = "";
            Add(m);
            return null;
        }

    }

    /// <summary>
    /// Adds 用户缴费查询 under 收费管理 from ZrPayRecord.dll. V2018061908 draws on the same assembly and
    /// namespace for a different form.
    /// </summary>
    internal class V2018061907 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-用户缴费查询"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "用户缴费查询";
            m.NewName = "用户缴费查询";
            m.ParentName = "收费管理";
            m.DllName = "ZrPayRecord.dll";
            m.NameSpace = "ZrPayRecord";
            m.FormName = "FormPayRecordQuery";
            m.CallParams = "";
            Add(m);
            return null;
        }

    }

    /// <summary>
    /// Adds 开票记录 under 收费管理. It shares DllName and NameSpace with V2018061907 and differs in
    /// FormName, which is FormInvoiceRecordQuery.
    /// </summary>
    internal class V2018061908 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-用户缴费查询"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "开票记录";
            m.NewName = "开票记录";
            m.ParentName = "收费管理";
            m.DllName = "ZrPayRecord.dll";
            m.NameSpace = "ZrPayRecord";
            m.FormName = "FormInvoiceRecordQuery";
            m.CallParams = "";
            Add(m);
            return null;
        }

    }

    internal class V2018061909 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-包干工程管理"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "包干工程管理";
            m.NewName = "包干工程管理";
            m.ParentName = "收费管理";
            m.DllName = "ZrProjectManage.dll";
            m.NameSpace = "ZrProjectManage";
            m.FormName = "FormProjectListForPackage";
            // This is the only entry in this file that passes a non-empty CallParams, 1, to its
            // form.
            m.CallParams = "1";
            Add(m);
            return null;
        }

    }
}
