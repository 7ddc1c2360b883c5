/*
 * Connects to the socket service only for WebApi connections with a nonzero SocketPort. After
 * connecting it sends the current user code followed by ":Login". Every other case is only logged.
 */
using System.Net;

namespace PelraNo.Initialize
{
  using System;

  internal class InitSocketServer
  {
    internal InitSocketServer()
    {
      if (BRARITOR.Runtime.DBConnInfo.DBConnClassify == BRARITOR.DB.DBConnClassify.WebApi)
      {
        if (ZrApplicationMap.ApplicationData.SocketPort == 0)
        {
          ZrLog4Net.File.WriteLine("SocketPort 未配置.");
          return;
        }

        string[] str = BRARITOR.Runtime.DBConnInfo.DBAddress.Split(new char[] { ':' });
        string socketServerIP = str[1].Replace("//", "");
        
        if (IPAddress.TryParse(socketServerIP, out var socketIPAddress))
        {
          try
          {
            ZrSocket.Instance.SocketHelper = new ZrSocket.SocketHelper(socketIPAddress, ZrApplicationMap.ApplicationData.SocketPort);
            ZrSocket.Instance.SocketHelper.SendMessage(ZrApplicationMap.ApplicationData.CurrentUserCode + ":Login");
            ZrLog4Net.File.WriteLine("连接Socket服务:" + socketServerIP + ":" + ZrApplicationMap.ApplicationData.SocketPort);
          }
          catch (Exception ex)
          {
            ZrLog4Net.File.WriteLine("连接Socket服务异常:" + ex.Message + ex.StackTrace);
          }
        }
        else
          ZrLog4Net.File.WriteLine("IP 转换错误.");
      }
      else
        ZrLog4Net.File.WriteLine($"{BRARITOR.Runtime.DBConnInfo.DBConnClassify} un init Socket.");
    }
  }
}
