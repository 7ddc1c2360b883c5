/*
 * Fills an Excel template with the rows of a DataTable, then saves it over the template or as a
 * PDF. In each worksheet, a cell comment whose note is exactly "[序号]" marks the row that holds the
 * row template. getFirstRow finds that row, and getRowConfig turns its cells into a map from
 * column index to data keys. exportTempolateList then writes one sheet row per table row, starting
 * at the marked row, with setValue swapping each key for that row's value. setNoteValue and
 * getValue resolve bracketed tags in comment notes the same way, taking their values from the
 * first table row.
 */
using Aspose.Cells;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using BRARITOR.Model.Other;
using BRARITOR.SystemExtendFunction;

namespace BRARITOR.Base.CommonFunctions
{
    // 列表-模板导出
    public class ExcelExportTemplateList
    {

        /// <summary>
        /// excel 模板导出
        /// </summary>
        /// <param name="template">模板路径</param>
        /// <param name="dt">数据集</param>
        /// <param name="mappers">绑定数据关系</param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public string ExportTempolateList(string template, DataTable dt, T_RP_ReportDataModel[] mappers, string fc)
        {
            // Passing null for the PDF path makes the shared method save over the template file
            // itself.
            return exportTempolateList(template, dt, mappers, fc, null);
        }


        public string ExportTempolateListPdf(string template, DataTable dt, T_RP_ReportDataModel[] mappers, string fc, string pdfFile)
        {
            // The filled workbook goes to pdfFile as a PDF and the template on disk is left as it
            // was, unless pdfFile is null or empty, in which case the template is overwritten.
            return exportTempolateList(template, dt, mappers, fc, pdfFile);
        }

        public string exportTempolateList(string template, DataTable dt, T_RP_ReportDataModel[] mappers, string fc, string pdfFile)
        {
            using (Workbook workbook = new Workbook(template))
            {
                foreach (Worksheet worksheet in workbook.Worksheets)
                {
                    var firstRow = getFirstRow(worksheet);

                    // Sheets without the marker comment are left untouched.
                    if (firstRow == -1) continue;

                    var valueGroup = getRowConfig(firstRow, worksheet, dt, mappers);

                    if (valueGroup.NotHasItem()) continue;

                    // Writing starts on the marked row itself, so the first table row replaces the
                    // template text in the mapped columns and each later row goes one line lower.
                    // For example, a marker on row 4 and three table rows fill rows 4, 5 and 6.
                    int nowRow = firstRow;
                    for (int tableRowIndex = 0; tableRowIndex < dt.Rows.Count; tableRowIndex++)
                    {
                        foreach (var g in valueGroup)
                        {
                            // The copy is needed because setValue overwrites the array in place.
                            // Reusing g.Value would turn the first row's values into keys, so
                            // later rows would find no matching column and repeat those values.
                            var keys = g.Value.Clone() as string[];
                            setValue(dt, keys, tableRowIndex);
                            if (keys.NotHasItem()) continue;
                            // Several keys from one template cell are joined with commas. For
                            // example, a cell "[A][B]" whose keys resolve to columns holding "v1"
                            // and "v2" becomes "v1,v2".
                            worksheet.Cells[nowRow, g.Key].Value = string.Join(",", keys);
                        }
                        nowRow++;
                    }
                }
                if (string.IsNullOrEmpty(pdfFile))
                {
                    workbook.Save(template);
                }
                else
                {
                    workbook.Save(pdfFile, Aspose.Cells.SaveFormat.Pdf);
                }
            }

            string savePath = null;
            return savePath;
        }

        /// <summary>
        /// Scans at most 100 columns of the marked row from the left and stops at the first blank
        /// cell, so the template cells must be contiguous. Each bracketed token of a cell becomes
        /// one key, resolved through the last mapper whose TagName matches: a non-blank
        /// DefaultValue wins, then GetField if it names a column of data, and otherwise the bare
        /// tag text is used. Cells with no tokens get no entry and keep their template text.
        /// </summary>
        Dictionary<int, string[]> getRowConfig(int row, Worksheet worksheet, DataTable data, T_RP_ReportDataModel[] mappers)
        {
            var valueGroup = new Dictionary<int, string[]>();
            for (int i = 0; i < 100; i++)
            {
                if (worksheet.Cells[row, i].Value.ObjectToString() == "[序号]")
                {
                    // The key "Index" is replaced only when the table has a column with that exact
                    // name; otherwise setValue leaves it alone and the literal text is written.
                    valueGroup.Add(i, new[] { "Index" });
                    continue;
                }
                if (worksheet.Cells[row, i].Value.ObjectToString().IsBlank())
                    return valueGroup;
                var matches = worksheet.Cells[row, i].Value.ObjectToString().RegexBrackets();
                if (matches == null || matches.Count == 0)
                    continue;
                var valuegroup = new string[matches.Count];
                for (int j = 0; j < matches.Count; j++)
                {
                    // Strips the brackets, so "[Code]" becomes "Code", which is also the fallback
                    // key.
                    var nowNote = matches[j].ToString().Replace("[", "").Replace("]", "");
                    // When several mappers share a TagName, the last one wins. A null mappers
                    // array treats every tag as unmapped.
                    var mapper = mappers == null ? null : mappers.Where(x => x.TagName == nowNote).LastOrDefault();
                    if (mapper == null)
                    {
                        valuegroup[j] = nowNote;
                        continue;
                    }
                    if (mapper.DefaultValue.IsNotBlank())
                    {
                        // A default value is used as written, but setValue will still replace it
                        // with data if it happens to equal a column name.
                        valuegroup[j] = mapper.DefaultValue;
                        continue;
                    }
                    if (mapper.GetField.IsBlank())
                    {
                        valuegroup[j] = nowNote;
                        continue;
                    }
                    if (data.Columns.Contains(mapper.GetField))
                    {
                        valuegroup[j] = mapper.GetField;
                        continue;
                    }
                    else
                    {
                        valuegroup[j] = nowNote;
                        continue;
                    }
                }
                valueGroup.Add(i, valuegroup);
            }
            return valueGroup;
        }

