using System.Data;

namespace PelraNo.BLL
{
  internal class BllFC
  {
    public string Get()
    {
      //从 filiale 读取
      DataTable dt = BRARITOR.Runtime.SQLObbeVik.QueryTable("SELECT fc FROM [dbo].[T_SYS_Filiale] WHERE IsDel=0");
      // Only exactly one active row is read directly. With no rows or several, the helper is used,
      // and it may return null.
      if (dt != null && dt.Rows.Count == 1)
      {
        return dt.Rows[0]["fc"].ToString();
      }
      else
      {
        //分公司信息为空或者设置了多个，重新取得
        var model = new ZrSystemManage.Helpers.Filiale().GetFiliale();
        return model?.FC;
      }
    }
  }
}
