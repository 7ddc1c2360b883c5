/*
 * Writes resolved bookmark values into either an Aspose.Words document or an Aspose.Cells
 * workbook, whichever the constructor received. The long SetBookmarkValue puts the day into
 * UseWhere and GetField and answers the page tags itself. It then tests the UseWhere condition and
 * calls setValue, which gets text from BookmarkGetValue and writes it as formatted text or as an
 * image. getBookmarkValue follows the same route but returns the text instead of writing it. In
 * Word a target is found by bookmark name; in Excel it is a cell whose comment note equals the tag
 * name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Aspose.Cells;
using Aspose.Words;
using Aspose.Words.Drawing;
using BRARITOR.Sample.Extend;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrReportCommon;
using Comment = Aspose.Cells.Comment;

namespace ZrReport
{
    public class BookmarkSetValue
    {
        /// <summary>
        /// Created in initial, so it carries the null placeholder configured for the fc given to
        /// the constructor.
        /// </summary>
        private BookmarkGetValue BookmarkGetValue;
        private string ageDay;
        /// <summary>
        /// Keyed by GetField, not by tag name; a field without an entry is written as plain text.
        /// </summary>
        private Dictionary<string, BookmarkFormat> dicBookmarkFormat;
        /// <summary>
        /// A non-null doc selects the Word path in every writer; otherwise workbook is used.
        /// </summary>
        private Document doc;
        private DocumentBuilder builder;
        private Workbook workbook;
        //需要插入宋体的字符
        private List<string> listSpecialChar = new List<string>();

        /// <summary>
        /// Word初始参数
        /// </summary>
        /// <param name="MyDay"></param>
        /// <param name="DicBookmarkFormat"></param>
        /// <param name="Doc"></param>
        /// <param name="Builder"></param>
        public BookmarkSetValue(string MyDay, Dictionary<string, BookmarkFormat> DicBookmarkFormat, string ZrCode, string fc, Document Doc, DocumentBuilder Builder)
        {
            doc = Doc;
            builder = Builder;
            initial(MyDay, DicBookmarkFormat, ZrCode, fc);
        }

        public BookmarkSetValue(string MyDay, Dictionary<string, BookmarkFormat> DicBookmarkFormat, string ZrCode, string fc, Workbook Workbook)
        {
            workbook = Workbook;
            initial(MyDay, DicBookmarkFormat, ZrCode, fc);
        }
        private void initial(string MyDay, Dictionary<string, BookmarkFormat> DicBookmarkFormat, string ZrCode, string fc)
        {
            ageDay = MyDay;
            dicBookmarkFormat = DicBookmarkFormat;
            BookmarkGetValue = new BookmarkGetValue(ZrCode, fc);
            // In formatted Word output, characters in this list are written in Times New Roman and
            // all others in 宋体.
            listSpecialChar = ZrCommon.ZrSpecialCharFactory.CreateInstace().GetAllChar(fc);
        }
        public void SetBookmarkValue(int pageIndex, int pageCount, DataRow sampleData, string ZrCode, string AllTableName, string UseWhere, string SampleId, string TagName, string TagType, string GetField, string Prefix, string Suffix, string DefaultValue, string FormatDes, string fc, int sheetIndex = 0)
        {
            // The day is quoted as a SQL literal in the condition but inserted bare into the field
            // name.
            UseWhere = BllReportDataBase.CommonUseWhereReplace(UseWhere, "'" + ageDay + "'");
            GetField = BllReportDataBase.CommonUseWhereReplace(GetField, ageDay);

            // "页码" and "页数" are filled from the page arguments and skip data lookup and
            // conditions.
            if (TagName == "页码")
            {
                SetBookmarkValue(TagName, pageIndex.ToString());
            }

            else if (TagName == "页数")
            {
                SetBookmarkValue(TagName, pageCount.ToString());
            }
            else
            {
                if (string.IsNullOrEmpty(UseWhere))
                {
                    setValue(sampleData, UseWhere, SampleId, TagName, TagType, GetField, Prefix, Suffix, DefaultValue, FormatDes, fc);
                }
                else
                {
                    // Item1 says the condition was a day condition and Item2 gives its result. A
                    // false day condition writes nothing here. Only when Item1 is false is the
                    // condition checked by ExcuteWhere against AllTableName for SampleId.
                    var result = BllReportDataBase.ExcuteDayWhere(UseWhere);
                    if (result.Item1)
                    {
                        if (result.Item2)
                        {
                            setValue(sampleData, UseWhere, SampleId, TagName, TagType, GetField, Prefix, Suffix, DefaultValue, FormatDes, fc);
                        }
                    }
                    else if (BllReportDataBase.ExcuteWhere(AllTableName, UseWhere, SampleId,fc))
                    {
                        setValue(sampleData, UseWhere, SampleId, TagName, TagType, GetField, Prefix, Suffix, DefaultValue, FormatDes,fc);
                    } 
                }

            }
        }

        /// <summary>
        /// Same route as SetBookmarkValue, but it returns the text, and "" when the condition
        /// fails.
        /// </summary>
        public string getBookmarkValue(int pageIndex, int pageCount, DataRow sampleData, string ZrCode, string AllTableName, string UseWhere, string SampleId, string TagName, string TagType, string GetField, string Prefix, string Suffix, string DefaultValue, string FormatDes, string fc, int sheetIndex = 0)
        {
            UseWhere = BllReportDataBase.CommonUseWhereReplace(UseWhere, "'" + ageDay + "'");
            GetField = BllReportDataBase.CommonUseWhereReplace(GetField, ageDay);

            if (TagName == "页码")
            {
                return pageIndex.ToString();
            }

            else if (TagName == "页数")
            {
                return pageCount.ToString();
            }
            else
            {

                if (string.IsNullOrEmpty(UseWhere))
                {
                    return getValue(sampleData, UseWhere, SampleId, TagName, TagType, GetField, Prefix, Suffix, DefaultValue, FormatDes, fc);
                }
                else
                {
                    var result = BllReportDataBase.ExcuteDayWhere(UseWhere);
                    if (result.Item1)
                    {
                        if (result.Item2)
                        {
                            return getValue(sampleData, UseWhere, SampleId, TagName, TagType, GetField, Prefix, Suffix, DefaultValue, FormatDes, fc);
                        }
                    }
                    // Unlike SetBookmarkValue, a day condition that evaluates false still reaches
                    // ExcuteWhere here.
                    if (BllReportDataBase.ExcuteWhere(AllTableName, UseWhere, SampleId,fc))
                    {
                        return getValue(sampleData, UseWhere, SampleId, TagName, TagType, GetField, Prefix, Suffix, DefaultValue, FormatDes, fc);
                    }
                    return "";
                }

            }
        }

        /// <summary>
        /// Writes the empty-value text. In Excel only sheet sheetIndex is searched, and only the
        /// first comment with that note is filled.
        /// </summary>
        public void SetBookmarkNullValue(string TagName, string FormatDes, int sheetIndex = 0)
        {
            if (doc != null)
            {
                // A tag with no bookmark in this template is skipped, as on the text path.
                Bookmark bookmark = doc.Range.Bookmarks[TagName];
                if (bookmark == null)
                    return;
                bookmark.Text = BookmarkGetValue.GetNullValue(FormatDes);
            }
            else
            {
                Comment comment = workbook.Worksheets[sheetIndex].Comments.ToListComment().Find(n => n.Note == TagName);
                if (comment != null)
                {
                    workbook.Worksheets[sheetIndex].Cells[comment.Row, comment.Column].Value = BookmarkGetValue.GetNullValue(FormatDes);
                }
            }
        }
        /// <summary>
        /// In Word only the named bookmark is set, and a missing one is ignored. In Excel every
        /// cell on every sheet whose comment note matches receives the value.
        /// </summary>
        public void SetBookmarkValue(string TagName, string BookMarkValue, int sheetIndex = 0)
        {
            if (doc != null)
            {
                Bookmark bookmark = doc.Range.Bookmarks[TagName];
                if (bookmark == null)
                    return;
                bookmark.Text = BookMarkValue;
            }
            else
            {
                for (int i = 0; i < workbook.Worksheets.Count; i++)
                {
                    List<Comment> comment = workbook.Worksheets[i].Comments.ToListComment();
                    if (comment == null) continue;
                    List<Comment> comments = comment.FindAll(n => n.Note == TagName);
                    if (comments != null)
                    {
                        foreach (var item in comments)
                        {
                            workbook.Worksheets[i].Cells[item.Row, item.Column].Value = BookMarkValue;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A tag containing bracketed parts such as "[x]" is expanded through getBookmarkText; any
        /// other tag is resolved directly. A blank result writes nothing and leaves the template
        /// content as it is.
        /// </summary>
        private void setValue(DataRow sampleData, string UseWhere, string SampleId, string TagName, string TagType, string GetField, string Prefix, string Suffix, string DefaultValue, string FormatDes, string fc)
        {
            bool isImage;
            string tagValue = "";
            Regex regex = new Regex(@"\[[\s\S]+?\]");
            if (regex.IsMatch(TagName))
            {
                tagValue = getBookmarkText(sampleData, UseWhere, SampleId, TagName, TagType, GetField, Prefix, Suffix, DefaultValue, FormatDes,fc, out isImage);
            }
            else
            {
                tagValue = BookmarkGetValue.GetValue(sampleData, TagName, TagType, GetField, Prefix, Suffix, DefaultValue, FormatDes, out isImage, ageDay , fc);
                // For rows with a non-empty BranchReportTrunkSampleID, tags starting with 样品编号,
                // 委托编号, 报告编号 or 记录编号 are passed through GetOriginalIDForTempReport.
                if (sampleData.Table.Columns.Contains("BranchReportTrunkSampleID")&& !string.IsNullOrEmpty(sampleData["BranchReportTrunkSampleID"].ObjectToString()))
                {
                    if (TagName.StartsWith("样品编号") || TagName.StartsWith("委托编号") ||
                        TagName.StartsWith("报告编号") || TagName.StartsWith("记录编号"))
                    {
                        tagValue = tagValue.GetOriginalIDForTempReport();
                    }
                }
            }

            if (tagValue.IsNotBlank())
            {
                // Only TagType "0" with a non-image value is written as text. Any other case goes
                // to the image writer, which in Word clears the bookmark even when the value is
                // not an existing file.
                if (TagType == "0" && !isImage)
                {
                    SetBookmarkTextWithFormat(dicBookmarkFormat, TagName, tagValue, GetField);
                }
                else
                {
                    SetBookmarkImageFile(TagName, tagValue);
                }
            }

        }

        /// <summary>
        /// Mirrors setValue, including the branch-report ID conversion, but returns the text
        /// without writing it.
        /// </summary>
        private string getValue(DataRow sampleData, string UseWhere, string SampleId, string TagName, string TagType, string GetField, string Prefix, string Suffix, string DefaultValue, string FormatDes, string fc)
        {
            bool isImage;
            string tagValue = "";
            Regex regex = new Regex(@"\[[\s\S]+?\]");
            if (regex.IsMatch(TagName))
            {
                tagValue = getBookmarkText(sampleData, UseWhere, SampleId, TagName, TagType, GetField, Prefix, Suffix, DefaultValue, FormatDes, fc, out isImage);
            }
            else
            {
                tagValue = BookmarkGetValue.GetValue(sampleData, TagName, TagType, GetField, Prefix, Suffix, DefaultValue, FormatDes, out isImage, ageDay, fc);
                if (sampleData.Table.Columns.Contains("BranchReportTrunkSampleID") && !string.IsNullOrEmpty(sampleData["BranchReportTrunkSampleID"].ObjectToString()))
                {
                    if (TagName.StartsWith("样品编号") || TagName.StartsWith("委托编号") ||
                        TagName.StartsWith("报告编号") || TagName.StartsWith("记录编号"))
                    {
                        tagValue = tagValue.GetOriginalIDForTempReport();
                    }
                }
            }
            return tagValue;

        }

        /// <summary>
        /// Each bracketed part of the tag name is replaced by one GetValue result computed from the
        /// same arguments, so "[A]/[B]" becomes "V/V". isImage reflects the last call.
        /// </summary>
        private string getBookmarkText(DataRow sampleData, string UseWhere, string SampleId, string TagName, string TagType, string GetField, string Prefix, string Suffix, string DefaultValue, string FormatDes, string fc, out bool isImage)
        {
            Regex regex = new Regex(@"\[[\s\S]+?\]");
            string tagValue = TagName;
            isImage = false;

            MatchCollection matches = regex.Matches(tagValue);
            for (int i = 0; i < matches.Count; i++)
            {
                string oldValue = matches[i].Groups[0].Value;
                // Only these four placeholders are logged, with the tag text as expanded so far.
                if (oldValue == "[样品编号@@1]" || oldValue == "[接头型式@@1]" || oldValue == "[样品组数]" || oldValue == "[检测结论]")
                {
                    ZrLog4Net.File.WriteLine(tagValue);
                }
                string newValue = "";
                newValue = BookmarkGetValue.GetValue(sampleData, TagName, TagType, GetField, Prefix, Suffix, DefaultValue, FormatDes, out isImage, ageDay, fc);
                tagValue = tagValue.Replace(oldValue, newValue);
            }
            return tagValue;
        }

        private void SetBookmarkTextWithFormat(Dictionary<string, BookmarkFormat> dicBookmarkFormat, string TagName, string TagValue, string GetField)
        {
            if (doc != null)
            {
                SetBookmarkTextWithFormatWord(dicBookmarkFormat, TagName, TagValue, GetField);
            }
            else
            {
                SetBookmarkTextWithFormatExcel(dicBookmarkFormat, TagName, TagValue, GetField);
            }
        }

        /// <summary>
        /// Tags starting with "_" are skipped. A field with no format entry, or an entry with no
        /// special, align or size setting, is set as plain bookmark text.
        /// </summary>
        private void SetBookmarkTextWithFormatWord(Dictionary<string, BookmarkFormat> dicBookmarkFormat, string TagName, string TagValue, string GetField)
        {
            if (TagName.StartsWith("_"))
                return;
            if (dicBookmarkFormat != null && dicBookmarkFormat.ContainsKey(GetField))
            {
                Bookmark bookmark = doc.Range.Bookmarks[TagName];
                if (bookmark == null)
                    return;
                BookmarkFormat bf = dicBookmarkFormat[GetField];
                if (!bf.IsSpecial && string.IsNullOrEmpty(bf.Align) && string.IsNullOrEmpty(bf.FontSize))
                {
                    doc.Range.Bookmarks[TagName].Text = TagValue;
                }
                else
                {
                    // The bookmark is cleared first, so the builder writes the new text at the
                    // bookmark in place of the old.
                    doc.Range.Bookmarks[TagName].Text = "";
                    builder.MoveToBookmark(TagName);
                    if (!string.IsNullOrEmpty(bf.FontSize))
                    {
                        // The font size must be a number, such as 10.5, or Convert.ToDouble throws.
                        builder.Font.Size = Convert.ToDouble(bf.FontSize);
                    }
                    if (!string.IsNullOrEmpty(bf.Align))
                    {
                        // Only 左对齐, 居中 and 右对齐 are mapped; any other value leaves the paragraph
                        // alignment unchanged.
                        switch (bf.Align)
                        {
                            case "左对齐":
                                builder.ParagraphFormat.Alignment = ParagraphAlignment.Left;
                                break;
                            case "居中":
                                builder.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                                break;
                            case "右对齐":
                                builder.ParagraphFormat.Alignment = ParagraphAlignment.Right;
                                break;
                            default:
                                break;
                        }
                    }

                    if (!bf.IsSpecial)
                    {
                        builder.Write(TagValue);
                    }
                    else/* 特殊字符判断--start */
                    {
                        // In special mode '\r' characters are dropped, and the font is chosen per
                        // character before each one is written.
                        char[] charArr = TagValue.ToCharArray();
                        List<string> listChar = new List<string>();
                        for (int j = 0; j < charArr.Length; j++)
                        {
                            if (charArr[j] != '\r')
                            {
                                listChar.Add(charArr[j].ToString());
                            }
                        }
                        for (int j = 0; j < listChar.Count; j++)
                        {
                            if (listSpecialChar.Contains(listChar[j]))
                            {
                                builder.Font.Name = "Times New Roman";
                            }
                            else
                            {
                                builder.Font.Name = "宋体";
                            }
                            builder.Write(listChar[j]);
                        }
                    }/* 特殊字符判断--end */
                }
            }
            else
            {
                Bookmark bookmark = doc.Range.Bookmarks[TagName];
                if (bookmark == null)
                    return;
                bookmark.Text = TagValue;
            }
        }
        /// <summary>
        /// Formats are not applied in Excel; the value goes to every cell on every sheet whose
        /// comment note matches TagName.
        /// </summary>
        private void SetBookmarkTextWithFormatExcel(Dictionary<string, BookmarkFormat> dicBookmarkFormat, string TagName, string TagValue, string GetField)
        {
            SetBookmarkValue(TagName, TagValue);
        }

        private void SetBookmarkImageFile(string TagName, string ImageFile)
        {
            if (doc != null)
            {
                SetBookmarkImageFileWord(TagName, ImageFile);
            }
            else
            {
                SetBookmarkImageFileCell(TagName, ImageFile);
            }
        }
        /// <summary>
        /// Clears the bookmark, then moves the builder inside it at the start. An image is inserted
        /// only when the file exists, and it is centred with a transparent fill.
        /// </summary>
        private void SetBookmarkImageFileWord(string TagName, string ImageFile)
        {
            Bookmark bookmark = doc.Range.Bookmarks[TagName];
            if (bookmark == null)
                return;
            bookmark.Text = "";
            builder.MoveToBookmark(TagName, true, true);
            if (!string.IsNullOrEmpty(ImageFile) && File.Exists(ImageFile))
            {
                Shape shape = builder.InsertImage(ImageFile);
                shape.HorizontalAlignment = Aspose.Words.Drawing.HorizontalAlignment.Center;
                shape.FillColor = Color.Transparent;
            }
        }

        /// <summary>
        /// Callers pass no sheetIndex, so only the first sheet and the first matching comment are
        /// used. The picture is anchored at that cell and moves and resizes with it.
        /// </summary>
        private void SetBookmarkImageFileCell(string TagName, string ImageFile, int sheetIndex = 0)
        {
            Comment comment = workbook.Worksheets[sheetIndex].Comments.ToListComment().Find(n => n.Note == TagName);
            // As in Word, a missing image file is skipped.
            if (comment != null && !string.IsNullOrEmpty(ImageFile) && File.Exists(ImageFile))
            {
                int index = workbook.Worksheets[sheetIndex].Pictures.Add(comment.Row, comment.Column, ImageFile);
                Aspose.Cells.Drawing.Picture picture = workbook.Worksheets[sheetIndex].Pictures[index];
                picture.Placement = Aspose.Cells.Drawing.PlacementType.MoveAndSize;
                picture.BorderLineColor = Color.Transparent;


            }
        }
    }
}
