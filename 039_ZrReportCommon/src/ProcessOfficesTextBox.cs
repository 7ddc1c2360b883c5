/*
 * Fills placeholder text boxes and shapes in Excel workbooks and Word documents with report
 * values, then saves the result and converts it to PDF. Each entry point reads a shape's text and
 * trims it into a tag name. It keeps the tag only if isCommonTag accepts it and gets the value
 * from getBookmarkNoteTextBoxValue, which uses a signature lookup, CommonBookmark or columns of a
 * data row. setValue then writes that value as text or replaces the shape with an image. The
 * commonBookmark field is built once in the constructor and shared by every lookup, while
 * processPersonSign is created on the first signature tag. ProcessExcelFile and ProcessWordFile
 * end by saving a "-ProcessDone" copy beside the input path and converting it to a PDF with the
 * same base name.
 */
using Aspose.Cells;
using Aspose.Cells.Drawing;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using BRARITOR.Model;
using BRARITOR.SystemExtendFunction;

namespace ZrReportCommon
{
    /// <summary>
    /// 文件处理
    /// </summary>
    public class ProcessOfficesTextBox
    {
        CommonBookmark commonBookmark;//公共书签
        /// <summary>
        /// Stays null until getPersonSign meets the first tag starting with "签名_", then the same
        /// instance is reused for every later signature.
        /// </summary>
        ProcessPersonSign processPersonSign = null;
        public ProcessOfficesTextBox(string fc)
        {
            // The fc value is only passed to CommonBookmark here; later calls pass their own fc
            // argument again.
            commonBookmark = new CommonBookmark(fc);
        }

        /// <summary>
        /// 处理Excel
        /// </summary>
        /// <param name="cp"></param>
        /// <param name="zrCode"></param>
        /// <param name="ageDay"></param>
        /// <param name="workbook"></param>
        /// <param name="filePath"></param>
        /// <param name="drData"></param>
        /// <param name="dicCommonBookmark"></param>
        /// <param name="fc"></param>
        /// <param name="id"></param>
        /// <returns>返回NULL表示转换成功,否则返回错误提示信息</returns>
        public string ProcessExcelFile(CreateSampleFileParams cp, string zrCode, string ageDay, Workbook workbook, string filePath, DataRow drData, Dictionary<string, T_RP_CommonBookMark> dicCommonBookmark, string fc, string id)
        {
            // Puts the workbook in the China locale so the cell library formats values with that
            // region's settings, including during the later PDF conversion.
            workbook.Settings.LanguageCode = CountryCode.China;
            workbook.Settings.Region = CountryCode.China;
            if (dicCommonBookmark.HasItem())
            {
                foreach (Worksheet sh in workbook.Worksheets)
                {
                    int count = sh.TextBoxes.Count;
                    // Walks backwards because setValue removes the text box from the sheet for
                    // image tags, and removing while walking forward would shift the later indexes
                    // and skip a box.
                    for (int i = count - 1; i > -1; i--)
                    {
                        TextBox textBox = sh.TextBoxes[i];
                        if (textBox == null || textBox.Text == null) { continue; }

                        // The trimmed text without Environment.NewLine sequences is the lookup
                        // key, so a box reading "  Name" plus a line break matches the key "Name".
                        string tagName = textBox.Text.Trim().Replace(Environment.NewLine, "");
                        if (!isCommonTag(tagName, dicCommonBookmark)) { continue; }

                        T_RP_CommonBookMark model = null;
                        // A tag can pass isCommonTag only through CommonBookmark.IsCommon without
                        // a dictionary entry; model then stays null and setValue builds a default
                        // one.
                        if (dicCommonBookmark.ContainsKey(tagName)) model = dicCommonBookmark[tagName];
                        string tValue = getBookmarkNoteTextBoxValue(drData, ageDay, tagName, zrCode, fc, model);
                        setValue(textBox, sh, model, tValue);
                    }
                }
            }
            // The workbook is saved and converted even when the dictionary has no items, so the
            // caller always gets the same output files.
            return saveExcelFile(cp, id, filePath, workbook);
        }
        public string ProcessExcelFile(CreateSampleFileParams cp, string zrCode, string ageDay, Workbook workbook, string filePath, DataTable trustSampleData, Dictionary<string, T_RP_CommonBookMark> dicCommonBookmark, string fc, string id, bool isProcessDateTimeCell, bool isTextBox)
        {
            // Only the first row of the table feeds the values; an empty table makes Rows[0]
            // throw.
            DataRow drData = trustSampleData.Rows[0];
            workbook.Settings.LanguageCode = CountryCode.China;
            workbook.Settings.Region = CountryCode.China;
            // With no bookmark definitions the workbook goes straight to saving and conversion,
            // unchanged.
            if (dicCommonBookmark.NotHasItem()) return saveExcelFile(cp, id, filePath, workbook);
            for (int indexWorksheets = 0; indexWorksheets < workbook.Worksheets.Count; indexWorksheets++)
            {
                Worksheet sh = workbook.Worksheets[indexWorksheets];
                if (sh.VisibilityType == VisibilityType.Hidden) continue;//不处理隐藏的工作表
                // When isTextBox is false every shape on the sheet is scanned, but only shapes
                // whose trimmed text is an accepted tag are changed.
                int count = isTextBox ? sh.TextBoxes.Count : sh.Shapes.Count;
                for (int i = count - 1; i > -1; i--)
                {
                    // Iterates backwards for the same reason as the other overload: image tags
                    // remove the shape from sheet.Shapes.
                    Shape textBox = isTextBox ? sh.TextBoxes[i] : sh.Shapes[i];
                    if (textBox == null || textBox.Text == null) { continue; }

                    string tagName = textBox.Text.Trim().Replace(Environment.NewLine, "");
                    if (!isCommonTag(tagName, dicCommonBookmark)) { continue; }

                    T_RP_CommonBookMark model = null;
                    if (dicCommonBookmark.ContainsKey(tagName)) model = dicCommonBookmark[tagName];
                    string tValue = getBookmarkNoteTextBoxValue(drData, ageDay, tagName, zrCode, fc, model);
                    setValue(textBox, sh, model, tValue);
                }
            }
            return saveExcelFile(cp, id, filePath, workbook);
        }



