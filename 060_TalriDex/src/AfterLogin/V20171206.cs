/*
 * Adds "委托台帐自定义查询列" under "检测设置", opening FormConfig with MenuParamter "1,委托台帐,". Because
 * CallParams is non-empty, an existing row counts as a duplicate only if that value also matches.
 */
namespace TalriDex.AfterLogin
{
    /// <summary>
    /// 登录后修改数据结构脚本
    /// </summary>
    class V20171206 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "添加委托台帐自定义查询列";

        string IUpAfterLogin.Up()
        {
            var parm = new MenuParams
            {
                Name = "委托台帐自定义查询列",
                ParentName = "检测设置",
                DllName = "FenmeFenUserConfig.dll",
                NameSpace = "FenmeFenUserConfig",
                FormName = "FormConfig",
                CallParams = "1,委托台帐,"
            };
            Add(parm);

            return null;
        }
    }
}
