/*
 * Produces a conclusion text for one check result. It picks a configured format, then fills its
 * placeholders. A format applies when its result value matches, its flow is "全部" or equals the age
 * day, and its custom condition finds a row in T_CK_CheckClass for the FC. The first format that
 * passes wins. Item-group placeholders become lists of item names, and custom-control placeholders
 * become control values. DicAllCustomCtrlItem must be set before a format or condition containing
 * bracketed placeholders is processed.
 */
using System;
using System.Collections.Generic;
using ZrCheckConclusion;
using ZrCHKFormBase;
using ZR.Runtime;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ZrControl;
using ZrSystemSet;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;

namespace ZrCHKCommonFrom
{
    public class BllConclusionCreator
    {
        private readonly List<T_CK_CheckConclusionFormatSet> _listCheckConclusionFormat;
        private readonly List<CheckItemResult> _checkItemResults;
        private readonly string _nullReplaceValue;

        public BllConclusionCreator(List<CheckItemResult> checkItemResults, List<T_CK_CheckConclusionFormatSet> listCheckConclusionFormat, string fc)
        {
            this._checkItemResults = checkItemResults;
            this._listCheckConclusionFormat = listCheckConclusionFormat;
            // Text used in the conclusion for a custom control whose value is empty.
            _nullReplaceValue = ZrSystemSet.GetValue.Get(ConfigKey.DefaultItemExtentionNullResultMode, fc: fc);
        }
        /// <summary>
        /// 可以用于Where和备注的自定义项目集合
        /// </summary>
        public Dictionary<string, CtrlItem> DicAllCustomCtrlItem { get; set; }

        public string CreateConclusionDescribe(string checkResultValue, string checkStandard, string ageDay, string fc)
        {
            T_CK_CheckConclusionFormatSet checkConclusionFormat = null;
            // With no format list, or with no format that passes, the result is an empty string.
            if (this._listCheckConclusionFormat == null) return "";
            foreach (var item in this._listCheckConclusionFormat)
            {
                if (item.ResultWhere == checkResultValue && isFlowWhereTrue(item.FlowWhere, ageDay))
                {
                    var whereSql = replaceSql(item.CustomWhere);
                    if (excuteWhere(whereSql, fc))
                    {
                        checkConclusionFormat = item;
                        break;
                    }
                }
            }
            if (checkConclusionFormat != null)
            {
                return replaceFormat(checkConclusionFormat.ResultFormat, checkStandard);
            }
            return "";
        }

