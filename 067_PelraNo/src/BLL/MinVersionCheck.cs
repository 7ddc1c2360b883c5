/*
 * Enforces the configured minimum software version when constructed. Super admins and an empty
 * setting skip the check; otherwise an older ProductVersion shows a warning on the main form's
 * thread, then exits.
 */
using System;
using System.Windows.Forms;

namespace PelraNo.BLL
{
  public class MinVersionCheck
  {
    public MinVersionCheck()
    {
      if (ZrApplicationMap.ApplicationData.IsSuperAdmin)
        return;

      var value = ZrSystemSet.GetValue.Get(ZrSystemSet.ConfigKey.软件最低使用版本);

      if (string.IsNullOrEmpty(value))
        return;

      ZrLog4Net.File.WriteLine($"{ZrSystemSet.ConfigKey.软件最低使用版本}:{value}");

      // An unparsable setting is logged above and then ignored.
      if (Version.TryParse(value, out var version))
      {
        var version1 = new Version(Application.ProductVersion);

        if (version1 < version)
        {
          // Without a main form, an outdated version is not acted on.
          if (ZrApplicationMap.ApplicationData.FormMain != null)
          {
            ZrApplicationMap.ApplicationData.FormMain.Invoke(new Action(() => {
              BRARITOR.Base.CommonFunctions.MsgShow.MsgWarm($"很抱歉，当前系统设定最低使用版本为:{version},您当前软件的版本为:{version1}，不符合要求，请先升级后再使用本系统，如未有疑问请联系管理员。", "系统消息");

              Environment.Exit(0);
            }));
          }
        }
      }
    }
  }
}
