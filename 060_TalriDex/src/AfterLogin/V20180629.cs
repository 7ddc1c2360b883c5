/*
 * Adds 检测配方设置 under 检测设置, opening FormCheckItemFormula from ZrCheckItemSet.dll. Its MenuButton
 * lists six comma-separated buttons: 上移, 下移 and 保存顺序 alongside 增加, 修改 and 删除.
 */
using TalriDex.AfterLogin;
using ZrDbHelper;

namespace TalriDex.AfterLogin
{
    internal class V20180629 : BaseAddMenu, IUpAfterLogin, IBaseUp
    {
        string IUpAfterLogin.Name
        {
            get { return "增加菜单-检测配方设置"; }
        }
        string IUpAfterLogin.Up()
        {
            MenuParams m = new MenuParams();
            m.Name = "检测配方设置";
            m.ParentName = "检测设置";
            m.DllName = "ZrCheckItemSet.dll";
            m.NameSpace = "ZrCheckItemSet";
            m.FormName = "FormCheckItemFormula";
            m.CallParams = "";
            m.MenuButton="增加,修改,删除,上移,下移,保存顺序";
            Add(m);
            return null;
        }

    }
}
