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
            T_SYS_Filiale model = null;
            FormFilialeList form = new FormFilialeList("0");
            form.SelectedProjectEvent += (T_SYS_Filiale m) =>
              {
                  model = m;
              };
            form.ShowDialog();
            return model;
        }
    }
}
