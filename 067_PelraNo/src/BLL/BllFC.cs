/*
 * Returns the FC value by delegating to the filiale helper's GetFC call.
 */
using System.Data;

namespace PelraNo.BLL
{
  internal class BllFC
  {
    public string Get()
    {
      //从 filiale 读取；只有一个时直接取，没有或多个时重新选定（可能为 null）
      return new ZrSystemManage.Helpers.Filiale().GetFC();
    }
  }
}
