/*
 * Tells whether a control sits on a form whose title is "UcUISetting", walking up the parents to
 * the first Form. Answers are cached by hash code.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRARITOR.Base.CommonFunctions
{
	public class UIHelper
	{
		/// <summary>
		/// Static and never cleared, so each answer stays for the process lifetime even if a
		/// control later moves to another form.
		/// </summary>
		static Dictionary<int, bool> senderCache = new Dictionary<int, bool>();

		/// <summary>
		/// 判断对象的所属窗体是UISetting为UISetting窗体另外处理
		/// </summary>
		/// <param name="sender"></param>
		/// <returns></returns>
		public static bool IsUISetting(object sender)
		{
			// A null sender throws NullReferenceException here.
			int hashCode = sender.GetHashCode();
			if (senderCache.ContainsKey(hashCode)) return senderCache[hashCode];

			// Anything that is not a Control counts as true and is not cached.
			if (sender is Control)
			{
				string name = getFormText(sender as Control);

				bool t = name == "UcUISetting";

				senderCache.Add(hashCode, t);
				return t;
			}
			else return true;
		}

		/// <summary>
		/// 获取控件所属窗体的标题
		/// </summary>
		/// <param name="c"></param>
		/// <returns></returns>
		internal static string getFormText(Control c)
		{
			if (c == null) return null;
			if (c is Form) return c.Text;
			// A control with no Form ancestor yields null, which compares unequal, giving false.
			return getFormText(c.Parent);
		}
	}
}
