/*
 * Same envelope as ZrResponseInfo, but Data is deserialized as T. The new() constraint requires T
 * to have a parameterless constructor, as List does.
 */
using System.Net.Http;

namespace ZrWebApi
{
  public class ZrResponseInfo<T> where T : new()
  {
    /// <summary>
    /// 服务器返回代码
    /// </summary>
    public int Code { get; set; }

    /// <summary>
    /// 返回的消息
    /// </summary>
    public string Message { get; set; }

    /// <summary>
    /// 返回的数据
    /// </summary>
    public T Data { get; set; }
  }
}
