/*
 * Two steps move 特殊符号设置, 工作日志 and Office版本设置 to the ZrCommon namespace and set the DLL each loads.
 * Both run their updates through ExecuteSqlTran and write one log line when it returns a positive
 * count. Neither catches exceptions, and both return null.
 */
using System.Collections.Generic;
using ZR.Runtime;
using ZrApplicationMap;
using ZrLog4Net;

namespace TalriDex.AfterLogin
{
    /// <summary>
    /// 2020-01-14
    /// </summary>
    class V20200114 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "修改菜单-20200114";

        string IUpAfterLogin.Up()
        {
            List<string> szSql = new List<string>();
            // This first step matches only active (Status=1) rows and gives each menu its own DLL.
            szSql.Add(string.Format("UPDATE T_SYS_Menu SET FrmNameSapce='ZrCommon',DllName='ZrCommon.dll' WHERE IsDel=0 AND Status=1 AND FC='{0}' AND MenuName='特殊符号设置'", ApplicationData.FC1));
            szSql.Add(string.Format("UPDATE T_SYS_Menu SET FrmNameSapce='ZrCommon',DllName='ZrLogManage.dll' WHERE IsDel=0 AND Status=1 AND FC='{0}' AND MenuName='工作日志'", ApplicationData.FC1));
            szSql.Add(string.Format("UPDATE T_SYS_Menu SET FrmNameSapce='ZrCommon',DllName='ZrConfigOfficeVersion.dll' WHERE IsDel=0 AND Status=1 AND FC='{0}' AND MenuName='Office版本设置'", ApplicationData.FC1));
            int setNum = SQLObbeVik.ExecuteSqlTran(szSql);
            if (setNum > 0)
            {
                ZrLog4Net.File.WriteLine("修改菜单-20200114");
            }
            return null;
        }
    }

    class V2020011402 : BaseAddMenu, IUpAfterLogin
    {
        string IUpAfterLogin.Name => "修改菜单-20200114";

        string IUpAfterLogin.Up()
        {
            List<string> szSql = new List<string>();
            // This step has no Status filter and sets ZrCommon.dll for 工作日志 and Office版本设置.
            // Whichever of the two steps runs later decides DllName for those rows. Both steps log
            // the same text.
            szSql.Add(string.Format("UPDATE T_SYS_Menu SET FrmNameSapce='ZrCommon',DllName='ZrCommon.dll' WHERE IsDel=0 AND FC='{0}' AND MenuName='工作日志'", ApplicationData.FC1));
            szSql.Add(string.Format("UPDATE T_SYS_Menu SET FrmNameSapce='ZrCommon',DllName='ZrCommon.dll' WHERE IsDel=0 AND FC='{0}' AND MenuName='Office版本设置'", ApplicationData.FC1));
            int setNum = SQLObbeVik.ExecuteSqlTran(szSql);
            if (setNum > 0)
            {
                ZrLog4Net.File.WriteLine("修改菜单-20200114");
            }
            return null;
        }
    }
}
