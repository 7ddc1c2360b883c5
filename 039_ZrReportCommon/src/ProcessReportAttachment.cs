/*
 * Appends uploaded attachments to a generated report PDF and returns the path of the resulting
 * file. Get first asks BllReportExcel whether anything was uploaded, then downloads three classes
 * of attachment for every sample. Photos of the test process and of witness sampling are added as
 * new pages to a copy of the report by appendPhotoPages. Files of the third class are merged after
 * that copy by appendOtherAttachments. Each stage writes a new GUID-named PDF in the report's
 * directory and passes its path to the next stage, so the input report file is not rewritten.
 */
using Aspose.Pdf;
using Aspose.Pdf.Text;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BRARITOR.Model;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrLog;
using ZrLog4Net;
using ZrPrinter;
using Exception = System.Exception;

namespace ZrReportCommon
{
    /// <summary>
    /// 处理报告附页
    /// </summary>
    public class ProcessReportAttachment
    {
        /// <summary>
        /// 图片附页（试验过程，见证取样）拼接到报告
        /// </summary>
        /// <param name="fileName">报告（新）</param>
        /// <param name="zrCode">zrCode</param>
        /// <param name="sampleIDs">子样编号</param>
        /// <param name="ageDay">龄期</param>
        /// <param name="reportID">报告编号</param>
        /// <param name="fc">机构编码</param>
        /// <returns></returns>
        public BaseResult Get(string fileName, string zrCode, IList<string> sampleIDs, string ageDay, string reportID, string fc)
        {
            ZrLog4Net.File.WriteLine($"reportID：{reportID} 报告附页拼接");

            // One business object serves both the upload check and every download below.
            BllReportExcel biz = new BllReportExcel();

            // When nothing is uploaded for these samples, the original report path is returned as
            // a success, so callers treat "no attachments" the same as a finished append.
            bool result_upfile = biz.IsUploadAttachments(zrCode, sampleIDs, ageDay, fc);
            if (!result_upfile)
            {
                ZrLog4Net.File.WriteLine($"reportID：{reportID},sampleIDs:{string.Join(",", sampleIDs)} 没有上传报告附件。");

                return BaseResultInstance.Ok(fileName);
            }

            List<string> listFile_ShiYan = new List<string>();
            List<string> listFile_JianZheng = new List<string>();
            List<string> listFile_Qita = new List<string>();
            foreach (var sampleID in sampleIDs)
            {
                // Classify[0], [1] and [2] select the test-process, witness-sampling and other
                // attachments; paths from all samples are concatenated in sample order, so the
                // pages follow the order of sampleIDs.
                var lstPath_ShiYan = biz.DownLoadAttachments(zrCode, sampleID, ageDay, ReportAttachment.Classify[0], fc);//试验过程
                var lstPath_JianZheng = biz.DownLoadAttachments(zrCode, sampleID, ageDay, ReportAttachment.Classify[1], fc);//见证取样
                var lstPath_Qita = biz.DownLoadAttachments(zrCode, sampleID, ageDay, ReportAttachment.Classify[2], fc);//其他

                //添加到 listFile 集合
                if (lstPath_ShiYan.HasItem()) { listFile_ShiYan.AddRange(lstPath_ShiYan); }
                if (lstPath_JianZheng.HasItem()) { listFile_JianZheng.AddRange(lstPath_JianZheng); }
                if (lstPath_Qita.HasItem()) { listFile_Qita.AddRange(lstPath_Qita); }
            }

            // The upload check can pass while every download comes back empty; this case also
            // returns the unchanged report.
            if (listFile_ShiYan.NotHasItem() && listFile_JianZheng.NotHasItem() && listFile_Qita.NotHasItem())
            {
                ZrLog4Net.File.WriteLine($"reportID：{reportID} 报告附页拼接，没有可拼接的数据。");

                return BaseResultInstance.Ok(fileName);
            }

            //试验过程 和 见证取样
            BaseResult result1 = BaseResultInstance.Ok(fileName);
            // result1 starts as the original report, so when there are only "other" attachments
            // the merge below works on the original file instead of a photo copy.
            if (listFile_ShiYan.HasItem() || listFile_JianZheng.HasItem())
            {
                result1 = appendPhotoPages(fileName, reportID, listFile_ShiYan, listFile_JianZheng);
                // A failed photo stage stops here, before any merge, and its error result is
                // returned as it is.
                if (result1.Error.IsNotBlank()) { return result1; }
            }

            //其他
            if (listFile_Qita.HasItem())
            {
                // When the photo stage ran, result1.Result is the path of the photo copy, so the
                // other attachments are merged after the photo pages.
                result1 = appendOtherAttachments(result1.Result, listFile_Qita);
            }

            return result1;
        }

