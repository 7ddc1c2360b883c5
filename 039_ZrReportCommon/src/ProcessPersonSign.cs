/*
 * Extracts one field from a bookmark value that packs several fields with a separator, such as
 * number/name/phone, choosing the field by the 1-based position held in FormatDes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRARITOR.Model;
using ZR.Runtime;
using ZrApplicationMap;
using BRARITOR.SystemExtendFunction;

namespace ZrReportCommon
{
    public class ProcessPersonSign
    {
        /// <summary>
        /// 获取有人名的值，如果有/的格式的话进行过滤.No/Name/phone
        /// </summary>
        /// <param name="bookmark_value"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public string GetValue(object[] bookmark_value, T_RP_CommonBookMark model)
        {
            if (bookmark_value == null || string.IsNullOrEmpty(bookmark_value.ToString()))
                return null;
            string value = null;
            if (bookmark_value is System.Collections.IList)
            {

                // Elements are joined with nothing between them, so the split below only sees
                // separators that occur inside the element text.
                foreach (var item in bookmark_value as System.Collections.IList)
                {
                    value += item.ToString();
                }
            }
            else
            {
                value = bookmark_value.ToString();
            }
            if (value == null)
                return null;
            bool b = false;
            char seperator = ' ';

            // The first entry of SeparatorArray that appears in the value is used, so the array's
            // order decides between candidates.
            foreach (var item in ApplicationData.SeparatorArray)
            {
                if (value.Contains(item))
                {
                    seperator = item;
                    b = true;
                    break;

                }
            }
            // Without a separator, the whole value counts as position 1 only, and any higher
            // position yields null.
            if (!b)
            {
                ZrLog4Net.File.WriteLine(value + "未能识别分隔符或者不包含分隔符。", this.GetType());
                if (model.FormatDes.ToInt() > 1)
                {
                    return null;
                }
                return value.ToString();
            }

            // Example: with separator / and FormatDes 2, the value 7/abc/12 yields abc; positions
            // below 1 or beyond the field count yield null.
            var vv = value.Split(seperator);
            //如果被分割的数量小于要取的位置，则返回空
            if (vv.Length < model.FormatDes.ToInt() || model.FormatDes.ToInt() < 1)
            {
                return null;
            }
            return vv[model.FormatDes.ToInt() - 1];
        }
    }
}
