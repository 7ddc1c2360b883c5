/*
 * Stamps images such as signatures, seals and QR codes onto a report PDF. It returns the path of
 * the stamped copy, or the input path when nothing applies or stamping fails. Get loads a JSON
 * list of image placements, trying the sample-specific list first and then the report-wide one.
 * get fills each placement's image path through setData and getSignData, then picks Aspose or
 * iTextSharp by configuration and, in auto mode, by the document's Creator entry. Both stamping
 * paths share getPageIndexs for page ranges and millimeterToPx, and both measure y against an A4
 * page height, turning top-left millimetre offsets into PDF coordinates.
 */
using System;
using System.Linq;
using BRARITOR.Model;
using Aspose.Pdf;
using Newtonsoft.Json;
using LogFile = ZrLog4Net.File;
using System.IO;
using BRARITOR.Sample.Extend;
using iTextSharp.text.pdf;
using ZrApplicationMap;

namespace ZrReportCommon
{
    /// <summary>
    /// 处理pdf盖章问题，包括签名，公章，二维码等问题
    /// </summary>
    public class ProcessPdf
    {
        /// <summary>
        /// Every part around the hyphen is optional, so any text that contains a hyphen matches;
        /// getPageIndexs relies on this to recognise range strings such as 2-5 or 3-*.
        /// </summary>
        System.Text.RegularExpressions.Regex regex;
        public ProcessPdf()
        {
            regex = new System.Text.RegularExpressions.Regex(@"\d*\*?-\d*\*?");
        }
        /// <summary>
        /// 获取新的pdf
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="zrCode"></param>
        /// <param name="sampleID"></param>
        /// <param name="ageDay"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public string Get(string fileName, string zrCode, string sampleID, string ageDay, string fc)
        {
            // Reports not configured for fixed image placement are returned untouched, before any
            // lookup or JSON parsing happens.
            if (!Extend.IsFixedImageLocationForReport(zrCode, fc))
            {
                return fileName;
            }
            // The placement JSON for this sample and age takes priority; the report-wide setting
            // is only the fallback when it is empty.
            var v = Extend.ZRCodeGetSamplePdfImageLocation(zrCode, sampleID, ageDay, fc);
            if (string.IsNullOrEmpty(v))
            {
                v = Extend.FixedImageLocationForReport(zrCode, fc);
            }
            if (string.IsNullOrEmpty(v)) return fileName;
            // The JSON supplies the orientation flag and the placement list; the model below adds
            // the identifiers and report date that setData needs to resolve each image.
            var m = JsonConvert.DeserializeObject<PdfImageLocationList>(v);
            ReportPdfImageLocationInfo model = new ReportPdfImageLocationInfo()
            {
                IsHorizontal = m.IsHorizontal,
                ListInfo = m.ListInfo,
                ZRCode = zrCode,
                SampleID = sampleID,
                AgeDay = ageDay,
                FC = fc,
                ReportDate = Extend.SampleIDGetReportDate(sampleID, zrCode, ageDay, fc),
            };
            //处理公章和二维码
            if (model.ListInfo != null && model.ListInfo.Count>0)
            {
                // Debug.WriteLine is compiled only into builds with DEBUG defined, so this loop
                // only traces placement values and changes nothing.
                foreach (var item in model.ListInfo)
                {
                    System.Diagnostics.Debug.WriteLine(item.V);
                }
            }
         
            return get(fileName, model);
        }
        string get(string fileName, ReportPdfImageLocationInfo model)
        {
            // With no placements or no source file there is nothing to stamp, so the caller gets
            // its own path back.
            if (model == null || model.ListInfo == null || model.ListInfo.Count == 0 || !File.Exists(fileName))
                return fileName;
            //设定公章和二维码的值；
            setData(model);
            
            //判断使用哪一个组件进行处理PDF
            bool isContinue = true;
            // The setting is matched case-insensitively by substring; an itextsharp value wins
            // over auto, and any other value falls through to Aspose.
            if (UserConfig.PdfProcessAssembly.ToLower().Contains("itextsharp"))
            {
                //使用itextsharp组件，默认是使用aspose组件的
                return processWith_iTextSharp(fileName, model);
            }
            else
            {
                if (UserConfig.PdfProcessAssembly.ToLower().Contains("auto"))
                {
                    // In auto mode the file is opened once with Aspose only to read its Creator
                    // metadata; a creator containing wps routes the file to iTextSharp instead.
                    using (Document doc = new Document(fileName))
                    {
                        if (doc.Info.ContainsKey("Creator"))
                        {
                            string str = doc.Info["Creator"].ToString().ToLower();
                            if (str.Contains("wps"))
                            {
                                isContinue = false;
                            }
                        }
                    }
                }
                if (isContinue)
                {
                    return processWithAspose(fileName, model);
                }
                else
                {
                    return processWith_iTextSharp(fileName, model);
                }
            }
        }
        /// <summary>
        /// 用Aspose组件处理pdf.(会丢失原来的签名域。)
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        string processWithAspose(string fileName, ReportPdfImageLocationInfo model)
        {
            // Output goes to a new GUID-named file beside the input, so the source PDF is not
            // overwritten.
            string newFile = Path.Combine(Path.GetDirectoryName(fileName), Guid.NewGuid().ToString() + ".pdf");

            try
            {
                using (Document doc = new Document(fileName))
                {
                    foreach (var item in model.ListInfo)
                    {
                        // Placements whose image path setData left empty, or whose file does not
                        // exist, are skipped without logging.
                        if (string.IsNullOrEmpty(item.D) || !File.Exists(item.D))
                        {
                            continue;
                        }
                        var locationInfo = item;
                        if (locationInfo == null) continue;

                        // A CPN range string overrides the single page number PN, and an
                        // unparsable range skips the placement. Example: CPN 2-* on a 5-page
                        // document stamps pages 2 to 5.
                        int fromPageNumber = 0, toPageNumber = 0;
                        if (locationInfo.CPN != null && !string.IsNullOrEmpty(locationInfo.CPN))
                        {
                            if (!getPageIndexs(locationInfo.CPN.ToString(), doc.Pages.Count, ref fromPageNumber, ref toPageNumber))
                                continue;
                        }
                        else
                        {
                            fromPageNumber = locationInfo.PN;
                            toPageNumber = locationInfo.PN;
                        }
                        for (int i = fromPageNumber; i <= toPageNumber; i++)
                        {
                            int pageNumberIndex = i;
                            // Pages past the end are logged one by one and skipped, while the
                            // remaining pages in the range are still stamped.
                            if (doc.Pages.Count < pageNumberIndex)
                            {
                                LogFile.WriteLine(item.N + "设定的页码超出范围。");
                                continue;
                            }
                            Page page = doc.Pages[pageNumberIndex];

                            FileStream fsImage = new FileStream(item.D, FileMode.Open);
                            System.Drawing.Image image = System.Drawing.Image.FromStream(fsImage);
                            // A zero width or height keeps the image's own pixel size; otherwise
                            // the millimetre size is converted to points.
                            int w = locationInfo.S.Width == 0 ? image.Width : millimeterToPx(locationInfo.S.Width);
                            int h = locationInfo.S.Height == 0 ? image.Height : millimeterToPx(locationInfo.S.Height);

                            var x = millimeterToPx(locationInfo.L.X);
                            // PDF y grows upward from the bottom while L.Y is measured down from
                            // the top, so the offset and the height are taken from the page
                            // height: 595 points for landscape, 842 for portrait A4. Example:
                            // portrait, L.Y 20 mm gives 57, and with h 113 the bottom edge is 842
                            // - 57 - 113 = 672.
                            var y = model.IsHorizontal ? 595 - millimeterToPx(locationInfo.L.Y) - h : 842 - millimeterToPx(locationInfo.L.Y) - h;

                            //图片添加(必须要）
                            fsImage.Seek(0, SeekOrigin.Begin);
                            // The image must be registered in the page resources before an
                            // operator can draw it by name.
                            page.Resources.Images.Add(fsImage);
                            //图片大小
                            page.Contents.Add(new Operator.GSave());

                            Rectangle rect = new Rectangle(x, y, x + w, y + h);
                            // The matrix scales the unit image square to w by h and moves it to
                            // (x, y), so the Do operator fills exactly rect.
                            double[] maxtric = {rect.URX - rect.LLX, 0, 0, rect.URY - rect.LLY, rect.LLX, rect.LLY };
                            Aspose.Pdf.DOM.Matrix ctm = new Aspose.Pdf.DOM.Matrix(maxtric);
                            page.Contents.Add(new Operator.ConcatenateMatrix(ctm));

                            // The resource collection is indexed from 1, so Count addresses the
                            // image just added.
                            XImage ximage = page.Resources.Images[page.Resources.Images.Count];

                            page.Contents.Add(new Operator.Do(ximage.Name));


                            // GRestore pairs with the earlier GSave so the matrix does not affect
                            // later content on the page.
                            page.Contents.Add(new Operator.GRestore());
                            fsImage.Close();
                        }
                    }
                    // Saving happens once, after all placements, while the document is still open.
                    doc.Save(newFile);
                }

            }
            catch (Exception ex)
            {

                // Any failure is logged with its stack trace and the original path is returned, so
                // the caller falls back to the unstamped file.
                LogFile.WriteLine(ex.Message + ex.StackTrace);
                return fileName;
            }
            // The new path is returned only when no exception occurred.
            return newFile;
        }
        /// <summary>
        /// Parses a from-to range into 1-based page numbers, where an asterisk means page 1 on the
        /// left or the last page on the right. Example: *-3 on a 10-page file gives 1 to 3, and 4-*
        /// gives 4 to 10. It returns false only when the text has no hyphen, and the caller then
        /// skips that placement.
        /// </summary>
        bool getPageIndexs(string text, int totalNumber, ref int fromPageNum, ref int toPageNum)
        {
            if (regex.IsMatch(text))
            {
                var s = text.Split('-');
                if (s.Count() >= 2)
                {
                    if (s[0] == "*")
                        fromPageNum = 1;
                    else
                        fromPageNum = BRARITOR.SystemExtendFunction.Extend.ToInt(s[0]);
                    if (s[1] == "*")
                        toPageNum = totalNumber;
                    else
                        toPageNum = BRARITOR.SystemExtendFunction.Extend.ToInt(s[1]);
                }
                return true;
            }
            return false;
        }
        /// <summary>
        ///使用PDF组件处理PDF
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        string processWith_iTextSharp(string fileName, ReportPdfImageLocationInfo model)
        {
            // Same output rule as the Aspose path: a new GUID-named file in the input's directory.
            string newFile = Path.Combine(Path.GetDirectoryName(fileName), Guid.NewGuid().ToString() + ".pdf");
            
            try
            {
                using (var readFileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    using (var outFileStream = new FileStream(newFile, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        using (PdfReader reader = new PdfReader(readFileStream))
                        {
                            // The stamper copies the reader's pages into outFileStream and writes
                            // the result when it is disposed, so newFile is complete only after
                            // this block ends.
                            using (PdfStamper stamper = new PdfStamper(reader, outFileStream))
                            {
                                foreach (var item in model.ListInfo)
                                {
                                    if (string.IsNullOrEmpty(item.D) || !File.Exists(item.D))
                                    {
                                        continue;
                                    }
                                    var locationInfo = item;
                                    if (locationInfo == null) continue;

                                    int fromPageNumber = 0, toPageNumber = 0;
                                    if (locationInfo.CPN != null && !string.IsNullOrEmpty(locationInfo.CPN))
                                    {
                                        if (!getPageIndexs(locationInfo.CPN.ToString(), reader.NumberOfPages, ref fromPageNumber, ref toPageNumber))
                                            continue;
                                    }
                                    else
                                    {
                                        fromPageNumber = locationInfo.PN;
                                        toPageNumber = locationInfo.PN;
                                    }
                                    for (int i = fromPageNumber; i <= toPageNumber; i++)
                                    {
                                        int pageNumberIndex = i;
                                        if (reader.NumberOfPages < pageNumberIndex)
                                        {
                                            LogFile.WriteLine(item.N + "设定的页码超出范围。");
                                            continue;
                                        }
                                        // Each page opens the image file anew with shared read
                                        // access; System.Drawing reads it for its pixel size and,
                                        // after rewinding, iTextSharp reads it again.
                                        using (Stream ms = new FileStream(item.D, FileMode.Open, FileAccess.Read, FileShare.Read))
                                        {
                                            System.Drawing.Image image = System.Drawing.Image.FromStream(ms);
                                            int w = locationInfo.S.Width == 0 ? image.Width : millimeterToPx(locationInfo.S.Width);
                                            int h = locationInfo.S.Height == 0 ? image.Height : millimeterToPx(locationInfo.S.Height);
                                            var x = millimeterToPx(locationInfo.L.X);
                                            var y = 0;
                                            // Same flip from top-based millimetres to bottom-based
                                            // points as in processWithAspose.
                                            y = model.IsHorizontal ? 595 - millimeterToPx(locationInfo.L.Y) - h : 842 - millimeterToPx(locationInfo.L.Y) - h;
                                            // GetOverContent draws above the existing page
                                            // content, so the image covers whatever lies at that
                                            // spot.
                                            PdfContentByte under = stamper.GetOverContent(i);


                                            ms.Seek(0, SeekOrigin.Begin);
                                            iTextSharp.text.Image image1 = iTextSharp.text.Image.GetInstance(ms);
                                            image1.SetAbsolutePosition(x, y);
                                            // ScaleAbsolute forces the computed size regardless of
                                            // the image's aspect ratio.
                                            image1.ScaleAbsolute(w, h);
                                            under.AddImage(image1);

                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                // Errors fall back to the original path, matching processWithAspose.
                LogFile.WriteLine(ex.ToString());
                return fileName;
            }
            return newFile;
        }

        /// <summary>
        /// Resolves an image file path into D for each placement whose label N is known, and sets
        /// II alongside it. Each label passes different data to GetCommonBookmark: the current
        /// time, a signer from getSignData, the sample ID and age, or the report date. Unknown
        /// labels keep D as it was, so the stamping loops skip them unless D already names an
        /// existing file.
        /// </summary>
        private void setData(ReportPdfImageLocationInfo model)
        {
            //获取图像
            CommonBookmark commonBookmark = new CommonBookmark(model.FC);
            // Sign data is queried once for all placements, and a missing record yields empty
            // strings.
            var signData = getSignData(model.ZRCode, model.SampleID, model.AgeDay, model.FC);
            
            foreach (var item in model.ListInfo)
            {
                switch (item.N)
                {
                    case "CMA图标":
                        item.II = true;
                        item.D = commonBookmark.GetCommonBookmark(item.N, DateTime.Now, model.ZRCode, model.FC);
                        break;
                    case "试验签名":
                    case "检验签名":
                        item.II = true;
                        item.D = commonBookmark.GetCommonBookmark(item.N, signData.Item1, model.ZRCode, model.FC);
                        break;
                    case "校核签名":
                        item.II = true;
                        item.D = commonBookmark.GetCommonBookmark(item.N, signData.Item2, model.ZRCode, model.FC);
                        break;
                    case "审核签名":
                        item.II = true;
                        // Audit and approval labels pass the sample ID and age together with the
                        // person ID, while the test and check labels pass the name alone.
                        item.D = commonBookmark.GetCommonBookmark(item.N, new string[] { model.SampleID, signData.Item3, model.AgeDay }, model.ZRCode, model.FC);
                        break;
                    case "批准签名":
                        item.II = true;
                        item.D = commonBookmark.GetCommonBookmark(item.N, new string[] { model.SampleID, signData.Item4, model.AgeDay }, model.ZRCode, model.FC);
                        break;
                    case "二维码":
                        item.II = true;
                        item.D = commonBookmark.GetCommonBookmark(item.N, new string[] { model.SampleID, model.AgeDay }, model.ZRCode, model.FC);
                        break;
                    case "样签二维码":
                        item.II = true;
                        item.D = commonBookmark.GetCommonBookmark(item.N, model.SampleID, model.ZRCode, model.FC);
                        break;
                    case "资质章":
                        item.II = true;
                        item.D = commonBookmark.GetCommonBookmark(item.N, model.ReportDate, model.ZRCode, model.FC);
                        break;
                    case "附件报告编号图标":
                        item.II = true;
                        // This label also passes the placement's own V value.
                        item.D = commonBookmark.GetCommonBookmark(item.N, new string[] { model.SampleID, model.AgeDay, item.V }, model.ZRCode, model.FC);
                        break;
                    case "其他图标":
                        item.II = true;
                        item.D = commonBookmark.GetCommonBookmark(item.N, model.ReportDate, model.ZRCode, model.FC);
                        break;
                    case "CMA整章":
                    case "CAL整章":
                    case "CANS整章":
                        item.II = true;
                        item.D = commonBookmark.GetCommonBookmark(item.N, model.ReportDate, model.ZRCode, model.FC);
                        break;
                    default:
                        break;
                }

            }
        }

        private Tuple<string, string, string, string> getSignData(string zrCode, string sampleID, string ageDay, string fc)
        {
            // The age value becomes a column-name suffix, so sqlIdentifier strips it to letters,
            // digits and underscores; the other values are quoted after sqlText doubles their
            // single quotes. Example: ageDay 28 selects CheckPersonName28 and the three other
            // columns ending in 28.
            string sql = string.Format("SELECT CheckPersonName{0},ProvePerson{0},AuditPersonID{0},ApprovePersonID{0} FROM T_CK_CheckFlowInfo WHERE IsDel=0 AND ZRCode='{1}' AND SampleID='{2}' AND FC='{3}'", sqlIdentifier(ageDay), sqlText(zrCode), sqlText(sampleID), sqlText(fc));
            var dt = BRARITOR.Runtime.SQLObbeVik.QueryTableWithArrayByte(sql);
            if (dt == null || dt.Rows.Count == 0)
                return new Tuple<string, string, string, string>("", "", "", "");
            // Only the first row is used; its four columns map in order to Item1 through Item4.
            return new Tuple<string, string, string, string>(BRARITOR.SystemExtendFunction.Extend.ObjectToString(dt.Rows[0][0]), BRARITOR.SystemExtendFunction.Extend.ObjectToString(dt.Rows[0][1]), BRARITOR.SystemExtendFunction.Extend.ObjectToString(dt.Rows[0][2]), BRARITOR.SystemExtendFunction.Extend.ObjectToString(dt.Rows[0][3]));
        }

        private string sqlText(string v)
        {
            // Doubling quotes keeps a value such as O'B inside the string literal as O''B; null
            // passes through as null.
            return v == null ? null : v.Replace("'", "''");
        }

        private string sqlIdentifier(string v)
        {
            // Every character other than a letter, digit or underscore is dropped, so 7-d becomes
            // 7d.
            return v == null ? null : new string(v.Where(c => char.IsLetterOrDigit(c) || c == '_').ToArray());
        }

        private int pxToMillimeter(int v)
        {
            return Convert.ToInt16(Convert.ToDouble(v) / 72.0 * 25.4);
        }

        private int millimeterToPx(int v)
        {
            // 72 points per inch over 25.4 mm per inch. Convert.ToInt16 rounds to the nearest
            // integer, so 40 mm becomes 113.39 and then 113, and results beyond the Int16 range
            // throw.
            return Convert.ToInt16(Convert.ToDouble(v) / 25.4 * 72.0);
        }
    }
}
