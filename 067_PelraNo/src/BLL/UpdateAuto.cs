/*
 * Checks for software updates on a BackgroundWorker so construction returns at once. doWork
 * appends progress to the shared logs builder, and any exception is appended there as well. The
 * finally block writes the whole log in one call. doWork sets the update host, then reads the 外网更新
 * flag to choose the operations-platform path or the enterprise-server path. Either path passes a
 * non-empty version list to UpdateHelper.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrLog4Net;
using ZrSystemSet;
using ObbeVikUp;
using ObbeVikUpNoMDM;

namespace PelraNo.BLL
{
  class UpdateAuto
  {
    /// <summary>
    /// Filled only by the worker run, so nothing reaches the log file until doWork returns or
    /// throws.
    /// </summary>
    private StringBuilder logs = new StringBuilder();

    public UpdateAuto()
    {
      logs.AppendLine($"{this.GetType().FullName}.ctor");

      var backgroundWorker = new BackgroundWorker();

      backgroundWorker.DoWork += (object send, DoWorkEventArgs e) =>
      {
        try
        {
          doWork();
        }
        catch (Exception ex)
        {
          ex.ToLogs(logs);
        }
        finally
        {
          File.WriteLine(logs.ToString());
        }
      };

      backgroundWorker.RunWorkerAsync();
    }

    private void doWork()
    {
      logs.AppendLine("UpdateAuto， 设置缓存");
      var host = BRARITOR.Base.CommonFunctions.IniSet.ReadKey("系统设置", "软件更新地址");
      // A non-blank address in the ini file wins; only a blank one falls back to the system
      // configuration value.
      if (host.IsNotBlank())
      {
        AutoUpdateConfig.Host = host;
      }
      else
      {
        AutoUpdateConfig.Host = GetValue.Get(ConfigKey.软件更新地址);
      }

      logs.AppendLine("获取更新方式");

      // The boolean becomes 1 or 0; 1 selects the operations-platform branch below.
      AutoUpdateConfig.Classify = GetValue.GetBool(ConfigKey.外网更新).ToInt();

      string msg = string.Empty;

      if (AutoUpdateConfig.Classify == 1)
      {
        logs.AppendLine("直接连运维平台 更新"); 
        AutoUpdateConfig.AppID = GetValue.Get(ConfigKey.运维平台appid.ToString());
        var eCode = GetValue.Get(ConfigKey.EnterpriseCode.ToString());

        // Blank configured values fall back to EnterpriseCode. The password is the MD5 of AppID
        // followed by eCode; for example, "A1" and "C2" hash the string "A1C2".
        if (AutoUpdateConfig.AppID.IsBlank())
          AutoUpdateConfig.AppID = ApplicationData.EnterpriseCode;

        if (eCode.IsBlank())
          eCode = ApplicationData.EnterpriseCode;

        AutoUpdateConfig.AppPassWord = Hash.GetMD5FromString(AutoUpdateConfig.AppID + eCode);

        ObbeVikUp.Runtime.ZrOPM_Token = new AccessToken().GetTokenUsingGet(AutoUpdateConfig.AppID, AutoUpdateConfig.AppPassWord, ref msg);

        // Without a token the run ends here and no version check is made.
        if (ObbeVikUp.Runtime.ZrOPM_Token == null)
        {
          logs.AppendLine("UpdateAuto,error:获取token时发生异常！" + msg);
          return;
        }

        var zrVersions = new ObbeVikUpNoMDM.WebApiHelper().GetLastIssusVersion(ObbeVikUp.Runtime.ZrOPM_Token, Application.ProductVersion, "检测软件3.0", ref msg);
        // Any returned message counts as failure, whatever list came back.
        if (!string.IsNullOrEmpty(msg))
        {
          logs.AppendLine("new ObbeVikUpNoMDM.WebApiHelper().GetLastIssusVersion:" + msg);
        }
        else
        {
          if (zrVersions.NotHasItem())
          {
            logs.AppendLine("更新检查完成，没有新版本。");
          }
          else
          {
            logs.AppendLine("更新检查完成，新版本，准备下载。");
            new UpdateHelper(true, zrVersions, ObbeVikUp.Runtime.ZrOPM_Token);
          }
        }
      }
      else
      {
        logs.AppendLine("企业服务器 更新，GetLastIssusVersion");
        var zrVersions = new ObbeVikUp.WebApiHelper().GetLastIssusVersion(Application.ProductVersion, "检测软件3.0", ref msg);
        if (!string.IsNullOrEmpty(msg))
        {
          logs.AppendLine($"UpdateAuto,error:{msg}");
        }
        else
        {
          if (zrVersions.NotHasItem())
          {
            logs.AppendLine("更新检查完成，没有新版本。");
          }
          else
          {
            logs.AppendLine("更新检查完成，新版本，准备下载。");
            new UpdateHelper(true, zrVersions);
          }
        }
      }
    }
  }
}
