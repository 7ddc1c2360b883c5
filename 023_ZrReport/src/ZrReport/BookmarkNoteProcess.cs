/*
 * Fills Excel templates through Aspose.Cells. Each cell comment is read for bracketed tags, every
 * tag is resolved to a value, and the comment text with its tags replaced is written into the
 * commented cell. Tag names are first mapped through the report bookmark table (TagName to
 * GetField), then resolved either as a common bookmark via CommonBookmark or as a column of a
 * sample-data DataTable. Once every sheet is filled, the workbook goes to
 * ProcessOfficesTextBox.ProcessExcelFile, whose return value becomes the result path. Files other
 * than .xls and .xlsx throw.
 */
using Aspose.Cells;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using BRARITOR.Model;
using BRARITOR.Model.Enums;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrLog;
using Exception = System.Exception;
using ZrReportCommon;

namespace ZrReport
{
	/// <summary>
	/// 处理文件文本域数据
	/// </summary>
	public class BookmarkNoteProcess
	{
		readonly string _fc;
		public readonly ProcessOfficesTextBox processTextBox;
		readonly CommonBookmark commonBookmark;

		public BookmarkNoteProcess(string fc)
		{
			_fc = fc;
			processTextBox = new ProcessOfficesTextBox(fc);
			commonBookmark = new CommonBookmark(fc);
		}

		/// <summary>
		///<para>1、设置文件中需要赋值文本域的值。返回赋值后的文件路径。</para>
		///<para>2、通用书签赋值（$$开头）。</para>
		///<para>3、通过Aspose.Cells写入Excel文本域数据。</para>
		/// </summary>
		/// <param name="fileName">Word、Excel模板文件路径</param>
		/// <param name="dtXlsNotes">对应样品类型的报告书签</param>
		/// <param name="commonBookmarks">通用书签列表</param>
		/// <param name="ageDay">龄期</param>
		/// <param name="zrCode">机构</param>
		/// <param name="fc">分厂</param>
		/// <param name="sampleId">当前需要处理的样品编号（处理报告附件时为空）</param>
		/// <param name="allTableName">所有试验字段表名（逗号分隔）</param>
		/// <param name="sampleDataRow">样品试验数据列表</param>
		/// <param name="trustSampleData">委托下所有样品的信息（key:smapleId手动加载模式；key:trustId批量打印有所有委托模式）</param>
		/// <returns></returns>
		public string SetBookmarkValue(CreateSampleFileParams cp, string fileName, DataTable dtXlsNotes, Dictionary<string, T_RP_CommonBookMark> commonBookmarks, string ageDay, string zrCode, string fc, string sampleId, string allTableName, DataRow sampleDataRow, DataTable trustSampleData)
		{
			// The extension check ignores case; any other file type throws.
			string fileType = Path.GetExtension(fileName).ToLower();
			if (fileType == ".xls" || fileType == ".xlsx")
			{
				Workbook xlsWorkBook = new Workbook(fileName);
				//1、书签赋值
				setCellsValue(dtXlsNotes, zrCode, fc, xlsWorkBook, trustSampleData);
				//2、通过Aspose.Cells 写入Excel文本域数据
				return processTextBox.ProcessExcelFile(cp, zrCode, ageDay, xlsWorkBook, fileName, trustSampleData, commonBookmarks, fc, sampleId, true, true);
			}
			throw new Exception($"未知文件类型：{fileType}");
		}

		/// <summary>
		///<para>1、设置文件中需要赋值文本域的值。返回赋值后的文件路径。</para>
		///<para>2、通用书签赋值（$$开头）。</para>
		///<para>3、通过Aspose.Cells写入Excel文本域数据。</para>
		/// </summary>
		/// <param name="fileName">Excel模板文件路径</param>
		/// <param name="dtXlsNotes">对应样品类型的报告书签</param>
		/// <param name="commonBookmarks">通用书签列表</param>
		/// <param name="ageDay">龄期</param>
		/// <param name="zrCode">机构</param>
		/// <param name="fc">分厂</param>
		/// <param name="sampleId">当前需要处理的样品编号（处理报告附件时为空）</param>
		/// <param name="sheetDataTable">各工作表对应的数据（key:工作表名称）</param>
		/// <returns></returns>
		public string SetBookmarkValue(CreateSampleFileParams cp, string fileName, DataTable dtXlsNotes, Dictionary<string, T_RP_CommonBookMark> commonBookmarks, string ageDay, string zrCode, string fc, string sampleId, Dictionary<string, DataTable> sheetDataTable)
		{
			string fileType = Path.GetExtension(fileName).ToLower();
			if (fileType == ".xls" || fileType == ".xlsx")
			{
				var reportDic = new Dictionary<string, string>();
				// ToDictionary throws if two bookmark rows share a TagName. A table without rows
				// leaves the map empty.
				if (dtXlsNotes.HasRows()) reportDic = dtXlsNotes.AsEnumerable().ToDictionary(i => i["TagName"].ToString(), i => i["GetField"].ToString());
				var workbook = new Workbook(fileName);
				// Each sheet is filled from the DataTable stored under its own name, so a sheet
				// with no entry makes the indexer throw KeyNotFoundException. The first dictionary
				// value is later passed on as the data table for the text-box step.
				foreach (Worksheet wsSheet in workbook.Worksheets)
				{
					Console.WriteLine(wsSheet.Name);
					//1、书签赋值
					setNoteValue(zrCode, fc, wsSheet, sheetDataTable[wsSheet.Name], reportDic);
				}

				//2、通过Aspose.Cells 写入Excel文本域数据
				return processTextBox.ProcessExcelFile(cp, zrCode, ageDay, workbook, fileName, sheetDataTable.Select(x => x.Value).FirstOrDefault(), commonBookmarks, fc, sampleId, true, true);
			}
			throw new Exception($"未知文件类型：{fileType}");
		}

