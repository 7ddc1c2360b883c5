/*
 * Static checks that run before an audit result is passed or saved, plus a single-column flag
 * lookup on T_CK_CheckClass. Each Check method builds a warning only for an empty value or a value
 * matching its rule. When there is a warning it shows FormAuditWarn and returns whether the user
 * chose OK; otherwise it returns true with no dialog.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.SystemExtendFunction;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.ZrLog;
using System.Text.RegularExpressions;
using BRARITOR.Sample.Extend;
using ZR.Runtime;

namespace ZrCheckClassSetting
{
    public class Helper
    {
        /// <summary>
        /// 审核检查某结果项是否符合规则，符合规则返回true
        /// </summary>
        public static bool CheckResultIsCanPass(string sampleid, string checkResult, string zrcode, bool isPass)
        {
            string message = null;
            if (string.IsNullOrEmpty(checkResult))
            {
                message = string.Format("该报告结果为空，是否确定{0}？", isPass ? "通过" : "保存");
            }
            else
            {
                string[] formats = BRARITOR.Sample.Extend.Extend.GetAlertCheckResultsForPass(zrcode, ZrApplicationMap.ApplicationData.FC1);
                // The result must equal one of the listed strings exactly for the warning to
                // appear; partial matches are ignored.
                if (formats.Contains(checkResult))
                {
                    string result = null;
                    // The split uses the full-width colon. "X：Y" gives two parts and shows "Y";
                    // "a：b：c" gives three, so the whole text is shown.
                    var checkResultArr = checkResult.Split('：');
                    if (checkResultArr.HasItem() && checkResultArr.Length == 2)
                        result = checkResultArr[1];
                    else
                        result = checkResult;
                    message = string.Format("该报告结果：{0}，是否确定{1}？", result, isPass ? "通过" : "保存");
                }
            }
            if (message != null)
            {
                ZrSampleFlowCommon.FormAuditWarn form = new ZrSampleFlowCommon.FormAuditWarn(sampleid, message);
                return form.ShowDialog() == DialogResult.OK;
            }
            return true;
        }

        /// <summary>
        /// 审核检查某结果结论项是否符合规则，符合规则返回true
        /// </summary>
        public static bool CheckResultIsCanPass2(string sampleid, string checkResult, string zrcode, bool isPass)
        {
            string message = null;
            if (string.IsNullOrEmpty(checkResult))
            {
                message = string.Format("该报告结论为空，是否确定{0}？", isPass ? "通过" : "保存");
            }
            else
            {
                // Only conclusions beginning with an uppercase B, D or G trigger a warning; any
                // other non-empty value passes silently.
                if (checkResult.StartsWith("B")
                    || checkResult.StartsWith("D")
                    || checkResult.StartsWith("G"))
                {
                    // Leading letters and every colon of either width are removed, so "B：text" is
                    // shown as "text".
                    string result = Regex.Replace(checkResult, "^[A-Za-z]+", string.Empty)
                                         .Replace("：", "")
                                         .Replace(":", "");
                    message = string.Format("该报告结论：{0}，是否确定{1}？", result, isPass ? "通过" : "保存");
                }
            }
            if (message != null)
            {
                ZrSampleFlowCommon.FormAuditWarn form = new ZrSampleFlowCommon.FormAuditWarn(sampleid, message);
                return form.ShowDialog() == DialogResult.OK;
            }
            return true;
        }

        [Obsolete("请调用 using ZR.Sample 对用的扩展方法，有缓存,2018年7月7日 22:49:13 王明")]
        public static bool GetCheckClassSetByConfigKey(string ZrCode, string ConfigKey, string fc)
        {
            // ConfigKey is put into the SQL as a column name, so anything other than an
            // identifier-shaped name returns false without querying.
            if (ConfigKey == null || !Regex.IsMatch(ConfigKey, "^[A-Za-z_][A-Za-z0-9_]*$"))
                return false;
            // Single quotes in ZrCode and fc are doubled, and a null value becomes an empty
            // string.
            string sql = string.Format(@"select {0} from T_CK_CheckClass where isdel=0 and ZrCode='{1}' and fc='{2}'", ConfigKey, (ZrCode ?? string.Empty).Replace("'", "''"), (fc ?? string.Empty).Replace("'", "''"));
            var b = SQLObbeVik.GetSingle(sql).ObjectToBool();
            return b;
        }
    }
}
