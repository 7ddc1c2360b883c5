/*
 * Describes one outgoing request for Helper. IsSign starts true, so a request is signed unless the
 * caller turns signing off.
 */
using System.Net.Http;

namespace ZrWebApi
{
  public class ZrRequestInfo
  {
    public ZrToken Token { get; set; }
    public string Url { get; set; }
    public string SingString { get; set; }
    public string UrlParametersString { get; set; }
    public bool IsSign { get; set; }

    public ZrRequestInfo()
    {
      this.IsSign = true;
    }
  }
}
