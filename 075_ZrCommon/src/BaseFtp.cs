/*
 * Builds a new FluentFTP client on each call, using the host and port from ApplicationData and a
 * fixed user name and password.
 */
namespace ZrCommon
{
    /// <summary>
    /// FluentFTP 的 FtpClient 封装。服务器配置信息请修改此类
    /// </summary>
    public class BaseFtp
    {
        public static FluentFTP.FtpClient GetFluentFTPClient()
        {
            return new FluentFTP.FtpClient(ZrApplicationMap.ApplicationData.FileExplainFtpAddress,
                ZrApplicationMap.ApplicationData.FileExplainFtpPort,
                "<FTP_USER>",
                "<FTP_PASSWORD>");
        }
    }
}
