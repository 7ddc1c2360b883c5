/*
 * Exposes conclusion data to other modules through IZrCheckConclusion by delegating to
 * BllConclusion. Two calls pass their arguments straight through, and the dictionary call turns
 * the returned table into a name-to-result lookup.
 */
using System.Collections.Generic;
using ZrCHKFormBase;
using ZrDbComponent;
using ZrUserFormBase;
using ZrProcessInterface;
using System.Data;
using System.Windows.Forms;
using ZrApplicationMap;
using LorvoVel;
namespace ZrCheckConclusion
{
    public class ZrCheckConclusion : IZrCheckConclusion
    {
        BllConclusion BllConclusion = new BllConclusion();
        /// <summary>
        /// 获取结论的字典集，用于快速获取对应检测结论下参数类的结论结果
        /// </summary>
        public Dictionary<string, string> GetConclusionDictionay(string fc)
        {
            DataTable dt = BllConclusion.GetConclusionDictionary(fc);
            // When there are no rows the method returns null, not an empty dictionary, so callers
            // must check for null.
            if (dt == null || dt.Rows.Count == 0)
                return null;
            else
            {
                Dictionary<string, string> dic = new Dictionary<string, string>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // When a conclusion name repeats, the first row's result is kept and later
                    // rows are skipped rather than throwing.
                    if (!dic.ContainsKey(dt.Rows[i]["ConclusionName"].ToString()))
                    {
                        dic.Add(dt.Rows[i]["ConclusionName"].ToString(), dt.Rows[i]["ConclusionResult"].ToString());
                    }
                }
                return dic;
            }
        }

        /// <summary>
        /// 获取检测结论的结果显示模式
        /// </summary>
        /// <returns>true为详细模式 false 简单模式</returns>
        public bool GetCheckConclusionMode(string ZrCode, string fc)
        {
            return BllConclusion.GetCheckConclusionMode(ZrCode, fc);
        }

        /// <summary>
        /// 获取检测结论格式设置
        /// </summary>
        public List<T_CK_CheckConclusionFormatSet> GetCheckConclusionFormat(string ZrCode, string fc)
        {
            return BllConclusion.GetCheckConclusionFormat(ZrCode, fc);
        }
    }
}
