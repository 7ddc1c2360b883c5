/*
 * Fills Word report templates with sample test data through Aspose.Words and turns them into
 * merged PDF reports, built either for one sample or for all samples of a trust. The public create
 * methods choose a path, remove earlier report data, load the sample rows and the templates that
 * match them, and then fill pages through createMutileFile or a direct loop over
 * preocessReportFileToPdf. That method sets the bookmarks of one template for one page and
 * converts the result to a PDF. The per-page PDFs are merged, may get attachments or PDF bookmark
 * processing, and the final path is recorded. MyZrCode and MyDay are set by each create path
 * before any filling starts and are read while bookmarks are set; dicCommonBookmark is loaded once
 * per instance and then reused. Other methods return template files or convert a template to PDF
 * without filling it with data.
 */
using Aspose.Words;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Linq;
using BRARITOR.Sample.Extend;
using BRARITOR.SystemExtendFunction;
using BRARITOR.Model;
using ZrDbHelper;
using ZrLog4Net;
using ZrReportCommon;
using ZrApplicationMap;
using File = ZrLog4Net.File;

namespace ZrReport
{
    /// <summary>
    /// Keeps per-run state in public fields that every create method overwrites, so overlapping
    /// runs on one instance share and overwrite the same values.
    /// </summary>
    public class ReportWordImpl : ZrReportBase, IReport
    {
        /// <summary>
        /// Zr code of the current run, passed into BookmarkSetValue; it must be set before
        /// preocessReportFileToPdf runs.
        /// </summary>
        public string MyZrCode = "";
        /// <summary>
        /// Age day of the current run, kept as an empty string when the caller gives null or empty;
        /// it is handed both to the common-bookmark step and to BookmarkSetValue.
        /// </summary>
        public string MyDay = "";
        /// <summary>
        /// Replaced on every preocessReportFileToPdf call by the formats fetched for that zrCode
        /// and sampleId, so it always holds the formats of the last file filled.
        /// </summary>
        public Dictionary<string, BookmarkFormat> dicBookmarkFormat = new Dictionary<string, BookmarkFormat>();
        /// <summary>
        /// Starts null and is loaded on the first fill; later fills on the same instance reuse it
        /// even when fc differs.
        /// </summary>
        public Dictionary<string, T_RP_CommonBookMark> dicCommonBookmark;

        /// <summary>
        /// Single reader used on every fill to fetch dicBookmarkFormat.
        /// </summary>
        public BookmarkFormatGet BookmarkFormatGet = new BookmarkFormatGet();

