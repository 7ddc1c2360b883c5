/*
 * Merges a list of PDF files into one new file, page by page in list order, and returns null on
 * success or the exception text on failure. Each page is placed on an output page sized to its
 * rotated size, and a transform matrix undoes the source rotation. A log of the file list,
 * progress indices and any error is built as the merge runs and written through ZrLog4Net on both
 * success and failure.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using ZrLog4Net;
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;

namespace ZrPrinter
{
    public class PdfTool
    {
        public string MergePdf(List<string> listPdf, string fileName)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("{0} 需要合并的文件 {1},数量：{2} 正在处理：", GetType().FullName,string.Join(Environment.NewLine,listPdf), listPdf.Count);
            try
            {

                Document document = new Document();
                // FileMode.Create overwrites an existing file with the same name.
                PdfWriter pdfWriter = PdfWriter.GetInstance(document, new FileStream(fileName, FileMode.Create));
                document.Open();
                PdfContentByte cb = pdfWriter.DirectContent;
                PdfImportedPage tmpImportedPage;
                for (int i = 0; i < listPdf.Count; i++)
                {
                    sb.AppendFormat("{0}.", i + 1);
                    var pdfPath = listPdf[i];
                    // Each source reader is closed in the inner finally, even if copying one of
                    // its pages throws.
                    var imported = new PdfReader(pdfPath);
                    try
                    {
                    var pageCount = imported.NumberOfPages;//pdf总页数
                    for (int pageIndex = 1; pageIndex <= pageCount; pageIndex++)
                    {
                        // The page size must be set before NewPage because it applies to the next
                        // page; using the rotated size keeps landscape pages landscape.
                        document.SetPageSize(imported.GetPageSizeWithRotation(pageIndex));
                        document.NewPage();
                        tmpImportedPage = pdfWriter.GetImportedPage(imported, pageIndex);
                        // AddTemplate(a,b,c,d,e,f) maps x'=a·x+c·y+e and y'=b·x+d·y+f. For 90 this
                        // gives x'=y and y'=H−x, with H the rotated height: a 595×842 page rotated
                        // 90 lands on an 842×595 page, and its corner (595,0) maps to (0,0).
                        int rotation = imported.GetPageRotation(pageIndex);
                        if (rotation == 90)
                        {
                            cb.AddTemplate(tmpImportedPage, 0, -1.0F, 1.0F, 0, 0, imported.GetPageSizeWithRotation(pageIndex).Height);
                        }
                        else if (rotation == 180)
                        {
                            // A rotation of 180 flips both axes and shifts the page back by its
                            // full width and height.
                            cb.AddTemplate(tmpImportedPage, -1.0F, 0, 0, -1.0F, imported.GetPageSizeWithRotation(pageIndex).Width, imported.GetPageSizeWithRotation(pageIndex).Height);
                        }
                        else if (rotation == 270)
                        {
                            // A rotation of 270 gives x'=W−y and y'=x, with W the rotated width.
                            cb.AddTemplate(tmpImportedPage, 0, 1.0F, -1.0F, 0, imported.GetPageSizeWithRotation(pageIndex).Width, 0);
                        }
                        else
                        {
                            // Any other rotation value, including 0, is copied unchanged.
                            cb.AddTemplate(tmpImportedPage, 1.0F, 0, 0, 1.0F, 0, 0);
                        }
                    }
                    // Releases the writer's cached data for this reader before the next file is
                    // read.
                    pdfWriter.FreeReader(imported);
                    }
                    finally
                    {
                        imported.Close();
                    }
                }
                document.Close();
                // Null signals success; the error branch returns text instead.
                return null;
            }
            catch (Exception err)
            {
                sb.AppendLine("合并pdf发生了异常：").Append(err.ToString());
                if (err.InnerException != null)
                    sb.AppendLine().Append(err.InnerException.ToString());
                // The output file may be left partly written when this branch is taken.
                return err.ToString();
            }
            finally
            {
                sb.AppendFormat("合并结束，finally {0}.", fileName);
                ZrLog4Net.File.WriteLine(sb.ToString());
                // Runs after every merge, whether it succeeded or failed.
                GC.Collect();
            }
        }
    }

}
