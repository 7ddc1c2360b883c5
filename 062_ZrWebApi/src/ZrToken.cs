/*
 * Credentials for signed calls: Helper sends AppID as a header and mixes AppID and SignToken into
 * each request signature.
 */
using System;

namespace ZrWebApi
{
  /// <summary>
  /// 和服务器交互的token
  /// </summary>
  public class ZrToken
  {
    public string AppID { get; set; }
    /// <summary>
    /// 用于签名的共享码
    /// </summary>
    public Guid SignToken { get; set; }
    /// <summary>
    /// token失效时间
    /// </summary>
    public DateTime ExpireTime { get; set; }
  }
}
