/*
 * Builds a per-field formatting map for a document's bookmarks from two tables.
 * T_RP_SampleSpecialChar rows for the institution and branch mark fields that need superscript or
 * subscript. T_RP_SampleFormat rows for the sample carry semicolon-separated font size and
 * alignment settings. GetBookmarkFormat loads the special fields first, then merges each format
 * row into the same dictionary, parsing its text through analyze.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ZR.Runtime;

namespace ZrReport
{
	/// <summary>
	/// 文档书签格式获取类
	/// </summary>
	public class BookmarkFormatGet
	{
		/// <summary>
		/// 获取特殊字段列表
		/// </summary>
		private DataTable getSpecialField(string zrCode, string fc)
		{
			string sql = string.Format(@"select * from T_RP_SampleSpecialChar where ZrCode='{0}' AND FC='{1}'",
				escapeSqlLiteral(zrCode), escapeSqlLiteral(fc));
			return SQLObbeVik.QueryTableWithArrayByte(sql);
		}

		private static string escapeSqlLiteral(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// 获取数据格式列表
		/// </summary>
		private DataTable getFieldFormat(string sampleId, string fc)
		{
			string sql = string.Format(@"select * from T_RP_SampleFormat where SampleId='{0}' AND FC='{1}'",
				escapeSqlLiteral(sampleId), escapeSqlLiteral(fc));
			return SQLObbeVik.QueryTableWithArrayByte(sql);
		}

		/// <summary>
		/// 获取文档的书签格式字典
		/// </summary>
		/// <param name="ZrCode">机构号</param>
		/// <param name="SampleId">样品号</param>
		/// <returns></returns>
		public Dictionary<string, BookmarkFormat> GetBookmarkFormat(string ZrCode, string SampleId, string fc)
		{
			Dictionary<string, BookmarkFormat> dicTemp = new Dictionary<string, BookmarkFormat>();
			DataTable dtSpeField = getSpecialField(ZrCode, fc);
			if (dtSpeField != null && dtSpeField.Rows.Count > 0)
			{
				BookmarkFormat model;
				for (int i = 0; i < dtSpeField.Rows.Count; i++)
				{
					if (dtSpeField.Rows[i]["IsSpecial"].ToString() == "1")
					{
						model = new BookmarkFormat();
						model.IsSpecial = true;
						// Dictionary.Add throws if the special-character table lists the same
						// FieldName twice. These entries leave FieldName unset.
						dicTemp.Add(dtSpeField.Rows[i]["FieldName"].ToString(), model);
					}
				}
			}
			DataTable dtFileFormat = getFieldFormat(SampleId, fc);
			if (dtFileFormat != null && dtFileFormat.Rows.Count > 0)
			{
				for (int i = 0; i < dtFileFormat.Rows.Count; i++)
				{
					string key = dtFileFormat.Rows[i]["FieldName"].ToString();
					string value = dtFileFormat.Rows[i]["FiledFormat"].ToString();
					// A format row merges into an existing entry, so a field can be both special
					// and formatted. A later row for the same field overrides any value it sets
					// again.
					if (dicTemp.ContainsKey(key))//已经添加 更新
					{
						dicTemp[key] = analyze(dicTemp[key], value);
					}
					else//无  获取
					{
						BookmarkFormat model = new BookmarkFormat();
						model.FieldName = key;
						model = analyze(model, value);
						dicTemp.Add(key, model);
					}
				}
			}
			return dicTemp;
		}

		/// <summary>
		/// 分析字符串组成书签格式
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="Format"></param>
		/// <returns></returns>
		private BookmarkFormat analyze(BookmarkFormat obj, string Format)
		{
			// Example: 字体大小=10.5;对齐方式=居中 gives FontSize 10.5 and Align 居中. Segments with neither
			// key are ignored, and the object passed in is modified and returned.
			List<string> listStr = Format.Split(';').ToList();
			for (int i = 0; i < listStr.Count; i++)
			{
				if (listStr[i].Contains("字体大小="))
				{
					obj.FontSize = listStr[i].Replace("字体大小=", "").Trim();
				}
				else if (listStr[i].Contains("对齐方式="))
				{
					obj.Align = listStr[i].Replace("对齐方式=", "").Trim();
				}
			}
			return obj;
		}
	}
}
