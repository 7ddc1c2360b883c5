/*
 * Turns null or DBNull into a default string and anything else into its ToString() text. Both
 * overloads carry Obsolete.
 */
using System;

namespace BRARITOR.Base.CommonFunctions
{
	public class StringTool
	{
		/// <summary>
		/// 将NULL值和空值设置默认值空
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		[Obsolete("请调用 using BRARITOR.SystemExtendFunction.ObjectToString")]
		public static string GetNullValueForEmpty(object obj)
		{
			return GetNullValueForEmpty(obj, "");
		}

		/// <summary>
		/// 将NULL值和空值设置默认值
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		[Obsolete("请调用 using BRARITOR.SystemExtendFunction.ObjectToString")]
		public static string GetNullValueForEmpty(object obj, string defaultValue)
		{
			// DBNull.Value is a singleton, so the reference comparison catches database nulls. An
			// empty string passes through as empty, not as the default.
			if (obj == null || obj == DBNull.Value)
				return defaultValue;
			else
				return obj.ToString();
		}
	}
}
