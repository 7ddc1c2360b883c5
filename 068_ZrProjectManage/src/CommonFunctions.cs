/*
 * Links WinForms combo boxes to organization codes whose item text begins with the code. One
 * method selects an item by code prefix, adding JG when the code lacks it. The other reads the
 * code back out of the displayed text.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ZrProjectManage
{
    public class CommonFunctions
    {
        /// <summary>
        /// 根据监督站-安全站代码选择控件索引
        /// </summary>
        /// <param name="cmb"></param>
        /// <param name="code"></param>
        public void SelectDistrictSafetyCode(ComboBox cmb,string code)
        {
            if (string.IsNullOrEmpty(code))
                return;
            // A code without JG anywhere gets it as a prefix, e.g. 01 becomes JG01. The first item
            // starting with the code is selected, and when no item matches the selection stays as
            // it was.
            if (!code.Contains("JG"))
                code = "JG" + code;
            if (!string.IsNullOrEmpty(code))
            {
                for (int i = 0; i < cmb.Items.Count; i++)
                {
                    if (cmb.Items[i].ToString().StartsWith(code))
                    {
                        cmb.SelectedIndex = i;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// 获取监督站-质量站代码
        /// </summary>
        public string GetDistrictSafetyCode(ComboBox cmb)
        {
            string v = cmb.Text;
            if (string.IsNullOrEmpty(v))
                return null;
            string[] texts = v.Split('-');
            // Only text with exactly one hyphen yields a code, e.g. JG01-North gives JG01. A name
            // that itself contains a hyphen produces three or more parts, so the result is null.
            if (texts.Length == 2)
            {
                return texts[0];
            }
            return null;
        }
    }
}
