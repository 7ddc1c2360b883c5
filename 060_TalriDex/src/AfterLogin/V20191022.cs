/*
 * Adds 工程检测类别与检测树 under 检测设置, opening FormZrTreeAndDetectionType from ZrCodePermission.dll, whose
 * NameSpace matches the DLL's base name. No call parameters or buttons are given.
 */
using TalriDex.AfterLogin;
using ZrDbHelper;

namespace TalriDex.AfterLogin
{
    internal class V20191022 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-工程检测类别与检测树"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "工程检测类别与检测树";
            m.ParentName = "检测设置";
            m.DllName = "ZrCodePermission.dll";
            m.NameSpace = "ZrCodePermission";
            m.FormName = "FormZrTreeAndDetectionType";
            m.CallParams = "";
            m.MenuButton = "";
            Add(m);
            return null;
        }
    }
}
