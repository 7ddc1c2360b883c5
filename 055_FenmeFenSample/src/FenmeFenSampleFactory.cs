/*
 * Opens the FormQuerySample dialog for a given ZrCode and QueryNO and passes its result back to
 * the caller as a tuple.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenmeFenSample
{
    /// <summary>
    /// 简单查询设计工厂
    /// </summary>
    public class FenmeFenSampleFactory
    {
        /// <summary>
        /// 弹出查询设计器
        /// </summary>
        /// <returns>查询绑定列名Dictionary:Key是FBC的列名，Value是返回的列名</returns>
        public static System.Tuple<bool, bool, Dictionary<string, string>> QuerySample(string ZrCode,
            int QueryNO)
        {
            FormQuerySample frm = new FormQuerySample();
            // If Initial returns false, the dialog is not shown, and the caller gets (false,
            // false, null), so the dictionary must be checked for null.
            if (frm.Initial(ZrCode, QueryNO))
            {
                return frm.MyShowDialog();
            }
            else
            {
                return new System.Tuple<bool, bool, Dictionary<string, string>>(false, false, null);
            }
        }
    }
}
