/*
 * Calls Update_MenuName with NewName equal to Name, so a matching "包干工程管理" row keeps its MenuName.
 * The ZrProjectManage, FormProjectList and MenuParamter "1" filters limit which rows the UPDATE
 * touches.
 */
namespace TalriDex.AfterLogin
{
    /// <summary>
    /// 登录后修改数据结构脚本
    /// </summary>
    class V20180615 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "增加菜单-工程包干信息编辑";

        string IUpAfterLogin.Up()
        {
            var parm = new MenuParams
            {
                Name = "包干工程管理",
                NewName = "包干工程管理",
                ParentName = "收费设置",
                DllName = "ZrProjectManage.dll",
                NameSpace = "ZrProjectManage",
                FormName = "FormProjectList",
                CallParams = "1"
            };
            Update_MenuName(parm);
            return null;
        }
    }
}
