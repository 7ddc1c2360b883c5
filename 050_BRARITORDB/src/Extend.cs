/*
 * Adds lenient conversions: ToBool returns false for null, DBNull and the text "0", and ToInt
 * returns 0 whenever int.TryParse rejects the text.
 */
using System;

namespace BRARITOR.DB
{
    internal static class Extend
    {
        internal static bool ToBool(this object obj)
        {
            if (object.Equals(obj, null) || object.Equals(obj, System.DBNull.Value)) return false;
            var str = obj.ToString();
            // Only the exact text "0" is false. For example, "" and a boxed false (whose text is
            // "False") both give true.
            var ss = str == "0" ? 0 : 1;
            return ss == 0 ? false : true;
        }

        internal static int ToInt(this string text)
        {
            int num;
            if (int.TryParse(text, out num))
            {
                return num;
            }
            return 0;
        }
    }
}
