/*
 * Converts an Excel or Word report to PDF and can stamp signature images on it first. When
 * signFiles has entries, the source is opened with Aspose, the images are placed at the matching
 * spots, and the result is saved to a new path; otherwise the original file is converted as it is.
 * Any exception becomes the error half of the tuple, so callers must check Item1 before using
 * Item2.
 */
using System;
using System.IO;
using ZrReportCommon;

namespace ZrSampleFlowCommon
{
    /// <summary>
    /// 报告原文件预览：Excel/Word 报告放上选定的签名后转成 pdf。返回 (错误描述，成功为空; pdf 文件)。
    /// 签名放在报告里同名的位置：Excel 为文字等于签名标签的文本框（图片盖在文本框处，文本框清空），
    /// Word 为同名书签。原文件不改动。
    /// </summary>
    public class Preview
    {
        public Tuple<string, string> ExcelToPdf(string fileName, SignFiles signFiles)
        {
            try
            {
                string source = fileName;
                // With no signatures the original file is converted directly. With signatures a
                // stamped copy is written to a new path, so fileName itself is not written to.
                if (signFiles != null && signFiles.Count > 0)
                {
                    source = ReportTool.GetNewExcelXlsxFilePath(null);
                    using (var book = new Aspose.Cells.Workbook(fileName))
                    {
                        for (int i = 0; i < book.Worksheets.Count; i++)
                        {
                            var sheet = book.Worksheets[i];
                            int count = sheet.TextBoxes.Count;
                            for (int j = 0; j < count; j++)
                            {
                                var textBox = sheet.TextBoxes[j];
                                // The trimmed box text is the lookup key. For example, a box
                                // containing " 审核签名 " matches the 审核签名 entry.
                                string tag = textBox.Text == null ? "" : textBox.Text.Trim();
                                string image;
                                // A box whose text is not a tag, or whose image file is missing,
                                // is left untouched.
                                if (!signFiles.TryGetValue(tag, out image) || !File.Exists(image)) continue;
                                // Pictures.Add returns the new picture's index, which is used to
                                // fetch it. The picture starts at cell 0,0 and is then moved and
                                // resized to cover the text box exactly.
                                var picture = sheet.Pictures[sheet.Pictures.Add(0, 0, image)];
                                picture.LeftToCorner = textBox.LeftToCorner;
                                picture.TopToCorner = textBox.TopToCorner;
                                picture.Width = textBox.Width;
                                picture.Height = textBox.Height;
                                // Clearing the text keeps the tag word from showing under the
                                // signature image.
                                textBox.Text = "";
                            }
                        }
                        book.Save(source);
                    }
                }
                return toPdf(source);
            }
            catch (Exception ex)
            {
                return new Tuple<string, string>(ex.Message, null);
            }
        }

        public Tuple<string, string> WordToPdf(string fileName, SignFiles signFiles)
        {
            try
            {
                string source = fileName;
                if (signFiles != null && signFiles.Count > 0)
                {
                    // The temporary .docx goes in the folder that GetNewPdfFilePath points to. Its
                    // GUID name gives each call a distinct file.
                    source = Path.Combine(Path.GetDirectoryName(ReportTool.GetNewPdfFilePath(null)), Guid.NewGuid().ToString() + ".docx");
                    var doc = new Aspose.Words.Document(fileName);
                    var builder = new Aspose.Words.DocumentBuilder(doc);
                    foreach (var sign in signFiles)
                    {
                        // The loop runs over signFiles, not over the document's bookmarks. A tag
                        // with no bookmark of that name, or with a missing image file, is skipped.
                        var bookmark = doc.Range.Bookmarks[sign.Key];
                        if (bookmark == null || !File.Exists(sign.Value)) continue;
                        // The bookmark text is cleared before the builder moves there, so the
                        // image replaces the tag text instead of sitting beside it.
                        bookmark.Text = "";
                        builder.MoveToBookmark(sign.Key);
                        builder.InsertImage(sign.Value);
                    }
                    doc.Save(source);
                }
                return toPdf(source);
            }
            catch (Exception ex)
            {
                return new Tuple<string, string>(ex.Message, null);
            }
        }

        private static Tuple<string, string> toPdf(string officeFile)
        {
            string pdf = ReportTool.GetNewPdfFilePath(null);
            string error = ZrApplicationMap.ToPdf.IOfficeToPdfInstance.Convert(officeFile, pdf);
            // On success Item1 is "", not null, and Item2 is the pdf path. Otherwise the result is
            // ("message", null). Item2 is set only when the converter returned no error.
            return new Tuple<string, string>(error ?? "", string.IsNullOrEmpty(error) ? pdf : null);
        }
    }
}