        /// <summary>
        /// Returns the row of the first comment whose note is exactly "[序号]", or -1 when no comment
        /// matches.
        /// </summary>
        int getFirstRow(Worksheet worksheet)
        {
            for (int i = 0; i < worksheet.Comments.Count; i++)
            {
                if (worksheet.Comments[i].Note == "[序号]")
                {
                    return worksheet.Comments[i].Row;
                }
            }
            return -1;
        }

        /// <summary>
        /// Replaces, in place, every key that names a column of data with that column's value in
        /// the given row. Keys that are not column names remain as literal text. DateTime values go
        /// through ObjectToDateString; all others, DBNull included, go through ObjectToString.
        /// </summary>
        void setValue(DataTable data, string[] keys, int tableRowIndex)
        {
            for (int i = 0; i < keys.Length; i++)
            {
                if (!data.Columns.Contains(keys[i]))
                    continue;
                if (data.Rows[tableRowIndex][keys[i]].GetType() == typeof(DateTime))
                    keys[i] = data.Rows[tableRowIndex][keys[i]].ObjectToDateString();
                else
                    keys[i] = data.Rows[tableRowIndex][keys[i]].ObjectToString();
            }
        }

        /// <summary>
        /// For each comment that has bracketed tokens, replaces each token in the note text with
        /// the matching value from getValue and writes the result into the cell the comment is
        /// attached to. For example, the note "No. [Code]" with Code resolved to "A1" puts "No. A1"
        /// in that cell; the comment itself is not changed.
        /// </summary>
        void setNoteValue(string fc, Worksheet worksheet, DataTable data, T_RP_ReportDataModel[] mappers)
        {
            for (int i = 0; i < worksheet.Comments.Count; i++)
            {
                var comment = worksheet.Comments[i];
                var matches = comment.Note.RegexBrackets();
                if (matches == null || matches.Count == 0)
                    continue;

                var values = getValue(fc, data, mappers, matches);
                if (values.NotHasItem())
                    continue;

                string nowText = comment.Note;
                for (int j = 0; j < matches.Count; j++)
                {
                    // values runs parallel to matches, so token j is replaced by value j. A token
                    // that appears twice in the note is replaced in both places on the first pass.
                    nowText = nowText.Replace(matches[j].ToString(), values[j].ToString());
                }
                worksheet.Cells[comment.Row, comment.Column].Value = nowText;

            }
        }
        /// <summary>
        /// Resolves tokens the same way as getRowConfig but returns values instead of keys. A
        /// column's value always comes from row 0, because i stays 0, so a table with no rows
        /// throws on the first column lookup. Unlike getRowConfig, mappers must not be null here,
        /// since Where is called on it directly.
        /// </summary>
        object[] getValue(string fc, DataTable data, T_RP_ReportDataModel[] mappers, MatchCollection matchs)
        {
            var values = new object[matchs.Count];
            {
                int i = 0;
                for (int j = 0; j < matchs.Count; j++)
                {
                    var nowNote = matchs[j].ToString().Replace("[", "").Replace("]", "");
                    var mapper = mappers.Where(x => x.TagName == nowNote).LastOrDefault();
                    if (mapper == null)
                    {
                        values[j] = nowNote;
                        continue;
                    }
                    if (mapper.DefaultValue.IsNotBlank())
                    {
                        values[j] = mapper.DefaultValue;
                        continue;
                    }
                    if (mapper.GetField.IsBlank())
                    {
                        values[j] = nowNote;
                        continue;
                    }
                    if (data.Columns.Contains(mapper.GetField))
                    {
                        if (data.Rows[i][mapper.GetField].GetType() == typeof(DateTime))
                            values[j] = data.Rows[i][mapper.GetField].ObjectToDateString();
                        else
                            values[j] = data.Rows[i][mapper.GetField];
                        continue;
                    }
                    else
                    {
                        values[j] = nowNote;
                        continue;
                    }
                }
            }
            return values;
        }
    }
}
