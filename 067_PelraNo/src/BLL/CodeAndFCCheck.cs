/*
 * Checks the company settings against the group's branch record when constructed. The branch row
 * is found by FC1. Its Name and Code are compared with EnterpriseName and EnterpriseCode. An FC
 * rebuilt from the code and name is also compared with FC1. Each mismatch adds a notice and shows
 * an error box; the checks never stop the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrLog4Net;
using ZrSystemSet;

namespace PelraNo.BLL
{
  /// <summary>
  /// 企业代码和FC检查
  /// </summary>
  public class CodeAndFCCheck
  {
    public CodeAndFCCheck()
    {
      // 机构名称与T_SYS_Filiale.Name不匹配

      DataTable dtFiliale = BRARITOR.Runtime.SQLObbeVik.QueryTable($"SELECT Name,Code FROM T_SYS_Filiale WHERE IsDel=0 AND FC='{ZrApplicationMap.ApplicationData.FC1?.Replace("'", "''")}'");

      // Only the first matching row is compared; with no row both branch checks are skipped.
      if (dtFiliale.Rows.Count > 0 && dtFiliale.Rows[0]["Name"].ObjectToString() != ZrApplicationMap.ApplicationData.EnterpriseName)
      {
        var msg = $"请注意，当前系统参数设置的 公司名称 与集团子分公司设置的名称不匹配，请联系管理员。";

        ZrNotice.Helper.Add(ZrApplicationMap.ApplicationData.FC1, false, msg, null, null, null);
        BRARITOR.Base.CommonFunctions.MsgShow.MsgError(msg, "系统消息");
      }

      // 检测机构组织机构代码 与T_SYS_Filiale.Code不匹配
      if (dtFiliale.Rows.Count > 0 && dtFiliale.Rows[0]["Code"].ObjectToString() != ZrApplicationMap.ApplicationData.EnterpriseCode)
      {
        var msg = $"请注意，当前系统参数设置的 检测机构组织机构代码 与集团子分公司设置的代码不匹配，请联系管理员。";

        ZrNotice.Helper.Add(ZrApplicationMap.ApplicationData.FC1, false, msg, null, null, null);
        BRARITOR.Base.CommonFunctions.MsgShow.MsgError(msg, "系统消息");
      }

      // For example, EnterpriseCode "123" and a GetFirst result of "AB" give "123AB", which must
      // equal FC1. This check runs even when no branch row was found.
      var FC = ZrApplicationMap.ApplicationData.EnterpriseCode + BRARITOR.Base.CommonFunctions.PinYinConverter.GetFirst(ZrApplicationMap.ApplicationData.EnterpriseName);
      if (FC != ZrApplicationMap.ApplicationData.FC1)
      {
        var msg = $"请注意，当前 FC 与 设置不匹配，请联系管理员。";

        ZrNotice.Helper.Add(ZrApplicationMap.ApplicationData.FC1, true, msg, null, null, null);
        BRARITOR.Base.CommonFunctions.MsgShow.MsgError(msg, "系统消息");
      }
    }
  }
}