        /// <summary>
        /// 试验过程 见证取样 拼接到报告
        /// </summary>
        /// <param name="fileName">报告文件</param>
        /// <param name="reportID">报告编号</param>
        /// <param name="listFile_ShiYan">试验过程照片</param>
        /// <param name="listFile_JianZheng">见证取样照片</param>
        /// <returns></returns>
        private BaseResult appendPhotoPages(string fileName, string reportID, List<string> listFile_ShiYan, List<string> listFile_JianZheng)
        {
            ZrLog4Net.File.WriteLine($"reportID：{reportID} 报告附页拼接，listFile_ShiYan：{JsonConvert.SerializeObject(listFile_ShiYan)}，" +
                $"listFile_JianZheng：{JsonConvert.SerializeObject(listFile_JianZheng)}。");

            // The output goes next to the report under a fresh GUID name, so repeated calls
            // neither overwrite each other nor the source.
            string tempFile = Path.Combine(Path.GetDirectoryName(fileName), Guid.NewGuid().ToString() + ".pdf");

            try
            {
                bool aspose_isSaveFileToReport_fenye = true;//是否将附页保存到报告
                if (aspose_isSaveFileToReport_fenye)
                {
                    // Pages are added to the report loaded in memory and saved to tempFile,
                    // leaving the file at fileName as it was.
                    using (Document doc_file = new Document(fileName))
                    {
                        if (listFile_ShiYan != null && listFile_ShiYan.Count > 0)
                        {
                            for (int i = 0; i < listFile_ShiYan.Count; i++)
                            {
                                // Every photo gets its own page carrying the 附页一 heading, the
                                // report number and caption, then the image; three process photos
                                // therefore add three pages.
                                Page pdfPage = doc_file.Pages.Add();
                                pdfPage.PageInfo.Margin = new MarginInfo { Left = 10, Top = 10, Bottom = 10, Right = 10 };

                                insert_text(pdfPage, "附页一", true);
                                insert_text(pdfPage, $"报告编号：{reportID}{Environment.NewLine}试验过程照片：", false);
                                insert_image(pdfPage, listFile_ShiYan[i]);
                            }
                        }

                        if (listFile_JianZheng != null && listFile_JianZheng.Count > 0)
                        {
                            for (int i = 0; i < listFile_JianZheng.Count; i++)
                            {
                                Page pdfPage = doc_file.Pages.Add();
                                pdfPage.PageInfo.Margin = new MarginInfo { Left = 10, Top = 10, Bottom = 10, Right = 10 };

                                insert_text(pdfPage, "附页二", true);
                                insert_text(pdfPage, $"报告编号：{reportID}{Environment.NewLine}见证取样照片：", false);
                                insert_image(pdfPage, listFile_JianZheng[i]);
                            }
                        }

                        doc_file.Save(tempFile);
                    }
                }
                else//这种方式会造成文件字体发生变化
                {
                    using (Document doc_file = new Document(fileName))
                    {
                        if (listFile_ShiYan != null && listFile_ShiYan.Count > 0)
                        {
                            Page pdfPage = doc_file.Pages.Add();//添加一页内容
                            pdfPage.PageInfo.Margin = new MarginInfo { Left = 10, Top = 10, Bottom = 10, Right = 10 };

                            insert_text(pdfPage, "附页一", true);
                            insert_text(pdfPage, $"报告编号：{reportID}{Environment.NewLine}试验过程照片：", false);

                            for (int i = 0; i < listFile_ShiYan.Count; i++)
                            {
                                if (i > 0)
                                    insert_text(pdfPage, "", false);

                                insert_image(pdfPage, listFile_ShiYan[i]);
                            }
                        }

                        if (listFile_JianZheng != null && listFile_JianZheng.Count > 0)
                        {
                            Page pdfPage = doc_file.Pages.Add();//添加一页内容
                            pdfPage.PageInfo.Margin = new MarginInfo { Left = 10, Top = 10, Bottom = 10, Right = 10 };

                            insert_text(pdfPage, "附页二", true);
                            insert_text(pdfPage, $"报告编号：{reportID}{Environment.NewLine}见证取样照片：", false);

                            for (int i = 0; i < listFile_JianZheng.Count; i++)
                            {
                                if (i > 0)
                                    insert_text(pdfPage, "", false);

                                insert_image(pdfPage, listFile_JianZheng[i]);
                            }
                        }

                        doc_file.Save(tempFile);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while loading the report, reading an image or saving is logged with
                // its stack trace and returned as an error result, so Get stops before merging.
                ZrLog4Net.File.WriteLine(ex.Message + ex.StackTrace);
                return BaseResultInstance.Error(ex.Message);
            }

            return BaseResultInstance.Ok(tempFile);
        }

        private void insert_text(Page pdfPage, string text, bool isCenter)
        {
            // Each call adds a separate paragraph, so text and images stack down the page in call
            // order.
            TextFragment textFragment = new TextFragment(text);
            if (isCenter)
            {
                textFragment.TextState.HorizontalAlignment = Aspose.Pdf.HorizontalAlignment.Center;
            }
            textFragment.TextState.Font = FontRepository.FindFont("Arial Unicode MS");
            pdfPage.Paragraphs.Add(textFragment);
        }

        private void insert_image(Page pdfPage, string imagePath)
        {
            // The bitmap is opened only to read its size; Aspose reads the picture itself from
            // imagePath, and the using block releases the file afterwards.
            using (var img = System.Drawing.Image.FromFile(imagePath))
            {
                var localImage = new Aspose.Pdf.Image();
                localImage.File = imagePath;

                localImage.FixWidth = 595;
                // The height keeps the aspect ratio at the fixed width of 595, computed in integer
                // arithmetic with the multiplication first: an 800×600 image gives 595*600/800 =
                // 446, truncating 446.25.
                localImage.FixHeight = 595 * img.Height / img.Width;

                pdfPage.Paragraphs.Add(localImage);
            }
        }

        /// <summary>
        /// 其他 拼接到报告（仅 PDF）
        /// </summary>
        /// <param name="fileName">报告文件</param>
        /// <param name="listFile_Qita">其他附件</param>
        /// <returns></returns>
        private BaseResult appendOtherAttachments(string fileName, List<string> listFile_Qita)
        {
            // The report comes first, so every attachment is appended after it in the order of
            // listFile_Qita.
            List<string> listPdf = new List<string>();
            listPdf.Add(fileName);

            foreach (var f in listFile_Qita)
            {
                // The extension test ignores case, so .PDF files are also taken as they are,
                // without conversion.
                if (f.ToLower().EndsWith(".pdf"))
                {
                    listPdf.Add(f);
                }
                else
                {
                    string tempFile = Path.Combine(Path.GetDirectoryName(fileName), Guid.NewGuid().ToString() + ".pdf");

                    // Convert returns an empty string on success and an error text otherwise; the
                    // first failing file ends the whole merge with that text.
                    var result_qita = ZrApplicationMap.ToPdf.IOfficeToPdfInstance.Convert(f, tempFile);
                    if (result_qita.IsBlank())
                    {
                        listPdf.Add(tempFile);
                    }
                    else
                    {
                        return BaseResultInstance.Error(result_qita);
                    }
                }
            }

            ZrLog4Net.File.WriteLine($"listFile_Qita：{JsonConvert.SerializeObject(listFile_Qita)}。");
            string mergedFile = Path.Combine(Path.GetDirectoryName(fileName), Guid.NewGuid().ToString() + ".pdf");

            var helper = new PdfTool();
            // MergePdf follows the same convention: a blank result means mergedFile was written.
            var result = helper.MergePdf(listPdf, mergedFile);
            if (result.IsBlank())
                return BaseResultInstance.Ok(mergedFile);

            return BaseResultInstance.Error(result);
        }
    }
}