        /// <summary>
        /// Optionally rewrites date-time cells, saves the processed workbook and converts it to
        /// PDF. For filePath "C:\t\a.xls" it writes "C:\t\a-ProcessDone.xls" and converts to
        /// "C:\t\a.pdf", returning that PDF path when the converter reports a blank result and null
        /// otherwise.
        /// </summary>
        private string saveExcelFile(CreateSampleFileParams cp, string id, string filePath, Workbook workbook)
        {
            ZrLog4Net.File.WriteLine($"ZrApplicationMap.ApplicationData.IsProcessExcelCellsDateTimeFormat = {ZrApplicationMap.ApplicationData.IsProcessExcelCellsDateTimeFormat}");
            if (ZrApplicationMap.ApplicationData.IsProcessExcelCellsDateTimeFormat)
            {
                if (ZrApplicationMap.ApplicationData.IsSuperAdmin || (ZrApplicationMap.ApplicationData.CurrentUserCode == "888" && !ZrApplicationMap.ApplicationData.IsLogined))
                {
                    // For these users, copies taken before the date-time rewrite are saved to the
                    // temp folder as xls and pdf with a "SuperAdmin-" prefix, which allows
                    // comparison with the rewritten output.
                    workbook.Save(ReportTool.GetNewExcelFilePath("SuperAdmin-"));
                    workbook.Save(ReportTool.GetNewPdfFilePath("SuperAdmin-"), SaveFormat.Pdf);
                }
                processExcelFileDateTimeFormat(workbook);
            }
            StringBuilder sbInfo = new StringBuilder();//生成报告的过程信息，用以输出到ZrLog4Net.Report日志中

            string extension = Path.GetExtension(filePath);
            string xlsFilePath = filePath.Replace(extension, "-ProcessDone" + extension);
            string pdfFilePath = filePath.Replace(extension, ".pdf");

            // The processed spreadsheet must exist on disk before Convert, because its path is
            // passed to the converter together with the workbook.
            workbook.Save(xlsFilePath);
            sbInfo.Append(id).AppendFormat("saveExcelFile:{0}.", xlsFilePath);

            string res = ZrApplicationMap.ToPdf.Convert(workbook, pdfFilePath, xlsFilePath, sbInfo);
            // The workbook is disposed here, so callers must not use it after ProcessExcelFile
            // returns.
            workbook.Dispose();
            // TemplateLastFilePath points to the processed xls rather than the PDF.
            cp.TemplateLastFilePath = xlsFilePath;
            ZrLog4Net.File.WriteReportFile(null, sbInfo.ToString(), true);
            if (res.IsBlank())
            {

                return pdfFilePath;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 处理报告中单元格的日期时间类型格式
        /// </summary>
        /// <param name="workbook"></param>
        /// <returns></returns>
        private Workbook processExcelFileDateTimeFormat(Workbook workbook)
        {
            // Each character in this configured list is replaced in the displayed text of
            // date-time cells.
            char[] dateTimeExceptChar = ZrApplicationMap.ApplicationData.ProcessExcelCellsDateTimeFormatChars.ToArray();
            foreach (Worksheet sh in workbook.Worksheets)
            {
                // Scanning is capped by the configured maximum row and column, and both bounds are
                // inclusive: with MaxRow 500 and a limit of 200, rows 0 to 200 are visited.
                int maxRow = sh.Cells.MaxRow > ZrApplicationMap.ApplicationData.ProcessExcelCellsDateTimeFormatMaxRow ? ZrApplicationMap.ApplicationData.ProcessExcelCellsDateTimeFormatMaxRow : sh.Cells.MaxRow;
                int maxcol = sh.Cells.MaxColumn > ZrApplicationMap.ApplicationData.ProcessExcelCellsDateTimeFormatMaxColumn ? ZrApplicationMap.ApplicationData.ProcessExcelCellsDateTimeFormatMaxColumn : sh.Cells.MaxColumn;
                for (int row = 0; row <= maxRow; row++)
                {
                    for (int col = 0; col <= maxcol; col++)
                    {
                        Cell cell = sh.Cells[row, col];
                        if (cell == null) continue;
                        //处理可能出现的时间格式
                        if (cell.Type == CellValueType.IsDateTime)
                        {
                            // StringValue is the text as the cell displays it with its number
                            // format, so the replacement works on the visible form, not on the
                            // underlying serial number.
                            string tmpVal = cell.StringValue ?? "";
                            foreach (char ch in dateTimeExceptChar)
                            {
                                tmpVal = tmpVal.Replace(ch, ZrApplicationMap.ApplicationData.ProcessExcelCellsDateTimeFormatCharReplace);
                            }
                            ZrLog4Net.File.WriteLine($"ProcessExcelCellsDateTimeFormat SET columnIndex:{col} rowIndex:{row},OrignalValue:{cell.StringValue},NewValue:{tmpVal}");
                            // The formula is cleared first so the cell keeps the plain string.
                            // Otherwise a formula would recompute it back to a date.
                            cell.R1C1Formula = "";
                            // Putting a string stores text, so the cell no longer has a DateTime
                            // type and its display no longer depends on the number format.
                            cell.PutValue(tmpVal);
                        }
                    }
                }
            }
            return workbook;
        }

        /// <summary>
        /// 处理Word
        /// </summary>
        /// <param name="cp"></param>
        /// <param name="zrCode"></param>
        /// <param name="ageDay"></param>
        /// <param name="doc"></param>
        /// <param name="filePath"></param>
        /// <param name="drData"></param>
        /// <param name="dicCommonBookmark"></param>
        /// <param name="fc"></param>
        /// <param name="id"></param>
        /// <returns>返回NULL表示转换成功,否则返回错误提示信息</returns>
        public string ProcessWordFile(CreateSampleFileParams cp, string zrCode, string ageDay, Aspose.Words.Document doc, string filePath, DataRow drData, Dictionary<string, T_RP_CommonBookMark> dicCommonBookmark, string fc, string id)
        {
            if (dicCommonBookmark.HasItem())
            {
                // ToArray takes a snapshot because setValue can remove a shape from the document,
                // which would disturb a live node collection during the loop.
                foreach (Aspose.Words.Drawing.Shape shape in doc.GetChildNodes(Aspose.Words.NodeType.Shape, true).ToArray())
                {
                    string tagName = "";
                    Aspose.Words.Run runCur = null;
                    // The tag is the concatenation of every run in the shape, because Word can
                    // split one word over several runs. runCur ends as the last run, which later
                    // receives the value while setValue blanks the others.
                    foreach (Aspose.Words.Run run in shape.GetChildNodes(Aspose.Words.NodeType.Run, true))
                    {
                        tagName += run.Text;
                        runCur = run;
                    }
                    // Shapes with no text runs, such as plain pictures, are skipped.
                    if (runCur == null) continue;
                    tagName = tagName.Trim().Replace(Environment.NewLine, "");
                    if (!isCommonTag(tagName, dicCommonBookmark))
                    {
                        continue;
                    }
                    T_RP_CommonBookMark model = null;
                    if (dicCommonBookmark.ContainsKey(tagName)) model = dicCommonBookmark[tagName];
                    string tValue = getBookmarkNoteTextBoxValue(drData, ageDay, tagName, zrCode, fc, model);
                    setValue(runCur, shape, model, tValue);
                }
            }
            string extension = Path.GetExtension(filePath);
            // The processed document is saved beside the input with a "-ProcessDone" suffix and
            // recorded on cp before conversion. Unlike the Excel path, the document is not
            // disposed here.
            cp.TemplateLastFilePath = filePath.Replace(extension, "-ProcessDone" + extension);
            doc.Save(cp.TemplateLastFilePath);
            string pdfFilePath = filePath.Replace(extension, ".pdf");
            StringBuilder sbInfo = new StringBuilder();
            sbInfo.Append(id).AppendFormat("ProcessWordFile:{0}.", cp.TemplateLastFilePath);
            string res = ZrApplicationMap.ToPdf.Convert(doc, pdfFilePath, cp.TemplateLastFilePath, sbInfo);
            ZrLog4Net.File.WriteReportFile(null, sbInfo.ToString(), true);
            if (res.IsBlank())
            {
                return pdfFilePath;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 处理公共书签
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="zrCode"></param>
        /// <param name="ageDay"></param>
        /// <param name="FilePath"></param>
        /// <param name="drData"></param>
        /// <param name="dicCommonBookmark"></param>
        /// <param name="fc"></param>
        /// <param name="allData"></param>
        public void ProcessWordCommonBookmark(Aspose.Words.Document doc, string zrCode, string ageDay, string FilePath, DataRow drData, Dictionary<string, T_RP_CommonBookMark> dicCommonBookmark, string fc, DataTable allData)
        {
            if (dicCommonBookmark == null) return;
            // Fills the shapes in place without saving or converting, so the caller saves the
            // document. It enumerates the live collection, so it relies on setValue's removals not
            // breaking the enumeration.
            foreach (Aspose.Words.Drawing.Shape shape in doc.GetChildNodes(Aspose.Words.NodeType.Shape, true))
            {
                string tagName = "";
                Aspose.Words.Run runCur = null;
                foreach (Aspose.Words.Run run in shape.GetChildNodes(Aspose.Words.NodeType.Run, true))
                {
                    tagName += run.Text;
                    runCur = run;
                }
                if (runCur == null) continue;
                tagName = tagName.Trim().Replace(Environment.NewLine, "");
                if (!isCommonTag(tagName, dicCommonBookmark))
                {
                    continue;
                }
                T_RP_CommonBookMark model = null;
                if (dicCommonBookmark.ContainsKey(tagName)) model = dicCommonBookmark[tagName];
                string tValue = getBookmarkNoteTextBoxValue(drData, ageDay, tagName, zrCode, fc, model);
                ZrLog4Net.File.WriteLine($"ProcessWordCommonBookmark,key:{tagName}");
                ZrLog4Net.File.WriteLine($"ProcessWordCommonBookmark,key:{tagName},value:{tValue}");
                setValue(runCur, shape, model, tValue);
            }
        }

        /// <summary>
        /// 获取人员签名
        /// </summary>
        /// <param name="bookmark_value"></param>
        /// <param name="model"></param>
        private void getPersonSign(ref object[] bookmark_value, T_RP_CommonBookMark model)
        {
            if (processPersonSign == null)
            {
                processPersonSign = new ProcessPersonSign();
            }
            // The resolved string becomes the single element of the array; a null or empty result
            // sets the array to null, which getBookmarkNoteTextBoxValue treats as no value and
            // returns null.
            string res = this.processPersonSign.GetValue(bookmark_value, model);
            if (string.IsNullOrEmpty(res))
            {
                bookmark_value = null;
            }
            else
            {
                bookmark_value = new object[] { res };
            }
        }
        /// <summary>
        /// 插入Excel图片
        /// </summary>
        /// <param name="picture"></param>
        /// <param name="filePath"></param>
        /// <param name="imageSize"></param>
        private void insertImageExcel(Picture picture, string filePath, string imageSize)
        {
            ZrLog4Net.File.WriteLine("insertImageExcel begin");
            try
            {
                //默认为10*10大小
                double width = 10; double height = 10;
                // ImageSize has the form width*height in digits: "120*40" gives width 120 and
                // height 40. Any other form keeps the default 10 by 10.
                if (!string.IsNullOrEmpty(imageSize) && Regex.IsMatch(imageSize, "^(\\d*)\\*(\\d*)$"))
                {
                    GroupCollection gcollection = Regex.Match(imageSize, "^(\\d*)\\*(\\d*)$").Groups;
                    width = Extend.ToDouble(gcollection[1].Value);
                    height = Extend.ToDouble(gcollection[2].Value);
                }

                // In proportional mode getZoomSize keeps one configured dimension and derives the
                // other from the image file's own aspect ratio.
                if (ZrApplicationMap.ApplicationData.IsReportFileSignImageOriginalProportion)
                {
                    var newsize = getZoomSize(filePath, width, height);
                    if (newsize != null)
                    {
                        width = newsize.Item1;
                        height = newsize.Item2;
                    }
                }
                // Excel picture sizes are whole numbers, so fractional sizes from proportional
                // scaling are truncated.
                picture.Width = (int)width;
                picture.Height = (int)height;
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the picture keeps the size and position the
                // caller already gave it.
                ZrLog4Net.File.WriteLine($"ProcessWordCommonBookmark insertImage Exception:{ex.Message},{ex.StackTrace}");
            }
        }
        /// <summary>
        /// 插入Word图片
        /// </summary>
        /// <param name="shp"></param>
        /// <param name="filePath"></param>
        /// <param name="imageSize"></param>
        private void insertImageWord(Aspose.Words.Drawing.Shape shp, string filePath, string imageSize)
        {
            ZrLog4Net.File.WriteLine("insertImageWord begin：" + filePath + "," + imageSize);
            try
            {

                //默认为10*10大小
                double width = 10; double height = 10;
                if (!string.IsNullOrEmpty(imageSize) && Regex.IsMatch(imageSize, "^(\\d*)\\*(\\d*)$"))
                {
                    GroupCollection gcollection = Regex.Match(imageSize, "^(\\d*)\\*(\\d*)$").Groups;
                    width = Extend.ToDouble(gcollection[1].Value);
                    height = Extend.ToDouble(gcollection[2].Value);
                }

                if (ZrApplicationMap.ApplicationData.IsReportFileSignImageOriginalProportion)
                {
                    var newsize = getZoomSize(filePath, width, height);
                    if (newsize != null)
                    {
                        width = newsize.Item1;
                        height = newsize.Item2;
                    }
                }
                // Clearing the line and fill of the Word shape leaves only the image visible where
                // the placeholder text box was.
                shp.StrokeColor = Color.Transparent;
                shp.FillColor = Color.Transparent;
                shp.ImageData.SetImage(filePath);
                // Both dimensions get the same divisor, so the aspect ratio computed above is
                // kept.
                shp.Width = width / 1.34;
                shp.Height = height / 1.34;
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteLine($"ProcessWordCommonBookmark insertImage Exception:{ex.Message},{ex.StackTrace}");
            }
        }
        /// <summary>
        /// Keeps the smaller configured side and scales the other from the image's real size. A
        /// 300x100 image with setting 120*40 gives (40*300/100, 40) = (120, 40); with 40*40 the
        /// width branch gives (40, 40*100/300) ≈ (40, 13.33). It also writes a copy of the image
        /// under a new GUID name in the same folder.
        /// </summary>
        private System.Tuple<double, double> getZoomSize(string filePath, double settingWidth, double settingHeight)
        {
            Image img = Image.FromFile(filePath);
            Size size = img.Size;//原始大小
            string newfilePath = Path.Combine(Path.GetDirectoryName(filePath), Guid.NewGuid().ToString() + Path.GetExtension(filePath));
            img.Save(newfilePath);
            if (settingWidth > settingHeight)
            {
                return new Tuple<double, double>(settingHeight * size.Width / size.Height, settingHeight);
            }
            else
            {
                return new Tuple<double, double>(settingWidth, settingWidth * size.Height / size.Width);
            }
        }
        /// <summary>
        /// 获取公共书签
        /// </summary>
        /// <param name="drData"></param>
        /// <param name="ageDay"></param>
        /// <param name="tagName"></param>
        /// <param name="zrCode"></param>
        /// <param name="fc"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        private string getBookmarkNoteTextBoxValue(DataRow drData, string ageDay, string tagName, string zrCode, string fc, T_RP_CommonBookMark model)
        {
            // Any "@Day" in the configured field list is replaced by ageDay: "R@Day" with ageDay
            // "7" becomes "R7". Without a model the field list is empty.
            string fields = model == null ? "" : model.GetField.Replace("@Day", ageDay.ToString());
            object[] values = null;
            // Every "签名_..." tag is narrowed to "签名" so that CommonBookmark formats it as a
            // signature; when no signature is found the method returns null and the placeholder is
            // left as it is.
            if (tagName.StartsWith("签名_"))
            {
                tagName = "签名";
                getPersonSign(ref values, model);
                if (values == null || values.Length == 0) return null;
            }
            else
            {
                values = getBookmarkNoteTextBoxValues(drData, fields, ageDay);
            }

            string result = null;

            // Common tags are formatted by CommonBookmark with the row's TrustID column. Any other
            // tag uses only the first value, with DateTime values turned into a date string.
            if (commonBookmark.IsCommon(tagName))
            {
                //公共书签
                result = commonBookmark.GetCommonBookmark(tagName, values, zrCode, fc, drData["TrustID"].ToString());
            }
            else
            {
                // 样品信息的书签
                var val = values == null || values.Length == 0 ? null : values[0];
                // DBNull is not null, so a database null still goes through ObjectToString.
                if (val != null)
                {
                    if (val.GetType() == typeof(DateTime))
                        result = Extend.ObjectToDateString(val);
                    else
                        result = Extend.ObjectToString(val);
                }
            }
            return result;
        }

        /// <summary>
        /// 获取样品公共书签数据
        /// </summary>
        /// <param name="drData"></param>
        /// <param name="fields"></param>
        /// <param name="ageDay"></param>
        /// <returns></returns>
        private object[] getBookmarkNoteTextBoxValues(DataRow drData, string fields, string ageDay)
        {
            // A comma-separated list returns one value per resolvable entry. "=ageday" in any
            // letter case inserts ageDay, and names that are not columns are dropped. So
            // "A,=AgeDay,B" with only column A present yields [row["A"], ageDay].
            if (fields.Contains(","))
            {
                string[] listfield = fields.Split(',');
                List<object> listOb = new List<object>();
                foreach (string str in listfield)
                {
                    if (str.ToLower() == "=ageday")
                    {
                        listOb.Add(ageDay);
                    }
                    else
                    {
                        if (drData.Table.Columns.Contains(str))
                            listOb.Add(drData[str]);
                    }
                }
                return listOb.ToArray();
            }
            else
            {
                // A single field that is not a column, including an empty field list, yields null
                // rather than an empty array.
                if (drData.Table.Columns.Contains(fields))
                    return new object[] { drData[fields] };
                else
                    return null;
            }
        }
        /// <summary>
        /// 是否为公共标签
        /// </summary>
        /// <param name="tagName"></param>
        /// <returns></returns>
        private bool isCommonTag(string tagName, Dictionary<string, T_RP_CommonBookMark> dicCommonBookmark)
        {
            // A tag is accepted if the dictionary has it or CommonBookmark recognises it; empty
            // tags and rejected tags are logged and skipped.
            if (string.IsNullOrEmpty(tagName) || (!dicCommonBookmark.ContainsKey(tagName) && !commonBookmark.IsCommon(tagName)))
            {
                ZrLog4Net.File.WriteLine($"公共书签不含：{tagName}");
                return false;
            }
            return true;
        }
        /// <param name="shape"></param>
        /// <param name="document"></param>
        /// <param name="model"></param>
        /// <param name="bookmarkValue"></param>
        private void setValue(object shape, object document, T_RP_CommonBookMark model, string bookmarkValue)
        {
            // Handles an Excel shape with its Worksheet, or a Word run with its enclosing Word
            // shape. Without a dictionary model the type is inferred: 1 (image) when the value is
            // the path of an existing file, otherwise 0 (text).
            if (model == null)
            {
                model = new T_RP_CommonBookMark();
                model.TagType = Extend.IsNotBlank(bookmarkValue) && File.Exists(bookmarkValue) ? 1 : 0;
            }
            ZrLog4Net.File.WriteLine($"SET CommonBookMark Value:{bookmarkValue},model:{Newtonsoft.Json.JsonConvert.SerializeObject(model)},shape:{shape.GetType().FullName},document:{document.GetType().FullName}");
            // A blank value for a text tag leaves the placeholder untouched; an image tag with a
            // blank value continues so its placeholder is still removed.
            if (bookmarkValue.IsBlank() && model.TagType == 0)
            {
                return;
            }
            // TextBox derives from the Cells Shape class, so both checks lead to the Excel branch
            // and the cast to Shape.
            if (shape is TextBox || shape is Shape)
            {
                var tb = shape as Shape;
                var sheet = document as Worksheet;
                tb.HasLine = false;
                if (model.TagType == 0)
                {
                    // Text tags keep the shape but drop its fill and outline, so only the new text
                    // shows.
                    tb.Fill.FillType = FillType.None;
                    tb.Text = bookmarkValue;
                }
                else
                {

                    if (File.Exists(bookmarkValue))
                    {
                        // The picture is added at row 5, column 5 and then moved to the text box's
                        // offsets, so the starting cell does not matter.
                        int pIndex = sheet.Pictures.Add(5, 5, bookmarkValue);
                        Picture picture = sheet.Pictures[pIndex];
                        picture.LeftToCorner = tb.LeftToCorner;
                        picture.TopToCorner = tb.TopToCorner;
                        if (!string.IsNullOrEmpty(model.ImageSize))
                        {
                            insertImageExcel(picture, bookmarkValue, model.ImageSize);
                            // Moving the top up by the height difference aligns the picture's
                            // bottom with the box's bottom: for a box 20 high and a picture 40
                            // high the top moves up by 20.
                            picture.TopToCorner = tb.TopToCorner - (picture.Height - tb.Height);
                        }
                    }
                    // For image tags the placeholder text box is removed even when the image file
                    // is missing, so nothing is left in its place.
                    sheet.Shapes.Remove(tb);
                }
            }
            else if (shape is Aspose.Words.Run)
            {
                var r = shape as Aspose.Words.Run;
                var shp = document as Aspose.Words.Drawing.Shape;
                // Every run is blanked first and only the last run gets the value, so text split
                // over several runs is not duplicated.
                foreach (Aspose.Words.Run run in shp.GetChildNodes(Aspose.Words.NodeType.Run, true)) run.Text = "";
                if (shp != null)
                {
                    shp.FillColor = Color.Transparent;
                    shp.StrokeColor = Color.Transparent;
                }
                if (model.TagType == 0)
                {
                    // The font name is read before the text change and set again afterwards, so
                    // the run keeps the template's font.
                    string oldFontName = r.Font.Name;
                    r.Text = bookmarkValue;
                    r.Font.Name = oldFontName;
                }
                else
                {
                    if (File.Exists(bookmarkValue))
                    {
                        ZrLog4Net.File.WriteLine($"call insertImage key:{model.TagName}, file.Exists:{File.Exists(bookmarkValue)} ");
                        insertImageWord(shp, bookmarkValue, model.ImageSize);
                    }
                    else
                    {
                        ZrLog4Net.File.WriteLine($"公共书签：{model.TagName}，未能生成图片。");
                        // When the image file is missing, the whole Word shape is removed instead
                        // of leaving an empty placeholder.
                        shp.Remove();
                    }
                }
            }
            else
            {
                // Any other object type is rejected, since only Cells shapes and Word runs can be
                // filled.
                throw new Exception("未知调用，详情请查看日志");
            }
        }
    }
}
