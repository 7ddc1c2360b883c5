/*
 * Adds the "委托书导入设置" menu for ZrTrust FormImportFromExcelSetting under the "检测设置" folder. The
 * class name V20180314 gives this step version 2018.3.14.1, which fixes its place in the run
 * order.
 */
namespace TalriDex.AfterLogin
{
    /// <summary>
    /// 登录后修改数据结构脚本
    /// 导入委托书设置菜单
    /// </summary>
    class V20180314 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "添加菜单-委托书导入设置";

        string IUpAfterLogin.Up()
        {
            var parm = new MenuParams
            {
                Name = "委托书导入设置",
                ParentName = "检测设置",
                DllName = "ZrTrust.dll",
                NameSpace = "ZrTrust",
                FormName = "FormImportFromExcelSetting",
                CallParams = null
            };
            Add(parm);

            return null;
        }
    }
}
