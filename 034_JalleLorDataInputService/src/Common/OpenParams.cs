using System.Drawing;

namespace JalleLor.DataInputService.Common
{
    /// <summary>
    /// 打开上传项目树窗口的参数
    /// </summary>
    public class OpenParams
    {
        /// <summary>
        /// 窗口字号
        /// </summary>
        public float FontSize { get; set; }

        /// <summary>
        /// 节点前是否显示复选框（多选）
        /// </summary>
        public bool ShowCheckBoxes { get; set; }

        /// <summary>
        /// 窗口图标
        /// </summary>
        public Icon Icon { get; set; }

        public string FC { get; set; }

        /// <summary>
        /// 为 true 时连检测参数节点（IsCheckItem=1）一起显示，否则只显示项目节点
        /// </summary>
        public bool IsShowAll { get; set; }
    }
}