		/// <summary>
		/// 处理Cells数据
		/// </summary>
		/// <param name="reportBookmark"></param>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <param name="workbook"></param>
		/// <param name="trustSampleData"></param>
		private void setCellsValue(DataTable reportBookmark, string zrCode, string fc, Workbook workbook, DataTable trustSampleData)
		{
			var noteMap = new Dictionary<string, string>();
			// Every sheet shares the one trust sample table and the same tag map.
			if (reportBookmark.HasRows()) noteMap = reportBookmark.AsEnumerable().ToDictionary(i => i["TagName"].ToString(), i => i["GetField"].ToString());
			for (int i = 0; i < workbook.Worksheets.Count; i++)
			{
				setNoteValue(zrCode, fc, workbook.Worksheets[i], trustSampleData, noteMap);
			}
		}

		private void setNoteValue(string zrCode, string fc, Worksheet worksheet, DataTable trustSampleData, Dictionary<string, string> noteMap)
		{
			// A comment without tags, or whose value lookup returns nothing, leaves its cell
			// unchanged.
			for (int j = 0; j < worksheet.Comments.Count; j++)
			{
				var comment = worksheet.Comments[j];
				var tags = comment.Note.RegexBrackets();
				if (tags == null || tags.Count == 0)
				{
					continue;
				}
				var displayVal = getValue(zrCode, fc, trustSampleData, noteMap, tags);
				if (displayVal.NotHasItem())
				{
					continue;
				}
				string t = comment.Note;
				for (int m = 0; m < tags.Count; m++)
				{
					// Tags are replaced by position: value m replaces tag m. The whole note text,
					// not just the values, becomes the cell value.
					t = t.Replace(tags[m].ToString(), displayVal[m].ToString());
				}
				worksheet.Cells[comment.Row, comment.Column].Value = t;
			}
		}

		/// <summary>
		/// 获取书签替换值
		/// </summary>
		/// <param name="zrCode"></param>
		/// <param name="fc"></param>
		/// <param name="trustSampleData"></param>
		/// <param name="noteMap"></param>
		/// <param name="matchs"></param>
		/// <returns></returns>
		private object[] getValue(string zrCode, string fc, DataTable trustSampleData, Dictionary<string, string> noteMap, MatchCollection matchs)
		{
			var values = new object[matchs.Count];
			for (int i = 0; i < matchs.Count; i++)
			{
				int index = 0;
				// A tag containing @@ is split in two: the first part is the field and the second
				// is a 1-based row number, so 2 selects row index 1. Without a row number, row 0
				// is used.
				var formula = matchs[i].ToString().Replace("[", "").Replace("]", "");
				if (formula.Contains("@@"))
				{
					var ss = formula.SplitTwoAt();
					if (ss.HasItem())
					{
						formula = ss[0];
						if (ss.Length > 1)
						{
							index = ss[1].ToInt() - 1;
							// An out-of-range row number gives up on the whole comment by
							// returning null, so none of its tags are replaced.
							if (index < 0 || index > trustSampleData.Rows.Count - 1) return null;
						}
					}
				}
				// A tag listed in the bookmark table is replaced by its GetField name; otherwise
				// the tag text itself is treated as the field.
				if (noteMap.ContainsKey(formula))
				{
					formula = noteMap[formula];
				}
				//SampleID TrustDate 系统支持的
				if (commonBookmark.IsCommon(formula))
				{
					// Common bookmarks are resolved for the TrustID in the first data row,
					// whatever row number the tag named.
					values[i] = commonBookmark.GetCommonBookmark(formula, null, zrCode, fc, trustSampleData.Rows[0]["TrustID"].ToString());
				}
				else
				{
					if (trustSampleData.Columns.Contains(formula))
					{
						// DateTime values are formatted with ObjectToDateString; other values are
						// used as they are.
						if (trustSampleData.Rows[index][formula].GetType() == typeof(DateTime))
						{
							values[i] = trustSampleData.Rows[index][formula].ObjectToDateString();
						}
						else
						{
							values[i] = trustSampleData.Rows[index][formula];
						}
					}
					else
					{
						// An unknown field shows its own name as the text.
						values[i] = formula;
					}
				}
			}
			return values;
		}
	}
}
