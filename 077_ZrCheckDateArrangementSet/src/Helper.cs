/*
 * Helpers for check date arrangements: a regex match collector, a pass-through for operation
 * result messages, and wiring that turns configuration rows into live form calculations.
 * SetControlTrigger loads the enabled "控件触发" rows for one ZrCode and FC. It resolves each row's
 * bracketed names to controls through findControl and attaches a handler that runs setValue
 * whenever the trigger changes. Handlers capture the controls, formula and day count at wiring
 * time, so a later configuration change takes effect only when SetControlTrigger runs again. A
 * second call on the same controls attaches the handlers twice.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZR.Runtime;
using ZrCHKFormBase;
using System.Text.RegularExpressions;
using ZrUserFormBase;

namespace ZrCheckDateArrangementSet
{
    /// <summary>
    /// 检测日期安排的辅助方法
    /// </summary>
    public class Helper
    {
        /// <summary>
        /// 返回 text 中与 pattern 匹配的全部文本；没有匹配时返回空列表
        /// </summary>
        public List<string> GetRegexStr(string pattern, string text)
        {
            List<string> list = new List<string>();
            // Null or empty text returns an empty list without running the regex.
            if (string.IsNullOrEmpty(text)) return list;
            foreach (Match m in Regex.Matches(text, pattern))
                list.Add(m.Value);
            return list;
        }

        /// <summary>
        /// 提示操作成功或失败
        /// </summary>
        public static void ShowOperateResult(bool operateResult)
        {
            ZrUserFormBase.Helper.ShowOperateResult(operateResult);
        }
            /// <summary>
        /// 按检测日期安排设置（控件触发、未停用、龄期相符）给表单控件挂上计算：触发控件的值改变时按计算公式写入被计算控件；
        /// calculateNow 为 true 时先按当前值计算一次
        /// </summary>
        public void SetControlTrigger(string zrCode, string fc, Dictionary<string, CtrlItem> dictAllCustomCtrlItem, string nowAgeDay, bool calculateNow)
        {
            if (dictAllCustomCtrlItem == null) return;
            // Single quotes in zrCode and fc are doubled, and null is treated as an empty string.
            DataTable dt = SQLObbeVik.QueryTable("SELECT TimeValue,TriggerControlOrField,CalculatedControlOrField,UsedToComputeControlOrField,CalculationFormula,AgeDay FROM T_CK_CheckDateArrangementConfig WHERE IsDel=0 AND Disabled=0 AND TriggerType='控件触发' AND ZrCode='" + (zrCode ?? "").Replace("'", "''") + "' AND FC='" + (fc ?? "").Replace("'", "''") + "'");
            if (dt == null) return;
            foreach (DataRow row in dt.Rows)
            {
                string ageDay = row["AgeDay"].ToString();
                // AgeDay lists ages separated by "," or "、". With "7,28", a current age of "28"
                // keeps the row and "14" skips it. An empty value on either side applies the row
                // to every age. Matching is exact, so " 28" with a leading space does not match.
                if (!string.IsNullOrEmpty(ageDay) && !string.IsNullOrEmpty(nowAgeDay) && Array.IndexOf(ageDay.Split(',', '、'), nowAgeDay) < 0) continue;
                Control trigger = findControl(dictAllCustomCtrlItem, row["TriggerControlOrField"].ToString());
                Control calculated = findControl(dictAllCustomCtrlItem, row["CalculatedControlOrField"].ToString());
                // Rows whose trigger or target control cannot be found are skipped silently. used
                // may stay null because only the subtraction formula needs it.
                if (trigger == null || calculated == null) continue;
                Control used = findControl(dictAllCustomCtrlItem, row["UsedToComputeControlOrField"].ToString());
                // A NULL TimeValue counts as 0 days.
                int days = row["TimeValue"] == DBNull.Value ? 0 : Convert.ToInt32(row["TimeValue"]);
                string formula = row["CalculationFormula"].ToString();
                EventHandler calculate = (s, e) => setValue(calculated, formula, trigger, used, days);
                // A DateTimePicker is watched through ValueChanged and any other control through
                // TextChanged. For text boxes the handler fires on each keystroke, and setValue
                // does nothing until the text parses as a date.
                if (trigger is DateTimePicker) ((DateTimePicker)trigger).ValueChanged += calculate;
                else trigger.TextChanged += calculate;
                // Fills the target from the values already on the form.
                if (calculateNow) calculate(trigger, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 配置里的 [字段] 按控件名或字段名对应到表单控件
        /// </summary>
        private static Control findControl(Dictionary<string, CtrlItem> dict, string controlOrField)
        {
            // "[name]" becomes "name". The dictionary key is tried first, then each item's
            // FieldName or ControlName, and the first match in enumeration order wins.
            string key = (controlOrField ?? "").Trim().TrimStart('[').TrimEnd(']');
            if (key.Length == 0) return null;
            if (dict.ContainsKey(key)) return dict[key].Ctrl;
            foreach (var item in dict.Values)
                if (item.FieldName == key || item.ControlName == key) return item.Ctrl;
            return null;
        }

        private static void setValue(Control calculated, string formula, Control trigger, Control used, int days)
        {
            DateTime triggerDate;
            bool hasDate = DateTime.TryParse(trigger.Text, out triggerDate);
            // A DateTimePicker's Value replaces whatever was parsed from its text.
            if (trigger is DateTimePicker) { triggerDate = ((DateTimePicker)trigger).Value; hasDate = true; }
            object value;
            switch (formula)
            {
                case "被计算控件=触发计算控件+计算天数":
                    if (!hasDate) return;
                    // With TimeValue 28 the target gets the trigger's date 28 days later, with the
                    // time of day dropped.
                    value = triggerDate.Date.AddDays(days);
                    break;
                case "被计算控件=触发计算控件-计算控件":
                    DateTime usedDate;
                    if (!hasDate || used == null) return;
                    if (used is DateTimePicker) usedDate = ((DateTimePicker)used).Value;
                    else if (!DateTime.TryParse(used.Text, out usedDate)) return;
                    // The result is a whole-day count, negative when the used date is later. A
                    // trigger 10 days after the used date gives 10.
                    value = (triggerDate.Date - usedDate.Date).Days;
                    break;
                case "被计算控件=计算天数":
                    // The trigger value is ignored; the target just receives the configured day
                    // count.
                    value = days;
                    break;
                default:
                    // Any other formula, empty included, copies the trigger's date, or its raw
                    // text when that is not a date.
                    value = hasDate ? (object)triggerDate.Date : trigger.Text;
                    break;
            }
            // A date going into a DateTimePicker sets Value. Everything else is written as text,
            // with dates formatted as yyyy-MM-dd.
            if (calculated is DateTimePicker && value is DateTime) ((DateTimePicker)calculated).Value = (DateTime)value;
            else calculated.Text = value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd") : value.ToString();
        }
    }
}
