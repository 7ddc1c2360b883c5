/*
 * Builds report files for a sample or for a trust. Both public entry points first delete the
 * stored report data for that key and type. Only the report type is then handled here; every other
 * type goes to a ReportWordImpl that is created lazily. On the report path, a template is located.
 * Word templates get their bookmarks filled, and Excel templates get their comment tags filled.
 * The result is passed through the Office text-box processor, then optionally through PDF image
 * processing, then appended as an attachment and recorded. The trust path handles one attachment,
 * merges its PDF output and records it against the trust. Most of the other IReport members throw
 * NotSupportedException.
 */
using Aspose.Cells;
using Aspose.Words;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using BRARITOR.Model;
using BRARITOR.Model.Enums;
using BRARITOR.Sample.Extend;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrLog4Net;
using ZrReport.Special;
using ZrReportCommon;
using ZrReportCurrency;
using ZrSystemSet;
using Document = Aspose.Words.Document;
using Workbook = Aspose.Cells.Workbook;
using Extend = BRARITOR.Sample.Extend.Extend;
using Logger = ZrLog4Net;

namespace ZrReport
{
    /// <summary>
    /// 报告生成
    /// </summary>
    public class ReportCurrencyImpl : ZrReportBase, IReport
    {
        /// <summary>
        /// Created on first use by either delegating method, then reused for the lifetime of this
        /// instance.
        /// </summary>
        private ReportWordImpl reportBase;

        /// <summary>
        /// 批量添加到报告
        /// </summary>
        /// <param name="ageDay"></param>
        /// <param name="zrCode"></param>
        /// <param name="sampleID"></param>
        /// <param name="reportType"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public BaseResult CreateReportBySampleID(string zrCode, string sampleID, string ageDay,
                string fc, string reportType)
        {
            // Old data for this sample and type is deleted before anything is generated, so an
            // error below leaves no earlier record in place.
            BllReport.DeleteReportDataBySampleId(ageDay,sampleID,reportType,fc);

            // Only a string equal to the name of SampleFileEnum.Report takes the local template
            // path. Any other value, including null, goes to the Word implementation.
            if (reportType == SampleFileEnum.Report.ToString())
                return createSampleReport(zrCode, sampleID, ageDay, fc);

            return createSampleFileBySampleID(zrCode, sampleID, ageDay, fc, reportType);
        }

        BaseResult createSampleFileBySampleID(string zrCode, string sampleID, string ageDay, string fc, string reportType)
        {
            if (reportBase == null)
                reportBase = new ReportWordImpl();
            return reportBase.CreateReportBySampleID(zrCode, sampleID, ageDay, fc, reportType);
        }

        BaseResult createSampleReport(string zrCode, string sampleID, string ageDay, string fc)
        {
            // Uses the BllReportExcel field declared at the end of the class. A null or empty path
            // ends the call before any other lookup.
            string reportFile = bllReportAttachment.GetReportTemplateBySampleID(sampleID, zrCode, ageDay, fc);
            if (string.IsNullOrEmpty(reportFile))
            {
                Logger.File.WriteLine(string.Format("DownLoadFileBySampleID 没有报告文件数据，ZrCode:{0}，SampleID:{1}，AgeDay:{2}", zrCode, sampleID, ageDay), GetType(), Logger.Level.Error);
                return BaseResultInstance.Error("没有报告文件数据");
            }

            CreateSampleFileParams cp = new CreateSampleFileParams();
            cp.TemplateSourceFilePath = reportFile;

            // Lower-cased so that ".PDF" and ".pdf" compare equal below.
            String fileExtName = Path.GetExtension(reportFile).ToLower();

            // A PDF template is used as it is, with no bookmark filling. It serves as both the
            // source file and the last file.
            if (fileExtName == ".pdf")
            {
                cp.TemplateLastFilePath = reportFile;
                return processPdfAndSaveForSampleReport(cp, zrCode, sampleID, ageDay,
                    reportFile, "报告", fc);
            }

            // These lookups and the sample-row check run before the extension test. For example, a
            // ".txt" template with no sample row reports missing sample data, not an unknown file
            // type.
            var DtTags = ZrReportCurrency.BllReportData.GetTagCurrency(fc);
            var sampleTrustID = Extend.SampleID2TrustID(sampleID, zrCode, fc, true);
            string allTableName = BllReportDataBase.GetTableName(zrCode, fc, sampleTrustID);
            var commonBookmarks = BllCommonBookmark.GetCommonBookmarkField(fc);
            var dataRow = ZrReportCurrency.BllReportData.GetData(sampleID, fc);
            if (dataRow == null)
            {
                Logger.File.WriteLine(string.Format("bllReportData.GetData(SampleID) 没有样品数据，ZrCode:{0}，SampleID:{1}，AgeDay:{2}", zrCode, sampleID, ageDay), GetType(), Logger.Level.Error);
                return BaseResultInstance.Error("没有样品数据数据。");
            }

            // Only .doc, .docx, .xls and .xlsx reach bookmark filling.
            if (!(fileExtName == ".doc" || fileExtName == ".docx" || fileExtName == ".xls" || fileExtName == ".xlsx"))
            {
                return BaseResultInstance.Error("未知文件类型。");
            }

            // Returns the processed file path. Null (an Excel template without trust data) or an
            // empty string ends the call with an error.
            var processFile = setBookmarkValue(cp,reportFile, DtTags, commonBookmarks, ageDay, zrCode, fc, sampleID, allTableName, dataRow);
            if (string.IsNullOrEmpty(processFile))
                return BaseResultInstance.Error("没有生成报告文件。");
            return processPdfAndSaveForSampleReport(cp, zrCode, sampleID, ageDay, processFile, "报告", fc);
        }

