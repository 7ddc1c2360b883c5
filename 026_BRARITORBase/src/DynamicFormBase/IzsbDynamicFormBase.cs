/*
 * Declares the contract for a dynamic form, which can be shown with extra controls, embedded in a
 * container as a child, or shown modally. Also declares a struct of layout settings: title, size,
 * tool and condition panel heights, font, and child, maximized and close-button flags.
 */
using System.Windows.Forms;
using System.Drawing;

using ZR.Runtime;
using BRARITOR.Base.DbPage;
using dbhelp = ZR.Runtime.SQLObbeVik;


namespace BRARITOR.Base.DynamicFormBase
{
    public interface IzsbDynamicFormBase
    {
        /// <summary>
        /// 添加其它控件并显示Form
        /// </summary>
        string AddOtherControlsAndShow();
        /// <summary>
        /// 做为子窗口显示,适用于做为MainForm下层需要搜索的界面
        /// </summary>
        /// <param name="parent">容器控件</param>
        void ShowFormForChild(Control parent);
        /// <summary>
        /// 显示为模态窗口
        /// </summary>
        /// <returns></returns>
        string ShowFormForModal();
    }
    /// <summary>
    /// Because this is a struct, assigning or passing it copies every field, so changes to a copy
    /// do not reach the original.
    /// </summary>
    public struct bratalinDynamicFormBaseInfo
    {
        public string Text;
        public Size WidthHeight;
        public bool isChild;
        public Control parent;
        public int PanelToolHeight;
        public int PanelCondition;
        public bool isMax;
        public Font FormFont;
        public bool NotCloseButton;
    }
}
