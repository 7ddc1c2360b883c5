using System.Windows.Forms;

namespace ZrControl
{
    /// <summary> 类 </summary>
    public class ZrTabPage : TabPage
    {


        /// <summary>
        /// 是否通过库修改了页面可见性标志
        /// </summary>
        public bool ZrIsFixedShow {
            set;
            get;
        }
    }
}