        /// <summary>
        /// Fills one Word template for one sample page and converts it to a PDF, returning the PDF
        /// path or null when anything fails. It resolves the template file, applies the common
        /// bookmarks, collects the template's bookmark names, loads the tag rows for modelGuid,
        /// sets every tag that names a bookmark, saves and converts. pageIndex and pageCount are
        /// the part numbers handed to BookmarkSetValue; samplePageIndex and pageSampleCount locate
        /// this page's rows inside allData.
        /// </summary>
        string preocessReportFileToPdf(CreateSampleFileParams cp, int pageIndex, int pageCount, string modelGuid, string sampleId, string zrCode, string allTableName, DataRow sampleData, int samplePageIndex,
           DataTable allData, int pageSampleCount, string fc)
        {
            // Any exception from lookup, filling, saving or conversion is logged and becomes a
            // null result, so a caller only sees a missing part.
            try
            {
                //获取报告文件绝对路径
                string FileName = BllReportWord.GetReportTemplateWordFile(modelGuid, fc);
                // No template file for this guid means there is nothing to fill; the null result
                // lets the caller skip this part.
                if (string.IsNullOrEmpty(FileName))
                {
                    File.WriteLine("PreocessReportFile,GetReportFile Is Null Guid:" + modelGuid);
                    return null;
                }

                // Recorded on cp before filling starts, because the save near the end writes to
                // this path.
                cp.TemplateSourceFilePath = FileName;

                File.WriteLine("PreocessReportFile,new Aspose.Words.Document");
                // The document is edited in memory from here on and is written only at the save
                // below.
                Aspose.Words.Document doc = new Aspose.Words.Document(FileName);
                File.WriteLine("PreocessReportFile,new Aspose.Words.DocumentBuilder");
                DocumentBuilder builder = new DocumentBuilder(doc);

                File.WriteLine("PreocessReportFile,new ZrReportCommon.ProcessOfficesTextBox");
                ProcessOfficesTextBox processTextBox = new ProcessOfficesTextBox(fc);

                if (dicCommonBookmark == null)
                {
                    File.WriteLine("PreocessReportFile,dicCommonBookmark IS NULL");
                    dicCommonBookmark = ZrReportCommon.BllCommonBookmark.GetCommonBookmarkField(fc);
                    File.WriteLine("PreocessReportFile,BllCommonBookmark.GetCommonBookmarkField");
                }

                File.WriteLine("PreocessReportFile,processTextBox.ProcessWordCommonBookmark");
                // Runs before the bookmark names are collected and before any tag-specific value
                // is set.
                processTextBox.ProcessWordCommonBookmark(doc, zrCode, MyDay, FileName,
                    sampleData, dicCommonBookmark, fc, allData);

                File.WriteLine("PreocessReportFile,PreocessReportFile,processTextBox.ProcessWordCommonBookmark done");


                //将所有的书签名字放进List
                List<string> allBookMarkName = new List<string>();
                // Names are gathered once so each tag row can be checked with a list lookup; tag
                // rows that name no bookmark are skipped.
                foreach (Bookmark mark in doc.Range.Bookmarks)
                {
                    allBookMarkName.Add(mark.Name);
                }


                File.WriteLine("PreocessReportFile,BllReportBase.GetTagByModelGuid:" + modelGuid);
                //获取所有的标签库
                DataTable dtTags = BllReportBase.GetTagByModelGuid(modelGuid, fc);
                // A template with no tag rows yields no PDF, even though its common bookmarks were
                // already filled above.
                if (dtTags == null || dtTags.Rows.Count == 0)
                {
                    File.WriteLine("PreocessReportFile,BllReportBase.GetTagByModelGuid:" + modelGuid + " Is NULL");
                    return null; // "没有标签库";
                }
                File.WriteLine("PreocessReportFile,BookmarkFormatGet.GetBookmarkFormat");
                // Formats are fetched per sample id, so in trust runs every page reloads them for
                // the sample id it was given.
                dicBookmarkFormat = BookmarkFormatGet.GetBookmarkFormat(zrCode, sampleId, fc);
                //获取每一行标签，对应着需要的取值方式
                //循环生成每个标签里面的内容

                File.WriteLine("PreocessReportFile,new BookmarkSetValue");
                // A single setter serves every tag of this document; it writes through doc and
                // builder and carries MyDay and MyZrCode, which the caller has already set.
                BookmarkSetValue bookmarkSetValue = new BookmarkSetValue(MyDay, dicBookmarkFormat, MyZrCode, fc, doc, builder);

                File.WriteLine("PreocessReportFile,BookmarkSetValue.SetValue for");
                // Each row describes one tag: bookmark name, value type, source field with an
                // optional [n] index, prefix, suffix, default value, a where clause and a format
                // description.
                for (int i = 0; i < dtTags.Rows.Count; i++)
                {
                    string tagName = dtTags.Rows[i]["TagName"].ToString();
                    string tagType = dtTags.Rows[i]["TagType"].ToString();
                    string getField = dtTags.Rows[i]["GetField"].ObjectToString();
                    string prefix = dtTags.Rows[i]["Prefix"].ObjectToString();
                    string suffix = dtTags.Rows[i]["Suffix"].ObjectToString();
                    string defaultValue = dtTags.Rows[i]["DefaultValue"].ObjectToString();
                    string useWhere = dtTags.Rows[i]["UseWhere"].ObjectToString();
                    string fmtDes = dtTags.Rows[i]["FormatDes"].ObjectToString();

                    //这几个标签不输出调试日志
                    if (tagName == "筛分试验图" || tagName == "批准签名" || tagName == "测试试验签名")
                    {
                    }
                    else if (tagName == "报告日期" || tagName == "龄期2" )
                    {
                        File.WriteLine($"ZrCode={zrCode};");
                        File.WriteLine($"AllTableName={allTableName};");
                        File.WriteLine($"UseWhere={useWhere};");
                        File.WriteLine($"SampleId={sampleId};");
                        File.WriteLine($"TagType={tagType};");
                        File.WriteLine($"GetField={getField};");
                        File.WriteLine($"Prefix={prefix};");
                        File.WriteLine($"Suffix={suffix};");
                        File.WriteLine($"DefaultValue={defaultValue};");
                        File.WriteLine($"FormatDes={fmtDes};");
                        File.WriteLine($"fc={fc};");
                        // Serializes the whole allData table into the log, not only the page's
                        // sample row.
                        File.WriteLine($"sampleData={Newtonsoft.Json.JsonConvert.SerializeObject(allData)};");
                    }

                    File.WriteLine(tagName);
                    if (allBookMarkName.Contains(tagName))
                    {
                        //如果是数组类型
                        if (Regex.IsMatch(getField, @"\[(\d*)\]"))
                        {
                            GroupCollection gc = Regex.Match(getField, @"\[(\d*)\]").Groups;
                            int indext = System.Convert.ToInt32(gc[1].Value);


                            // Example: pageSampleCount 3, samplePageIndex 1 and Strength[2] give
                            // rowIndex 3*1+2 = 5, and the field read is Strength with the bracket
                            // part removed.
                            int rowIndex = pageSampleCount * samplePageIndex + indext;
                            string getSonField = getField.Replace(gc[0].Value, "");

                            // Row 5 exists only when allData has at least 6 rows; otherwise the
                            // bookmark gets the null value, which blanks the unused slots on a
                            // last page that is only partly filled.
                            if (allData.Rows.Count >= rowIndex + 1)
                            {
                                DataRow dataRowTemp = allData.Rows[rowIndex];
                                // The row's own SampleID is passed, so the value is looked up for
                                // that sample and not for the page's sample.
                                bookmarkSetValue.SetBookmarkValue(pageIndex, pageCount, dataRowTemp, zrCode,
                                    allTableName, useWhere, dataRowTemp["SampleID"].ToString(), tagName, tagType,
                                    getSonField, prefix, suffix, defaultValue, fmtDes, fc, 0);
                            }
                            else
                            {
                                bookmarkSetValue.SetBookmarkNullValue(tagName, fmtDes, 0);
                            }
                        }
                        else
                        {
                            //新增样品数量的处理

                            if (fmtDes == "样品数量")
                            {
                                int tempSampleIndexNum = 0;
                                // samplePageIndex is the zero-based page number. A page that is
                                // followed by more data rows is a full page.
                                if ((samplePageIndex + 1) * pageSampleCount < allData.Rows.Count)
                                {
                                    tempSampleIndexNum = pageSampleCount;
                                }
                                else
                                {
                                    // Example with 7 rows and 3 per page: pages 0 and 1 pass 3<7
                                    // and 6<7 and show 3; page 2 fails 9<7 and shows 7%3 = 1. With
                                    // 6 rows, page 1 fails 6<6 and the remainder 0 is mapped back
                                    // to 3.
                                    int tempSampleIndexNumMOD = allData.Rows.Count % pageSampleCount;
                                    tempSampleIndexNum = tempSampleIndexNumMOD == 0 ? pageSampleCount : tempSampleIndexNumMOD;
                                }

                                bookmarkSetValue.SetBookmarkValue(tagName, prefix + tempSampleIndexNum.ToString() + suffix, 0);
                            }
                            else
                            {
                                // Every other tag is read from sampleData, the row the caller
                                // chose for this page.
                                bookmarkSetValue.SetBookmarkValue(pageIndex, pageCount, sampleData, zrCode,
                                    allTableName, useWhere, sampleId, tagName, tagType,
                                    getField, prefix, suffix, defaultValue, fmtDes, fc, 0);
                            }
                        }
                    }
                }

                File.WriteLine("PreocessReportFile,BookmarkSetValue.SetValue for done");

                string toPdFile = ReportTool.GetNewPdfFilePath();

                StringBuilder sb = new StringBuilder();
                sb.Append(sampleId).Append(",preocessReportFileToPdf.");


                // The filled document is saved to the template path held in cp, and that same path
                // is then recorded as the last file path.
                doc.Save(cp.TemplateSourceFilePath);
                cp.TemplateLastFilePath = cp.TemplateSourceFilePath;
                


                // Conversion progress is appended to sb and written to the report log afterwards;
                // a blank message means success, and then the new PDF path is returned.
                string msg = ToPdf.Convert(doc, toPdFile, ReportTool.GetNewWordFilePath(), sb);
                ZrLog4Net.File.WriteReportFile(null, sb.ToString(), true);

                if (msg.IsBlank())
                {
                    return toPdFile;
                }
                else { return null; }
            }
            catch (Exception ex)
            {
                File.WriteLine("PreocessReportFile,Exception:"+ex.Message+ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Produces one PDF per page for every template of a group of samples, ordered by page and
        /// then by template within a page, and skips parts that return null. pageSampleCount must
        /// not be zero, because the modulo below would throw DivideByZeroException.
        /// </summary>
        List<string> createMutileFile(CreateSampleFileParams cp, string reportType, string reportId, List<string> listSampleId, int pageSampleCount, List<string> listReportModelGuid, 
            string zrCode, string tableNames, DataTable sampleData,string fc)
        {
            List<string> lstFile = new List<string>();
            // Page count is the ceiling of samples over page size: 7 samples at 3 per page give a
            // remainder of 1, so index is 1, and 7/3 + 1 = 3 pages.
            int index = listSampleId.Count % pageSampleCount > 0 ? 1 : 0;
            int pageCount = listSampleId.Count / pageSampleCount + index;
            // Row of sampleData used as the page's own sample row; it follows pageIndex only when
            // one sample fits on a page, and otherwise stays at row 0 for every page.
            int testPos = 0;
            for (int pageIndex = 0; pageIndex < pageCount; pageIndex++)
            {
                if (pageSampleCount==1)
                {
                    testPos = pageIndex;
                }
                
                for (int stllIndex = 0; stllIndex < listReportModelGuid.Count; stllIndex++)
                {
                    // Part numbers run across all pages and templates: with 3 pages and 2
                    // templates, page 1 template 0 is part 1*2+1 = 3 of 3*2 = 6.
                    int partIndex = pageIndex * listReportModelGuid.Count + (stllIndex + 1);
                    int partCount = pageCount * listReportModelGuid.Count;
                    // The sample id passed is the one at position pageIndex in listSampleId,
                    // whatever pageSampleCount is.
                    int sampleIdIndex = pageIndex;

                    string strFile = preocessReportFileToPdf(cp, partIndex, partCount, listReportModelGuid[stllIndex], listSampleId[sampleIdIndex],
                        zrCode, tableNames, sampleData.Rows[testPos], pageIndex, sampleData, pageSampleCount, fc);

                    if (strFile.IsNotBlank()) lstFile.Add(strFile);
                }
            }

            return lstFile;
        }

        /// <summary>
        /// 直接将Word格式的标准模板转换为PDF格式的报告
        /// </summary>
        /// <param name="modelGuid">模板Guid</param>
        /// <param name="fc"></param>
        /// <returns>报告路径</returns>
        public string ExportReportModelPdf(string modelGuid, string fc)
        {
            // Converts the stored template itself, with no data filled in, into a PDF next to it
            // with the same base name. A null or empty template path is returned unchanged; a
            // conversion error is logged under the model guid and gives null.
            String sourceFileName = BllReportWord.GetReportTemplateWordFile(modelGuid, fc);
            if (string.IsNullOrEmpty(sourceFileName))
            {
                return sourceFileName;
            }

            var outFileName = Path.Combine(
                                          Path.GetDirectoryName(sourceFileName),
                                          Path.GetFileNameWithoutExtension(sourceFileName) + ".pdf");

            var msg = ToPdf.IOfficeToPdfInstance.Convert(sourceFileName, outFileName);
            if (string.IsNullOrEmpty(msg))
            {
                return outFileName;
            }

            var logmsg = $"office文档转pdf接口 出现错误：{msg}，接口标识：{ToPdf.IOfficeToPdfInstance.Tag}";
            ZrLog4Net.File.WriteReportFile(modelGuid, logmsg, true);
            return null;
        }

        /// <summary>
        /// Returns the stored Excel template path as it is, with no conversion.
        /// </summary>
        public string ExportXlsReportModel(string modelGuid, string fc)
        {
            return BllReportExcel.GetReportTemplateExcelFile(modelGuid, fc);
        }

        /// <summary>
        /// Follows the same steps as ExportReportModelPdf but starts from the Excel template path.
        /// </summary>
        public string ExportXlsReportModelPdf(string modelGuid, string fc)
        {
            String sourceFileName = BllReportExcel.GetReportTemplateExcelFile(modelGuid, fc);
            if (string.IsNullOrEmpty(sourceFileName))
            {
                return sourceFileName;
            }

            var outFileName = Path.Combine(
                                          Path.GetDirectoryName(sourceFileName),
                                          Path.GetFileNameWithoutExtension(sourceFileName) + ".pdf");

            var msg = ToPdf.IOfficeToPdfInstance.Convert(sourceFileName, outFileName);
            if (string.IsNullOrEmpty(msg))
            {
                return outFileName;
            }

            var logmsg = $"office文档转pdf接口 出现错误：{msg}，接口标识：{ToPdf.IOfficeToPdfInstance.Tag}";
            ZrLog4Net.File.WriteReportFile(modelGuid, logmsg, true);
            return null;
        }

        public string ExportReportModelWord(string modelGuid, string fc)
        {
            return BllReportWord.GetReportTemplateWordFile(modelGuid, fc);
        }

        /// <summary>
        /// Fills only the bookmarks whose names are keys in DicBookMark, leaves the rest of the
        /// template as it is, and converts the in-memory document to a new PDF without saving the
        /// Word file. Returns null when no template exists or when conversion reports a message;
        /// DicBookMark must not be null.
        /// </summary>
        public string ExportReportModelPdfWithBookmark(string modelGuid, Dictionary<string, string> DicBookMark, string fc)
        {
            String fileName = BllReportWord.GetReportTemplateWordFile(modelGuid, fc);
            if (string.IsNullOrEmpty(fileName)) return null;
            Aspose.Words.Document doc = new Aspose.Words.Document(fileName);
            //将所有的书签名字放进List
            List<string> allBookMarkName = new List<string>();
            foreach (Bookmark mark in doc.Range.Bookmarks)
            {
                allBookMarkName.Add(mark.Name);
                if (DicBookMark.Keys.Contains(mark.Name))
                {
                    // Setting Text replaces the bookmark's current content with the mapped string.
                    doc.Range.Bookmarks[mark.Name].Text = DicBookMark[mark.Name];
                }
            }
            String toPdFile = ReportTool.GetNewPdfFilePath();
            StringBuilder sb = new StringBuilder();
            sb.Append(modelGuid).Append(",ExportReportModelPdfWithBookmark");
            string msg = ToPdf.Convert(doc, toPdFile, ReportTool.GetNewWordFilePath(), sb);
            ZrLog4Net.File.WriteReportFile(null, sb.ToString(), true);

            if (msg.IsBlank())
            {
                return toPdFile;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Always throws NotSupportedException.
        /// </summary>
        public string GetReportWordFileByTrustID(string Day, string trustID, string ReportType, string ZrCode, string fc)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Always throws NotSupportedException.
        /// </summary>
        public string GetReportWordFileBySampleId(string Day, string SampleId, string ReportType, string ZrCode, string fc)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 根据试样编号生成报告 返回报告路径
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="sampleID"></param>
        /// <param name="ageDay"></param>
        /// <param name="fc"></param>
        /// <param name="reportType"></param>
        /// <returns></returns>
        public virtual  BaseResult CreateReportBySampleID(String zrCode, String sampleID, String ageDay, string fc, 
          string reportType)
        {
            // Resolves which zr code's templates to use, then routes the call: reportType 报告 with
            // the trust-report flag set builds the report over the whole trust of this sample, and
            // every other case builds it from this sample alone.
            string modelZRCode = BllReportTemplateProcess.GetReportTemplateModelZRCode(zrCode, reportType, fc);
            CreateSampleFileParams cp = new CreateSampleFileParams();

            //通用的平台一直存在这个功能，而且只有报告有委托报告
            if (reportType == "报告" && ZrApplicationMap.ApplicationData.AllStepShowTrustReport)
            {
                //只有报告和委托报告单有报告主编号
                string reportId = BRARITOR.Sample.Extend.Extend.SampleID2ReportID(sampleID, zrCode, ageDay, fc);
                // Both ids are derived from the sample id before routing; the trust id picks the
                // group of samples that fills the pages.
                string trustId = BRARITOR.Sample.Extend.Extend.SampleID2TrustID(sampleID, zrCode, fc, true);
                return createTrustReportBySampleID(cp, ageDay, zrCode, modelZRCode, reportId, reportType, sampleID, trustId, fc);
            }
            else
            {
                return createReportBySampleID(cp,ageDay, zrCode, modelZRCode, sampleID, reportType, fc);
            }
        }

        /// <summary>
        /// 根据试样编号生成报告 返回报告路径
        /// </summary>
        /// <param name="ageDay"></param>
        /// <param name="zrCode"></param>
        /// <param name="modelZRCode"></param>
        /// <param name="sampleID"></param>
        /// <param name="reportType"></param>
        /// <returns></returns>
        BaseResult createReportBySampleID(CreateSampleFileParams cp, string ageDay, String zrCode, string modelZRCode, string sampleID,
            string reportType, string fc)
        {
            // Single-sample path: every matching template is filled once from the sample's first
            // data row with one sample per page. The PDFs are merged, may get PDF bookmark
            // processing and attachments, and the final path is stored and returned.
            string logInfo = $";zrCode:{zrCode},sampleID:{sampleID},ageDay:{ageDay}.";
            File.WriteLine("createReportWordBySampleId 生成" + reportType + logInfo);

            // MyDay and MyZrCode are set here, before any template is filled, because
            // BookmarkSetValue and the common-bookmark step read them.
            MyDay = string.IsNullOrEmpty(ageDay) ? "" : ageDay;

            //保存之前进行删除
            BllReport.DeleteReportDataBySampleId(ageDay, sampleID, reportType, fc);

            MyZrCode = zrCode;

            String trustID = BRARITOR.Sample.Extend.Extend.SampleID2TrustID(sampleID, zrCode, fc, true);
            // The table name depends on the sample's trust, so the trust id is resolved first.
            String allTableName = BllReportDataBase.GetTableName(zrCode, fc, trustID);

            //获取基本数据、添加报告基本信息
            DataTable sampleData = BllReportDataBase.GetSampleDataBySampleId(allTableName, sampleID, fc);
            if (sampleData == null || sampleData.Rows.Count == 0)
            {
                File.WriteLine("CreateReportWordBySampleId 按样品编号查询没有取到数据，退出生成" + reportType);
                return BaseResultInstance.Error("按样品编号查询没有取到数据，退出生成" + reportType);
            }

            //每个Zrcode 都有两个标准的模板：标准库、非标准库
            DataTable dtReportModel = BllReportWord.GetReportTemplateWord(modelZRCode, reportType, fc);

            if (dtReportModel.NotHasRows())
            {
                File.WriteLine($"CreateReportWordBySampleId: No {reportType} Template.");
                return BaseResultInstance.Error($"编码：{modelZRCode},没有{reportType}模板文件.");
            }

            File.WriteLine($"CreateReportWordBySampleId,dtReportModel:{dtReportModel.Rows.Count}");

            //查出符合条件的模板
            //那模板Guid一定不会太大，准备拼接这个模板类型的文件
            List<string> listReportModelGuid = BllReportDataBase.GetNeedTemplates(dtReportModel, allTableName, sampleID, ageDay, fc);

            // Templates are filtered against this sample's data and age day; an empty result means
            // no uploaded template applies.
            if (listReportModelGuid == null || listReportModelGuid.Count == 0)
            {
                File.WriteLine($"CreateReportWordBySampleId: No {reportType} Need Template.");
                return BaseResultInstance.Error($"编码：{modelZRCode},所有上传的{reportType}模板文件，没有条件符合该样品.");
            }

            File.WriteLine($"CreateReportWordBySampleId,listReportModelGuid.Count:{listReportModelGuid.Count}");

            //获取所有报告模板，总数量就是所有生成的文件
            List<string> lstFiles = new List<string>();

            //自定义书签必须在createReport方法中实现
            SetCustomBookmark(reportType, sampleID);

            // Uses samplePageIndex 0 and pageSampleCount 1, so an array field [n] reads row n of
            // sampleData directly and the sample-count tag always shows 1.
            for (int i = 0; i < listReportModelGuid.Count; i++)
            {
                int fileIndex = i + 1;
                int fileCount = listReportModelGuid.Count;
                File.WriteLine($"CreateReportWordBySampleId,PreocessReportFile:begin");
                string strFile = preocessReportFileToPdf(cp, fileIndex, fileCount, listReportModelGuid[i], sampleID, zrCode, allTableName, sampleData.Rows[0],
                    0, sampleData, 1, fc);

                if (strFile.IsNotBlank()) lstFiles.Add(strFile);
            }


            File.WriteLine($"CreateReportWordBySampleId,合并");
            // Templates that failed return null and are left out, so the merge can hold fewer
            // parts than fileCount.
            if (lstFiles.Count > 0)
            {
                //合并文件
                string strMerge = ReportTool.MergePdfFiles(lstFiles);
                File.WriteLine($"CreateReportWordBySampleId,合并,{strMerge}");
                string markResultPdfp = strMerge;

                //处理pdf书签
                if (BRARITOR.Sample.Extend.Extend.IsFixedImageLocationForReport(zrCode, fc) && BRARITOR.Sample.Extend.Extend.IsReportFile(reportType))
                {
                    File.WriteLine($"CreateReportWordBySampleId,处理 pdf 书签 {strMerge}");

                    ProcessPdf pdf = new ProcessPdf();
                    // The processed file replaces the merged path for all later steps.
                    markResultPdfp = pdf.Get(strMerge, zrCode, sampleID, ageDay, fc);
                }

                if (BRARITOR.Sample.Extend.Extend.IsReportFile(reportType))
                {
                    // An attachment error is returned as it is and nothing is stored; on success
                    // the file with attachments becomes the result.
                    BaseResult baseResult = AppendReportAttachment(markResultPdfp, zrCode, new string[] { sampleID }, ageDay ,fc);
                    if (baseResult.Error.IsNotBlank()) return baseResult;
                    markResultPdfp = baseResult.Result;
                }

                BllReport.AddSampleReportData(cp, zrCode, sampleID, ageDay, reportType, markResultPdfp, fc);

                File.WriteLine($"CreateReportWordBySampleId,添加到报告表");

                return BaseResultInstance.Ok(markResultPdfp);
            }
            else
            {
                return BaseResultInstance.Error($"编码：{modelZRCode},没有生成{reportType}文件.");
            }
        }


        /// <summary>
        /// Builds a trust-wide report from a sample id: createMutileFile lays every sample row of
        /// the trust out across pages, using templates chosen from the first sample's data and the
        /// page size of the first chosen template. Attachments are added for the given sample only,
        /// and the result is stored against that sample.
        /// </summary>
        BaseResult createTrustReportBySampleID(CreateSampleFileParams cp, string ageDay, string zrCode, string modelZrCode, string reportId, string reportType,
            string sampleID, string trustID, string fc)
        {
            string logInfo = $";zrCode:{zrCode},trustID:{trustID},sampleID:{sampleID},ageDay:{ageDay}.";
            File.WriteLine("createTrustReportWordBySampleId 生成" + reportType + logInfo);

            //必须放在这里，如果放入回调，会出现问题
            //先删除之前报告 
            BllReport.DeleteReportDataBySampleId(ageDay, sampleID, reportType, fc);

            MyZrCode = zrCode;
            MyDay = string.IsNullOrEmpty(ageDay) ? "" : ageDay;

            string allTableName = BllReportDataBase.GetTableName(zrCode, fc, trustID);
            DataTable sampleData = BllReportDataBase.GetSampleDataByTrustID(allTableName, trustID, fc, zrCode);
            if (sampleData == null || sampleData.Rows.Count == 0)
            {
                File.WriteLine("createTrustReportWordBySampleId 按委托编号查询没有取到数据，退出生成委托" + reportType);
                return BaseResultInstance.Error("按委托编号查询没有取到数据，退出生成委托" + reportType);
            }

            //收集试样编号
            List<string> listSampleId = new List<string>();
            // Sample ids keep the row order of sampleData, which is the order in which pages are
            // filled.
            for (int i = 0; i < sampleData.Rows.Count; i++)
            {
                listSampleId.Add(sampleData.Rows[i]["SampleID"].ToString());
            }


            DataTable dtReportModel = BllReportWord.GetReportTemplateWord(modelZrCode, reportType, fc);
            if (dtReportModel == null || dtReportModel.Rows.Count == 0)
            {
                File.WriteLine("createTrustReportWordBySampleId 没有报告模版，退出生成委托" + reportType);
                return BaseResultInstance.Error("没有报告模版，退出生成委托" + reportType);
            }


            // Template conditions are checked against the first sample only, and the chosen
            // templates then serve every page.
            List<string> listReportModelGuid =
                BllReportDataBase.GetNeedTemplates(dtReportModel, allTableName, listSampleId[0], ageDay, fc);

            if (listReportModelGuid == null || listReportModelGuid.Count == 0)
            {
                File.WriteLine("createTrustReportWordBySampleId 有报告模版，但是没有符合条件的报告模版，退出生成委托" + reportType);
                return BaseResultInstance.Error("有报告模版，但是没有符合条件的报告模版，退出生成委托" + reportType);
            }

            //创建文件保存在lstFiles
            List<string> lstFiles = new List<string>();

            // Page size comes from the first selected template and is applied to every template.
            int pageSampleCount = BllReportBase.GetPageSampleCount(listReportModelGuid[0], fc);

            lstFiles = createMutileFile(cp, reportType, reportId, listSampleId, pageSampleCount, listReportModelGuid, zrCode, allTableName, sampleData, fc);
            File.WriteLine("createTrustReportWordBySampleId 生成委托" + reportType + "：" + string.Join(Environment.NewLine, lstFiles));
            if (lstFiles.NotHasItem()) return BaseResultInstance.Error("没有生成委托" + reportType);
            //开始合并文件
            string mergeFile = ReportTool.MergePdfFiles(lstFiles); //当前Pdf文件
            File.WriteLine("createTrustReportWordBySampleId 生成委托" + reportType + "，报告合并完成，进行报告附件合并");
            if (BRARITOR.Sample.Extend.Extend.IsReportFile(reportType))
            {
                BaseResult baseResult = AppendReportAttachment(mergeFile, zrCode, new string[] { sampleID }, ageDay, fc);
                if (baseResult.Error.IsNotBlank()) return baseResult;
                mergeFile = baseResult.Result;
            }


            File.WriteLine("createTrustReportWordBySampleId 生成委托" + reportType + "，报告附件合并完成，添加进数据库");

            BllReport.AddSampleReportData(cp, zrCode, sampleID, ageDay, reportType, mergeFile, fc);

            File.WriteLine("createTrustReportWordBySampleId 生成委托" + reportType + logInfo + " 添加数据库成功，返回");
            return BaseResultInstance.Ok(mergeFile);
        }

        /// <summary>
        /// 根据委托编号生成报告 返回报告路径
        /// </summary>
        /// <param name="ageDay"></param>
        /// <param name="zrCode"></param>
        /// <param name="ModelZrCode"></param>
        /// <param name="ReportId"></param>
        /// <param name="reportType"></param>
        /// <param name="sampleID"></param>
        /// <param name="trustID"></param>
        /// <returns></returns>
        BaseResult createReportWordByTrustID(CreateSampleFileParams cp, string ageDay, string zrCode, string ModelZrCode, string ReportId, string reportType,
            string sampleID, string trustID, string fc)
        {
            // Trust path behind CreateReportByTrustID: it removes earlier trust report data, loads
            // every sample row of the trust, resolves real report ids and pages the samples over
            // the matching templates. Attachments cover every sample id of the trust, and the
            // merged file is stored against reportId, sampleID and trustID together.
            string logInfo = $";zrCode:{zrCode},trustID:{trustID},ReportId:{ReportId},sampleID:{sampleID},ageDay:{ageDay}.";
            File.WriteLine("CreateReportWordByTrustID 生成" + reportType + logInfo);

            BllReport.DeleteReportDataByTrustID(ageDay, trustID, reportType, zrCode, fc);

            MyZrCode = zrCode;
            MyDay = string.IsNullOrEmpty(ageDay) ? "" : ageDay;
            string allTableName = BllReportDataBase.GetTableName(zrCode, fc, trustID);
            DataTable sampleData = BllReportDataBase.GetSampleDataByTrustID(allTableName, trustID, fc, zrCode);
            if (sampleData == null || sampleData.Rows.Count == 0)
            {
                File.WriteLine("CreateReportWordByTrustID 按委托编号查询没有取到数据，退出生成委托" + reportType);
                return BaseResultInstance.Error("按委托编号查询没有取到数据，退出生成委托" + reportType);
            }

            //收集试样编号
            List<string> listSampleId = new List<string>(sampleData.Rows.Count);
            for (int i = 0; i < sampleData.Rows.Count; i++)
            {
                listSampleId.Add(sampleData.Rows[i]["SampleID"].ToString());
            }

            //处理远程委托报告编号实体化
            BllReportBase.ProcessRealReportID(trustID, zrCode, ageDay, fc, sampleData);

            //同样使用BllReportWord，因为模板管理里面同一个zrcode 只有报告和委托报告模板类型标签
            DataTable dtReportModel = BllReportWord.GetReportTemplateWord(ModelZrCode, reportType, fc);
            if (dtReportModel == null || dtReportModel.Rows.Count == 0)
            {
                File.WriteLine("CreateReportWordByTrustID 没有报告模版，退出生成委托" + reportType);
                return BaseResultInstance.Error("没有报告模版，退出生成委托" + reportType);
            }

            //查出符合条件的模板
            List<string> listReportModelGuid = BllReportDataBase.GetNeedTemplates(dtReportModel, allTableName, listSampleId[0], ageDay, fc);
            if (listReportModelGuid == null || listReportModelGuid.Count == 0)
            {
                File.WriteLine("CreateReportWordByTrustID 有报告模版，但是没有符合条件的报告模版，退出生成委托" + reportType);
                return BaseResultInstance.Error("有报告模版，但是没有符合条件的报告模版，退出生成委托" + reportType);
            }

            //创建文件保存在lstFiles
            List<string> lstFiles = new List<string>();

            int pageSampleCount = BllReportBase.GetPageSampleCount(listReportModelGuid[0], fc);

            lstFiles = createMutileFile(cp, reportType, ReportId, listSampleId, pageSampleCount, listReportModelGuid, zrCode, allTableName, sampleData, fc);
            File.WriteLine("CreateReportWordByTrustID 生成委托" + reportType + "，拼接文件：" + string.Join(Environment.NewLine, lstFiles));

            if (lstFiles.NotHasItem()) return BaseResultInstance.Error("没有生成委托" + reportType);

            //开始合并文件
            string mergeFile = ReportTool.MergePdfFiles(lstFiles); //当前Pdf文件

            File.WriteLine("CreateReportWordByTrustID 生成委托" + reportType + "，报告合并完成，进行报告附件合并");
            if (BRARITOR.Sample.Extend.Extend.IsReportFile(reportType))
            {
                //报告附件：代表单个委托书里面的所有样品，所以这里要传递 sampleID数组
                BaseResult baseResult = AppendReportAttachment(mergeFile, zrCode, BRARITOR.Sample.Extend.Extend.TrustID2SampleIDArray(trustID, zrCode, fc, true), ageDay, fc);
                // Unlike the sample-based trust path, the attachment list here spans all samples
                // of the trust.
                if (baseResult.Error.IsNotBlank()) return baseResult;
                mergeFile = baseResult.Result;
            }

            File.WriteLine("CreateReportWordByTrustID 生成委托" + reportType + "，报告附件合并完成，添加进数据库");

            BllReport.AddReportDataByTrustID(cp,zrCode, ageDay, ReportId, reportType, mergeFile,
                sampleID, trustID, fc);

            File.WriteLine("CreateReportWordByTrustID 生成委托" + reportType + logInfo + " 添加数据库成功，返回");
            return BaseResultInstance.Ok(mergeFile);
        }

        /// <summary>
        /// These three getters only hand the request to BllReport lookups and call no create path.
        /// </summary>
        public string GetReportPdfFileByReportID(string ageDay, string reportID, string reportType, string zrCode, string fc)
        {
            return BllReport.GetReportFileByReportID(ageDay, reportID, reportType, zrCode, fc);
        }

        public string GetReportPdfFileByTrustID(string ageDay, string trustID, string reportType, string zrCode, string fc)
        {
            return BllReport.GetReportFileByTrustID(ageDay, trustID, reportType, zrCode, fc);
        }

        public string GetReportPdfFileBySampleId(string ageDay, string sampleId, string reportType, string zrCode, string fc)
        {
            return BllReport.GetReportFileBySampleID(ageDay, sampleId, reportType, zrCode, fc);
        }

        /// <summary>
        /// Builds a consignment form from a trust number: ageDay, reportId and sampleID are empty,
        /// the type web送检单 is handled as 委托书, and sample rows come from the trust-number lookup. No
        /// attachments are added before the merged file is stored by trust id.
        /// </summary>
        public virtual BaseResult CreateReportByWebTrustSerialID(String zrCode, string reportType, string trustNum, string fc)
        {
            string ageDay = "";//必须为空，测试程序中依赖这个条件
            string trustID = trustNum;
            string reportId = "";
            string sampleID = "";
            String modelZrCode = zrCode;

            //web送检单就是委托书
            if (reportType == "web送检单") reportType = "委托书";

            string logInfo = $";zrCode:{zrCode},trustID:{trustID},ReportId:{reportId},sampleID:{sampleID},ageDay:{ageDay}.";
            File.WriteLine("CreateReportWordByTrustID 生成" + reportType + logInfo);

            BllReport.DeleteReportDataByTrustID(ageDay, trustID, reportType, zrCode, fc);
            
            MyZrCode = zrCode;
            MyDay = string.IsNullOrEmpty(ageDay) ? "" : ageDay;
            CreateSampleFileParams cp = new CreateSampleFileParams();
            DataTable sampleData = BllReportBase.GetSampleDataByTrustNum(trustID, fc, zrCode);
            if (sampleData == null || sampleData.Rows.Count == 0)
            {
                File.WriteLine("CreateReportWordByTrustID 按委托编号查询没有取到数据，退出生成委托" + reportType);
                return BaseResultInstance.Error("按委托编号查询没有取到数据，退出生成委托" + reportType);
            }

            //收集试样编号
            List<string> listSampleId = new List<string>(sampleData.Rows.Count);
            for (int i = 0; i < sampleData.Rows.Count; i++)
            {
                listSampleId.Add(sampleData.Rows[i]["SampleID"].ToString());
            }

            //处理远程委托报告编号实体化
            BllReportBase.ProcessRealReportID(trustID, zrCode, ageDay, fc, sampleData);

            //同样使用BllReportWord，因为模板管理里面同一个zrcode 只有报告和委托报告模板类型标签
            //实际上web 送检单 查询出来的 就是"WEB送检单"
            DataTable dtReportModel = BllReportWord.GetReportTemplateWord(modelZrCode, reportType, fc);
            if (dtReportModel == null || dtReportModel.Rows.Count == 0)
            {
                File.WriteLine("CreateReportWordByTrustID 没有报告模版，退出生成委托" + reportType);
                return BaseResultInstance.Error("没有报告模版，退出生成委托" + reportType);
            }

            // Takes the first template row without checking conditions, so template conditions are
            // never evaluated on this path.
            List<string> listReportModelGuid = new List<string>() { dtReportModel.Rows[0]["ModelGuid"].ToString() };


            //创建文件保存在lstFiles
            List<string> lstFiles = new List<string>();

            int pageSampleCount = BllReportBase.GetPageSampleCount(listReportModelGuid[0], fc);

            // Resolved before any file is filled, since createMutileFile passes it into every
            // fill.
            string allTableName = BllReportDataBase.GetTableName(zrCode, fc, trustID);

            lstFiles = createMutileFile(cp, reportType, reportId, listSampleId, pageSampleCount, listReportModelGuid, zrCode, allTableName, sampleData, fc);
            File.WriteLine("CreateReportWordByTrustID 生成委托" + reportType + "，拼接文件：" + string.Join(Environment.NewLine, lstFiles));

            if (lstFiles.NotHasItem()) return BaseResultInstance.Error("没有生成委托" + reportType);

            //开始合并文件
            string mergeFile = ReportTool.MergePdfFiles(lstFiles); //当前Pdf文件


            File.WriteLine("CreateReportWordByTrustID 生成委托" + reportType + "，报告合并完成，添加进数据库");

            BllReport.AddReportDataByTrustID(cp, zrCode, ageDay, reportId, reportType, mergeFile,
                sampleID, trustID, fc);

            File.WriteLine("CreateReportWordByTrustID 生成委托" + reportType + logInfo + " 添加数据库成功，返回");

            return BaseResultInstance.Ok(mergeFile);
        }

        // 若要生成自定义模板，则可以继承ReportWordImpl类，重写当前方法
        // SetCustomBookmark方法可能会造成一些不可预料的错误，建议在数据库中存储标准数据而不要自定义处理
        public virtual void SetCustomBookmark(string ReportType, string SampleId)
        {
        }

        /// <summary>
        /// Hands the three arguments on to BookmarkGetValue.GetFormatValue and returns its result.
        /// </summary>
        public String GetFormatValue(String value, String fmt, String DefVal)
        {
            return BookmarkGetValue.GetFormatValue(value, fmt, DefVal);
        }

        /// <summary>
        /// 根据委托编号生成报告 返回报告路径
        /// </summary>
        /// <param name="zrCode"></param>
        /// <param name="reportId"></param>
        /// <param name="ageDay"></param>
        /// <param name="sampleID"></param>
        /// <param name="trustID"></param>
        /// <param name="reportType"></param>
        /// <param name="fc"></param>
        /// <returns></returns>
        public virtual BaseResult CreateReportByTrustID(String zrCode, String reportId, String ageDay,String sampleID, 
            String trustID, string reportType, string fc)
        {
            // Resolves the template zr code for this report type and then runs the trust-based
            // path with a new parameters object, which the fill step updates with template paths.
            string modelZRCode = BllReportTemplateProcess.GetReportTemplateModelZRCode(zrCode, reportType, fc);
            CreateSampleFileParams cp = new CreateSampleFileParams();
            return createReportWordByTrustID(cp, ageDay, zrCode, modelZRCode, reportId, reportType, sampleID, trustID, fc);
        }

        /// <summary>
        /// Always throws NotSupportedException.
        /// </summary>
        public BaseResult CreateReportExcelByTrustID(string ageDay, string zrCode, string modelZrCode, string reportType, string trustID, string fc)
        {
            throw new NotSupportedException();
        }
    }

}
