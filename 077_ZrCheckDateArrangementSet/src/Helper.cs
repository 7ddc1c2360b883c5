using System.Collections.Generic;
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
    }
}
