/*
 * Builds Excel-based test reports for a sample or a trust and registers the resulting file through
 * BllReport. The Xls path (create) takes the workbook stored for the trust in
 * T_RP_SampleReportDataXls, writes it to a temporary file and lets processTextBox fill it. The
 * PDF-type path (createReportExcelByTrustID) loads the trust's rows and picks the first matching
 * template. It then splits the rows across worksheet copies by SampleCount, fills bookmarks into a
 * PDF and merges the result in saveFile. Both public entry points first delete earlier report data
 * and, for report-file types, append attachments before recording. The IReport members after
 * sqlText throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Model;
using BRARITOR.Model.Enums;
using BRARITOR.Sample.Extend;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;

using ZrLog4Net;
using BRARITOR.Sample;
using Aspose.Cells;
using ZrReport.Special;
using SystemFile = System.IO.File;
using LogFile = ZrLog4Net.File;

using ZrApplicationMap;

using ZrReportCommon;
namespace ZrReport
{
    public class ReportXlsImpl : ZrReportBase, IReport
    {
        /// <summary>
        /// 占位符数据
        /// </summary>
        private readonly BllReportData bllReportData = new BllReportData();
        
        /// <summary>
        /// 报告书签
        /// </summary>
        private readonly BllCommonBookmark bllCommonBookmark = new BllCommonBookmark();
         
        private readonly BllReportExcel bllReportAttachment = new BllReportExcel();
         
        /// <summary>
        /// Created on first use with that call's fc and then reused by both processTemplate
        /// overloads, so later calls on the same instance keep the fc of the first one.
        /// </summary>
        private BookmarkNoteProcess bookmarkNoteProcess;

        private readonly ProcessOfficesTextBox processTextBox;

        /// <summary>
        /// processTextBox stays bound to this fc for the object's lifetime, while create also
        /// passes its own fc to it per call.
        /// </summary>
        public ReportXlsImpl(string fc) : base()
        {
            processTextBox = new ProcessOfficesTextBox(fc);
        }

        /// <summary>
        /// Earlier report data for the sample is deleted before any step that can fail. The sample
        /// id is mapped to its trust id, and create does the work on the stored workbook; cp is
        /// filled there and then handed to AddSampleReportData.
        /// </summary>
        public BaseResult CreateReportBySampleID(string zrCode, string sampleID, string ageDay, string fc, string reportType)
        {
            BllReport.DeleteReportDataBySampleId(ageDay, sampleID, reportType,fc);
            var trustId = BRARITOR.Sample.Extend.Extend.SampleID2TrustID(sampleID, zrCode, fc, true);
            var cp = new CreateSampleFileParams();
            BaseResult result = create(cp, fc, zrCode, trustId, ageDay, reportType);


            if (result.Error.IsNotBlank()) return result;

            //附件报告 合并
            if (reportType.IsReportFile())
            {
                // Only this one sample id is used for the attachment lookup, unlike the trust
                // entry point, which passes every sample of the trust.
                result = AppendReportAttachment(result.Result, zrCode, new[] { sampleID }, ageDay,fc);
                if (result.Error.IsNotBlank()) return result;
            }

            LogFile.WriteLine(string.Format("CreateReportBySampleId,添加到报告表"));
            return BllReport.AddSampleReportData(cp, zrCode, sampleID, ageDay, reportType, result.Result,fc);
        }

        /// <summary>
        /// Only Xls, ReportPDF, ReportTortenia and ReportLorlalia are accepted. Any other report type
        /// throws rather than returning an error result.
        /// </summary>
        public BaseResult CreateReportByTrustID(string zrCode, string reportID, string ageDay, string sampleID, string trustID, string reportType, string fc)
        {
            // For the PDF-type branch this delete runs again inside createReportExcelByTrustID
            // with the same arguments.
            BllReport.DeleteReportDataByTrustID(ageDay, trustID, reportType, zrCode,fc);
            BaseResult result = null;
            var cp = new CreateSampleFileParams();
            if (reportType == SampleFileEnum.Xls.ToString())
            {
                result = create(cp, fc, zrCode, trustID, ageDay, reportType);
            }
            else if (reportType == SampleFileEnum.ReportPDF.ToString() || reportType == SampleFileEnum.ReportTortenia.ToString() || reportType == SampleFileEnum.ReportLorlalia.ToString())
            {
                // These types render from templates instead of a stored workbook; result is never
                // null after this if-chain because any other type throws.
                result = createReportExcelByTrustID(cp, ageDay, zrCode, modelZrCode: null, reportType, trustID,fc);
            }
            else
            {
                throw new Exception("不支持的调用：" + reportType);
            }

            if (result.Error.IsNotBlank()) return result;

            //附件报告 合并
            if (reportType.IsReportFile())
            {
                // Attachments are gathered for all samples that TrustID2SampleIDArray returns for
                // the trust.
                result = AppendReportAttachment(result.Result, zrCode, trustID.TrustID2SampleIDArray(zrCode,fc), ageDay,fc);
                if (result.Error.IsNotBlank()) return result;
            }

            LogFile.WriteLine(string.Format("CreateReportByTrustID,添加到报告表"));
            // For PDF-type reports, saveFile has already called AddReportDataByTrustID with a null
            // reportID and sampleID; this second call passes them, along with the path returned
            // from AppendReportAttachment when that ran.
            return BllReport.AddReportDataByTrustID(cp, zrCode, ageDay, reportID, reportType, result.Result, sampleID, trustID,fc);

        }

        /// <summary>
        /// Requires both the trust data and a stored workbook row; if either is missing, the method
        /// logs the reason and returns an error result. Only an Excel extension continues; anything
        /// else falls through to the unknown-file-type error.
        /// </summary>
        private BaseResult create(CreateSampleFileParams cp, string fc, string zrCode, string trustID, string ageDay, string reportType)
        {
            var dtTrustData = ZrReportCurrency.BllReportData.GetDataByTrustIDXls(trustID, fc, zrCode);
            if (dtTrustData == null)
            {
                LogFile.WriteLine(string.Format($"bllReportData.GetData(SampleID) 没有样品数据，ZrCode:{zrCode}，TrustID:{trustID}，AgeDay:{ageDay}"));
                return BaseResultInstance.Error("没有样品的委托数据。");
            }
            var fileResult = getFile(fc, zrCode, trustID, ageDay, reportType);
            if (fileResult.Error.IsNotBlank())
            {
                LogFile.WriteLine(string.Format($"T_RP_SampleReportDataXls 没有报告文件数据，ZrCode:{zrCode}，TrustID:{trustID}，AgeDay:{ageDay}"));
                return BaseResultInstance.Error(fileResult.Error);
            }


            // getFile overwrites Extension with .xls, so this test sees that value rather than the
            // stored Extension column.
            if (fileResult.Extension.FileNameIsExcel())
            {
                // cp, shared with the caller, now points at the temporary copy.
                cp.TemplateSourceFilePath = fileResult.Result;

                var dicBookMarks = BllCommonBookmark.GetCommonBookmarkField(fc);
                var wb = new Workbook(cp.TemplateSourceFilePath);
                new TalmeTorSheetProcess().Hidden(wb);

                string saveWord = processTextBox.ProcessExcelFile(cp, zrCode, ageDay, wb, fileResult.Result, dtTrustData, dicBookMarks, fc, trustID, false, false);
                // A blank path from ProcessExcelFile is the only failure signal checked here; the
                // details are in its log.
                if (saveWord.IsBlank())
                    return BaseResultInstance.Error("未生成报告文件，详情请查看日志");

                return BaseResultInstance.Ok(saveWord);

            }


            return BaseResultInstance.Error("未知文件类型。");
        }
        /// <summary>
        /// Takes the first non-deleted row matching the trust, ZrCode, fc, day and report type. It
        /// writes that row's ReportFile bytes to a new GUID-named path from
        /// ReportTool.GetNewFilePath and returns the path in Result. When no row matches, the
        /// result has Error set and Result unset.
        /// </summary>
        private BaseResultReport getFile(string fc, string zrCode, string trustID, string ageDay, string reportType)
        {
            BaseResultReport result = new BaseResultReport();
            var sql = "SELECT TOP 1 SheetNames,Extension,ReportFile FROM T_RP_SampleReportDataXls WHERE TrustID='" + sqlText(trustID) + "' AND ZrCode='" + sqlText(zrCode) + "' AND FC='" + sqlText(fc) + "' AND Days='" + sqlText(ageDay) + "' AND ReportType='" + sqlText(reportType) + "' AND IsDel=0";
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(sql);

            if (dt.NotHasRows())
            {
                result.Error = "T_RP_SampleReportDataXls 没有数据";
                return result;
            }

            result.SheetNames = dt.Rows[0]["SheetNames"].ToString().SplitComma();
            result.Extension = dt.Rows[0]["Extension"].ToString();
            result.Extension = ".xls";
            result.Result = ReportTool.GetNewFilePath(Guid.NewGuid().ToString() + result.Extension);

            // The byte[] cast throws InvalidCastException when ReportFile is DBNull.
            SystemFile.WriteAllBytes(result.Result, (byte[])dt.Rows[0]["ReportFile"]);

            return result;
        }

        /// <summary>
        /// The steps run in order: delete old data, load the trust's rows, map common columns onto
        /// them, resolve report ids, load the templates for the report type, and keep those that
        /// GetNeedTemplates accepts. Then it loads the notes for those templates and renders the
        /// first one.
        /// </summary>
        private BaseResult createReportExcelByTrustID(CreateSampleFileParams cp, string ageDay, string zrCode,
                string modelZrCode, string reportType, string trustID,string fc)
        {
            var zrCode2 = zrCode;
            string paramInfo = string.Format(" zrCode:{0},trustID:{1},ageDay:{2}.", zrCode, trustID, ageDay);
            LogFile.WriteLine("CreateReportExcelByTrustID 生成" + reportType + paramInfo);

            BllReport.DeleteReportDataByTrustID(ageDay, trustID, reportType, zrCode,fc);
             
            var tableName = BllReportDataBase.GetTableName(zrCode2, fc, trustID);
            var dtReportData = BllReportDataBase.GetSampleDataByTrustID(tableName, trustID, fc, zrCode2);
            if (dtReportData.NotHasRows())
            {
                LogFile.WriteLine("CreateReportExcelByTrustID 按委托编号查询没有取到数据，退出生成委托" + reportType);

                return BaseResultInstance.Error("按委托编号查询没有取到数据，退出生成委托" + reportType);
            }
            // Maps common columns on dtReportData in place, before the SampleID values are read
            // from it.
            BRARITOR.Sample.Extend.Extend.ProcessCommonCKColumnMapper(zrCode2, fc, dtReportData, false);

            // Rows were checked above, so SampleIdList[0] exists; template conditions are
            // evaluated against that first sample and ageDay only.
            var SampleIdList = dtReportData.AsEnumerable().Select(d => d.Field<string>("SampleID")).ToList();

            BllReportBase.ProcessRealReportID(trustID, zrCode, ageDay,fc, dtReportData); 
            DataTable dtTemplate = BllReportBase.GetXlsReportModel(zrCode2, reportType,fc);
            if (dtTemplate.NotHasRows())
            {
                LogFile.WriteLine("CreateReportExcelByTrustID 没有报告模版，退出生成委托" + reportType);
                return BaseResultInstance.Error("没有报告模版，退出生成委托" + reportType);
            }
            List<string> listReportModelGuids = BllReportDataBase.GetNeedTemplates(dtTemplate, tableName, SampleIdList[0], ageDay,fc);
            if (listReportModelGuids.NotHasItem())
            {
                LogFile.WriteLine("CreateReportExcelByTrustID 有报告模版，但是没有符合条件的报告模版，退出生成委托" + reportType);
                return BaseResultInstance.Error("有报告模版，但是没有符合条件的报告模版，退出生成委托" + reportType);
            }

            // Notes are loaded for every accepted template, though only the first one is rendered
            // below.
            DataTable dtXlsNotes = getXlsNotes(listReportModelGuids, zrCode,fc);
              
            // Calls the single-GUID overload of processTemplate, which paginates by worksheet
            // copies.
            var result = processTemplate(cp, ageDay, zrCode2, reportType, trustID, fc, listReportModelGuids[0], dtReportData, dtXlsNotes);
              
            return result;
        }

        /// <summary>
        /// Writes the template bytes to a GUID-named temp file and expands its worksheets so each
        /// sheet holds at most SampleCount data rows. It saves the workbook back to the same path,
        /// then has bookmarkNoteProcess render it with the per-sheet tables in dicTable. Throws
        /// when the GUID yields no template row.
        /// </summary>
        private BaseResult processTemplate(CreateSampleFileParams cp, string ageDay, string zrCode, string reportType, string trustID, string fc,
                string templateGuid, DataTable dtTrustData, DataTable dtXlsNotes)
        {
            DataTable templateTable = BllReportBase.GetTableXlsTemplate(templateGuid);
            if (templateTable.NotHasRows())
                throw new Exception("根据 guid 取不到模版文件。");

            string templateExtendsion = Path.GetExtension(templateTable.Rows[0]["ModelFileName"].ToString());
            cp.TemplateSourceFilePath = Path.Combine(ApplicationData.ReportTempFolder, string.Format("{0}{1}", Guid.NewGuid().ToString(), templateExtendsion));
            SystemFile.WriteAllBytes(cp.TemplateSourceFilePath, (byte[])templateTable.Rows[0]["ModelFile"]);

            var dicTable = new Dictionary<string, DataTable>();
            var dicSheetNams = new Dictionary<string, List<string>>();

            using (var wb = new Workbook(cp.TemplateSourceFilePath))
            {
                // The count is taken before the loop, so copies appended by AddCopy are never
                // visited and paginated again.
                int count = wb.Worksheets.Count;
                for (int i = 0; i < count; i++)
                {
                    DataRow[] selRows = templateTable.Select($"SheetName='{wb.Worksheets[i].Name}'");
                    // A sheet that has no row, or several rows, with its name in the template
                    // table gets the full data set unsplit.
                    if (selRows.NotHasItem() || selRows.Length > 1)
                    {
                        dicTable.Add(wb.Worksheets[i].Name, dtTrustData);
                        continue;
                    }

                    //SampleCount
                    int sampleCount = selRows[0]["SampleCount"].ObjectToInt(1);

                    // When all rows fit on one sheet, no copies are made.
                    if (sampleCount >= dtTrustData.Rows.Count)
                    {
                        dicTable.Add(wb.Worksheets[i].Name, dtTrustData);
                        continue;
                    }

                    // Pages are rounded up. With 7 rows and SampleCount 3, 7/3 is 2 with remainder
                    // 1, so there are 3 pages: the original sheet keeps rows 0-2, Sheet(1) gets
                    // rows 3-5 and Sheet(2) gets row 6. A SampleCount of 0 throws
                    // DivideByZeroException here.
                    int sumCount = dtTrustData.Rows.Count / sampleCount;
                    if (dtTrustData.Rows.Count % sampleCount != 0) sumCount++;

                    DataTable dtNPages = dtTrustData.Rows.Cast<DataRow>().Take(sampleCount).CopyToDataTable();

                    dicTable.Add(wb.Worksheets[i].Name, dtNPages);

                    for (int j = 0; j < sumCount - 1; j++)
                    {
                        //创建副本
                        int index = wb.Worksheets.AddCopy(wb.Worksheets[i].Name);
                        // Copies are named after the original plus (n), with n counting from 1;
                        // dicTable.Add throws if two sheets end up with the same name.
                        wb.Worksheets[index].Name = wb.Worksheets[i].Name + "(" + (j + 1).ToString() + ")";

                        if (!dicSheetNams.ContainsKey(wb.Worksheets[i].Name))
                            dicSheetNams.Add(wb.Worksheets[i].Name, new List<string>());

                        dicSheetNams[wb.Worksheets[i].Name].Add(wb.Worksheets[index].Name);

                        DataTable dtNPagesCopy = dtTrustData.Rows.Cast<DataRow>().Skip(sampleCount * (j + 1)).Take(sampleCount).CopyToDataTable();

                        dicTable.Add(wb.Worksheets[index].Name, dtNPagesCopy);
                    }
                }

                // AddCopy appends at the end, so each original's copies are moved to sit directly
                // after it: with the original at index 0, Sheet(1) goes to 1 and Sheet(2) to 2.
                foreach (var kv in dicSheetNams)
                {
                    int OldIndex = wb.Worksheets[kv.Key].Index;

                    for (int i = 0; i < kv.Value.Count; i++)
                    {
                        wb.Worksheets[kv.Value[i]].MoveTo(OldIndex + i + 1);
                    }
                }

                // The expanded workbook is saved over the temp file because SetBookmarkValue
                // receives the path, not the Workbook object.
                wb.Save(cp.TemplateSourceFilePath);
            }

            if (bookmarkNoteProcess == null) bookmarkNoteProcess = new BookmarkNoteProcess(fc);
            // The first row's SampleID stands for the whole trust when bookmarks are filled;
            // dicTable supplies each sheet's own rows.
            string pdfFile = bookmarkNoteProcess.SetBookmarkValue(cp, cp.TemplateSourceFilePath, dtXlsNotes,
                null as Dictionary<string, T_RP_CommonBookMark>, ageDay, zrCode, fc, dtTrustData.Rows[0]["SampleID"].ToString(), dicTable);

            // The returned path is checked on disk, so a blank path and a missing file both become
            // an error result.
            if (!SystemFile.Exists(pdfFile))
                return BaseResultInstance.Error(string.Format("CreateReportExcelByTrustID 没有生成{0}文件。", reportType));

            return saveFile(cp, ageDay, zrCode, reportType, trustID, fc, new List<string>() { pdfFile });
        }



        /// <summary>
        /// Paginates by copying the whole template file for each page instead of copying
        /// worksheets. The first template row's extension, SampleCount and ModelFile apply to every
        /// page, and each page's rows go to SetBookmarkValue with that page's file. Example: 5 rows
        /// with SampleCount 2 give 3 files holding rows 0-1, 2-3 and 4.
        /// </summary>
        private BaseResult processTemplate(CreateSampleFileParams cp, string ageDay, string zrCode, string reportType, string trustID, string fc,
                List<string> listReportModelGuids, DataTable dtTrustData, DataTable dtXlsNotes)
        {
            //获取模版列表
            DataTable templateTable = BllReportBase.GetTableXlsTemplates(listReportModelGuids);

            if (templateTable.NotHasRows())
                throw new Exception("根据 guid 取不到模版文件。");

            string templateExtendsion = Path.GetExtension(templateTable.Rows[0]["ModelFileName"].ToString());
            int sampleCount = templateTable.Rows[0]["SampleCount"].ObjectToInt();


            string templatePath = Path.Combine(ApplicationData.ReportTempFolder, string.Format("{0}{1}", Guid.NewGuid().ToString(), templateExtendsion));
            SystemFile.WriteAllBytes(templatePath, (byte[])templateTable.Rows[0]["ModelFile"]);

            DataSet ds = new DataSet();
            List<string> listTemplatePath = new List<string>();
            // When SampleCount is 0 and rows exist, this test fails and the division below throws.
            if (dtTrustData.Rows.Count <= sampleCount)
            {
                ds = new DataSet();
                ds.Tables.Add(dtTrustData);
                listTemplatePath.Add(templatePath);
            }
            else
            {
                int stepCount = dtTrustData.Rows.Count / sampleCount;
                if (0 != dtTrustData.Rows.Count % sampleCount) stepCount++;
                for (int i = 0; i < stepCount; i++)
                {
                    DataTable tableNPages;

                    // Page 0 reuses the file already written, so only the pages after it need a
                    // File.Copy.
                    if (i == 0)
                    {
                        listTemplatePath.Add(templatePath);
                        tableNPages = dtTrustData.Rows.Cast<DataRow>().Skip(sampleCount * (i + 0)).Take(sampleCount).CopyToDataTable();
                        ds.Tables.Add(tableNPages);
                        continue;
                    }

                    string templatePath_Copy = Path.Combine(ApplicationData.ReportTempFolder, string.Format("{0}{1}", Guid.NewGuid().ToString(), templateExtendsion));
                    SystemFile.Copy(templatePath, templatePath_Copy);
                    listTemplatePath.Add(templatePath_Copy);

                    tableNPages = dtTrustData.Rows.Cast<DataRow>().Skip(sampleCount * i).Take(sampleCount).CopyToDataTable();
                    ds.Tables.Add(tableNPages);
                }
            }

            List<string> listPdfFile = new List<string>(listTemplatePath.Count);
            if (bookmarkNoteProcess == null) bookmarkNoteProcess = new BookmarkNoteProcess(fc);
            for (int i = 0; i < listTemplatePath.Count; i++)
            {
                string tempPdfFile = bookmarkNoteProcess.SetBookmarkValue(cp, listTemplatePath[i], dtXlsNotes, null as Dictionary<string, T_RP_CommonBookMark>,
                    ageDay, zrCode, fc, dtTrustData.Rows[0]["SampleID"].ToString(), null, null, ds.Tables[i]);
                // Pages that return a blank path are dropped, so the merge can hold fewer pages
                // than there were files; only a run where every page is blank is an error.
                if (tempPdfFile.IsNotBlank()) listPdfFile.Add(tempPdfFile);
            }

            if (listPdfFile.NotHasItem())
                return BaseResultInstance.Error(string.Format("CreateReportExcelByTrustID 没有生成{0}文件。", reportType));

            return saveFile(cp, ageDay, zrCode, reportType, trustID, fc, listPdfFile);
        }

        /// <summary>
        /// Merges the page files in list order through ReportTool.MergePdfFiles, records the merged
        /// path with a null reportID and sampleID, and returns that path as the Ok result.
        /// </summary>
        private BaseResult saveFile(CreateSampleFileParams cp, string ageDay, string zrCode, string reportType, string trustID,string fc, List<string> listPdfFile)
        {
            LogFile.WriteLine("CreateReportExcelByTrustID 生成委托" + reportType + "，准备拼接文件：" + string.Join(Environment.NewLine, listPdfFile));
            string saveFile = ReportTool.MergePdfFiles(listPdfFile);
            LogFile.WriteLine("CreateReportExcelByTrustID 生成委托" + reportType + "，报告合并完成，添加进数据库");
            BllReport.AddReportDataByTrustID(cp, zrCode, ageDay, null, reportType, saveFile, null, trustID,fc);
            LogFile.WriteLine(string.Format("CreateReportExcelByTrustID 生成委托:{0},zrCode:{1},trustID:{2},ageDay:{3}.添加数据库成功，返回.",
                reportType, zrCode, trustID, ageDay));

            return BaseResultInstance.Ok(saveFile);
        }

        /// <summary>
        /// Builds one UNION ALL query over active, non-deleted T_RP_ReportDataModel rows with
        /// ModelID 0. It starts with the rows under a fixed ModelGuid constant for ZrCode Currency.
        /// When zrCode is not Currency, it adds that constant's rows for zrCode and one SELECT per
        /// template GUID. Example: zrCode X with two GUIDs gives four SELECTs; zrCode Currency
        /// gives one and ignores the GUIDs.
        /// </summary>
        private DataTable getXlsNotes(List<string> listReportModelGuids, string zrCode, string fc)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT * FROM T_RP_ReportDataModel WHERE ModelGuid='0123456789AB0123456789AB0123456789AB' AND ModelID=0")
                .AppendFormat(" AND ZrCode='Currency' AND FC='{0}' AND Status=1 AND IsDel=0", sqlText(fc));

            if (zrCode != "Currency")
            {
                sb.Append(" UNION ALL SELECT * FROM T_RP_ReportDataModel WHERE ModelGuid='0123456789AB0123456789AB0123456789AB' AND ModelID=0")
                  .AppendFormat(" AND ZrCode='{0}' AND FC='{1}' AND Status=1 AND IsDel=0", sqlText(zrCode), sqlText(fc));

                foreach (var item in listReportModelGuids)
                {
                    sb.AppendFormat(" UNION ALL SELECT * FROM T_RP_ReportDataModel WHERE ModelGuid='{0}' AND ModelID=0", sqlText(item))
                      .AppendFormat(" AND ZrCode='{0}' AND FC='{1}' AND Status=1 AND IsDel=0", sqlText(zrCode), sqlText(fc));
                }
            }
            return SQLObbeVik.QueryTableWithArrayByte(sb.ToString());
        }

        private static string sqlText(string value)
        {
            // Uses the same quote doubling as BllReportRockWell: a'b becomes a''b, and null stays
            // null.
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Every IReport member from here on throws NotSupportedException; in this class, reports
        /// come only from CreateReportBySampleID and CreateReportByTrustID.
        /// </summary>
        public BaseResult CreateReportWordByTrustID(string Day, string ZrCode, string ModelZrCode, string ReportId, string ReportType, string sampleID, string trustID, string fc)
        {
            throw new NotSupportedException();
        }

        public BaseResult CreateReportWordBySampleId(string ageDay, string zrCode, string modelZRCode, string sampleID, string reportType, string fc)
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

        public BaseResult CreateReportByWebTrustSerialID(string zrCode, string reportType, string trustNum, string fc)
        {
            throw new NotSupportedException();
        }
    }
}
