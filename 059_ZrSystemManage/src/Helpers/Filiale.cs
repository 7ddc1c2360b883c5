/*
 * Determines the company code FC to use, either directly from T_SYS_Filiale or by asking the user
 * to pick a company in a modal list form.
 */
using System.Windows.Forms;
using ZR.Runtime;
using ZrSystemManage.BLL;
using ZrSystemManage.Model;
using BRARITOR.SystemExtendFunction;

namespace ZrSystemManage.Helpers
{
    /// <summary>
    /// 单位
    /// </summary>
    public class Filiale
    {
        /// <summary>
        /// 获取单位
        /// </summary>
        /// <returns></returns>
        public T_SYS_Filiale GetFiliale()
        {
            // Stays null unless the form raises SelectedProjectEvent before it closes, so callers
            // must handle a null company.
            T_SYS_Filiale model = null;
            FormFilialeList form = new FormFilialeList("0");
            form.SelectedProjectEvent += (T_SYS_Filiale m) =>
              {
                  model = m;
              };
            form.ShowDialog();
            return model;
        }

        /// <summary>
        /// 登录前的公司（FC）：T_SYS_Filiale 只有一个时直接取，没有或多个时选定（可能为 null）
        /// </summary>
        public string GetFC()
        {
            System.Data.DataTable dt = BRARITOR.Runtime.SQLObbeVik.QueryTable("SELECT fc FROM [dbo].[T_SYS_Filiale] WHERE IsDel=0");
            // With exactly one undeleted company, its fc is returned without showing any form.
            // Zero or several rows, or a null table, fall through to the picker, and ?. yields
            // null if nothing was picked there.
            if (dt != null && dt.Rows.Count == 1)
            {
                return dt.Rows[0]["fc"].ToString();
            }
            return GetFiliale()?.FC;
        }
    }
}