        private bool isFlowWhereTrue(string flowWhere, string ageDay)
        {
            if (flowWhere == "全部" || flowWhere == ageDay)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Prepares a format's custom condition as SQL. "[合格项目]" becomes the passed-item names.
        /// Each other bracketed name found in DicAllCustomCtrlItem becomes 1 or 0 for a check box,
        /// or quoted text with its quotes doubled. Unknown names stay as written.
        /// </summary>
        private string replaceSql(string formatSting)
        {
            if (string.IsNullOrEmpty(formatSting)) return "";
            formatSting = replaceItem(formatSting, "[合格项目]", "A");
            // The pattern is non-greedy and excludes whitespace, so "[A] and [B]" yields two
            // separate tokens.
            string pattern = @"\[\S+?\]";
            formatSting = Regex.Replace(formatSting, pattern, match =>
            {
                string name = match.Value.Replace("[", "").Replace("]", "");
                if (!DicAllCustomCtrlItem.ContainsKey(name)) return match.Value;
                if (DicAllCustomCtrlItem[name].Ctrl is CheckBox)
                {
                    CheckBox chk = DicAllCustomCtrlItem[name].Ctrl as CheckBox;
                    return chk.Checked ? "1" : "0";
                }
                string text = DicAllCustomCtrlItem[name].Ctrl.Text ?? "";
                return "'" + text.Replace("'", "''") + "'";
            });
            return formatSting;
        }

        /// <summary>
        /// Fills the shared item-group and standard placeholders first, then each bracketed
        /// custom-control name.
        /// </summary>
        private string replaceFormat(string formatSting, string checkStandard)
        {
            if (string.IsNullOrEmpty(formatSting)) return "";
            formatSting = replaceCommonFormat(formatSting, checkStandard);
            string pattern = @"\[\S+?\]";
            MatchCollection matches = Regex.Matches(formatSting, pattern);
            if (matches.Count > 0)
            {

                foreach (var item in matches)
                {
                    string name = item.ToString().Replace("[", "").Replace("]", "");
                    if (DicAllCustomCtrlItem.ContainsKey(name))
                    {
                        Control c = DicAllCustomCtrlItem[name].Ctrl;
                        if (c is ZrDynamicTextBox)
                        {
                            // Text boxes are reformatted with RoundingOff before their text is
                            // read, so the conclusion shows the rounded value.
                            RoundingOff.SetFormat(c as ZrDynamicTextBox);
                        }
                        var str = string.IsNullOrEmpty(c.Text) ? _nullReplaceValue : c.Text;
                        // Replace substitutes every occurrence of the token. A token that appears
                        // more than once is therefore filled on its first match.
                        formatSting = formatSting.Replace(item.ToString(), str);
                    }
                }
            }
            return formatSting;
        }

        private string replaceCommonFormat(string formatSting, string CheckStandard)
        {
            formatSting = replaceItem(formatSting, "[合格项目]", "A");//replace是一个创建操作，第一个replace后创建一个新的字符串，formatSting不会有任何改变
            formatSting = replaceItem(formatSting, "[不合格项目]", "B");//replace是一个创建操作，第一个replace后创建一个新的字符串，formatSting不会有任何改变
            formatSting = replaceItem(formatSting, "[不做判定项目]", "C");
            formatSting = replaceItem(formatSting, "[低于强度等级项目]", "D");
            formatSting = replaceItem(formatSting, "[需复检确认项目]", "E");
            formatSting = replaceItem(formatSting, "[符合设计要求项目]", "F");
            formatSting = replaceItem(formatSting, "[不符合设计要求项目]", "G");
            formatSting = formatSting.Replace("[检测标准]", CheckStandard);
            return formatSting;
        }

        /// <summary>
        /// Replaces key with the names of the items whose result value equals the code, joined by
        /// "、". For example, items X and Y with "A" and Z with "B" turn "[合格项目]" into "X、Y". When
        /// no item has the code, the key becomes "无项目".
        /// </summary>
        private string replaceItem(string formatSting, string key, string value)
        {
            if (formatSting.Contains(key))
            {
                var listAHGItems = _checkItemResults.FindAll(n => n.CheckItemResultValue == value);
                if (listAHGItems != null && listAHGItems.Count > 0)
                {
                    string s = "";
                    foreach (var item in listAHGItems)
                    {
                        s += item.CheckItemName + "、";
                    }
                    s = s.TrimEnd('、');
                    return formatSting.Replace(key, s);
                }
                else
                {
                    return formatSting.Replace(key, "无项目");
                }
            }
            else return formatSting;
        }

        /// <summary>
        /// 执行Where子句，如果不存在任何结果则返回false
        /// </summary>
        /// <param name="where"></param>
        /// <returns></returns>
        private bool excuteWhere(string where, string fc)
        {
            // An empty condition always passes, so formats without a custom condition depend only
            // on the result and flow checks.
            if (where.IsBlank()) return true;
            where = where.Trim().ToLower();
            if (!where.StartsWith("and")) where = " and " + where;
            string sql = string.Format("select top 1 1 from T_CK_CheckClass where IsDel=0 AND FC='{0}'{1}", fc, where);
            try
            {
                var dt = SQLObbeVik.GetSingleIgnoreError(sql);
                // The condition passes when the query returns a non-empty value. Any exception is
                // logged with the SQL and counts as not passing.
                return dt.ObjectToString() != "";
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteLine(sql);
                ZrLog4Net.File.WriteLine(ex.ToString());
                return false;
            }
        }

    }
}
