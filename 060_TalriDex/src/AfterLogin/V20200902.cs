/*
 * Adds 加班外出事项管理 under the 工时绩效 group from V2018062102. It loads FormWorkOutItems from the
 * NorleVia.WorkOut sub-namespace of NorleVia.dll and passes CallParams 1.
 */
using TalriDex.AfterLogin;
using ZrDbHelper;

namespace TalriDex.AfterLogin
{
    internal class V20200902 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-加班外出事项管理"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "加班外出事项管理";
            m.ParentName = "工时绩效";
            m.DllName = "NorleVia.dll";
            m.NameSpace = "NorleVia.WorkOut";
            m.FormName = "FormWorkOutItems";
            m.CallParams = "1";
            m.MenuButton = "";
            Add(m);
            return null;
        }
    }
}