        /// <summary>
        /// 批量添加到报告
        /// </summary>
        /// <param name="ZrCode"></param>
        /// <param name="trustID"></param>
        /// <param name="ageDay"></param>
        /// <param name="reportType"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public BaseResult CreateReportByTrustID(string zrCode, string reportID,
                string ageDay, string sampleID, string trustID, string reportType, string fc)
        {
            // Stored data for the whole trust and type is removed before generation starts.
            BllReport.DeleteReportDataByTrustID(ageDay,trustID,reportType,zrCode, fc);
            //删除原始报告
            if (reportType == SampleFileEnum.Report.ToString())
                return createTrustReport(zrCode, reportID, ageDay, sampleID, trustID, fc);

            return createReportByTrustID(zrCode, reportID, ageDay, sampleID, trustID, reportType, fc);

        }

        #region
        /// <summary>
        /// 生成批量报告书
        /// </summary>
        /// <param name="ageDay"></param>
        /// <param name="trustID"></param>
        /// <param name="reportType"></param>
        /// <param name="zrCode"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public BaseResult createReportByTrustID(string zrCode, string reportID, string ageDay,
            string sampleID, string trustID, string reportType, string fc)
        {
            if (reportBase == null)
                reportBase = new ReportWordImpl();
            return reportBase.CreateReportByTrustID(zrCode, reportID, ageDay, sampleID, trustID, reportType, fc);
        }

        public BaseResult createTrustReport(string zrCode, string reportID, string ageDay, string sampleID, string trustID, string fc)
        {
            //获取附件
            List<string> attachments = bllReportAttachment.GetReportTemplateByTrustID(trustID, zrCode, ageDay, fc);
            // Zero attachments is an error, and so is more than one. The loop below therefore
            // always works with exactly one attachment.
            if (attachments.Count == 0)
            {
                Logger.File.WriteLine(string.Format("ZrCode:{0},TrustID:{1},AgeDay:{2},没有获取到附件数据。", zrCode, trustID, ageDay), GetType(), Logger.Level.Error);
                return BaseResultInstance.Error("没有获取到附件数据");
            }

            if (attachments.Count > 1)
                return BaseResultInstance.Error("多个报告附件，暂时无法处理。");

            CreateSampleFileParams cp = new CreateSampleFileParams();

            var DtTags = ZrReportCurrency.BllReportData.GetTagCurrency(fc);
            var commonBookmarks = BllCommonBookmark.GetCommonBookmarkField(fc);
            var allTableName =BllReportDataBase.GetTableName(zrCode, fc, trustID);
            var trustData = ZrReportCurrency.BllReportData.GetDataByTrustID(trustID, fc);
            if (trustData == null)
            {
                Logger.File.WriteLine(string.Format("ZrCode:{0},TrustID:{1},AgeDay:{2},没有获取到试验委托数据。", zrCode, trustID, ageDay), GetType(), Logger.Level.Error);
                return BaseResultInstance.Error("没有获取到试验委托数据");
            }
            // The caller's sampleID is replaced by the first trust row's SampleID whenever at
            // least one row exists.
            if (trustData.Rows.Count > 0)
                sampleID = trustData.Rows[0]["SampleID"].ObjectToString();

            // Runs on the trust table before any of its rows is used for filling.
            BllReportBase.ProcessRealReportID(trustID,zrCode,ageDay,fc,trustData);

            List<string> resultFiles = new List<string>();
            for (int i = 0; i < trustData.Rows.Count; i++)
            {
                // Because exactly one attachment remains, only row 0 is filled. For example, with
                // 3 trust rows, i=0 is processed while i=1 and i=2 hit this continue.
                if (attachments.Count <= i)
                    continue;

                String processFile = null;
                String fileExtName = System.IO.Path.GetExtension(attachments[i]).ToLower();
                cp.TemplateSourceFilePath = attachments[i];
                // Office files are filled from the current row. Any other extension, such as .pdf,
                // passes through unchanged.
                if (fileExtName == ".doc" || fileExtName == ".docx" || fileExtName == ".xls" || fileExtName == ".xlsx")
                {
                    processFile =
                        setBookmarkValue(cp,attachments[i], DtTags, commonBookmarks, ageDay, zrCode, fc, sampleID, allTableName, trustData.Rows[i]);
                }
                else
                {
                    processFile = attachments[i];
                }

                // An empty result stops the whole trust with an error, and later rows are not
                // tried.
                if (string.IsNullOrEmpty(processFile))
                    return BaseResultInstance.Error("没有生成报告文件。");

                // Returns Ok with either the input path or the image-processed PDF path. A
                // non-blank Error is handed straight back to the caller.
                var dealResultprocessFile = processPdfFixedImageLocation(zrCode, reportID, ageDay, sampleID, trustID,
                    SampleFileEnum.Report.ToString(), processFile, fc);
                if (dealResultprocessFile.Error.IsBlank())
                {
                    resultFiles.Add(dealResultprocessFile.Result);
                }
                else
                {
                    return dealResultprocessFile;
                }
            }
            // With at least one trust row this list holds one path. Zero rows leave it empty, and
            // the call falls through to the failure log.
            if (resultFiles.Count > 0)
            {
                // Merges the collected paths, in list order, into one file and returns its name.
                String reportFileName = ReportTool.MergePdfFiles(resultFiles);

                // The merged file is attached to every sample id of the trust. Its returned name
                // then replaces reportFileName.
                var dealResultReportFileName = AppendReportAttachment(reportFileName, zrCode,
                    Extend.TrustID2SampleIDArray(trustID, zrCode, fc, true), ageDay, fc);

                if (dealResultReportFileName.Error.IsNotBlank())
                    return dealResultReportFileName;

                reportFileName = dealResultReportFileName.Result;

                // Records the final file against the trust, report id and resolved sampleID.
                return BllReport.AddReportDataByTrustID(cp,zrCode, ageDay, reportID, SampleFileEnum.Report.ToString(),
                    reportFileName, sampleID, trustID, fc);
            }
            Logger.File.WriteLine(string.Format("ZrCode:{0},TrustID:{1},AgeDay:{2},{3}文件生成失败，原因未知。",
             zrCode, trustID, ageDay, SampleFileEnum.Report.ToString()), GetType(), Logger.Level.Error);
            return BaseResultInstance.Error("文件生成失败，原因未知。");
        }
        #endregion

        #region 文件处理

        /// <summary>
        /// Makes two separate decisions. Image-location processing needs both the customer's
        /// fixed-image setting and a report type. Appending an attachment depends only on the
        /// report type. Each step replaces the working path with its own result, and the final path
        /// is recorded for the sample.
        /// </summary>
        BaseResult processPdfAndSaveForSampleReport(CreateSampleFileParams cp, string zrCode, string sampleID, string ageDay,
            string pdfFileName, string reportType, string fc)
        {
            String resultProcessFileName = pdfFileName;

            if (Extend.IsFixedImageLocationForReport(zrCode,fc) && Extend.IsReportFile(reportType))
            {
                Logger.File.WriteLine(string.Format("processPdfAndSave,处理 pdf 书签 {0}",
                    pdfFileName));
                // The path returned by ProcessPdf replaces the input path for every later step.
                resultProcessFileName = new ProcessPdf().Get(pdfFileName, zrCode, sampleID, ageDay, fc);
            }

            if (Extend.IsReportFile(reportType))
            {
                //保存附件
                var appendFileName = AppendReportAttachment(resultProcessFileName, zrCode, new string[] { sampleID }, ageDay, fc);
                // An attachment error is returned before anything is recorded.
                if (appendFileName.Error.IsNotBlank())
                    return appendFileName;

                resultProcessFileName = appendFileName.Result;
            }

            Logger.File.WriteLine(string.Format("CreateReportBySampleId,添加到报告表"));
            // Records whichever path the previous steps produced. If neither condition held, this
            // is the original pdfFileName.
            return BllReport.AddSampleReportData(cp,zrCode, sampleID, ageDay, reportType, resultProcessFileName, fc);

        }

        /// <summary>
        /// The same image-location step as above, but with no attachment or save. It always returns
        /// Ok, carrying either the processed path or the path that was passed in.
        /// </summary>
        BaseResult processPdfFixedImageLocation(string zrCode, string reportID, string ageDay, string sampleID,
            string trustID, string reportType, string pdfFileName, string fc)
        {
            String resultProcessFileName = pdfFileName;

            if (Extend.IsFixedImageLocationForReport(zrCode,fc) && Extend.IsReportFile(reportType))
            {
                // The sample id is derived from the trust id only when processing will actually
                // run and none was supplied.
                if (string.IsNullOrEmpty(sampleID))
                    sampleID = Extend.TrustID2SampleID(trustID, zrCode, fc);
                Logger.File.WriteLine(string.Format("processPdfAndSave,处理 pdf 书签 {0}",
                    pdfFileName));
                resultProcessFileName = new ProcessPdf().Get(pdfFileName, zrCode, sampleID, ageDay, fc);
            }
            return BaseResultInstance.Ok(resultProcessFileName);
        }

        /// <summary>
        /// Dispatches on the lower-cased extension. Word files are opened, their bookmarks are
        /// filled, and ProcessWordFile returns the output path. Excel files first need the
        /// trust-level table. A null table returns null. Otherwise the workbook is opened, passed
        /// to Hidden, optionally filled from its comment tags, and ProcessExcelFile returns the
        /// output path. Any other extension returns an empty string.
        /// </summary>
        String setBookmarkValue(CreateSampleFileParams cp, string fileName, DataTable reportBookmark, Dictionary<string, T_RP_CommonBookMark> commonBookmarks,
            string ageDay, string zrCode, string fc, string sampleId, string allTableName, DataRow sampleDataRow)
        {
            String fileExName = Path.GetExtension(fileName).ToLower();

            // Created before the extension branch, so the Word and Excel paths share the same
            // fc-bound instance.
            ProcessOfficesTextBox processOfficesTextBox = new ProcessOfficesTextBox(fc);
            if (fileExName == ".doc" || fileExName == ".docx")
            {
                Document doc = new Document(fileName);
                DocumentBuilder Builder = new DocumentBuilder(doc);
                // Bookmarks are filled in memory on doc, and the same doc object is then passed on
                // to text-box processing.
                setBookmarValueWord(reportBookmark, commonBookmarks, ageDay, zrCode, fc, doc, Builder, sampleId, allTableName, sampleDataRow);
                return processOfficesTextBox.ProcessWordFile(cp,zrCode, ageDay, doc, fileName,
                    sampleDataRow, commonBookmarks, fc, sampleId);
            }
            if (fileExName == ".xls" || fileExName == ".xlsx")
            {
                var trustId = Extend.SampleID2TrustID(sampleId, zrCode, fc, true);
                // The Excel branch gives the trust-level table to ProcessExcelFile. The single
                // sampleDataRow is used only for comment-tag filling.
                DataTable sampleData = ZrReportCurrency.BllReportData.GetDataByTrustIDXls(trustId, fc, zrCode);
                if (sampleData == null)
                {
                    Logger.File.WriteLine(string.Format("bllReportData.GetData(SampleID) 没有样品数据，ZrCode:{0}，TrustID:{1}，AgeDay:{2}", zrCode, trustId, ageDay));
                    return null;
                }

                Workbook workbook = new Workbook(fileName);
                new TalmeTorSheetProcess().Hidden(workbook);
                    
                //原始记录书签替换数据
                CheckClassifyEnum enumState = Extend.TrustID2CheckClassify(
                    Extend.SampleID2TrustID(sampleId, zrCode, fc, true), zrCode, fc);
                // Only the Attachment classification gets comment-tag replacement. Other
                // classifications go straight to text-box processing.
                if (enumState == CheckClassifyEnum.Attachment)
                {
                    setBookmarValueExcel2(reportBookmark, commonBookmarks, ageDay, zrCode, fc, workbook, sampleId,
                        allTableName, sampleDataRow);
                }
                return processOfficesTextBox.ProcessExcelFile(cp, zrCode, ageDay, workbook, fileName, sampleData,
                    commonBookmarks, fc, trustId, false, false);
            }
            // Callers treat this empty string as no file produced.
            return "";
        }

        /// <summary>
        /// Fills one Word document. It sets a value for each definition row whose TagName matches a
        /// bookmark in the document, using sheet index 0. Definition rows with no matching bookmark
        /// are skipped. Duplicate rows for the same tag set that bookmark again.
        /// </summary>
        private void setBookmarValueWord(DataTable reportBookmark, Dictionary<string, T_RP_CommonBookMark> commonBookmarks,
            string myDay, string zrCode, string fc, Document Doc, DocumentBuilder Builder, string sampleId, string allTableName,
            DataRow sampleData)
        {
            BookmarkSetValue bookmarkSetValue = new BookmarkSetValue(myDay, null, zrCode, fc, Doc, Builder);

            // Names are collected once, so each definition row needs only a list membership check.
            List<string> bookmarks = new List<string>();
            foreach (Aspose.Words.Bookmark mark in Doc.Range.Bookmarks)
            {
                bookmarks.Add(mark.Name);
            }

            for (int i = 0; i < reportBookmark.Rows.Count; i++)
            {
                var TagName = reportBookmark.Rows[i]["TagName"].ToString();
                var TagType = reportBookmark.Rows[i]["TagType"].ToString();
                var GetField = reportBookmark.Rows[i]["GetField"].ObjectToString();
                var Prefix = reportBookmark.Rows[i]["Prefix"].ObjectToString();
                var Suffix = reportBookmark.Rows[i]["Suffix"].ObjectToString();
                var DefaultValue = reportBookmark.Rows[i]["DefaultValue"].ObjectToString();
                var UseWhere = reportBookmark.Rows[i]["UseWhere"].ObjectToString();
                var FormatDes = reportBookmark.Rows[i]["FormatDes"].ObjectToString();

                if (bookmarks.Contains(TagName))
                    bookmarkSetValue.SetBookmarkValue(1, 1, sampleData, zrCode, allTableName, UseWhere,
                        sampleId, TagName, TagType, GetField, Prefix, Suffix,
                        DefaultValue, FormatDes, fc, 0);
            }
        }

        /// <summary>
        /// For each definition row, it searches the sheets in order for comments whose note equals
        /// TagName exactly. It passes the current sheetIndex to SetBookmarkValue.
        /// </summary>
        private void setBookmarValueExcel(DataTable reportBookmark, Dictionary<string, T_RP_CommonBookMark> commonBookmarks,
            string myDay, string zrCode, string fc, Workbook Workbook, string sampleId, string allTableName,
            DataRow sampleData)
        {
            BookmarkSetValue bookmarkSetValue = new BookmarkSetValue(myDay, null, zrCode, fc, Workbook);

            for (int i = 0; i < reportBookmark.Rows.Count; i++)
            {
                var TagName = reportBookmark.Rows[i]["TagName"].ToString();
                var TagType = reportBookmark.Rows[i]["TagType"].ToString();
                var GetField = reportBookmark.Rows[i]["GetField"].ObjectToString();
                var Prefix = reportBookmark.Rows[i]["Prefix"].ObjectToString();
                var Suffix = reportBookmark.Rows[i]["Suffix"].ObjectToString();
                var DefaultValue = reportBookmark.Rows[i]["DefaultValue"].ObjectToString();
                var UseWhere = reportBookmark.Rows[i]["UseWhere"].ObjectToString();
                var FormatDes = reportBookmark.Rows[i]["FormatDes"].ObjectToString();
                for (int sheetIndex = 0; sheetIndex < Workbook.Worksheets.Count; sheetIndex++)
                {
                    var commentCells = Workbook.Worksheets[sheetIndex].Comments.ToListComment()
                        .FindAll(n => n.Note == TagName);
                    if (commentCells != null)
                    {
                        bookmarkSetValue.SetBookmarkValue(1, 1, sampleData, zrCode, allTableName, UseWhere,
                            sampleId, TagName, TagType, GetField, Prefix, Suffix,
                            DefaultValue, FormatDes, fc, sheetIndex);
                        // Ends the sheet loop for this tag once SetBookmarkValue has run.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 原始记录处理方式，所有批注替换。
        /// </summary>
        /// <param name="reportBookmark"></param>
        /// <param name="commonBookmarks"></param>
        /// <param name="myDay"></param>
        /// <param name="zrCode"></param>
        /// <param name="fc"></param>
        /// <param name="Workbook"></param>
        /// <param name="sampleId"></param>
        /// <param name="allTableName"></param>
        /// <param name="sampleData"></param>
        private void setBookmarValueExcel2(DataTable reportBookmark, Dictionary<string, T_RP_CommonBookMark> commonBookmarks,
            string myDay, string zrCode, string fc, Workbook Workbook, string sampleId, string allTableName,
            DataRow sampleData)
        {
            // With no definition rows, the workbook is left untouched.
            if (reportBookmark.NotHasRows())
                return;

            BookmarkSetValue bookmarkSetValue = new BookmarkSetValue(myDay, null, zrCode, fc, Workbook);
            for (int sheetIndex = 0; sheetIndex < Workbook.Worksheets.Count; sheetIndex++)
            {
                // Visits every comment on every sheet, and sheetIndex travels with each write.
                for (var commentIndex = 0; commentIndex < Workbook.Worksheets[sheetIndex].Comments.Count; commentIndex++)
                {
                    var bookMarkComment = Workbook.Worksheets[sheetIndex].Comments[commentIndex];
                    if (bookMarkComment == null)
                        continue;
                    // The lazy +? matches the shortest bracketed runs. A note "[A]-[B]" yields
                    // "[A]" and "[B]". "[]" is not matched, because + needs at least one
                    // character.
                    var regex = new System.Text.RegularExpressions.Regex(@"\[[\s\S]+?\]");
                    // Matching and replacement work on the trimmed note, while the untrimmed Note
                    // is what gets passed to SetBookmarkValue.
                    var name = bookMarkComment.Note.Trim();

                    if (regex.IsMatch(name))
                    {
                        var r = regex.Matches(name);
                        for (var n = 0; n < r.Count; n++)
                        {
                            string key = r[n].Groups[0].Value;

                            // The brackets are stripped and each single quote is doubled for
                            // DataTable.Select syntax. For example, "[O'K]" becomes the filter
                            // TagName='O''K'.
                            var bookmarkDr = reportBookmark.Select($"TagName='{key.TrimStart('[').TrimEnd(']').Replace("'", "''")}'").FirstOrDefault();
                            // A tag with no definition row stays in the text as it is, brackets
                            // included.
                            if (bookmarkDr != null)
                            {
                                var TagName = bookmarkDr["TagName"].ToString();
                                var TagType = bookmarkDr["TagType"].ToString();
                                var GetField = bookmarkDr["GetField"].ObjectToString();
                                var Prefix = bookmarkDr["Prefix"].ObjectToString();
                                var Suffix = bookmarkDr["Suffix"].ObjectToString();
                                var DefaultValue = bookmarkDr["DefaultValue"].ObjectToString();
                                var UseWhere = bookmarkDr["UseWhere"].ObjectToString();
                                var FormatDes = bookmarkDr["FormatDes"].ObjectToString();

                                string value = bookmarkSetValue.getBookmarkValue(1, 1, sampleData, zrCode, allTableName, UseWhere,
                                    sampleId, TagName, TagType, GetField, Prefix, Suffix,
                                    DefaultValue, FormatDes, fc, sheetIndex);
                                // Replace swaps every occurrence of the tag. A tag written twice
                                // is filled on its first match, and its later matches change
                                // nothing more.
                                name = name.Replace(key, value);
                            }
                        }
                        // The whole comment text, with tags replaced, is written in one call;
                        // the current sheetIndex is passed here.
                        bookmarkSetValue.SetBookmarkValue(bookMarkComment.Note, name, sheetIndex);
                    }
                    else
                    {
                        // Without brackets, the whole trimmed note is taken as one tag name. If no
                        // definition row has that name, the comment is left unchanged.
                        var bookmarkDr = reportBookmark.Select($"TagName='{name.Replace("'", "''")}'").FirstOrDefault();
                        if (bookmarkDr != null)
                        {
                            var TagName = bookmarkDr["TagName"].ToString();
                            var TagType = bookmarkDr["TagType"].ToString();
                            var GetField = bookmarkDr["GetField"].ObjectToString();
                            var Prefix = bookmarkDr["Prefix"].ObjectToString();
                            var Suffix = bookmarkDr["Suffix"].ObjectToString();
                            var DefaultValue = bookmarkDr["DefaultValue"].ObjectToString();
                            var UseWhere = bookmarkDr["UseWhere"].ObjectToString();
                            var FormatDes = bookmarkDr["FormatDes"].ObjectToString();

                            bookmarkSetValue.SetBookmarkValue(1, 1, sampleData, zrCode, allTableName, UseWhere,
                                sampleId, TagName, TagType, GetField, Prefix, Suffix,
                                DefaultValue, FormatDes, fc, sheetIndex);
                        }
                    }
                }
            }
        }

        #endregion

        #region 暂时不处理

        /// <summary>
        /// Each method in this region throws NotSupportedException, so callers get an exception
        /// instead of a result.
        /// </summary>
        public BaseResult CreateReportWordBySampleId(string ageDay, string zrCode, string modelZRCode, string sampleID, string reportType, string fc)
        {
            throw new NotSupportedException();
        }

        public BaseResult CreateReportWordByTrustID(string Day, string ZrCode, string ModelZrCode,
            string ReportId, string ReportType, string sampleID, string trustID, string fc)
        {
            throw new NotSupportedException();
        }

        public BaseResult CreateReportExcelByTrustID(string ageDay, string zrCode, string modelZrCode, string reportType,
            string trustID, string fc)
        {
            throw new NotSupportedException();
        }

        public string ExportReportModelPdf(string modelGuid, string fc)
        {
            throw new NotSupportedException();
        }


        public string ExportXlsReportModel(string modelGuid, string fc)
        {
            throw new NotSupportedException();
        }

        public string ExportXlsReportModelPdf(string modelGuid, string fc)
        {
            throw new NotSupportedException();
        }

        public string ExportReportModelWord(string modelGuid, string fc)
        {
            throw new NotSupportedException();
        }

        public string ExportReportModelPdfWithBookmark(string modelGuid, Dictionary<string, string> DicBookMark, string fc)
        {
            throw new NotSupportedException();
        }

        public string GetReportWordFileByTrustID(string ageDay, string trustID, string reportType, string ZrCode, string fc)
        {
            throw new NotSupportedException();
        }

        public string GetReportWordFileBySampleId(string ageDay, string sampleID, string reportType, string ZrCode, string fc)
        {
            throw new NotSupportedException();
        }

        public string GetReportPdfFileByTrustID(string ageDay, string trustID, string reportType, string ZrCode, string fc)
        {
            throw new NotSupportedException();
        }

        public string GetReportPdfFileByReportID(string ageDay, string reportID, string reportType, string ZrCode, string fc)
        {
            throw new NotSupportedException();
        }

        public string GetReportPdfFileBySampleId(string ageDay, string sampleID, string reportType, string ZrCode, string fc)
        {
            throw new NotSupportedException();
        }


        #region vue

        public BaseResult CreateReportByWebTrustSerialID(string zrCode, string reportType, string trustNum, string fc)
        {
            throw new NotSupportedException();
        }

        readonly BllCommonBookmark bllCommonBookmark = new BllCommonBookmark();
        /// <summary>
        /// Looks up report templates for both createSampleReport and createTrustReport. It is
        /// created once per instance and cannot be reassigned.
        /// </summary>
        readonly BllReportExcel bllReportAttachment = new BllReportExcel();

        #endregion

        #endregion 暂时不处理



    }
}
