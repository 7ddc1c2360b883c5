/*
 * Repoints the existing 送检编号格式设置 menu to FormZrTBMIDSetting with parameter InspectID,共同流水. Only
 * active (Status=1), non-deleted rows of this FC are updated. The SQL is logged when ExecuteSql
 * returns a positive count. There is no try/catch, so an exception escapes Up.
 */
using ZR.Runtime;
using ZrApplicationMap;
using ZrLog4Net;

namespace TalriDex.AfterLogin
{
    class V2020010802 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "修改菜单-送检编号格式设置";

        string IUpAfterLogin.Up()
        {
            string sql = "UPDATE T_SYS_Menu SET FrmName='FormZrTBMIDSetting',MenuParamter='InspectID,共同流水' WHERE IsDel=0 AND Status=1 "
                  + string.Format("AND FC='{0}' AND MenuName='送检编号格式设置'", ApplicationData.FC1);
            int ret = SQLObbeVik.ExecuteSql(sql);
            if (ret > 0)
            {
                File.WriteLine(string.Format("修改菜单-送检编号格式设置 ： {0}", sql));
            }
            return null;
        }
    }
}
