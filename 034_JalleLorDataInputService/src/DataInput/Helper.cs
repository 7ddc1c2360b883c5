/*
 * Creates the data input form for the given parameters and returns it as a plain Form.
 */
using System.Windows.Forms;

namespace JalleLor.DataInputService
{
    public static class Helper
    {
        /// <summary>
        /// 监管数据录入窗口（实现 IFormInput）
        /// </summary>
        public static Form GetInput(OpenInputParams paramData)
        {
            return new FormInput(paramData);
        }
    }
}
