/**
 * dotnet v4.8
 **/
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using BRARITOR.Base.SystemInfo;
using bratalinEnum = BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.Model;
using BRARITOR.SystemExtendFunction;
using ApplicationData = ZrApplicationMap.ApplicationData;

namespace BRARITOR.Sample.Extend
{
	/// <summary>
	/// Stateless extension helpers. Every lookup goes through Runtime.SQLObbeVik, and most results
	/// are held in ZrCache for 60 * 30 under a key built from code, fc and sometimes an id.
	/// </summary>
	public static class Extend
	{

		/// <summary>
		/// SQL 字符串值中的单引号转义
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		private static string SqlSafe(this string value)
		{
			// Returns null for a null value; otherwise doubles every single quote so the text can
			// sit inside a '...' SQL literal, for example ab'c becomes ab''c. When a null result
			// is interpolated into the queries below it becomes nothing, so the literal reads as
			// ''.
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// SQL 列名加方括号定界
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		private static string QuoteColumn(string name)
		{
			// Wraps a column name in square brackets and doubles any closing bracket, so "a]b"
			// becomes "[a]]b]". Callers build the name from a fixed prefix plus an age day, such
			// as "ReportDate" + "28" giving [ReportDate28]. A null or empty age day leaves the
			// bare prefix, giving [ReportDate].
			return "[" + name.Replace("]", "]]") + "]";
		}

		#region 通用检测类别有关

		/// <summary>
		/// 获取通用检测专用栏目对照
		/// </summary>
		/// <param name="zrCode"></param>
		/// <returns></returns>
		public static string GetSqlMapper(this string zrCode, string fc)
		{
			// IsCommon goes through CheckClassify, which throws on an empty zrCode. A Develop
			// classification returns null before the cache or the database is touched.
			if (!zrCode.IsCommon(fc))
				return null;

			// The cache key here is zrCode alone, without fc. Whichever fc first fills the entry
			// is therefore served to later calls for the same code within the cache lifetime.
			if (ZrCache.Helper.Exists(ZrCache.Domain.CK_ColumnMapperSql_, zrCode))
				return ZrCache.Helper.Get(ZrCache.Domain.CK_ColumnMapperSql_, zrCode).ToString();

			// GetColumnMapper returns null for a non-common code or for a code with no active
			// rows. Either null or an empty dictionary ends the method here without caching
			// anything.
			var dic = zrCode.GetColumnMapper(fc);
			if (dic.NotHasItem())
				return null;

			// Each pair becomes "ColumnName AS Description", and the pairs are joined with commas.
			// For example, {C1: Width, C2: Height} gives "C1 AS Width,C2 AS Height". The names are
			// inserted as they come from the table, without brackets.
			var alias = new List<string>(dic.Count);
			foreach (var item in dic)
			{
				alias.Add($"{item.Key} AS {item.Value}");
			}
			var sqls = string.Join(",", alias);
			// Only a non-empty mapping reaches this line, so a missing mapping is queried again on
			// every call.
			ZrCache.Helper.Set(ZrCache.Domain.CK_ColumnMapperSql_, zrCode, sqls, 60 * 30);
			return sqls;
		}

		/// <summary>
		/// 数据库中的列名修改为别名
		/// </summary>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <param name="dt"></param>
		/// <param name="isProcessEmptyData">默认 false 表中有数据才处理，否则返回。是否处理数据为空的 DataTable</param>
		public static void ProcessCommonCKColumnMapper(this string zrCode, string fc, DataTable dt, bool isProcessEmptyData = false)
		{
			// && binds before ||, so an empty table returns early unless isProcessEmptyData is
			// true. A null table, or a table with no columns, returns in every case.
			if (dt == null || dt.Columns.Count == 0 || !isProcessEmptyData && dt.Rows.Count == 0)
				return;
			// This calls the extension directly, so it goes through the same IsCommon check and
			// cache as GetSqlMapper.
			var mapper = GetColumnMapper(zrCode, fc);
			if (mapper.NotHasItem())
				return;
			foreach (var item in mapper)
			{
				// A pair is skipped when its alias already names a column, because renaming onto
				// an existing name would throw DuplicateNameException. It is also skipped when the
				// source column is absent. This lets the method run twice on the same table
				// without failing.
				if (dt.Columns.Contains(item.Value) || !dt.Columns.Contains(item.Key))
					continue;
				// The rename changes the caller's DataTable in place; nothing is copied or
				// returned.
				dt.Columns[item.Key].ColumnName = item.Value;
			}
		}

		/// <summary>
		/// Maps column name to description for the active, enabled rows of one code and fc. The
		/// result is cached under zrCode only, and null comes back for non-common codes or when no
		/// rows exist.
		/// </summary>
		public static Dictionary<string, string> GetColumnMapper(this string zrCode, string fc)
		{
			if (!zrCode.IsCommon(fc))
				return null;

			if (ZrCache.Helper.Exists(ZrCache.Domain.CK_ColumnMapper_, zrCode))
				return ZrCache.Helper.Get(ZrCache.Domain.CK_ColumnMapper_, zrCode) as Dictionary<string, string>;

			// Only rows with IsDel=0 and Status=1 take part, so disabled mappings are ignored.
			var sql = $"SELECT ColumnName,Description FROM T_CK_CurrencyPrivateColumnExplan WHERE ZRCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}' AND IsDel=0 AND Status=1";
			var dt = Runtime.SQLObbeVik.QueryTable(sql);
			if (dt.NotHasRows())
				return null;

			// Column 0 becomes the key and column 1 the value. ToDictionary throws
			// ArgumentException if two active rows share a ColumnName.
			var dic = dt.AsEnumerable().ToDictionary(x => x[0].ToString(), x => x[1].ToString());
			ZrCache.Helper.Set(ZrCache.Domain.CK_ColumnMapper_, zrCode, dic, 60 * 30);
			return dic;
		}

		#endregion

		/// <summary>
		/// 委托ID获取委托Guid
		/// </summary>
		/// <param name="trustID"></param>
		/// <param name="zrCode"></param>
		/// <returns></returns>
		public static string GetTrustGuid(this string trustID, string zrCode, string fc)
		{
			// Only trustID and zrCode are checked; fc goes into the query unchecked.
			if (trustID.IsBlank() || zrCode.IsBlank())
			{
				throw new Exception("参数不能为空 GetTrustGuid");
			}

			// The key is trustID followed directly by zrCode, with no separator and without fc. It
			// lives in the Trust_TrustGuid_ domain, which GetTrustGuidBySampleGuid and
			// GetTrustGuidBySampleID also use.
			if (ZrCache.Helper.Exists(ZrCache.Domain.Trust_TrustGuid_, trustID + zrCode))
				return ZrCache.Helper.Get(ZrCache.Domain.Trust_TrustGuid_, trustID + zrCode).ObjectToString();

			// DISTINCT folds the rows of all samples under one commission into one value. More
			// than one row here therefore means the commission has several different TrustGuid
			// values.
			var dt = Runtime.SQLObbeVik.QueryTableWithArrayByte($"SELECT DISTINCT TrustGuid FROM T_CK_CheckCommonInfo WHERE TrustID='{trustID.SqlSafe()}' AND ZRCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}' AND IsDel=0");
			if (dt.NotHasRows())
				throw new Exception("没有数据 GetTrustGuid");

			// Two or more distinct guids throw rather than picking one.
			if (dt.Rows.Count > 1)
				throw new Exception("数据异常 GetTrustGuid");

			// A row that exists but holds NULL also throws, so a null guid never reaches the
			// cache.
			if (dt.Rows[0][0] == null || dt.Rows[0][0] == DBNull.Value)
				throw new Exception("数据异常 GetTrustGuid 结果为 null");

			var result = dt.Rows[0][0].ToString();
			ZrCache.Helper.Set(ZrCache.Domain.Trust_TrustGuid_, trustID + zrCode, result, 60 * 30);
			return result;
		}

		/// <summary>
		/// 样品 Guid 获取委托Guid
		/// </summary>
		/// <param name="sampleGuid"></param>
		/// <param name="zrCode"></param>
		/// <returns></returns>
		public static string GetTrustGuidBySampleGuid(this string sampleGuid)
		{
			// A GUID in hyphenated form is 36 characters long. Only the length is checked, not the
			// format.
			if (sampleGuid.IsBlank() || sampleGuid.Length != 36)
			{
				throw new Exception("GetTrustGuidBySampleGuid 参数不正确");
			}

			// The sample guid alone is the key, in the same domain the ID-based lookups use with
			// their concatenated keys.
			if (ZrCache.Helper.Exists(ZrCache.Domain.Trust_TrustGuid_, sampleGuid))
				return ZrCache.Helper.Get(ZrCache.Domain.Trust_TrustGuid_, sampleGuid).ObjectToString();

			// Unlike the ID-based lookups, this query has no IsDel, ZRCode or FC filter. A deleted
			// duplicate row therefore counts toward the more-than-one check below.
			var dt = Runtime.SQLObbeVik.QueryTableWithArrayByte($"SELECT TrustGuid FROM T_CK_CheckCommonInfo WHERE SampleGuid='{sampleGuid.SqlSafe()}'");
			if (dt.NotHasRows())
				throw new Exception("没有数据 GetTrustGuidBySampleGuid");

			if (dt.Rows.Count > 1)
				throw new Exception("数据异常 GetTrustGuidBySampleGuid");

			if (dt.Rows[0][0] == null || dt.Rows[0][0] == DBNull.Value)
				throw new Exception("数据异常 GetTrustGuidBySampleGuid 结果为 null");

			var result = dt.Rows[0][0].ToString();
			ZrCache.Helper.Set(ZrCache.Domain.Trust_TrustGuid_, sampleGuid, result, 60 * 30);
			return result;
		}

		/// <summary>
		/// 样品编号 获取委托Guid
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="zrCode"></param>
		/// <returns></returns>
		public static string GetTrustGuidBySampleID(this string sampleID, string zrCode, string fc)
		{
			// Same contract as GetTrustGuid, but it starts from a sample number. The message text
			// is shared with GetTrustGuid.
			if (sampleID.IsBlank() || zrCode.IsBlank())
			{
				throw new Exception("参数不能为空 GetTrustGuid");
			}

			// The key is sampleID + zrCode in the Trust_TrustGuid_ domain, which GetTrustGuid also
			// fills with trustID + zrCode. A sample number and a commission number with the same
			// text and code read the same entry.
			if (ZrCache.Helper.Exists(ZrCache.Domain.Trust_TrustGuid_, sampleID + zrCode))
				return ZrCache.Helper.Get(ZrCache.Domain.Trust_TrustGuid_, sampleID + zrCode).ObjectToString();

			// DISTINCT plus the row-count check below means this throws unless exactly one
			// non-null TrustGuid is found.
			var dt = Runtime.SQLObbeVik.QueryTableWithArrayByte($"SELECT DISTINCT TrustGuid FROM T_CK_CheckCommonInfo WHERE SampleID='{sampleID.SqlSafe()}' AND ZRCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}' AND IsDel=0");
			if (dt.NotHasRows())
				throw new Exception("没有数据 GetTrustGuid");

			if (dt.Rows.Count > 1)
				throw new Exception("数据异常 GetTrustGuid");

			if (dt.Rows[0][0] == null || dt.Rows[0][0] == DBNull.Value)
				throw new Exception("数据异常 GetTrustGuid 结果为 null");

			var result = dt.Rows[0][0].ToString();
			ZrCache.Helper.Set(ZrCache.Domain.Trust_TrustGuid_, sampleID + zrCode, result, 60 * 30);
			return result;
		}


		/// <summary>
		/// 获取此委托下的所有样品编号
		/// </summary>
		/// <param name="trustID"></param>
		/// <returns></returns>
		public static string GetSampleIDs(this string trustID, string zrCode, string fc)
		{
			// The stored procedure takes its arguments in the order trustID, fc, zrCode, with fc
			// before zrCode. Its single value is converted to a string, and nothing is cached.
			return Runtime.SQLObbeVik.GetSingle($"EXEC p_getSampleIDs '{trustID.SqlSafe()}','{fc.SqlSafe()}','{zrCode.SqlSafe()}'").ObjectToString();
		}

		/// <summary>
		/// 获取样品的Guid
		/// </summary>
		/// <param name="id"></param>
		/// <param name="zrCode"></param>
		/// <returns></returns>
		public static string GetSampleGuid(this string sampleID, string zrCode, string fc)
		{
			if (string.IsNullOrEmpty(sampleID) || string.IsNullOrEmpty(zrCode))
			{
				throw new Exception("参数不能为空 GetSampleGuid");
			}
			// The first column of the first row is returned as a string. No uniqueness check is
			// made, unlike the TrustGuid lookups.
			return Runtime.SQLObbeVik.GetSingle($"SELECT SampleGuid FROM T_CK_CheckCommonInfo WHERE SampleID='{sampleID.SqlSafe()}' AND ZRCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}' AND IsDel=0").ObjectToString();
		}

		/// <summary>
		/// 委托类型
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="zrCode"></param>
		/// <returns></returns>
		public static bratalinEnum.TrustTagEnum SampleTrustTag(this string sampleID, string zrCode, string fc)
		{
			if (string.IsNullOrEmpty(sampleID) || string.IsNullOrEmpty(zrCode))
			{
				throw new Exception("参数不能为空 SampleTrustTag");
			}
			// The integer is cast straight to TrustTagEnum. A cast does not check the value, so
			// any stored number, even one with no named member, comes back as is.
			var result = Runtime.SQLObbeVik.GetSingle($"SELECT TrustTag FROM T_CK_CheckCommonInfo WHERE SampleID='{sampleID.SqlSafe()}' AND ZRCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}' AND IsDel=0").ObjectToInt();
			return (bratalinEnum.TrustTagEnum)result;
		}

		/// <summary>
		/// 是否创建样本号
		/// </summary>
		/// <param name="sampleGuid"></param>
		/// <param name="zrCode"></param>
		/// <param name="fc">检测类别编号，库区分</param>
		/// <returns></returns>
		public static bool IsAlreadyCreateSTID(this string sampleGuid, string zrCode, string fc)
		{
			if (string.IsNullOrEmpty(sampleGuid) || string.IsNullOrEmpty(zrCode))
			{
				throw new Exception("参数不能为空 SampleTrustTag");
			}

			// Unlike the TrustGuid keys, this key includes fc.
			var key = sampleGuid + zrCode + fc;
			if (ZrCache.Helper.Exists(ZrCache.Domain.IsAlreadyCreateSTID, key))
				return ZrCache.Helper.Get(ZrCache.Domain.IsAlreadyCreateSTID, key).ObjectToBool();

			// A TrustTag above zero is taken to mean the sample number has been created. Zero or a
			// negative value means it has not.
			var result = Runtime.SQLObbeVik.GetSingle($"SELECT TrustTag FROM T_CK_CheckCommonInfo WHERE SampleGuid='{sampleGuid.SqlSafe()}' AND ZRCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}' AND IsDel=0").ObjectToInt();
			var data = result > 0;
			// This entry is cached with a lifetime of 10 instead of 60 * 30, so a change to
			// TrustTag is seen again much sooner.
			ZrCache.Helper.Set(ZrCache.Domain.IsAlreadyCreateSTID, key, data, 10);
			return result > 0;
		}

		/// <summary>
		/// 委托编号对应的样品数组
		/// </summary>
		/// <param name="trustID"></param>
		/// <param name="zrCode"></param>
		/// <param name="fc">检测类别编号，库区分</param>
		/// <returns></returns>
		public static List<string> TrustID2SampleIDs(this string trustID, string zrCode, string fc)
		{
			// A null result means the commission has no active samples, or the guard in
			// TrustID2SampleIDArray returned early. Either way it is passed on as null rather than
			// as an empty list.
			var sampleIDs = TrustID2SampleIDArray(trustID, zrCode, fc);
			if (sampleIDs == null)
				return null;

			return sampleIDs.ToList();
		}
		/// <summary>
		/// 委托编号对应的样品数组
		/// </summary>
		/// <param name="trustID"></param>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <param name="checkParams"></param>
		/// <returns></returns>
		public static string[] TrustID2SampleIDArray(this string trustID, string zrCode, string fc, bool checkParams = true)
		{
			// && binds before ||, so a blank zrCode returns null whatever checkParams is. A blank
			// trustID returns null only when checkParams is false. With the default true, an empty
			// trustID or fc reaches the throw below.
			if (!checkParams && trustID.IsBlank() || zrCode.IsBlank())
			{
				return null;
			}

			if (string.IsNullOrEmpty(trustID) || string.IsNullOrEmpty(zrCode) || string.IsNullOrEmpty(fc))
			{
				throw new Exception("参数不能为空 TrustID2SampleIDs");
			}

			// There is no ORDER BY, so the order of the returned sample numbers is whatever the
			// database yields.
			var dt = Runtime.SQLObbeVik.QueryTable($"SELECT SampleID FROM T_CK_CheckCommonInfo WHERE IsDel=0 AND ZRCode='{zrCode.SqlSafe()}' AND TrustID='{trustID.SqlSafe()}' AND FC='{fc.SqlSafe()}'");
			if (dt == null || dt.Rows.Count == 0) return null;
			// Field<string> turns a NULL SampleID into a null element instead of throwing.
			return dt.AsEnumerable().Select(d => d.Field<string>("SampleID")).ToArray();
		}

		/// <summary>
		/// 检验编号对应的样品数组
		/// </summary>
		/// <param name="InspectID"></param>
		/// <param name="fc"></param>
		/// <param name="checkParams"></param>
		/// <returns></returns>
		public static string[] InspectID2SampleIDArray(this string InspectID, string fc, bool checkParams = true)
		{
			// Here checkParams does guard InspectID alone. There is no zrCode at all, so samples
			// of every code under the inspection number are returned.
			if (!checkParams && InspectID.IsBlank())
			{
				return null;
			}

			if (string.IsNullOrEmpty(InspectID) || string.IsNullOrEmpty(fc))
			{
				throw new Exception("参数不能为空 InspectID2SampleIDs");
			}

			var dt = Runtime.SQLObbeVik.QueryTable($"SELECT SampleID FROM T_CK_CheckCommonInfo WHERE IsDel=0  AND InspectID='{InspectID.SqlSafe()}' AND FC='{fc.SqlSafe()}'");
			if (dt == null || dt.Rows.Count == 0) return null;
			return dt.AsEnumerable().Select(d => d.Field<string>("SampleID")).ToArray();
		}

		/// <summary>
		/// 委托编号获取样品编号
		/// </summary>
		/// <param name="trustID"></param>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <returns></returns>
		public static string TrustID2SampleID(this string trustID, string zrCode, string fc)
		{
			if (string.IsNullOrEmpty(trustID) || string.IsNullOrEmpty(zrCode))
			{
				throw new Exception("参数不能为空 TrustID2SampleID");
			}
			// TOP 1 has no ORDER BY, so for a commission with several samples, which sample comes
			// back is up to the database.
			return Runtime.SQLObbeVik.GetSingle($"SELECT TOP 1 SampleID FROM T_CK_CheckCommonInfo WHERE IsDel=0 AND ZRCode='{zrCode.SqlSafe()}' AND TrustID='{trustID.SqlSafe()}' AND FC='{fc.SqlSafe()}'").ObjectToString();
		}

		/// <summary>
		/// 当前委托是否是 单样单检
		/// </summary>
		/// <param name="trustID"></param>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <returns></returns>
		public static bool IsSingleTrustSingleSample(this string trustID, string zrCode, string fc)
		{
			if (string.IsNullOrEmpty(trustID) || string.IsNullOrEmpty(zrCode))
			{
				throw new Exception("参数不能为空 TrustID.IsSingleTrustSingleSample");
			}
			// The count covers active rows of this code and fc, so true means exactly one sample.
			// Zero samples also give false.
			var data = Runtime.SQLObbeVik.GetSingle($"SELECT COUNT(*) FROM T_CK_CheckCommonInfo WHERE IsDel=0 AND ZRCode='{zrCode.SqlSafe()}' AND TrustID='{trustID.SqlSafe()}' AND FC='{fc.SqlSafe()}'").ObjectToInt();
			return data == 1;
		}

		/// <summary>
		/// 是否正式报告
		/// </summary>
		/// <param name="trustID"></param>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <returns></returns>
		public static bool IsModifyReport(this string trustID, string zrCode, string fc)
		{
			if (string.IsNullOrEmpty(trustID) || string.IsNullOrEmpty(zrCode))
			{
				throw new Exception("参数不能为空 TrustID.IsModifyReport");
			}
			// The flag on the commission row is checked first. Only when it is false or missing is
			// the modify-apply table consulted, where any matching active row gives true.
			var data = Runtime.SQLObbeVik.GetSingle($"SELECT IsModifyReport FROM T_CK_CheckCommonInfo WHERE TrustID='{trustID.SqlSafe()}' AND FC='{fc.SqlSafe()}' AND IsDel=0 AND ZRCode='{zrCode.SqlSafe()}' ").ObjectToBool();
			if (data) return true;
			return Runtime.SQLObbeVik.GetSingle($"SELECT 1 FROM T_RP_ReportModify_Apply WHERE TrustID='{trustID.SqlSafe()}' AND FC='{fc.SqlSafe()}' AND IsDel=0 AND ZRCode='{zrCode.SqlSafe()}' ").ObjectToBool();
		}

		/// <summary>
		/// 样品检测类别是否是附件检管
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <returns></returns>
		public static bool IsJalleLor(this string sampleID, string zrCode, string fc)
		{
			if (string.IsNullOrEmpty(sampleID) || string.IsNullOrEmpty(zrCode))
			{
				throw new Exception("参数不能为空 IsJalleLor");
			}
			// CheckKind is matched as a string against ApplicationData.JalleLorJianCheLeiBie with
			// an exact comparison. A missing row gives null and so false.
			var type = Runtime.SQLObbeVik.GetSingle($"SELECT CheckKind FROM T_CK_CheckCommonInfo WHERE IsDel=0 AND ZRCode='{zrCode.SqlSafe()}' AND SampleID='{sampleID.SqlSafe()}' AND FC='{fc.SqlSafe()}'");

			if (type != null && Array.IndexOf(ApplicationData.JalleLorJianCheLeiBie, type.ToString()) > -1) return true;
			return false;
		}

		/// <summary>
		/// 样品检测类别是否使用自定义二维码
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <returns></returns>
		public static bool IsCustomQRCode(this string sampleID, string zrCode, string fc)
		{
			if (string.IsNullOrEmpty(sampleID) || string.IsNullOrEmpty(zrCode))
			{
				throw new Exception("参数不能为空 IsCustomQRCode");
			}
			// Same lookup as IsJalleLor, but matched against
			// ApplicationData.CustomQRCodeJianCheLeiBie.
			var type = Runtime.SQLObbeVik.GetSingle($"SELECT CheckKind FROM T_CK_CheckCommonInfo WHERE IsDel=0 AND ZRCode='{zrCode.SqlSafe()}' AND SampleID='{sampleID.SqlSafe()}' AND FC='{fc.SqlSafe()}'");

			if (type != null && Array.IndexOf(ApplicationData.CustomQRCodeJianCheLeiBie, type.ToString()) > -1) return true;
			return false;
		}

		/// <summary>
		/// 委托的检测类别是否是附件检管
		/// </summary>
		/// <param name="trustID"></param>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <returns></returns>
		public static bool IsJalleLorForTrustID(this string trustID, string zrCode, string fc)
		{
			if (string.IsNullOrEmpty(trustID) || string.IsNullOrEmpty(zrCode))
			{
				throw new Exception("参数不能为空 IsJalleLor");
			}

			// TOP 1 without ORDER BY means the CheckKind of one arbitrary sample under the
			// commission decides the answer for the whole commission.
			var type = Runtime.SQLObbeVik.GetSingle($"SELECT TOP 1 CheckKind FROM T_CK_CheckCommonInfo WHERE IsDel=0 AND ZRCode='{zrCode.SqlSafe()}' AND TrustID='{trustID.SqlSafe()}' AND FC='{fc.SqlSafe()}'");
			if (type != null && Array.IndexOf(ApplicationData.JalleLorJianCheLeiBie, type.ToString()) > -1) return true;
			return false;
		}

		/// <summary>
		/// 样品编号获取委托编号
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <param name="checkParams"></param>
		/// <returns></returns>
		public static string SampleID2TrustID(this string sampleID, string zrCode, string fc, bool checkParams = true)
		{
			// This uses the same precedence as TrustID2SampleIDArray. A blank zrCode returns null;
			// a blank sampleID returns null only when checkParams is false.
			if (!checkParams && sampleID.IsBlank() || zrCode.IsBlank())
			{
				return null;
			}

			if (string.IsNullOrEmpty(sampleID) || string.IsNullOrEmpty(zrCode) || string.IsNullOrEmpty(fc))
			{
				throw new Exception("参数不能为空 SampleID2TrustID");
			}
			return Runtime.SQLObbeVik.GetSingle($"SELECT TrustID FROM T_CK_CheckCommonInfo WHERE IsDel=0 AND ZRCode='{zrCode.SqlSafe()}' AND SampleID='{sampleID.SqlSafe()}' AND FC='{fc.SqlSafe()}'").ObjectToString();
		}

		/// <summary>
		/// 样品编号获取委托下的所有样品
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <returns></returns>
		public static string[] SampleID2SampleIDs(this string sampleID, string zrCode, string fc)
		{
			if (string.IsNullOrEmpty(sampleID) || string.IsNullOrEmpty(zrCode))
			{
				throw new Exception("参数不能为空 SampleID2SampleIDs");
			}
			// The subquery finds the commission of the given sample, and the outer query lists
			// every active sample of that commission, including the given one. A sample number
			// with no active row produces no rows and throws below.
			var dt = Runtime.SQLObbeVik.QueryTable($"SELECT SampleID FROM T_CK_CheckCommonInfo WHERE IsDel=0 AND ZRCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}' AND TrustID=(SELECT TOP 1 TrustID FROM T_CK_CheckCommonInfo WHERE SampleID='{sampleID.SqlSafe()}' AND IsDel=0 AND ZRCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}')");
			if (dt.NotHasRows())
				throw new Exception("数据异常 SampleID2SampleIDs：" + sampleID);
			return dt.AsEnumerable().Select(d => d.Field<string>("SampleID")).ToArray();
		}

		/// <summary>
		/// 获取样品信息
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="zrCode"></param>
		/// <param name="ageDay"></param>
		/// <param name="fc"></param>
		/// <returns>注意：数据异常会抛出异常</returns>
		public static SampleInfo GetSampleInfo(this string sampleID, string zrCode, string ageDay, string fc)
		{
			if (string.IsNullOrEmpty(sampleID) || string.IsNullOrEmpty(zrCode))
			{
				throw new Exception("参数不能为空 GetSampleInfo");
			}

			// The b.IsDel=0 condition in WHERE rejects rows where no flow record matched. A sample
			// without an active T_CK_CheckFlowInfo row therefore yields no data and throws,
			// despite the LEFT JOIN.
			var sql = $"SELECT a.TrustID,a.ReportID,a.RecordID,b.AllFlow,b.CurrentFlow,b.CurrentStep FROM [dbo].[T_CK_CheckCommonInfo] a LEFT JOIN T_CK_CheckFlowInfo b ON a.SampleID=b.SampleID AND a.FC=b.FC WHERE a.IsDel=0 AND b.IsDel=0 AND a.ZRCode='{zrCode.SqlSafe()}' AND a.SampleID='{sampleID.SqlSafe()}' AND a.FC='{fc.SqlSafe()}'";
			var dt = Runtime.SQLObbeVik.QueryTable(sql);
			if (dt == null || dt.Rows.Count == 0)
				throw new Exception("没有获取到数据 GetSampleInfo ");
			// More than one row, for example two active flow rows for one sample, throws instead
			// of choosing one.
			if (dt.Rows.Count > 1)
				throw new Exception("获取到的数量大于1 GetSampleInfo ");
			var sampleKeyInfo = new SampleKeyInfo()
			{
				ZRCode = zrCode,
				SampleID = sampleID,
				TrustID = dt.Rows[0]["TrustID"].ToString(),
				ReportID = dt.Rows[0]["ReportID"].ToString(),
				RecordID = dt.Rows[0]["RecordID"].ToString()
			};
			// AllAgeDay is null when AllFlow is blank. NowAgeDay prefers the ageDay argument and
			// falls back to CurrentFlow only when ageDay is null or empty.
			var sampleFlowInfo = new SampleFlowInfo()
			{
				AllAgeDay = dt.Rows[0]["AllFlow"].ToString().AllAgeDayToArray(),
				NowAgeDay = string.IsNullOrEmpty(ageDay) ? dt.Rows[0]["CurrentFlow"].ToString() : ageDay,
				Step = dt.Rows[0]["CurrentStep"].ToString()
			};
			var sampleInfo = new SampleInfo()
			{
				SampleKeyInfo = sampleKeyInfo,
				SampleFlowInfo = sampleFlowInfo
			};
			return sampleInfo;
		}

		/// <summary>
		/// 根据DGS获取得到SampleKeyInfo
		/// </summary>
		/// <param name="dgv"></param>
		/// <param name="isGetRecordID"></param>
		/// <param name="fc"></param>
		/// <returns></returns>
		public static SampleKeyInfo GetSampleKeyInfo(this DataGridViewRow dgv, bool isGetRecordID, string fc)
		{
			// The cells are read by fixed column names, and the name cell by the header text in
			// ApplicationData.JCTreeItemHeaderText. Calling ToString on a null cell value throws
			// NullReferenceException.
			var sampleKeyInfo = new SampleKeyInfo()
			{
				ZRCode = dgv.Cells["ZrCode"].Value.ToString(),
				Name = dgv.Cells[ApplicationData.JCTreeItemHeaderText].Value.ToString(),
				TrustID = dgv.Cells["委托编号"].Value.ToString(),
				SampleID = dgv.Cells["样品编号"].Value.ToString(),
				ReportID = dgv.Cells["报告编号"].Value.ToString()
			};
			// RecordID is looked up only on request, and GetRecordID gives null whenever
			// ApplicationData.IsUsingRecordID is off.
			if (isGetRecordID)
				sampleKeyInfo.RecordID = GetRecordID(sampleKeyInfo.ZRCode, sampleKeyInfo.SampleID, fc);
			return sampleKeyInfo;
		}

		/// <summary>
		/// 检测代表数组的样品中是否有样品到报告及之后的检测步骤
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <returns></returns>
		public static bool SampleIsOnReport(this string[] sampleID, string zrCode, string fc)
		{
			// A null or empty array, or a blank zrCode or fc, throws before any SQL is built.
			if (sampleID.NotHasItem() || zrCode.IsBlank() || fc.IsBlank())
			{
				throw new Exception("SampleIsOnReport 参数未完整。");
			}

			/*
				判断依据：
				1.龄期：CurrentFlow 是 AllFlow 的第一个且 步骤 CurrentStep=报告
				2.非龄期 CurrentStep=报告
				3.龄期：CurrentFlow 包含在 AllFlow 中且不在第一个，表示是报告及其之后的阶段了
			*/
			var sbSql = new StringBuilder();
			// The IN list joins the escaped IDs with "','", so {"S1","S2"} becomes IN('S1','S2').
			// The three branches below then test each sample's flow row. Equal texts at step 报告 is
			// the first branch. A blank AllFlow at 报告 is the second. The third is a CurrentFlow
			// found in AllFlow past character 3: for an AllFlow text such as 28,56, CurrentFlow 56
			// is found at position 4 and counts, while 28 at position 1 does not.
			sbSql.Append("WITH temp AS(")
				.Append("SELECT SampleID,AllFlow,CurrentFlow,CurrentStep FROM T_CK_CheckFlowInfo")
				.AppendFormat(" WHERE SampleID IN('{0}')", string.Join("','", sampleID.Select(x => x.SqlSafe())))
				.AppendFormat(" AND ZRCode='{0}' AND fc='{1}' AND IsDel=0", zrCode.SqlSafe(), fc.SqlSafe())
				.Append("),temp1 as(")
				.Append(" SELECT 1 cc FROM temp WHERE ISNULL(AllFlow, '')!='' AND CurrentFlow=AllFlow AND CurrentStep='报告' UNION ALL")
				.Append(" SELECT 1 cc FROM temp WHERE ISNULL(AllFlow, '')='' AND CurrentStep='报告' UNION ALL")
				.Append(" SELECT 1 cc FROM temp WHERE ISNULL(AllFlow, '')!='' AND CHARINDEX(CurrentFlow, AllFlow)>3")
				.Append(" ) SELECT TOP 1 cc FROM temp1");

			// TOP 1 cc yields 1 when any branch matched and no row otherwise, so a non-blank
			// result means at least one sample qualifies.
			var result = Runtime.SQLObbeVik.GetSingle(sbSql.ToString()).ObjectToString();
			return result.IsNotBlank();
		}

		/// <summary>
		/// 检测委托编号对应的样品中是否有样品到报告及之后的检测步骤
		/// 龄期评定可能会有报告但委托没有
		/// </summary>
		/// <param name="trustID"></param>
		/// <returns></returns>
		public static bool SampleIsOnReportByTrustID(this string trustID, string zrCode, string fc)
		{
			if (trustID.IsBlank() || zrCode.IsBlank() || fc.IsBlank())
			{
				throw new Exception("SampleIsOnReportByTrustID 参数未完整。");
			}

			/*
				判断依据：
				1.龄期：CurrentFlow 是 AllFlow 的第一个且 步骤 CurrentStep=报告
				2.非龄期 CurrentStep=报告
				3.龄期：CurrentFlow 包含在 AllFlow 中且不在第一个，表示是报告及其之后的阶段了
			*/
			var sbSql = new StringBuilder();
			// The same three tests as SampleIsOnReport. Here the samples are selected by joining
			// to the common-info rows of the commission, and the join also requires IsDel to match
			// between the two tables.
			sbSql.Append("WITH temp AS(")
				.Append("SELECT a.SampleID,a.AllFlow,a.CurrentFlow,a.CurrentStep FROM T_CK_CheckFlowInfo a")
				.Append(" LEFT JOIN  T_CK_CheckCommonInfo b on a.SampleID=b.SampleID AND a.FC=b.FC AND a.ZRCode=b.ZRCode AND a.IsDel=b.IsDel")
				.AppendFormat(" WHERE b.TrustID='{0}'", trustID.SqlSafe())
				.AppendFormat(" AND b.ZRCode='{0}' AND b.FC='{1}' AND b.IsDel=0", zrCode.SqlSafe(), fc.SqlSafe())
				.Append("),temp1 as(")
				.Append(" SELECT 1 cc FROM temp WHERE ISNULL(AllFlow, '')!='' AND CurrentFlow=AllFlow AND CurrentStep='报告' UNION ALL")
				.Append(" SELECT 1 cc FROM temp WHERE ISNULL(AllFlow, '')='' AND CurrentStep='报告' UNION ALL")
				.Append(" SELECT 1 cc FROM temp WHERE ISNULL(AllFlow, '')!='' AND CHARINDEX(CurrentFlow, AllFlow)>3")
				.Append(" ) SELECT TOP 1 cc FROM temp1");

			var result = Runtime.SQLObbeVik.GetSingle(sbSql.ToString()).ObjectToString();
			return result.IsNotBlank();
		}

		/// <summary>
		/// 检测样品的当前阶段是否为审核和批准阶段
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <returns></returns>
		public static bool SampleIsOnApprove(this string sampleID, string zrCode, string fc)
		{
			// StepIsApprove throws on a blank step, so a sample without an active flow row ends in
			// ArgumentNullException. Only a CurrentStep of exactly 批准 returns true.
			var nowStep = Runtime.SQLObbeVik.GetSingle($"SELECT CurrentStep FROM T_CK_CheckFlowInfo WHERE IsDel=0 AND ZrCode='{zrCode.SqlSafe()}' AND SampleID='{sampleID.SqlSafe()}' AND FC='{fc.SqlSafe()}'").ObjectToString();
			return StepIsApprove(nowStep);
		}

		/// <summary>
		/// 样品是否检测结束
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <returns></returns>
		public static bool SampleIsEnd(this string sampleID, string zrCode, string fc)
		{
			// The column order matters: the call below reads index 2 as CurrentStep, 1 as
			// CurrentFlow and 0 as AllFlow.
			var dt = Runtime.SQLObbeVik.QueryTable($"SELECT AllFlow,CurrentFlow,CurrentStep FROM T_CK_CheckFlowInfo WHERE IsDel=0 AND ZrCode='{zrCode.SqlSafe()}' AND SampleID='{sampleID.SqlSafe()}' AND FC='{fc.SqlSafe()}'");
			if (dt == null || dt.Rows.Count == 0)
			{
				throw new Exception("SampleIsEnd 找不到数据");
			}

			// Only the first flow row is used, and the step list comes from GetAllStepConfig,
			// which may fall back to the "All" configuration.
			return SampleIsEnd(dt.Rows[0][2].ObjectToString(),
							   GetAllStepConfig(zrCode, fc).AllStep,
							   dt.Rows[0][1].ObjectToString(),
							   dt.Rows[0][0].ObjectToString().AllAgeDayToArray());
		}

		/// <summary>
		/// 检测样品是否检测结束
		/// </summary>
		/// <param name="nowStep"></param>
		/// <param name="allStep"></param>
		/// <param name="nowDay"></param>
		/// <param name="allAgeDay"></param>
		/// <returns></returns>
		public static bool SampleIsEnd(this string nowStep, string[] allStep, string nowDay, string[] allAgeDay)
		{
			// With no age days, or just one, only the step matters. With steps {试验,校核,审核,批准,报告}
			// and nowStep 报告, the index is 4, which equals Length - 1, so the result is true.
			if (allAgeDay == null || allAgeDay.Length < 2)
			{
				return Array.IndexOf(allStep, nowStep) == allStep.Length - 1;
			}
			// With several age days, both the step and the age day must be the last ones. For
			// {7,28}, reaching 报告 on age day 7 gives false; only 报告 on 28 gives true.
			return Array.IndexOf(allStep, nowStep) == allStep.Length - 1
				&& Array.IndexOf(allAgeDay, nowDay) == allAgeDay.Length - 1;
		}

		/// <summary>
		/// 检测某样品对应的记录表编号
		/// </summary>
		/// <param name="zrCode"></param>
		/// <param name="sampleID"></param>
		/// <param name="fc"></param>
		/// <returns></returns>
		private static string GetRecordID(string zrCode, string sampleID, string fc)
		{
			// When the application does not use record numbers, no query is made and null is
			// returned.
			if (!ApplicationData.IsUsingRecordID)
				return null;

			var obj = Runtime.SQLObbeVik.GetSingle($"SELECT RecordID FROM T_CK_CheckCommonInfo WHERE IsDel=0 AND ZrCode='{zrCode.SqlSafe()}' AND SampleID='{sampleID.SqlSafe()}' AND FC='{fc.SqlSafe()}'");
			return obj == null ? null : obj.ToString();
		}

		/// <summary>
		/// 检测某样品是否是支线报告
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <returns></returns>
		public static bool SampleIsBranch(this string sampleID, string zrCode, string fc)
		{
			// A non-empty BranchReportTrunkSampleID marks the sample as a branch report. A missing
			// row counts as not a branch.
			var result = Runtime.SQLObbeVik.GetSingle($"SELECT BranchReportTrunkSampleID FROM T_CK_CheckFlowInfo WHERE IsDel=0 AND ZrCode='{zrCode.SqlSafe()}' AND SampleID='{sampleID.SqlSafe()}' AND FC='{fc.SqlSafe()}'").ObjectToString();
			return !string.IsNullOrEmpty(result);
		}

		/// <summary>
		/// 获取前识别号
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <returns></returns>
		public static string SampleID2OriginalReportID(this string sampleID, string zrCode, string fc)
		{
			// TOP 1 accepts several matching rows, but no row at all throws. A row whose
			// OriginalReportID is NULL is returned through ObjectToString instead of throwing.
			var sql = $"SELECT TOP 1 OriginalReportID FROM T_CK_CheckCommonInfo WHERE IsDel=0 AND ZRCode='{zrCode.SqlSafe()}' AND SampleID='{sampleID.SqlSafe()}' and FC='{fc.SqlSafe()}'";
			var dt = Runtime.SQLObbeVik.QueryTable(sql);
			if (dt.NotHasRows())
				throw new Exception("GetOriginalReportIDBySampleID 没有获取到 OriginalReportID 数据");
			return dt.Rows[0][0].ObjectToString();
		}

		/// <summary>
		/// 获取前识别号
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <returns></returns>
		public static string TrustID2OriginalReportID(this string trustID, string zrCode, string fc)
		{
			// Same as SampleID2OriginalReportID, but keyed by commission. The exception message
			// carries trustID and zrCode.
			var sql = $"SELECT TOP 1 OriginalReportID FROM T_CK_CheckCommonInfo WHERE TrustID='{trustID.SqlSafe()}' AND IsDel=0 AND ZRCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}'";
			var dt = Runtime.SQLObbeVik.QueryTableWithArrayByte(sql);
			if (dt.NotHasRows())
				throw new Exception($"GetOriginalReportIDByTrustID 没有获取到 OriginalReportID 数据，trustID：{trustID}.zrCode：{zrCode}.");
			return dt.Rows[0][0].ObjectToString();
		}

		/// <summary>
		/// 根据样品编号获取报告编号
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="zrCode"></param>
		/// <param name="ageDay"></param>
		public static string SampleID2ReportID(this string sampleID, string zrCode, string ageDay, string fc)
		{
			string sql = null;

			// Without an age day the ReportID stored on the common-info row is used.
			if (ageDay.IsBlank())
			{
				sql = $"SELECT TOP 1 ReportID FROM T_CK_CheckCommonInfo WHERE SampleID='{sampleID.SqlSafe()}' AND ZRCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}' AND IsDel=0";
			}
			else
			{
				// 改为从 T_CK_ReportID 生成的报告编号获取
				sql = $"SELECT TOP 1 ReportID FROM T_CK_ReportID WHERE TrustID=(SELECT TOP 1 TrustID FROM T_CK_CheckCommonInfo WHERE Sampleid='{sampleID.SqlSafe()}' and ZRcode='{zrCode.SqlSafe()}' and FC='{fc.SqlSafe()}' and IsDel=0) AND ZRCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}' AND IsDel=0 AND ISNULL(AgeDay,'')='{ageDay.SqlSafe()}' ORDER BY RowID DESC";
			}

			var newReportID = Runtime.SQLObbeVik.GetSingle(sql).ObjectToString();
			// When the age-day lookup finds nothing, the method calls itself with a null age day.
			// That call takes the first branch, so the recursion goes at most one level deep.
			if (newReportID.IsBlank() && ageDay.IsNotBlank())
				return SampleID2ReportID(sampleID, zrCode, null, fc);
			else
				return newReportID;
		}

		/// <summary>
		/// 根据样品编号获取报告编号
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="zrCode"></param>
		[Obsolete("请调用含龄期的方法", false)]
		public static string SampleID2ReportID(this string sampleID, string zrCode, string fc)
		{
			// Kept for older callers; the Obsolete attribute's false flag makes its use a warning,
			// not an error.
			if (string.IsNullOrEmpty(sampleID) || string.IsNullOrEmpty(zrCode))
			{
				throw new Exception("参数不能为空 SampleID2ReportID");
			}

			return Runtime.SQLObbeVik.GetSingle($"SELECT ReportID FROM T_CK_CheckCommonInfo WHERE IsDel=0 AND ZRCode='{zrCode.SqlSafe()}' AND SampleID='{sampleID.SqlSafe()}' AND FC='{fc.SqlSafe()}'").ObjectToString();
		}

		/// <summary>
		/// 根据委托编号获取报告编号
		/// </summary>
		/// <param name="trustID"></param>
		/// <param name="ageDay"></param>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <returns></returns>
		public static string TrustID2ReportID(this string trustID, string zrCode, string ageDay, string fc)
		{
			// Two statements in one batch. The first reads the newest T_CK_ReportID number for the
			// age day, by RowID DESC. The second reads the common-info ReportID. A null ageDay
			// becomes '' and matches rows whose AgeDay is NULL or empty.
			var sql = $"SELECT TOP 1 ReportID FROM T_CK_ReportID WHERE TrustID='{trustID.SqlSafe()}' AND ZRCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}' AND IsDel=0 AND ISNULL(AgeDay,'')='{ageDay.SqlSafe()}' ORDER BY RowID DESC;"
				+ $"SELECT TOP 1 ReportID FROM T_CK_CheckCommonInfo WHERE TrustID='{trustID.SqlSafe()}' AND ZRCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}' AND IsDel=0";

			var dataSet = Runtime.SQLObbeVik.QueryDataSetWithArrayByte(sql);
			if (dataSet != null)
			{
				// If the first result set has a row, its value is returned even when blank.
				if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
					return dataSet.Tables[0].Rows[0][0].ObjectToString();
				else if (dataSet.Tables.Count == 2
					&& (dataSet.Tables[0].Rows.Count == 0 || dataSet.Tables[0].Rows.Count == 0 && dataSet.Tables[0].Rows[0][0].ObjectToString().IsBlank())
					&& dataSet.Tables[1].Rows.Count > 0
					&& dataSet.Tables[1].Rows[0][0].ObjectToString().IsNotBlank())
				{
					// This is reached only when the first set is empty, there are exactly two
					// sets, and the common-info value is non-blank.
					return dataSet.Tables[1].Rows[0][0].ObjectToString();
				}
			}
			// No number found gives an empty string, not null.
			return string.Empty;
		}

		/// <summary>
		/// 根据样品编号获取报告日期
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <returns></returns>
		public static DateTime SampleIDGetReportDate(this string sampleID, string zrCode, string ageDay, string fc)
		{
			// The column is picked by age day: "28" reads [ReportDate28], while a null or empty
			// age day reads [ReportDate].
			var sql = $"SELECT TOP 1 {QuoteColumn("ReportDate" + ageDay)} FROM T_CK_CheckFlowInfo WHERE SampleID='{sampleID.SqlSafe()}' AND ZRCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}' AND IsDel=0";
			var data = Runtime.SQLObbeVik.GetSingle(sql);
			return data.ObjectToDate();
		}

		/// <summary>
		/// 获取当前龄期和步骤
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <returns></returns>
		public static Tuple<string/*ageDay*/, string/*step*/> SampleIDGetNowAgeDayAndStep(this string sampleID, string zrCode, string fc)
		{
			var sql = $"SELECT CurrentFlow,CurrentStep FROM T_CK_CheckFlowInfo WHERE IsDel=0 AND ZRCode='{zrCode.SqlSafe()}' AND SampleID='{sampleID.SqlSafe()}' and FC='{fc.SqlSafe()}'";
			var dt = Runtime.SQLObbeVik.QueryTable(sql);
			if (dt == null || dt.Rows.Count == 0)
				throw new Exception($"SampleID:{sampleID},ZRCode:{zrCode} 没有获取到 CurrentFlow 数据.");

			// Item1 is CurrentFlow, the age day, and Item2 is CurrentStep, both from the first
			// active flow row. A missing row throws.
			return new Tuple<string, string>(dt.Rows[0]["CurrentFlow"].ObjectToString(), dt.Rows[0]["CurrentStep"].ObjectToString());
		}

		/// <summary>
		/// 获取当前龄期
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <returns></returns>
		public static string SampleIDGetNowAgeDay(this string sampleID, string zrCode, string fc)
		{
			var sql = $"SELECT CurrentFlow FROM T_CK_CheckFlowInfo WHERE IsDel=0 AND ZRCode='{zrCode.SqlSafe()}' AND SampleID='{sampleID.SqlSafe()}' and FC='{fc.SqlSafe()}'";
			var dt = Runtime.SQLObbeVik.QueryTable(sql);
			if (dt == null || dt.Rows.Count == 0)
				throw new Exception($"SampleID:{sampleID},ZRCode:{zrCode} 没有获取到 CurrentFlow 数据.");

			return dt.Rows[0]["CurrentFlow"].ObjectToString();
		}

		/// <summary>
		/// 根据样品编号获取所有龄期
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <returns></returns>
		public static string[] SampleIDGetAllAgeDay(this string sampleID, string zrCode, string fc)
		{
			var sql = $"SELECT AllFlow FROM T_CK_CheckFlowInfo WHERE SampleID='{sampleID.SqlSafe()}' AND ZRCode='{zrCode.SqlSafe()}' AND IsDel=0 AND FC='{fc.SqlSafe()}'";
			var dt = Runtime.SQLObbeVik.QueryTable(sql);
			if (dt == null || dt.Rows.Count == 0)
				throw new Exception($"SampleID:{sampleID},ZRCode:{zrCode} 没有获取到 AllFlow 数据.");
			// A blank AllFlow gives null rather than an empty array, through AllAgeDayToArray.
			return dt.Rows[0]["AllFlow"].ObjectToString().AllAgeDayToArray();
		}

		/// <summary>
		/// 读取支线、附加报告的主报告编号的原始报告编号
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public static string GetOriginalIDForTempReport(this string id)
		{
			// Everything up to and including the first bar is removed: "T01|R01" becomes "R01".
			// string.Replace removes every occurrence of that prefix, not just the first one.
			// Without a bar the whole id is the prefix, and it never appears followed by a bar, so
			// the id comes back unchanged.
			if (id == null) return "";
			var array = id.Split('|');
			return id.Replace(array[0] + "|", "");
		}

		/// <summary>
		/// 若识别号含有‘ | ’符号，则返回分割后的原识别号
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public static string GetOriginalIDIfTempReport(this string id)
		{
			if (id == null) return "";
			// Same stripping as GetOriginalIDForTempReport, but ids without a bar skip the split.
			if (id.Contains("|"))
			{
				var array = id.Split('|');
				return id.Replace(array[0] + "|", "");
			}
			else
				return id;
		}

		/// <summary>
		/// 替换识别号中的特殊符号‘ | ’符号
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public static string ReplaceIDIfTempReport(this string id)
		{
			if (id == null) return "";
			if (id.Contains("|"))
			{
				// Every bar is replaced, so "A|B|C" becomes "A_B_C".
				return id.Replace("|", "_");
			}
			else
				return id;
		}

		/// <summary>
		/// 获取检测日期
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <returns></returns>
		public static DateTime? GetSampleCheckDateEnd(this string sampleID, string zrCode, string fc, string ageDay)
		{
			// The column is chosen as CheckDateEnd plus the age day, the same way as ReportDate
			// above.
			var result = Runtime.SQLObbeVik.GetSingle($"SELECT {QuoteColumn("CheckDateEnd" + ageDay)} FROM T_CK_CheckFlowInfo WHERE IsDel=0 AND ZrCode='{zrCode.SqlSafe()}' AND SampleID='{sampleID.SqlSafe()}' AND FC='{fc.SqlSafe()}'");
			// Both a missing row and an empty value give null, so callers can tell "no date" from
			// a real date.
			if (result == null || string.IsNullOrEmpty(result.ToString())) return null;
			return result.ObjectToDate();
		}

		/// <summary>
		/// 根据委托编号获取项目编号
		/// </summary>
		/// <param name="trustID"></param>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <returns></returns>
		public static string GetProjectGuid(this string trustID, string zrCode, string fc)
		{
			// RowID DESC makes the most recently added common-info row of the commission decide
			// the ProjectGuid.
			var sql = $"SELECT TOP 1 ProjectGuid FROM T_CK_CheckCommonInfo WHERE TrustID='{trustID.SqlSafe()}' AND ZRCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}' AND IsDel=0 ORDER BY RowID DESC";
			return Runtime.SQLObbeVik.GetSingle(sql).ObjectToString();
		}

		/// <summary>
		/// 根据样品编号获取当前步骤
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <returns></returns>
		public static string GetNowStep(this string sampleID, string zrCode, string fc, string ageDay)
		{
			var sql = $"SELECT AllFlow,CurrentFlow,CurrentStep FROM T_CK_CheckFlowInfo WHERE SampleID='{sampleID.SqlSafe()}' AND ZRCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}' AND IsDel=0";

			var dt = Runtime.SQLObbeVik.QueryTableWithArrayByte(sql);
			if (dt.NotHasRows())
				throw new Exception($"没有数据：{sampleID} {zrCode}");

			// && binds before ||, so CurrentStep is returned when AllFlow is blank. It is also
			// returned when CurrentFlow and ageDay are both blank.
			if (
				dt.Rows[0]["AllFlow"].ObjectToString().IsBlank() || dt.Rows[0]["CurrentFlow"].ObjectToString().IsBlank() && ageDay.IsBlank())
				return dt.Rows[0]["CurrentStep"].ObjectToString();

			// AllFlow is split with SplitCaesura here, while other methods split it with
			// AllAgeDayToArray.
			var allAgeDay = dt.Rows[0]["AllFlow"].ObjectToString().SplitCaesura();
			var nowAgeDay = dt.Rows[0]["CurrentFlow"].ObjectToString();

			//在 AllFlow 中的序号，
			int index = Array.IndexOf(allAgeDay, nowAgeDay);
			// A CurrentFlow that is not among the age days throws. This includes a blank
			// CurrentFlow when an ageDay was given.
			if (index == -1)
				throw new Exception($"龄期数据异常：{sampleID} {zrCode}");

			// Only the current age day has a live step; any other age day is reported as 报告. With
			// age days 7 and 28 and the sample at 28/试验, ageDay 28 gives 试验 and ageDay 7 gives 报告.
			if (nowAgeDay == ageDay)//当前龄期是要获软件界面操作的步骤
				return dt.Rows[0]["CurrentStep"].ObjectToString();
			else
				return "报告";
		}

		/// <summary>
		/// 获取某委托包括的试验项目的数量总和，以此来控制钻取该委托的样品个数
		/// 20200826 从某委托包括的试验项目数总和改为检测对象个数
		/// </summary>
		/// <param name="TrustID"></param>
		public static int GetTrustCount(this string trustID, string zrCode, string fc)
		{
			if (string.IsNullOrEmpty(trustID) || string.IsNullOrEmpty(zrCode))
			{
				throw new Exception("参数不能为空 GetTrustCount");
			}

			// The key joins trustID, zrCode and fc with no separators, in the Sample_Count_
			// domain.
			var cacheKey = $"{trustID}{zrCode}{fc}";
			if (ZrCache.Helper.Exists(ZrCache.Domain.Sample_Count_, cacheKey))
			{
				// The cached value is unboxed with (int), so only an int may be stored under this
				// domain.
				return (int)ZrCache.Helper.Get(ZrCache.Domain.Sample_Count_, cacheKey);
			}
			else
			{
				var ids = trustID.TrustID2SampleIDArray(zrCode, fc);
				// By default the count is the number of active samples under the commission.
				int checkItemsCount = ids.Length;

				// With a single sample, its Qty column replaces the count.
				if (checkItemsCount == 1)
				{
					var sqlCheckItem = $"SELECT Qty FROM T_CK_CheckCommonInfo WHERE TrustID='{trustID.SqlSafe()}' AND ZRCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}' AND IsDel=0";
					var dtCheckItem = Runtime.SQLObbeVik.QueryTableWithArrayByte(sqlCheckItem);
					if (dtCheckItem.HasRows())
					{
						// Qty is used only when it comes back as int or decimal. A decimal is cast
						// to int, which drops the fraction, so 2.7 becomes 2. DBNull or any other
						// type keeps the count at 1.
						if (dtCheckItem.Rows[0][0].GetType() == typeof(int))
							checkItemsCount = dtCheckItem.Rows[0][0].ObjectToInt();
						else if (dtCheckItem.Rows[0][0].GetType() == typeof(decimal))
							checkItemsCount = (int)dtCheckItem.Rows[0][0].ObjectToDecimal();
					}
				}

				ZrCache.Helper.Set(ZrCache.Domain.Sample_Count_, cacheKey, checkItemsCount, 60 * 30);
				return checkItemsCount;
			}
		}

		public static CheckClassifyEnum TrustID2CheckClassify(this string trustID, string zrCode, string fc)
		{
			// Only zrCode is checked; a blank trustID still queries and caches a result.
			if (string.IsNullOrEmpty(zrCode))
				throw new Exception("没有中润编码");

			// Shares the CK_CheckClassifyEnum_ cache domain with CheckClassify; only the key
			// text differs (code + commission + fc here, code + fc there). The value comes from
			// the commission's row, not from T_CK_CheckClass.
			if (!ZrCache.Helper.Exists(ZrCache.Domain.CK_CheckClassifyEnum_, zrCode + trustID + fc))
			{
				// TOP 1 without ORDER BY takes CheckClassify from one arbitrary active row of the
				// commission, and the integer is cast to the enum without checking.
				var result = Runtime.SQLObbeVik.GetSingle($"select TOP 1 CheckClassify from T_CK_CheckCommonInfo where TrustID='{trustID.SqlSafe()}' AND ZRCode='{zrCode.SqlSafe()}' AND IsDel=0 AND FC='{fc.SqlSafe()}'").ObjectToInt();
				ZrCache.Helper.Set(ZrCache.Domain.CK_CheckClassifyEnum_, zrCode + trustID + fc, result, 60 * 30);
				return (CheckClassifyEnum)result;
			}
			else
			{
				return (CheckClassifyEnum)ZrCache.Helper.Get(ZrCache.Domain.CK_CheckClassifyEnum_, zrCode + trustID + fc).ObjectToInt();
			}
		}

		/// <summary>
		/// 根据委托编号的表
		/// </summary>
		/// <param name="trustID"></param>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <returns></returns>
		public static List<string> TrustID2TableNames(this string trustID, string zrCode, string fc)
		{
			// Blank arguments return null without throwing or caching.
			if (zrCode.IsBlank() || trustID.IsBlank() || fc.IsBlank())
				return null;

			// The key is zrCode + fc + trustID in CK_TableName_, the domain TableNames fills with
			// zrCode + fc.
			if (!ZrCache.Helper.Exists(ZrCache.Domain.CK_TableName_, zrCode + fc + trustID))
			{
				var sql = $"SELECT TableNames FROM T_CK_TDHFCCMC WHERE TrustID='{trustID.SqlSafe()}' AND IsDel=0 AND ZrCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}'";
				var tableNames = Runtime.SQLObbeVik.GetSingle(sql).ObjectToString();
				if (string.IsNullOrEmpty(tableNames))
				{
					// A missing value is cached as null, and the read path below turns that entry
					// back into null.
					ZrCache.Helper.Set(ZrCache.Domain.CK_TableName_, zrCode + fc + trustID, null, 60 * 30);
					return null;
				}
				else
				{
					// Split(',') keeps empty and space-padded entries, so "A, B," gives "A", " B"
					// and "".
					var listTable = tableNames.Split(',').ToList();
					ZrCache.Helper.Set(ZrCache.Domain.CK_TableName_, zrCode + fc + trustID, listTable, 60 * 30);
					// The caller gets the result of Clone, not the list instance that was just
					// cached.
					return listTable.Clone() as List<string>;
				}
			}
			else
			{
				var obj = ZrCache.Helper.Get(ZrCache.Domain.CK_TableName_, zrCode + fc + trustID);
				if (obj == null) return null;
				return obj.Clone() as List<string>;
			}
		}

		/// <summary>
		/// 根据委托编号号获取dll文件名
		/// </summary>
		/// <param name="trustID"></param>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <returns></returns>
		public static string TrustID2DllName(this string trustID, string zrCode, string fc)
		{
			// Blank arguments return null without throwing or caching.
			if (zrCode.IsBlank() || trustID.IsBlank() || fc.IsBlank())
				return null;

			// Shares the CK_DllName_ domain with DllName, keyed with trustID on the end.
			// Unlike DllName, no ".dll" suffix is appended here.
			if (!ZrCache.Helper.Exists(ZrCache.Domain.CK_DllName_, zrCode + fc + trustID))
			{
				var sql = $"SELECT DllFileName FROM T_CK_TDHFCCMC WHERE TrustID='{trustID.SqlSafe()}' AND IsDel=0 AND ZrCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}'";
				var dll = Runtime.SQLObbeVik.GetSingle(sql).ObjectToString();
				if (string.IsNullOrEmpty(dll))
				{
					// A missing DllFileName is cached as null. The read path then returns it
					// through ObjectToString.
					ZrCache.Helper.Set(ZrCache.Domain.CK_DllName_, zrCode + fc + trustID, null, 60 * 30);
					return null;
				}
				else
				{
					ZrCache.Helper.Set(ZrCache.Domain.CK_DllName_, zrCode + fc + trustID, dll, 60 * 30);
					return dll;
				}
			}
			else
			{
				return ZrCache.Helper.Get(ZrCache.Domain.CK_DllName_, zrCode + fc + trustID).ObjectToString();
			}
		}

		/// <summary>
		/// 是否已经检测了
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <returns></returns>
		public static bool IsHadReportDate(this string sampleID, string zrCode, string fc, string ageDay)
		{
			if (string.IsNullOrEmpty(sampleID) || string.IsNullOrEmpty(zrCode))
			{
				throw new Exception("参数不能为空 sampleID.IsHadReportDate");
			}
			// The column is ReportDate plus the age day. Any active row with a non-null date there
			// returns 1, which ObjectToBool turns into true.
			return Runtime.SQLObbeVik.GetSingle($"SELECT 1 FROM T_CK_CheckFlowInfo WHERE SampleID='{sampleID.SqlSafe()}' AND ZRCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}' AND IsDel=0 AND {QuoteColumn("ReportDate" + ageDay.ObjectToString())} IS NOT NULL").ObjectToBool();
		}

		/// <summary>
		/// 是否是第一个龄期且当前步骤是否试验
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <returns></returns>
		public static Tuple<bool, string[]> IsFirstAgeDayAndTrialStep(this string sampleID, string zrCode, string fc)
		{
			if (string.IsNullOrEmpty(sampleID) || string.IsNullOrEmpty(zrCode))
			{
				throw new Exception("参数不能为空 sampleID.IsFirstAgeDayAndTrialStep");
			}

			var dt = Runtime.SQLObbeVik.QueryTableWithArrayByte($"SELECT AllFlow,CurrentFlow,CurrentStep FROM T_CK_CheckFlowInfo WHERE SampleID='{sampleID.SqlSafe()}' AND ZRCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}' AND IsDel=0");
			// No row, or more than one row, throws, so exactly one active flow row is required.
			if (dt.NotHasRows())
				throw new Exception("sampleID.IsFirstAgeDayAndTrialStep 数据异常");
			if (dt.Rows.Count > 1)
				throw new Exception("sampleID.IsFirstAgeDayAndTrialStep 数据异常，行数大于1");
			// StepIsTrial throws on a blank CurrentStep. A step other than 试验 gives (false, null).
			if (!StepIsTrial(dt.Rows[0]["CurrentStep"].ToString()))
				return new Tuple<bool, string[]>(false, null);

			var allFlow = dt.Rows[0]["AllFlow"].ObjectToString();
			var currentFlow = dt.Rows[0]["CurrentFlow"].ObjectToString();

			// A sample without age days counts as being on its first age day, and the array holds
			// one empty string.
			if (allFlow.IsBlank() && currentFlow.IsBlank())
				return new Tuple<bool, string[]>(true, new string[] { "" });

			if (allFlow.IsNotBlank() && currentFlow.IsNotBlank())
			{
				// With AllFlow 7,28 and CurrentFlow 7 the result is (true, {7,28}). With
				// CurrentFlow 28 the result is (false, null).
				var array = allFlow.AllAgeDayToArray();
				if (array[0] == currentFlow)
					return new Tuple<bool, string[]>(true, array);
			}
			return new Tuple<bool, string[]>(false, null);
		}

		/// <summary>
		/// 根据检测编号获取检测项目名称
		/// </summary>
		/// <param name="zrCode"></param>
		/// <param name="classify"></param>
		/// <param name="fc"></param>
		/// <returns></returns>
		public static string GetProjectName(this string sampleID, string zrCode, string fc)
		{
			// Blank arguments return null without throwing or caching.
			if (zrCode.IsBlank() || sampleID.IsBlank() || fc.IsBlank())
				return null;

			if (!ZrCache.Helper.Exists(ZrCache.Domain.ProjectName, zrCode + fc + sampleID))
			{
				var sql = $"SELECT ProjectName FROM T_CK_CheckCommonInfo WHERE SampleID='{sampleID.SqlSafe()}' AND IsDel=0 AND ZrCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}'";
				var dll = Runtime.SQLObbeVik.GetSingle(sql).ObjectToString();
				if (string.IsNullOrEmpty(dll))
				{
					// An empty ProjectName is cached as null, so a sample without a name is not
					// queried again within the cache lifetime.
					ZrCache.Helper.Set(ZrCache.Domain.ProjectName, zrCode + fc + sampleID, null, 60 * 30);
					return null;
				}
				else
				{
					ZrCache.Helper.Set(ZrCache.Domain.ProjectName, zrCode + fc + sampleID, dll, 60 * 30);
					return dll;
				}
			}
			else
			{
				return ZrCache.Helper.Get(ZrCache.Domain.ProjectName, zrCode + fc + sampleID).ObjectToString();
			}
		}

		public static bool SampleIDExists(this string sampleID, string fc)
		{
			// Existence is checked by sample number and fc only, across all codes.
			return Runtime.SQLObbeVik.DataExists("T_CK_CheckCommonInfo", $"SampleID='{sampleID.SqlSafe()}'", $"FC='{fc.SqlSafe()}'", "IsDel=0");
		}

		public static string SampleID2CheckItems(this string sampleID, string zrCode, string fc)
		{
			if (string.IsNullOrEmpty(sampleID) || string.IsNullOrEmpty(zrCode))
			{
				throw new Exception("参数不能为空 SampleID2CheckItems");
			}

			var result = Runtime.SQLObbeVik.GetSingle($"SELECT TOP 1 CheckItems FROM T_CK_CheckCommonInfo WHERE IsDel=0 AND SampleID='{sampleID.SqlSafe()}' AND ZRCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}' ");
			// A missing row and an empty CheckItems both give string.Empty.
			if (result == null || string.IsNullOrEmpty(result.ToString()))
				return string.Empty;
			return result.ToString();
		}

		#region 步骤判断

		/// <summary>
		/// 是不是试验
		/// </summary>
		/// <param name="step"></param>
		/// <returns></returns>
		public static bool StepIsTrial(this string step)
		{
			// A blank step throws, with the step text itself passed as the parameter name. The
			// comparison below is exact and case-sensitive. The other StepIs checks follow the
			// same pattern.
			if (string.IsNullOrWhiteSpace(step))
				throw new ArgumentNullException(step);
			return step == "试验";
		}

		/// <summary>
		/// 当前状态是否是校核
		/// </summary>
		/// <param name="step"></param>
		/// <returns></returns>
		public static bool StepIsProve(this string step)
		{
			if (string.IsNullOrWhiteSpace(step))
				throw new ArgumentNullException(step);
			return step == "校核";
		}

		/// <summary>
		/// 是否是审核步骤
		/// </summary>
		/// <param name="step"></param>
		/// <returns></returns>
		public static bool StepIsAudit(this string step)
		{
			if (string.IsNullOrWhiteSpace(step))
				throw new ArgumentNullException(step);
			return step == "审核";
		}

		/// <summary>
		/// 是否是批准步骤
		/// </summary>
		/// <param name="step"></param>
		/// <returns></returns>
		public static bool StepIsApprove(this string step)
		{
			if (string.IsNullOrWhiteSpace(step))
				throw new ArgumentNullException(step);
			return step == "批准";
		}

		/// <summary>
		/// 是否是报告步骤
		/// </summary>
		/// <param name="step"></param>
		/// <returns></returns>
		public static bool StepIsReport(this string step)
		{
			if (string.IsNullOrWhiteSpace(step))
				throw new ArgumentNullException(step);
			return step == "报告";
		}

		/// <summary>
		/// 是否是批准/报告步骤
		/// </summary>
		/// <param name="step"></param>
		/// <returns></returns>
		public static bool StepIsMoveNextAgeDay(this string step)
		{
			// Any blank step throws here through StepIsApprove, before StepIsReport runs.
			return StepIsApprove(step) || StepIsReport(step);
		}

		/// <summary>
		/// 获取当前阶段的下一个阶段
		/// </summary>
		/// <param name="step"></param>
		/// <returns></returns>
		public static string StepNext(this string step, SampleStepConfig config)
		{
			// A blank step throws before the configuration is read.
			if (string.IsNullOrWhiteSpace(step))
				throw new ArgumentNullException(step);

			// A step not in AllStep gives index -1, and the else branch then returns AllStep[0].
			var index = Array.IndexOf(config.AllStep, step);

			// With steps {试验,校核,审核,批准,报告}, 审核 gives 批准. The last step, 报告, gives
			// config.NextAgeDayFirstStep, the first step on the next age day.
			if (index == config.AllStep.Length - 1)
				return config.NextAgeDayFirstStep;
			else
				return config.AllStep[index + 1];
		}

		/// <summary>
		/// 步骤是否需要加锁，用于判断互斥的状态
		/// 校核、审核、批准、报告
		/// </summary>
		/// <param name="step"></param>
		/// <returns></returns>
		public static bool StepIsNeedLock(this string step)
		{
			// StepIsProve runs first, so a blank step throws from there.
			return StepIsProve(step) || StepIsAudit(step) || StepIsApprove(step) || StepIsReport(step);
		}

		#endregion

		#region 报告个人配置相关

		/// <summary>
		/// 正式报告是否被锁定
		/// </summary>
		/// <param name="trustID"></param>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <returns></returns>
		public static bool ReportIsLocking(this string trustID, string zrCode, string fc)
		{
			var sql = $"SELECT 1 FROM T_CK_LockReport WHERE TrustID='{trustID.SqlSafe()}' AND ZRCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}' AND Status=0 AND IsDel=0";
			// Only an active lock row, Status 0 and not deleted, counts as locked.
			return Runtime.SQLObbeVik.GetSingle(sql).ObjectToInt() == 1;
		}

		/// <summary>
		/// 通过委托ID获取检验编号
		/// </summary>
		/// <param name="TrustID"></param>
		/// <param name="ZRCode"></param>
		/// <param name="FC"></param>
		/// <returns></returns>
		public static string GetInspectID(this string trustID, string zrCode, string fc)
		{
			var sql = $"SELECT InspectID FROM T_CK_CheckCommonInfo WHERE TrustID='{trustID.SqlSafe()}' AND ZRCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}'" + "  AND IsDel=0";
			// Unlike the other lookups, this converts with ToString instead of ObjectToString.
			return Runtime.SQLObbeVik.GetSingle(sql).ToString();
		}

		/// <summary>
		/// 保存正式报告的加锁配置
		/// </summary>
		/// <param name="trustID"></param>
		/// <param name="zrCode"></param>
		/// <param name="ageDay"></param>
		/// <param name="fc"></param>
		/// <param name="reason"></param>
		/// <returns></returns>
		public static string GetReportLockSql(this string trustID, string zrCode, string ageDay, string fc, string reason)
		{
			// The samples come from TrustID2SampleIDArray with checkParams left at true.
			var samples = trustID.TrustID2SampleIDArray(zrCode, fc);
			var ls = new List<string>();
			// One SELECT per sample reads that sample's CheckPersonID column for the given age
			// day. It only matches when CurrentStep is 校核, 审核, 批准 or 报告.
			foreach (var sample in samples)
			{
				//只要某样品遇到一个龄期在步骤中处于校核及之后的，那么就结束
				ls.Add($"SELECT TOP 1 {QuoteColumn("CheckPersonID" + ageDay)} FROM T_CK_CheckFlowInfo WHERE SampleID='{sample.SqlSafe()}' AND ZRCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}' AND IsDel=0 AND CurrentStep IN ('校核','审核','批准','报告') ");
			}
			// All per-sample queries run as one UNION ALL, and only the first returned row is used
			// for RemindUserCode.
			var dt = Runtime.SQLObbeVik.QueryTableWithArrayByte(string.Join(" UNION ALL ", ls));
			// When no sample has reached 校核 or a later step, the caller gets null instead of SQL.
			if (dt.NotHasRows())
				return null;

			var remindUserCode = dt.Rows[0][0].ToString();
			// This is an upsert on the commission. An existing active lock has RemindIndex
			// incremented and Status reset to 0. Otherwise a row is inserted with RemindIndex 1.
			// Placeholder {3}, the current user name, fills both ModifyPerson and LastModifyUser.
			var sql = @"IF EXISTS(SELECT 1 FROM T_CK_LockReport WHERE TrustID='{0}' AND ZRCode='{1}' AND FC='{2}' AND IsDel=0) UPDATE T_CK_LockReport SET RemindIndex=RemindIndex+1,ModifyPerson='{3}',LastModifyUser='{3}',LastModifyDateTime=getdate(),LastModifyMachineInfo='{4}',Status=0,ModifyReason='{5}',RemindUserCode='{6}' WHERE TrustID='{0}' AND ZRCode='{1}' AND FC='{2}' AND IsDel=0 ELSE  INSERT INTO T_CK_LockReport(TrustID,ZRCode,FC,ModifyPerson,LastModifyMachineInfo,ModifyReason,RemindUserCode,Status,RemindIndex,LastModifyUser,LastModifyDateTime) VALUES('{0}','{1}','{2}','{3}','{4}','{5}','{6}',0,1,'{3}',getdate())";
			// The statement is only formatted and returned; the caller must execute it.
			return string.Format(sql, trustID.SqlSafe(), zrCode.SqlSafe(), fc.SqlSafe(), ApplicationData.CurrentUserName.SqlSafe(), ApplicationData.MachineInfo.SqlSafe(), reason.SqlSafe(), remindUserCode.SqlSafe());
		}

		#endregion

		/// <summary>
		/// 是否存在委托编号
		/// </summary>
		/// <param name="trustID"></param>
		/// <param name="fc"></param>
		/// <returns></returns>
		public static bool TrustIDExist(this string trustID, string fc)
		{
			// Existence is checked by commission number and fc only, across all codes.
			return Runtime.SQLObbeVik.DataExists("T_CK_CheckCommonInfo", $"TrustID='{trustID.SqlSafe()}'", $"FC='{fc.SqlSafe()}'", "IsDel=0");
		}

		/// <summary>
		/// 当前用户是否是本检测人的任务
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="zrCode"></param>
		/// <param name="tag"></param>
		/// <param name="ageDay"></param>
		/// <param name="fc"></param>
		/// <returns>-2==配置文件不对，-1=没有任务对象 0=不是我的任务 1=是我的任务</returns>
		public static int IsMyTask(this string sampleID, string zrCode, string tag, string ageDay, string fc)
		{
			// -2 means assignment is turned off for this code and fc, so no task rows are
			// consulted.
			if (!zrCode.IsOpenAssignPerson(fc))
				return -2;

			// WhoTask filters by the current allotment mode, so the same task rows can give
			// different answers under different modes.
			var whoTask = sampleID.WhoTask(zrCode, tag, ageDay, fc);
			if (whoTask == null)
			{
				// In 工程指定试验员 mode, a trial step with no task rows counts as not mine (0) rather
				// than having no task object (-1). A blank tag throws from StepIsTrial.
				if (StepIsTrial(tag) && ApplicationData.ZrTaskAllotClassify == bratalinEnum.ZrTaskAllotClassifyEnum.工程指定试验员)
					return 0;
				else
					return -1;
			}
			// 1 when the current user's code is among the ToUserCode values, otherwise 0. The
			// match is exact.
			return Array.IndexOf(whoTask, ApplicationData.CurrentUserCode) > -1 ? 1 : 0;
		}

		/// <summary>
		/// 获取该步骤的任务对象
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="zrCode"></param>
		/// <param name="tag"></param>
		/// <param name="ageDay"></param>
		/// <param name="fc"></param>
		/// <returns>注意：若个人或系统没有开启分配任务功能，则返回 null</returns>
		public static string[] WhoTask(this string sampleID, string zrCode, string tag, string ageDay, string fc)
		{
			// Placeholders {0}–{3} are sample, code, fc and step tag; {4}, the stage, is filled
			// only in the 逐个阶段指派 branch. Task rows also carry TaskAllotClassify 0, 1 or 2 to
			// match the current allotment mode.
			string sql = "SELECT ToUserCode FROM T_CK_TaskList WHERE IsDel=0 AND IsCancelled=0 AND SampleID='{0}' AND ZRCode='{1}' AND FC='{2}' AND Tag='{3}'";
			/*是否开启步骤复合检测 
             * 步骤分为特殊和非特殊，进一步说就是任务的分类
             * 1)特殊的步骤任务分配，龄期和步骤决定分配给谁
             * 2)非特殊的步骤任务分配只与步骤有关
             */
			if (ApplicationData.ZrTaskAllotClassify == bratalinEnum.ZrTaskAllotClassifyEnum.逐个阶段指派)
			{
				// In stage-by-stage mode the age day is part of the filter, so each age day has
				// its own assignees.
				sql += " AND AgeDay='{4}' AND TaskAllotClassify=0";
				sql = string.Format(sql, sampleID.SqlSafe(), zrCode.SqlSafe(), fc.SqlSafe(), tag.SqlSafe(), ageDay.SqlSafe());
			}
			else if (ApplicationData.ZrTaskAllotClassify == bratalinEnum.ZrTaskAllotClassifyEnum.组长统一指派)
			{
				// In group-leader mode the age day is ignored, and one assignment covers every age
				// day.
				sql += " AND TaskAllotClassify=1";
				sql = string.Format(sql, sampleID.SqlSafe(), zrCode.SqlSafe(), fc.SqlSafe(), tag.SqlSafe());
			}
			else if (ApplicationData.ZrTaskAllotClassify == bratalinEnum.ZrTaskAllotClassifyEnum.工程指定试验员)
			{
				sql += " AND TaskAllotClassify=2";
				sql = string.Format(sql, sampleID.SqlSafe(), zrCode.SqlSafe(), fc.SqlSafe(), tag.SqlSafe());
			}

			// The query runs even when none of the three modes matched.
			var dt = Runtime.SQLObbeVik.QueryTable(sql);
			if (dt == null || dt.Rows.Count == 0) return null;
			// A null ToUserCode becomes a null element.
			return dt.AsEnumerable().Select(d => d.Field<string>("ToUserCode")).ToArray();
		}

		#region 常规配置

		/// <summary>
		/// 获取所有检测阶段
		/// </summary>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <returns></returns>
		public static SampleStepConfig GetAllStepConfig(this string zrCode, string fc)
		{
			// When steps are not configured per code, every code shares the "All" configuration.
			// The empty check below can then fail only when per-code steps are on.
			if (!ApplicationData.SampleStepByZRCode)
				zrCode = "All";

			if (string.IsNullOrEmpty(zrCode))
				throw new Exception("没有中润编码");

			if (!ZrCache.Helper.Exists(ZrCache.Domain.CK_AllStepConfig_, zrCode + fc))
			{
				var allStepSql = new StringBuilder();
				// The two result sets are the ordered enabled steps and the first step of the next
				// age day.
				allStepSql.Append($"select StepType from T_CM_CheckStepSet where IsDel=0 AND Status=1 AND ZRCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}' order by StepOrder;");
				allStepSql.Append($"select StepType from T_CM_CheckFlowNextStep where ZRCode='{zrCode.SqlSafe()}' AND IsDel=0 AND FC='{fc.SqlSafe()}'");
				// The SQL and the database address are logged on each cache miss.
				ZrLog4Net.File.WriteLine("GetAllStepConfig:" + allStepSql.ToString());
				ZrLog4Net.File.WriteLine("GetAllStepConfig:" + Runtime.DBConnInfo.DBAddress);
				var dtStep = Runtime.SQLObbeVik.Query(allStepSql.ToString());

				// A code with incomplete data falls back to "All". For "All" itself it throws, so
				// the recursion stops after one level.
				if (dtStep == null || dtStep.Tables.Count != 2 || dtStep.Tables[0].Rows.Count == 0 || dtStep.Tables[1].Rows.Count == 0)
				{
					if (zrCode == "All")
						throw new Exception($"{zrCode} 没有设置阶段数据或者没有完整。");
					else
						return GetAllStepConfig("All", fc);
				}
				var config = new SampleStepConfig()
				{
					AllStep = dtStep.Tables[0].AsEnumerable().Select(d => d.Field<string>("StepType")).ToArray(),
					NextAgeDayFirstStep = dtStep.Tables[1].Rows[0][0].ObjectToString()
				};
				// A fallback result is cached by the recursive call under "All" + fc only, so a
				// code without its own steps queries again on every call.
				ZrCache.Helper.Set(ZrCache.Domain.CK_AllStepConfig_, zrCode + fc, config, 60 * 30);
				return config;
			}
			else
			{
				ZrLog4Net.File.WriteLine("GetAllStepConfig: 读取缓存");
				return (SampleStepConfig)ZrCache.Helper.Get(ZrCache.Domain.CK_AllStepConfig_, zrCode + fc);
			}
		}

		/// <summary>
		/// 获取所有检测阶段的退回配置
		/// </summary>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <returns></returns>
		public static Dictionary<string, string> GetAllStepConfigForBack(this string zrCode, string fc)
		{
			if (!ApplicationData.SampleStepByZRCode)
				zrCode = "All";

			if (string.IsNullOrEmpty(zrCode))
				throw new Exception("没有中润编码");

			if (!ZrCache.Helper.Exists(ZrCache.Domain.CK_AllStepConfigForBack_, zrCode + fc))
			{
				var allStepSql = new StringBuilder();
				// This query has no Status filter, so disabled steps also get an entry.
				allStepSql.Append($"select StepType,BackStepType from T_CM_CheckStepSet where ZRCode='{zrCode.SqlSafe()}' AND IsDel=0 AND FC='{fc.SqlSafe()}' order by StepOrder;");
				var dt = Runtime.SQLObbeVik.QueryTable(allStepSql.ToString());

				if (dt == null || dt.Rows.Count == 0)
				{
					if (zrCode == "All")
						throw new Exception($"{zrCode} 没有设置阶段数据或者没有完整。");
					else
						return GetAllStepConfigForBack("All", fc);
				}
				// StepType maps to BackStepType, and a duplicate StepType makes ToDictionary throw
				// ArgumentException.
				var dic = dt.Rows.Cast<DataRow>().ToDictionary(x => x[0].ToString(), x => x[1].ToString());
				ZrCache.Helper.Set(ZrCache.Domain.CK_AllStepConfigForBack_, zrCode + fc, dic, 60 * 30);
				return dic;
			}
			else
			{
				return (Dictionary<string, string>)ZrCache.Helper.Get(ZrCache.Domain.CK_AllStepConfigForBack_, zrCode + fc);
			}
		}

		/// <summary>
		/// 获取布尔类型
		/// </summary>
		/// <param name="zrCode"></param>
		/// <param name="domain"></param>
		/// <param name="field"></param>
		/// <param name="table"></param>
		/// <returns></returns>
		private static bool getBool(string zrCode, ZrCache.Domain domain, string field, string table, string fc)
		{
			// An empty code gives false without querying or caching.
			if (string.IsNullOrEmpty(zrCode)) return false;

			if (string.IsNullOrEmpty(table))
				table = "T_CK_CheckClass";

			// The value is computed by the delegate and held under zrCode + fc, with a 30-minute
			// TimeSpan.
			var cacheData = ZrCache.Helper.Get(domain, zrCode + fc, () =>
			{
				// The FC filter is dropped only for T_Base_JCTree. Every caller in this class
				// passes a null table, so the query goes to T_CK_CheckClass with the FC filter.
				// The field name is inserted without brackets.
				var value = Runtime.SQLObbeVik.GetSingle($"SELECT {field} FROM {table} WHERE ZRCode='{zrCode.SqlSafe()}' AND IsDel=0 {(table == "T_Base_JCTree" ? "" : $" AND FC='{fc.SqlSafe()}'")}").ObjectToBool();
				return value;
			}, new TimeSpan(0, 30, 0));
			return cacheData;
		}

		/// <summary>
		/// 是否上传记录
		/// </summary>
		/// <param name="zrCode"></param>
		/// <param name="fc">检验类别（T_Base_JCTree.Code）</param>
		/// <returns></returns>
		public static bool IsUploadRecord(this string zrCode, string fc)
		{
			return getBool(zrCode, ZrCache.Domain.CK_IsUploadRecord_, "IsUploadRecord", null, fc);
		}

		/// <summary>
		/// 是否上传委托
		/// </summary>
		/// <param name="zrCode"></param>
		/// <param name="fc">检验类别（T_Base_JCTree.Code）</param>
		/// <returns></returns>
		public static bool IsUploadTrust(this string zrCode, string fc)
		{
			return getBool(zrCode, ZrCache.Domain.CK_IsUploadTrust_, "IsUploadTrust", null, fc);
		}

		/// <summary>
		/// 是否外委试验
		/// </summary>
		/// <param name="zrCode"></param>
		/// <param name="fc">检验类别（T_Base_JCTree.Code）</param>
		/// <returns></returns>
		public static bool IsOuterTrial(this string zrCode, string fc)
		{
			// The CheckClassType column is read through ObjectToBool.
			return getBool(zrCode, ZrCache.Domain.BaseRecord_IsOuterTrial, "CheckClassType", null, fc);
		}

		/// <summary>
		/// 是否开启支线报告
		/// </summary>
		/// <param name="zrCode"></param>
		/// <param name="fc">检验类别（T_Base_JCTree.Code）</param>
		/// <returns></returns>
		public static bool IsOpenTempReport(this string zrCode, string fc)
		{
			return getBool(zrCode, ZrCache.Domain.CK_IsOpenTempReport_, "IsOpenTempReport", null, fc);
		}

		/// <summary>
		/// 是否开启分配
		/// </summary>
		/// <param name="zrCode"></param>
		/// <param name="fc">检验类别（T_Base_JCTree.Code）</param>
		/// <returns></returns>
		public static bool IsOpenAssignPerson(this string zrCode, string fc)
		{
			// The flag is read from the IsAssignAuditPerson column.
			return getBool(zrCode, ZrCache.Domain.CK_IsOpenAssignPerson_, "IsAssignAuditPerson", null, fc);
		}

		/// <summary>
		/// 是否自动收费
		/// </summary>
		/// <param name="zrCode"></param>
		/// <returns></returns>
		public static bool IsAutoChargeMode(this string zrCode, string fc)
		{
			if (string.IsNullOrEmpty(zrCode)) return false;

			if (!ZrCache.Helper.Exists(ZrCache.Domain.CK_ChargeMode_, zrCode + fc))
			{
				var data = Runtime.SQLObbeVik.GetSingle($"SELECT ChargeMode FROM T_CK_CheckClass WHERE IsDel=0 AND ZrCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}'");
				// A missing row gives false and is not cached.
				if (data == null) return false;
				var obj = data.ObjectToInt();
				ZrCache.Helper.Set(ZrCache.Domain.CK_ChargeMode_, zrCode + fc, obj, 30 * 60);
				// A ChargeMode of 0 means automatic charging, so the result is true; any other
				// number gives false.
				return obj != 0 ? false : true;
			}
			else
			{
				return ZrCache.Helper.Get(ZrCache.Domain.CK_ChargeMode_, zrCode + fc).ObjectToInt() != 0 ? false : true;
			}
		}

		/// <summary>
		/// 检测类别是否是通用检测
		/// </summary>
		/// <param name="zrCode"></param>
		/// <returns></returns>
		public static bool IsCommon(this string zrCode, string fc)
		{
			// Every classification other than Develop counts as common.
			var checkClassify = zrCode.CheckClassify(fc);
			if (checkClassify == CheckClassifyEnum.Develop)
				return false;

			return true;
		}

		/// <summary>
		/// 是否是一起审核，一起批准，一起退回同一委托下的样品
		/// </summary>
		/// <param name="zrCode"></param>
		/// <returns></returns>
		public static bool IsTogetherPassBackSameTrust(this string zrCode, string fc)
		{
			// Non-common codes give false without reading the flag.
			if (!zrCode.IsCommon(fc)) return false;

			return getBool(zrCode, ZrCache.Domain.CK_IsTogetherPassBackSameTrust_, "IsTogetherPassBackSameTrust", null, fc);
		}

		/// <summary>
		/// 授权
		/// 多分类，逗号分隔，空或null的情况下表示没有授权
		/// </summary>
		/// <param name="zrCode"></param>
		/// <param name="classify">检验类别（T_Base_JCTree.Code）</param>
		/// <returns></returns>
		public static bool IsAuth(this string zrCode, string classify, string fc)
		{
			if (string.IsNullOrEmpty(zrCode)) return false;

			// The key leaves out classify. The result for the first classify checked is served for
			// any other classify of the same zrCode + fc within the cache lifetime.
			if (!ZrCache.Helper.Exists(ZrCache.Domain.CK_IsAuth_, zrCode + fc))
			{
				var data = Runtime.SQLObbeVik.GetSingle($"select Authentication from T_CK_CheckClass where ZRCode='{zrCode.SqlSafe()}' AND IsDel=0 AND FC='{fc.SqlSafe()}'").ObjectToString();
				var result = false;
				if (!string.IsNullOrEmpty(data))
				{
					// The classifications are matched exactly after splitting on commas.
					// Authentication "A,B" grants "B", while "A, B" does not, because of the
					// space.
					result = Array.IndexOf(data.Split(','), classify) > -1;
				}
				ZrCache.Helper.Set(ZrCache.Domain.CK_IsAuth_, zrCode + fc, result, 60 * 30);
				return result;
			}
			else
			{
				return ZrCache.Helper.Get(ZrCache.Domain.CK_IsAuth_, zrCode + fc).ObjectToBool();
			}
		}

		/// <summary>
		/// 是否预览显示印章
		/// </summary>
		/// <param name="zrCode"></param>
		/// <param name="fc">检验类别（T_Base_JCTree.Code）</param>
		/// <returns></returns>
		public static bool IsShowSeal(this string zrCode, string fc)
		{
			return getBool(zrCode, ZrCache.Domain.CK_IsShowSeal_, "IsShowSeal", null, fc);
		}

		/// <summary>
		/// 是否显示二维码
		/// </summary>
		/// <param name="zrCode"></param>
		/// <param name="fc">检验类别（T_Base_JCTree.Code）</param>
		/// <returns></returns>
		public static bool IsShowQRCode(this string zrCode, string fc)
		{
			return getBool(zrCode, ZrCache.Domain.CK_IsShowQRCode_, "IsShowQRCode", null, fc);
		}

		/// <summary>
		/// 是否检测部件分置
		/// </summary>
		/// <param name="zrCode"></param>
		/// <param name="fc">检验类别（T_Base_JCTree.Code）</param>
		/// <returns></returns>
		public static bool IsComponentPosition(this string zrCode, string fc)
		{
			return getBool(zrCode, ZrCache.Domain.CK_IsComponentPosition_, "IsComponentPosition", null, fc);
		}

		/// <summary>
		/// 是否试验预警
		/// </summary>
		/// <param name="zrCode"></param>
		/// <param name="fc">检验类别（T_Base_JCTree.Code）</param>
		/// <returns></returns>
		public static bool IsAlertTrial(this string zrCode, string fc)
		{
			return getBool(zrCode, ZrCache.Domain.CK_IsAlertTrial_, "IsTrialAlert", null, fc);
		}

		/// <summary>
		/// 是否报告预警
		/// </summary>
		/// <param name="zrCode"></param>
		/// <param name="fc">检验类别（T_Base_JCTree.Code）</param>
		/// <returns></returns>
		public static bool IsAlertReport(this string zrCode, string fc)
		{
			return getBool(zrCode, ZrCache.Domain.CK_IsAlertReport_, "IsReportAlert", null, fc);
		}

		/// <summary>
		/// 是否汇总功能
		/// </summary>
		/// <param name="zrCode"></param>
		/// <param name="fc">检验类别（T_Base_JCTree.Code）</param>
		/// <returns></returns>
		public static bool IsGather(this string zrCode, string fc)
		{
			return getBool(zrCode, ZrCache.Domain.CK_IsGather_, "IsGather", null, fc);
		}

		/// <summary>
		/// 是否是FTP，默认都是上传FTP
		/// </summary>
		/// <param name="zrCode"></param>
		/// <returns></returns>
		public static bool IsUploadFtp(this string zrCode, string fc)
		{
			// Returns true for every argument, without a query.
			return true;
		}

		/// <summary>
		/// 报告是否使用固定的图片位置
		/// </summary>
		/// <param name="zrCode"></param>
		/// <param name="fc">检验类别（T_Base_JCTree.Code）</param>
		/// <returns></returns>
		public static bool IsFixedImageLocationForReport(this string zrCode, string fc)
		{
			if (string.IsNullOrEmpty(zrCode)) return false;

			if (!ZrCache.Helper.Exists(ZrCache.Domain.CK_IsFixedImageLocationForReport, zrCode + fc))
			{
				var sql = $"SELECT IsOpen,Info FROM T_CK_Pdf_ImageLocation WHERE IsDel=0 AND ZRCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}'";
				var dt = Runtime.SQLObbeVik.QueryTable(sql);

				var info = string.Empty;
				var isOpen = false;
				if (dt != null && dt.Rows.Count > 0)
				{
					info = dt.Rows[0]["Info"].ObjectToString();
					isOpen = dt.Rows[0]["IsOpen"].ObjectToBool();
				}
				// The feature counts as on only when IsOpen is true and Info is non-empty.
				isOpen = isOpen && !string.IsNullOrEmpty(info);
				ZrCache.Helper.Set(ZrCache.Domain.CK_IsFixedImageLocationForReport, zrCode + fc, isOpen, 60 * 30);
				// Info is cached alongside the flag, and this is the only place in this class that
				// fills CK_FixedImageLocationForReport.
				ZrCache.Helper.Set(ZrCache.Domain.CK_FixedImageLocationForReport, zrCode + fc, info, 60 * 30);

				return isOpen;
			}
			else
			{
				return ZrCache.Helper.Get(ZrCache.Domain.CK_IsFixedImageLocationForReport, zrCode + fc).ObjectToBool();
			}
		}

		public static string FixedImageLocationForReport(this string zrCode, string fc)
		{
			if (string.IsNullOrEmpty(zrCode)) return null;

			// Only the cache is read. A null result means IsFixedImageLocationForReport has not
			// run for this key or its entry has expired.
			if (ZrCache.Helper.Exists(ZrCache.Domain.CK_FixedImageLocationForReport, zrCode + fc))
			{
				return ZrCache.Helper.Get(ZrCache.Domain.CK_FixedImageLocationForReport, zrCode + fc).ObjectToString();
			}
			return null;
		}

		/// <summary>
		/// 根据中润编码获取表名，返回为null的话有以下几种情形：
		/// 1.SQL执行异常会返回null
		/// 2.数据库中没有数据的字段值为null或者""这些都会返回null
		/// 3.中润编码不存在也返回null
		/// </summary>
		/// <param name="zrCode"></param>
		/// <returns></returns>
		public static List<string> TableNames(this string zrCode, string fc)
		{
			if (string.IsNullOrEmpty(zrCode)) return null;

			if (!ZrCache.Helper.Exists(ZrCache.Domain.CK_TableName_, zrCode + fc))
			{
				var sql = $"SELECT TableNames FROM T_CK_CheckClass WHERE IsDel=0 AND ZrCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}'";
				try
				{
					// A missing database object is logged and null is returned, not an exception.
					if (Runtime.SQLObbeVik == null)
					{
						ZrLog4Net.File.WriteLine("BRARITOR.Runtime.SQLObbeVik 为 null.");
						return null;
					}
					var tableNames = Runtime.SQLObbeVik.GetSingle(sql).ObjectToString();
					// An empty value returns null without caching, so it is queried again next
					// time.
					if (string.IsNullOrEmpty(tableNames)) return null;
					var list = tableNames.Split(',').ToList();
					ZrCache.Helper.Set(ZrCache.Domain.CK_TableName_, zrCode + fc, list, 60 * 30);
					return list.Clone() as List<string>;
				}
				catch (Exception ex)
				{
					ZrLog4Net.File.WriteLine(ex.Message + "," + ex.StackTrace);
				}
				// A query exception is logged and swallowed, and null is returned.
				return null;
			}
			else
			{
				return ZrCache.Helper.Get(ZrCache.Domain.CK_TableName_, zrCode + fc).Clone() as List<string>;
			}
		}

		/// <summary>
		/// 根据中润编码获取表名，返回为null的话有以下几种情形：
		/// 1.SQL执行异常会返回null
		/// 2.数据库中没有数据的字段值为null或者""这些都会返回null
		/// 3.中润编码不存在也返回null
		/// </summary>
		/// <param name="zrCode"></param>
		/// <returns></returns>
		public static string[] TableNamesArray(this string zrCode, string fc)
		{
			if (string.IsNullOrEmpty(zrCode)) return null;

			// This uses its own domain, CK_TableNameArray_, so the list and array forms are cached
			// separately.
			if (!ZrCache.Helper.Exists(ZrCache.Domain.CK_TableNameArray_, zrCode + fc))
			{
				var sql = $"SELECT TableNames FROM T_CK_CheckClass WHERE IsDel=0 AND ZrCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}'";
				try
				{
					if (Runtime.SQLObbeVik == null)
					{
						ZrLog4Net.File.WriteLine("BRARITOR.Runtime.SQLObbeVik 为 null.");
						return null;
					}
					var tableNames = Runtime.SQLObbeVik.GetSingle(sql).ObjectToString();
					if (string.IsNullOrEmpty(tableNames)) return null;

					var array = tableNames.Split(',');
					ZrCache.Helper.Set(ZrCache.Domain.CK_TableNameArray_, zrCode + fc, array, 60 * 30);
					// Array.Clone hands back a new array, so a caller editing it does not change
					// the cached one.
					return array.Clone() as string[];
				}
				catch (Exception ex)
				{
					ZrLog4Net.File.WriteLine(ex.Message + "," + ex.StackTrace);
				}
				return null;
			}
			else
			{
				return ZrCache.Helper.Get(ZrCache.Domain.CK_TableNameArray_, zrCode + fc).Clone() as string[];
			}
		}

		/// <summary>
		/// 根据中润编码，获取表名数组的第一个
		/// </summary>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <returns></returns>
		public static string TableNameFirst(this string zrCode, string fc)
		{
			if (string.IsNullOrEmpty(zrCode)) return null;
			var list = zrCode.TableNames(fc);
			if (list == null || list.Count == 0) return null;
			// This is the first entry of TableNames, with the split text as it stands.
			return list[0];
		}

		/// <summary>
		/// 根据中润编码获取检测类别名称
		/// </summary>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <returns></returns>
		public static string CKName(this string zrCode, string fc)
		{
			if (string.IsNullOrEmpty(zrCode)) return null;

			if (!ZrCache.Helper.Exists(ZrCache.Domain.CK_Name_, zrCode + fc))
			{
				// CustomName is used when it is non-empty, and Name otherwise. An empty result is
				// cached too.
				var sql = $"SELECT CASE WHEN ISNULL(CustomName, '')='' THEN Name ELSE CustomName END Name FROM T_BASE_JCTreeForUser WHERE ZRCode='{zrCode.SqlSafe()}' AND IsDel=0 AND FC='{fc.SqlSafe()}'";
				var obj = Runtime.SQLObbeVik.GetSingle(sql).ObjectToString();
				ZrCache.Helper.Set(ZrCache.Domain.CK_Name_, zrCode + fc, obj, 60 * 30);
				return obj;
			}
			else
			{
				return ZrCache.Helper.Get(ZrCache.Domain.CK_Name_, zrCode + fc).ObjectToString();
			}
		}

		/// <summary>
		/// 多龄期评定报告编号的后缀
		/// </summary>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <returns></returns>
		public static string MoreAgeDayReportIDSuffix(this string zrCode, string fc)
		{
			if (string.IsNullOrEmpty(zrCode)) return null;

			if (!ZrCache.Helper.Exists(ZrCache.Domain.CK_MoreAgeDayReportIDSuffix_, zrCode + fc))
			{
				var sql = $"SELECT MoreAgeDayReportIDSuffix FROM T_CK_CheckClass WHERE IsDel=0 AND ZrCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}'";
				var obj = Runtime.SQLObbeVik.GetSingle(sql);
				// A missing row gives null and is not cached, while an empty suffix is cached.
				if (obj == null) return null;
				var suffix = obj.ToString();
				ZrCache.Helper.Set(ZrCache.Domain.CK_MoreAgeDayReportIDSuffix_, zrCode + fc, suffix, 60 * 30);
				return suffix;
			}
			else
			{
				return ZrCache.Helper.Get(ZrCache.Domain.CK_MoreAgeDayReportIDSuffix_, zrCode + fc) as string;
			}
		}

		/// <summary>
		/// 根据中润编码获取dll文件名
		/// </summary>
		/// <param name="zrCode"></param>
		/// <returns></returns>
		public static string DllName(this string zrCode, string fc)
		{
			if (string.IsNullOrEmpty(zrCode)) return null;

			if (!ZrCache.Helper.Exists(ZrCache.Domain.CK_DllName_, zrCode + fc))
			{
				var obj = Runtime.SQLObbeVik.GetSingle($"SELECT DllFileName FROM T_CK_CheckClass WHERE IsDel=0 AND ZrCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}'").ObjectToString();
				if (obj.IsBlank()) return null;
				var dll = obj.ToString();
				// The test is for "dll" without the dot, ignoring case: "Check" becomes
				// "Check.dll", while "Check.DLL" and "Checkdll" stay unchanged.
				if (!dll.EndsWith("dll", StringComparison.OrdinalIgnoreCase))
					dll += ".dll";
				ZrCache.Helper.Set(ZrCache.Domain.CK_DllName_, zrCode + fc, dll, 60 * 30);
				return dll;
			}
			else
			{
				return ZrCache.Helper.Get(ZrCache.Domain.CK_DllName_, zrCode + fc) as string;
			}
		}

		/// <summary>
		/// 所有 WhenReportIDCreate
		/// </summary>
		/// <returns></returns>
		public static bratalinEnum.WhenReportIDCreate WhenReportIDCreate(this string zrCode, string fc)
		{
			if (string.IsNullOrEmpty(zrCode)) throw new Exception("没有中润编码");

			if (!ZrCache.Helper.Exists(ZrCache.Domain.CK_WhenReportIDCreate_, zrCode + fc))
			{
				// The integer is cached and cast to the enum without checking the value.
				var result = Runtime.SQLObbeVik.GetSingle($"select WhenReportIDCreate from T_CK_CheckClass where ZRCode='{zrCode.SqlSafe()}' AND IsDel=0 AND FC='{fc.SqlSafe()}'").ObjectToInt();
				ZrCache.Helper.Set(ZrCache.Domain.CK_WhenReportIDCreate_, zrCode + fc, result, 60 * 30);
				return (bratalinEnum.WhenReportIDCreate)result;
			}
			else
			{
				return (bratalinEnum.WhenReportIDCreate)ZrCache.Helper.Get(ZrCache.Domain.CK_WhenReportIDCreate_, zrCode + fc).ObjectToInt();
			}
		}

		/// <summary>
		/// 获取记录表录入下一龄期或步骤的规则
		/// </summary>
		/// <param name="zrCode"></param>
		/// <param name="fc">检验类别（T_Base_JCTree.Code）</param>
		/// <returns></returns>
		public static bratalinEnum.WhenRecordIDCreate WhenRecordIDCreate(this string zrCode, string fc)
		{
			if (string.IsNullOrEmpty(zrCode)) throw new Exception("没有中润编码");

			if (!ZrCache.Helper.Exists(ZrCache.Domain.CK_WhenRecordIDCreate_, zrCode + fc))
			{
				var result = Runtime.SQLObbeVik.GetSingle($"select WhenRecordIDCreate from T_CK_CheckClass where ZRCode='{zrCode.SqlSafe()}' AND IsDel=0 AND FC='{fc.SqlSafe()}'").ObjectToInt();
				ZrCache.Helper.Set(ZrCache.Domain.CK_WhenRecordIDCreate_, zrCode + fc, result, 60 * 30);
				return (bratalinEnum.WhenRecordIDCreate)result;
			}
			else
			{
				return (bratalinEnum.WhenRecordIDCreate)ZrCache.Helper.Get(ZrCache.Domain.CK_WhenRecordIDCreate_, zrCode + fc).ObjectToInt();
			}
		}

		/// <summary>
		/// 获取自动收样生成编号的规则模板
		/// </summary>
		/// <param name="zrCode"></param>
		/// <param name="fc">检验类别（T_Base_JCTree.Code）</param>
		/// <returns></returns>
		public static string GetAutoCheckClass_TaskCodeFormat(this string zrCode, string fc)
		{
			var sql = $"select Top 1 TaskCodeFormat from T_CM_AutoCheckClassSet where ZrCode='{zrCode.SqlSafe()}' and isdel=0 AND FC='{fc.SqlSafe()}'";
			var obj = Runtime.SQLObbeVik.GetSingle(sql);
			// Both null and "" give string.Empty, and nothing is cached.
			if (obj != null && obj.ToString() != "")
			{
				return obj.ToString();
			}
			else
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// 根据中润编码获取检测项目对应的设备记录
		/// </summary>
		/// <param name="zrCode"></param>
		/// <returns></returns>
		public static DataTable GetCheckItemsAndMachinesID(this string zrCode, string fc)
		{
			if (string.IsNullOrEmpty(zrCode))
				throw new Exception("没有中润编码");

			var key = zrCode + fc;
			if (!ZrCache.Helper.Exists(ZrCache.Domain.CK_CheckItemsAndMachinesID_, key))
			{
				var sql = $"SELECT CheckItemAlias,IsSend,MachineIDs FROM T_CK_CheckItem where IsDel='0' AND ZrCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}'";
				var dt = Runtime.SQLObbeVik.QueryTable(sql);
				// A null table is not cached, while an empty table is.
				if (dt == null) return null;
				ZrCache.Helper.Set(ZrCache.Domain.CK_CheckItemsAndMachinesID_, key, dt, 60 * 30);
				return dt;
			}
			else
			{
				return (DataTable)ZrCache.Helper.Get(ZrCache.Domain.CK_CheckItemsAndMachinesID_, key);
			}
		}

		/// <summary>
		/// 获取大类设置的设备 IDs
		/// </summary>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <returns></returns>
		public static string[] GetCheckClassMachinesID(this string zrCode, string fc)
		{
			if (string.IsNullOrEmpty(zrCode))
				throw new Exception("没有中润编码");

			var sql = $"SELECT MachineIds FROM T_CK_CheckClass where IsDel='0' AND ZrCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}'";
			var ids = Runtime.SQLObbeVik.GetSingle(sql).ObjectToString();
			if (ids.IsBlank()) return null;

			// RemoveEmptyEntries drops empty parts, so "1,,2," gives {"1","2"}. A blank value
			// gives null.
			return ids.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
		}

		public static string ZRCodesToInnerTable(this IList<string> zrcodes, string whereTable = "T_CK_CheckCommonInfo")
		{
			// Null or empty input gives null, so callers can leave out the join.
			if (zrcodes == null || zrcodes.Count == 0) return null;

			var sb = new StringBuilder();
			// {"A","B"} with the default table produces " INNER JOIN (SELECT ZRCode FROM(SELECT
			// 'A' ZRCode UNION ALL SELECT 'B' ZRCode )zrcodes1) zrcodes ON
			// T_CK_CheckCommonInfo.ZRCode=zrcodes.ZRCode". UNION ALL keeps duplicates, so a
			// repeated code multiplies the matching rows. whereTable is inserted as given.
			sb.Append(" INNER JOIN (SELECT ZRCode FROM(")
				.AppendFormat("{0}", string.Join(" UNION ALL ", zrcodes.Select((i => $"SELECT '{i.SqlSafe()}' ZRCode")).ToArray()))
				.AppendFormat(" )zrcodes1) zrcodes ON {0}.ZRCode=zrcodes.ZRCode", whereTable);
			return sb.ToString();
		}

		/// <summary>
		/// 检测结果选择项的系统默认值
		/// </summary>
		public static string[] CheckResultList = new string[]
		{
			"A：合格","B：不合格","C：不做判定","D：低于强度等级","E：需复检确认",
			"F：符合设计要求","G：不符合设计要求","K：无代表值","L：大于等于设计强度等级", "M：介于(0.85,1.0)设计强度等级", "N：小于设计强度等级", "H1：基桩Ⅰ级","H2：基桩Ⅱ级","H3：基桩Ⅲ级","H4：基桩Ⅳ级","I1：桥梁Ⅰ级","I2：桥梁Ⅱ级","I3：桥梁Ⅲ级","I4：桥梁Ⅳ级","I5：桥梁Ⅴ级"
		};

		/// <summary>
		/// 检测结果选择项，从来自《判定规则-增加检验类别可配置检验结果选择项》
		/// 没有配置时使用系统默认值
		/// </summary>
		/// <param name="zrCode"></param>
		/// <param name="fc">检验类别（T_Base_JCTree.Code）</param>
		/// <returns></returns>
		public static string[] GetCheckResults(this string zrCode, string fc)
		{
			if (string.IsNullOrEmpty(zrCode))
				return null;

			// The key is zrCode alone, without fc, so the first fc to fill it decides the options
			// for that code.
			if (!ZrCache.Helper.Exists(ZrCache.Domain.CK_CheckResults_, zrCode))
			{
				var sql = $"SELECT CheckResultList FROM T_CK_CheckClass WHERE IsDel=0 AND ZrCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}'";
				try
				{
					var data = Runtime.SQLObbeVik.GetSingle(sql).ObjectToString();
					string[] results;
					if (!string.IsNullOrEmpty(data))
					{
						results = data.SplitSemicolon();
					}
					else
					{
						// The shared default array itself is returned and cached, not a copy.
						results = CheckResultList;
					}

					ZrCache.Helper.Set(ZrCache.Domain.CK_CheckResults_, zrCode, results, 60 * 30);
					return results;
				}
				catch (Exception ex)
				{
					ZrLog4Net.File.WriteLine(ex.Message + "," + ex.StackTrace);
				}
				// After an exception the defaults are returned without caching, so the next call
				// queries again.
				return CheckResultList;
			}
			else
			{
				return ZrCache.Helper.Get(ZrCache.Domain.CK_CheckResults_, zrCode) as string[];
			}
		}

		/// <summary>
		/// 检测列别备用的不合格检测结果值，从 CheckResultList 移除，之后的都不合格
		/// </summary>
		public static string[] AlertCheckResultListForPass = new string[] { "B：不合格" };

		/// <summary>
		/// 初始化检测类别可用的检测结果选项
		/// </summary>
		/// <param name="classify"></param>
		/// <returns></returns>
		public static string[] GetAlertCheckResultsForPass(this string zrCode, string fc)
		{
			if (string.IsNullOrEmpty(zrCode))
				return null;

			// The key is zrCode alone, like GetCheckResults.
			if (!ZrCache.Helper.Exists(ZrCache.Domain.CK_AlertCheckResults_, zrCode))
			{
				var sql = $"SELECT AlertCheckResultListForPass FROM T_CK_CheckClass WHERE IsDel=0 AND ZrCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}'";
				try
				{
					var data = Runtime.SQLObbeVik.GetSingle(sql).ObjectToString();
					string[] results;
					if (!string.IsNullOrEmpty(data))
					{
						results = data.SplitSemicolon();
					}
					else
					{
						// The shared default array itself is returned and cached, not a copy.
						results = AlertCheckResultListForPass;
					}

					ZrCache.Helper.Set(ZrCache.Domain.CK_AlertCheckResults_, zrCode, results, 60 * 30);
					return results;
				}
				catch (Exception ex)
				{
					ZrLog4Net.File.WriteLine(ex.Message + "," + ex.StackTrace);
				}
				return AlertCheckResultListForPass;
			}
			else
			{
				return ZrCache.Helper.Get(ZrCache.Domain.CK_AlertCheckResults_, zrCode) as string[];
			}
		}

		/// <summary>
		/// 试验任务单任务是否使用数量
		/// </summary>
		/// <param name="zrCode"></param>
		/// <param name="fc">检验类别（T_Base_JCTree.Code）</param>
		/// <returns></returns>
		public static bool IsUseQty(this string zrCode, string fc)
		{
			return getBool(zrCode, ZrCache.Domain.CK_IsUseQty, "IsUseQty", null, fc);
		}

		/// <summary>
		/// 样品是否开启记录
		/// </summary>
		/// <param name="zrCode"></param>
		/// <returns></returns>
		public static bool IsOpenRecord(this string zrCode, string fc)
		{
			return getBool(zrCode, ZrCache.Domain.CK_IsOpenRecord, "IsOpenRecord", null, fc);
		}

		/// <summary>
		/// 根据中润编码样品编号获取报告 PDF 坐标数据
		/// </summary>
		/// <param name="zrCode"></param>
		/// <param name="sampleID"></param>
		/// <param name="ageDay">为 null 或空时查询所有的龄期</param>
		/// <returns></returns>
		public static string ZRCodeGetSamplePdfImageLocation(this String zrCode, String sampleID, String ageDay, string fc)
		{

			// The AgeDay condition is added only for a non-empty age day. Otherwise the first row
			// of any age day is returned.
			var sql = $"SELECT Info FROM T_RP_Pdf_ImageLocation WHERE IsDel=0 AND ZRCode='{zrCode.SqlSafe()}' AND SampleID='{sampleID.SqlSafe()}' AND FC='{fc.SqlSafe()}'{(string.IsNullOrEmpty(ageDay) ? "" : $" AND AgeDay='{ageDay.SqlSafe()}'")}";
			var obj = Runtime.SQLObbeVik.GetSingle(sql);
			return obj.ObjectToString();
		}

		/// <summary>
		/// 检验类别
		/// </summary>
		/// <param name="zrCode"></param>
		/// <param name="fc">检验类别（T_Base_JCTree.Code）</param>
		/// <returns></returns>
		public static CheckClassifyEnum CheckClassify(this string zrCode, string fc, bool allowCache = true)
		{
			if (string.IsNullOrEmpty(zrCode))
				throw new Exception("没有中润编码");

			// allowCache false skips the read. The fresh value then overwrites the cache entry, so
			// later cached reads see it too.
			if (allowCache && ZrCache.Helper.Exists(ZrCache.Domain.CK_CheckClassifyEnum_, zrCode + fc))
			{
				return (CheckClassifyEnum)ZrCache.Helper.Get(ZrCache.Domain.CK_CheckClassifyEnum_, zrCode + fc).ObjectToInt();
			}
			else
			{
				var result = Runtime.SQLObbeVik.GetSingle($"select CheckClassify from T_CK_CheckClass where ZRCode='{zrCode.SqlSafe()}' AND IsDel=0 AND FC='{fc.SqlSafe()}'").ObjectToInt();
				ZrCache.Helper.Set(ZrCache.Domain.CK_CheckClassifyEnum_, zrCode + fc, result, 60 * 30);
				return (CheckClassifyEnum)result;
			}
		}

		/// <summary>
		/// SampleID 的模块
		/// </summary>
		/// <param name="zrCode"></param>
		/// <param name="fc">检验类别（T_Base_JCTree.Code）</param>
		/// <returns></returns>
		public static bratalinEnum.SampleIdModal SampleIDModal(this string zrCode, string fc)
		{
			if (string.IsNullOrEmpty(zrCode))
				throw new Exception("没有中润编码");

			var str = Runtime.SQLObbeVik.GetSingle($"SELECT SampleID_Mode FROM T_CK_CheckClass WHERE ZRCode='{zrCode.SqlSafe()}' AND IsDel=0 AND FC='{fc.SqlSafe()}'").ObjectToString();
			// Enum.Parse accepts a member name or a numeric string. An empty or unknown value
			// throws ArgumentException, and the result is not cached.
			return (bratalinEnum.SampleIdModal)Enum.Parse(typeof(bratalinEnum.SampleIdModal), str);
		}

		/// <summary>
		/// 获取检测类别对应的备案号路径
		/// </summary>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <returns></returns>
		public static string ZRCodeTpPath(this string zrCode, string fc)
		{
			if (string.IsNullOrEmpty(zrCode)) return null;

			if (ZrCache.Helper.Exists(ZrCache.Domain.ZRCodePath, zrCode + fc))
			{
				return ZrCache.Helper.Get(ZrCache.Domain.ZRCodePath, zrCode + fc) as string;
			}
			else
			{
				// The recursive CTE starts at the node for this code and fc and repeatedly joins
				// parents through ParentCode, staying within the same fc and IsDel.
				string sql = $" WITH temp AS ("
					+ $"SELECT * FROM T_BASE_JCTreeForUser WHERE IsDel=0 AND ZrCode='{zrCode.SqlSafe()}' and fc='{fc.SqlSafe()}'"
					+ $" UNION ALL  SELECT a.* FROM T_BASE_JCTreeForUser a INNER JOIN temp  ON a.Code=temp.ParentCode  and a.fc=temp.fc and a.IsDel=temp.IsDel  )"
					+ $"SELECT Code,parentCode,ZRCode,Name,CustomName FROM temp"
					+ "";
				DataTable dtGetCkFullName = Runtime.SQLObbeVik.QueryTableWithArrayByte(sql);
				if (dtGetCkFullName.NotHasRows())
					return null;

				string CKFullName = null;
				// The rows are walked from last to first. Rows [Leaf, Mid, Root] give "Root / Mid
				// / Leaf", with CustomName preferred over Name for each row.
				for (int i = dtGetCkFullName.Rows.Count - 1; i > -1; i--)
				{
					CKFullName += ((dtGetCkFullName.Rows[i]["CustomName"].ObjectToString().IsBlank()) ? dtGetCkFullName.Rows[i]["Name"].ObjectToString() : dtGetCkFullName.Rows[i]["CustomName"].ObjectToString());
					if (i > 0)
						CKFullName += " / ";
				}
				ZrCache.Helper.Set(ZrCache.Domain.ZRCodePath, zrCode + fc, CKFullName, 60 * 30);
				return CKFullName;
			}

		}

		/// <summary>
		/// 归档是否是报告
		/// </summary>
		/// <param name="classify"></param>
		/// <returns></returns>
		public static bool IsReportFile(this string classify)
		{
			// An exact comparison with the archive category text; the three checks below follow
			// the same pattern.
			return classify == "报告";
		}

		/// <summary>
		/// 归档是否是记录表
		/// </summary>
		/// <param name="classify"></param>
		/// <returns></returns>
		public static bool IsRecordFile(this string classify)
		{
			return classify == "记录表";
		}

		/// <summary>
		/// 归档是否是委托书
		/// </summary>
		/// <param name="classify"></param>
		/// <returns></returns>
		public static bool IsTrustFile(this string classify)
		{
			return classify == "委托书";
		}

		/// <summary>
		/// 归档是否是委托书附件
		/// </summary>
		/// <param name="classify"></param>
		/// <returns></returns>
		public static bool IsTrustAttrFile(this string classify)
		{
			return classify == "委托书附件";
		}

		/// <summary>
		/// 报告日期是否等于批准日期
		/// 将批准日期写入到报告日期
		/// </summary>
		/// <returns></returns>
		public static bool IsReportDateEqualsApproveDate(this string fc)
		{
			var sql = $"SELECT ConfigValue FROM T_SYS_SystemConfig WHERE IsDel=0 AND ConfigKey='报告日期等于批准日期' AND FC='{fc.SqlSafe()}'";
			var configValue = Runtime.SQLObbeVik.GetSingle(sql).ObjectToString();
			// Only "否", "0" or a case-insensitive "false" give false. Any other stored value gives
			// true.
			if (configValue == "否" || configValue == "0" || configValue.ToLower() == "false")
				return false;
			return true;
		}

		#endregion

		/// <summary>
		/// 保存生成的报告编号，并获取对应的 SQL 语句
		/// </summary>
		/// <param name="reportID"></param>
		/// <param name="trustID"></param>
		/// <param name="zrCode"></param>
		/// <param name="ageDay"></param>
		/// <returns></returns>
		public static string GetSaveReportIDSql(this string reportID, string trustID, string zrCode, string ageDay, string fc)
		{
			// A blank reportID or trustID gives an empty string instead of SQL.
			if (reportID.IsBlank() || trustID.IsBlank())
				return string.Empty;
			// The insert records the machine name and current user with the number. The caller
			// must execute it.
			var sql = $"INSERT INTO T_CK_ReportID(ZrCode,TrustID,ReportID,AgeDay,MachineName,UserName,FC)VALUES('{zrCode.SqlSafe()}','{trustID.SqlSafe()}','{reportID.SqlSafe()}','{ageDay.SqlSafe()}','{Environment.MachineName.SqlSafe()}','{ApplicationData.CurrentUserName.SqlSafe()}','{fc.SqlSafe()}')";
			return sql;
		}

		/// <summary>
		/// 获取付款信息
		/// 注意：返回 null 也代表 这个 sampleID 没有数据
		/// </summary>
		/// <param name="sampleID"></param>
		/// <param name="zrCode"></param>
		/// <param name="fc">检验类别（T_Base_JCTree.Code）</param>
		/// <returns></returns>
		public static ChargeInfo GetChargeInfo(this string sampleID, string zrCode, string fc)
		{
			var sql = $"SELECT ZRCode,SampleID,TrustID,IsPaid,IsStatistic,UnitPrice,CheckPay,AdditionPay,AmountOriginal,Amount,DisCount,AmountCalcClassify,Qty,AmountRemark,PayDate,StatisticDateTime FROM T_CK_CheckCommonInfo WHERE SampleID='{sampleID.SqlSafe()}' AND ZRCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}' AND IsDel=0";
			var dt = Runtime.SQLObbeVik.QueryTableWithArrayByte(sql);
			// No row throws, and so do duplicate rows, so the caller gets exactly one sample's
			// charge data.
			if (dt == null || dt.Rows.Count == 0)
				throw new Exception("没有样品信息");
			if (dt.Rows.Count > 1)
				throw new Exception("样品信息重复");
			// A NULL PayDate or StatisticDateTime is replaced by the current time at the moment of
			// the call.
			var data = new ChargeInfo()
			{
				ZRCode = zrCode,
				SampleID = sampleID,
				TrustID = dt.Rows[0]["TrustID"].ToString(),
				IsPaid = dt.Rows[0]["IsPaid"].ObjectToBool(),
				IsStatistic = dt.Rows[0]["IsStatistic"].ObjectToBool(),
				UnitPrice = dt.Rows[0]["UnitPrice"].ObjectToDecimal(),
				CheckPay = dt.Rows[0]["CheckPay"].ObjectToDecimal(),
				AdditionPay = dt.Rows[0]["AdditionPay"].ObjectToDecimal(),
				AmountOriginal = dt.Rows[0]["AmountOriginal"].ObjectToDecimal(),
				Amount = dt.Rows[0]["Amount"].ObjectToDecimal(),
				DisCount = dt.Rows[0]["DisCount"].ObjectToDecimal(),
				AmountCalcClassify = dt.Rows[0]["AmountCalcClassify"].ToString(),
				Qty = dt.Rows[0]["Qty"].ObjectToDecimal(),
				AmountRemark = dt.Rows[0]["AmountRemark"].ToString(),
				PayDate = dt.Rows[0]["PayDate"].IsDBNull() ? DateTime.Now : dt.Rows[0]["PayDate"].ObjectToDate(),
				StatisticDateTime = dt.Rows[0]["StatisticDateTime"].IsDBNull() ? DateTime.Now : dt.Rows[0]["StatisticDateTime"].ObjectToDate()
			};
			return data;
		}

		/// <summary>
		/// 判断样品是否进行过【上级审核】阶段
		/// </summary>
		/// <param name="?"></param>
		/// <returns></returns>
		public static bool IsAlreadyPriceReview(this string sampleID, string zrCode, string fc)
		{
			var sql = $"SELECT PriceReviewStatus FROM T_CK_CheckCommonInfo WHERE SampleID='{sampleID.SqlSafe()}' AND ZRCode='{zrCode.SqlSafe()}' AND FC='{fc.SqlSafe()}' AND IsDel=0";
			var dt = Runtime.SQLObbeVik.QueryTableWithArrayByte(sql);
			if (dt == null || dt.Rows.Count == 0)
				throw new Exception("没有样品信息");
			if (dt.Rows.Count > 1)
				throw new Exception("样品信息重复");
			// Only the text "1" counts; a NULL, which becomes "", or any other value gives false.
			return dt.Rows[0][0].ToString() == "1";
		}

		#region 龄期计算

		/// <summary>
		/// 转换为龄期数组
		/// </summary>
		/// <param name="allAgeDay"></param>
		/// <returns></returns>
		public static string[] AllAgeDayToArray(this object allAgeDay)
		{
			// Null or whitespace input gives null. Otherwise the text is split on
			// ApplicationData.AgeDaySeparator, so the result never has zero elements.
			if (allAgeDay == null || string.IsNullOrWhiteSpace(allAgeDay.ToString())) return null;
			return allAgeDay.ToString().Split(ApplicationData.AgeDaySeparator);
		}
		/// <summary>
		/// 转换为龄期数组
		/// </summary>
		/// <param name="allAgeDay"></param>
		/// <returns></returns>
		public static string[] AllAgeDayToArray(this string allAgeDay)
		{
			if (string.IsNullOrWhiteSpace(allAgeDay)) return null;
			return allAgeDay.Split(ApplicationData.AgeDaySeparator);
		}

		/// <summary>
		/// 龄期数组转换为字符串
		/// </summary>
		/// <param name="allAgeDay"></param>
		/// <returns></returns>
		public static string AllAgeDayToString(this string[] allAgeDay)
		{
			if (allAgeDay == null) return "";
			// A null array gives "", and otherwise the age days are joined with the same separator
			// that AllAgeDayToArray splits on.
			return string.Join(ApplicationData.AgeDaySeparator.ToString(), allAgeDay);
		}

		/// <summary>
		/// 获取第一个龄期
		/// </summary>
		/// <param name="?"></param>
		/// <returns></returns>
		public static string AllAgeDayFirst(this string[] allAgeDay)
		{
			if (allAgeDay == null) return "";
			// The array is indexed directly, so an empty non-null array throws; AllAgeDayToArray
			// never produces one.
			return allAgeDay[0];
		}

		/// <summary>
		/// 获取第一个龄期
		/// </summary>
		/// <param name="?"></param>
		/// <returns></returns>
		public static string AllAgeDayFirst(this string allAgeDay)
		{
			if (string.IsNullOrEmpty(allAgeDay)) return "";
			// Whitespace-only text passes this check, but AllAgeDayToArray returns null for it, so
			// the result is still "".
			return AllAgeDayFirst(AllAgeDayToArray(allAgeDay));
		}

		/// <summary>
		/// 获取当前下一个龄期
		/// </summary>
		/// <param name="?"></param>
		/// <returns></returns>
		public static string AllAgeDayNext(this string[] allAgeDay, string nowAgeDay)
		{
			// With {7,28}, 7 gives 28 and 28 stays 28. A value not in the list has index -1 and so
			// gives the first age day, 7. Fewer than two age days give "".
			if (allAgeDay == null || allAgeDay.Length < 2) return "";
			int index = Array.IndexOf(allAgeDay, nowAgeDay);
			return index == allAgeDay.Length - 1 ? nowAgeDay : allAgeDay[index + 1];
		}

		/// <summary>
		/// 获取当前上一个龄期
		/// </summary>
		/// <param name="?"></param>
		/// <returns></returns>
		public static string AllAgeDayPrevious(this string[] allAgeDay, string nowAgeDay)
		{
			// With {7,28}, 28 gives 7 and 7 stays 7. nowAgeDay must be in the list: index -1 would
			// read element -2 and throw IndexOutOfRangeException.
			if (allAgeDay == null || allAgeDay.Length == 1) return nowAgeDay;
			int index = Array.IndexOf(allAgeDay, nowAgeDay);
			return index == 0 ? nowAgeDay : allAgeDay[index - 1];
		}

		/// <summary>
		/// 判断是否包含龄期
		/// </summary>
		/// <param name="?"></param>
		/// <returns></returns>
		public static bool AllAgeDayContain(this string[] allAgeDay, string ageDay)
		{
			// Without age days, only an empty or null age day counts as contained; the next two
			// checks follow the same rule.
			if (allAgeDay != null) return Array.IndexOf(allAgeDay, ageDay) > -1;
			if (!string.IsNullOrEmpty(ageDay)) return false;
			return true;
		}

		/// <summary>
		/// 判断 ageDay 是否所有龄期中的最后一个
		/// </summary>
		/// <param name="allAgeDay"></param>
		/// <param name="ageDay"></param>
		/// <returns></returns>
		public static bool AgeDayIsLast(this string[] allAgeDay, string ageDay)
		{
			// With {7,28}, only 28 is last. An unknown value has index -1, which is never Length -
			// 1 for a non-empty array.
			if (allAgeDay != null) return Array.IndexOf(allAgeDay, ageDay) == allAgeDay.Length - 1;
			if (!string.IsNullOrEmpty(ageDay)) return false;
			return true;
		}

		/// <summary>
		/// 判断 ageDay 是否所有龄期中的第一个
		/// </summary>
		/// <param name="allAgeDay"></param>
		/// <param name="ageDay"></param>
		/// <returns></returns>
		public static bool AgeDayIsFirst(this string[] allAgeDay, string ageDay)
		{
			if (allAgeDay != null) return Array.IndexOf(allAgeDay, ageDay) == 0;
			if (!string.IsNullOrEmpty(ageDay)) return false;
			return true;
		}

		/// <summary>
		/// 龄期转换为 数据库中使用的数据
		/// </summary>
		/// <param name="ageDay"></param>
		/// <returns></returns>
		public static string ToAgeDayDb(this string ageDay)
		{
			// An empty or null age day is stored as "0" in the database.
			return string.IsNullOrEmpty(ageDay) ? "0" : ageDay;
		}

		#endregion 

	}
}
