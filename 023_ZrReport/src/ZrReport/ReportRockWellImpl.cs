/*
 * Produces a rock-well report as one PDF for a sample or a trust, deleting earlier report data for
 * the same keys before the new file is stored. CreateReportFile loads the sample data and the Word
 * template, works out how many pages the sample count needs, and calls preocessReportFileToPdf
 * once per page. Each page opens the template afresh, fills the common bookmarks and then the
 * bookmark of each tag, saves a working copy and converts it to PDF. The page PDFs are merged into
 * the returned file. MyDay, MyZrCode, dicCommonBookmark and dicBookmarkFormat are instance state
 * that these calls share.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using ZrLog4Net;
using prireRen.OfficeToPdf;
using ZrReportCommon;
using BRARITOR.SystemExtendFunction;
using System.Text.RegularExpressions;
using Aspose.Words;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Model;

namespace ZrReport
{
    public class ReportRockWellImpl : ReportWordImpl
    {
        
      
        

        /// <summary>
        /// Old report data is deleted before the new file is built, so a rerun replaces it; the
        /// file path is recorded only when a file was produced.
        /// </summary>
        public override BaseResult CreateReportBySampleID(string ageDay, string zrCode, string sampleID, string reportType, string fc)
        {


            // A null or empty age day is kept as an empty string, and the bookmark steps read
            // MyDay rather than the argument.
            MyDay = string.IsNullOrEmpty(ageDay) ? "" : ageDay;



            BllReport.DeleteReportDataBySampleId(ageDay, sampleID, reportType, fc);



            string destFile = CreateReportFile(ageDay, zrCode, sampleID, reportType, fc);

            if (string.IsNullOrEmpty(destFile))
            { return BaseResultInstance.Error("没有生成报告文件"); }

            return BllReport.AddSampleReportData(null, zrCode, sampleID, ageDay, reportType, destFile, fc);



        }
        /// <summary>
        /// In this trust-based variant, the sample whose data fills the report is looked up from
        /// ReportId; the sampleID argument is only handed on to storage.
        /// </summary>
        public BaseResult CreateReportWordByTrustID(string Day, string ZrCode, string ModelZrCode, string ReportId, string ReportType, string sampleID, string trustID, string fc)
        {
            BllReport.DeleteReportDataByTrustID(Day, trustID, ReportType, ZrCode, fc);
            string SampleId = BllReportRockWell.GetSampleId(ReportId, fc);
            string destfile = CreateReportFile(Day, ZrCode, SampleId, ReportType, fc);



            if (string.IsNullOrEmpty(destfile))
            { return BaseResultInstance.Error("没有生成报告文件"); }
            return BllReport.AddReportDataByTrustID(null, ZrCode, Day, ReportId, ReportType, destfile, sampleID, trustID, fc);
        }
        private string CreateReportFile(string Day, string ZrCode, string SampleId, string ReportType, string fc)
        {
            MyZrCode = ZrCode;
            // TableName may list several tables; it is passed on unchanged to the data query, the
            // template check and the bookmark setter.
            string TableName = BllReportRockWell.GetTableName(ZrCode, fc);
            DataTable dtData = BllReportRockWell.GetSampleDataBySampleId(TableName, SampleId, fc);
            DataTable dtModel = ZrReportCommon.BllReportWord.GetReportTemplateWord(ZrCode, ReportType, fc);

            List<string> models = ZrReportCommon.BllReportDataBase.GetNeedTemplates(
               dtModel,
              TableName,
              SampleId,
              Day, fc
               );
            List<string> destFiles = new List<string>();
            // Only the first template (models[0]) is used for every page; without one, no file is
            // made.
            if (models.Count == 0) return "";
            // The page size is taken from the first template row.
            int sampleCountPage = Convert.ToInt32(dtModel.Rows[0]["SampleCount"]);//每个模板表格的数量，也是一页应该有的试样个数
            int count = Convert.ToInt32(dtData.Rows[0]["试样数量"]);//现有试样总个数
            // Ceiling division: 7 samples at 3 per page gives 7/3=2 plus 1 for the remainder, so 3
            // pages; 6 samples give exactly 2.
            int pageCount =  (count / sampleCountPage) + ((count % sampleCountPage)==0?0:1);//总页数
            for (int pageIndex = 0; pageIndex < pageCount; pageIndex++)
            {
                // Each page gets the first data row as its sample data and the whole table, so
                // that indexed fields can reach rows further down.
                string lastfile = preocessReportFileToPdf(pageIndex, pageCount, models[0], SampleId, ZrCode, TableName, dtData.Rows[0], 0, dtData, sampleCountPage, fc);//生成一个pdf文件
                // A page whose conversion failed returns null and is left out of the merge.
                if (!Extend.IsBlank(lastfile)) destFiles.Add(lastfile);
            }
            if (destFiles.Count > 0)
            {
                string files = ZrReportCommon.ReportTool.MergePdfFiles(destFiles);//多个要合成一个pdf文件

                return files;

            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Fills one page of the template and converts it to PDF; it returns the PDF path, or null
        /// when conversion reported a message.
        /// </summary>
        private string preocessReportFileToPdf(int pageIndex, int pageCount, string modelGuid, string sampleId, string zrCode, string allTableName, DataRow sampleData,int samplePageIndex, DataTable allData, int pageSampleCount, string fc)
        {
            string modelFile = ZrReportCommon.BllReportWord.GetReportTemplateWordFile(modelGuid, fc);
            Document doc = new Aspose.Words.Document(modelFile);
            DocumentBuilder builder = new DocumentBuilder(doc);
            ProcessOfficesTextBox processBox = new ProcessOfficesTextBox(fc);
            // Common bookmark definitions are loaded once per instance and reused for later pages
            // and later calls.
            if (dicCommonBookmark == null)
            { dicCommonBookmark = BllCommonBookmark.GetCommonBookmarkField(fc); }
            processBox.ProcessWordCommonBookmark(doc, zrCode, MyDay, modelFile, sampleData, dicCommonBookmark, fc, allData);
            List<string> bookmarkNames = new List<string>();

            // Names are collected so that tags whose bookmark is missing from this template are
            // skipped.
            foreach (Bookmark bm in doc.Range.Bookmarks)
            {

                bookmarkNames.Add(bm.Name);

            }

            //################获取模本对应标签##################
            DataTable dtTag = BllReportBase.GetTagByModelGuid(modelGuid, fc);
            //################获取模本对应标签##################

            //##################获取标签对应的数据#################
            dicBookmarkFormat = BookmarkFormatGet.GetBookmarkFormat(zrCode,sampleId, fc);

            //##################获取标签对应的数据#################
            BookmarkSetValue that = new BookmarkSetValue(MyDay, dicBookmarkFormat, MyZrCode, fc, doc, builder);
            //##################开始处理标签######################
            for (int ii = 0; ii < dtTag.Rows.Count; ii++)
            {

                //################提取标签的信息###################
                string TagName = dtTag.Rows[ii]["TagName"].ToString();//标签名称是书签的名称
                // The tag row's columns decide the fill: GetField may carry an index suffix
                // handled below, and DBNull values are turned into empty strings.
                string TagType = dtTag.Rows[ii]["TagType"].ToString();//标签的类型
                string GetField = StringTool.GetNullValueForEmpty(dtTag.Rows[ii]["GetField"]);//获得的数据字段
                string Prefix = StringTool.GetNullValueForEmpty(dtTag.Rows[ii]["Prefix"]);//添加前缀
                string Suffix = StringTool.GetNullValueForEmpty(dtTag.Rows[ii]["Suffix"]);//添加后缀
                string defaultValue = StringTool.GetNullValueForEmpty(dtTag.Rows[ii]["DefaultValue"]);//获取默认值，如果没有数据则填充
                string UseWhere = StringTool.GetNullValueForEmpty(dtTag.Rows[ii]["UseWhere"]);
                string FormatDes = StringTool.GetNullValueForEmpty(dtTag.Rows[ii]["FormatDes"]);//启用的格式，如日期，数字，小数点
               
                //################提取标签的信息###################
                //#################开始设置标签数据###################
                if (bookmarkNames.Contains(TagName))
                {
                    // A field such as Width[2] picks row pageSampleCount*pageIndex+2 of the whole
                    // table; with 3 samples per page, page 1 reads row 5 from column Width.
                    if (Regex.IsMatch(GetField, @"\[(\d*)\]"))
                    {
                        GroupCollection gps = Regex.Match(GetField, @"\[(\d*)\]").Groups;
                        int samplePageIndex2 = Convert.ToInt32(gps[1].Value);
                        int tableRow = pageSampleCount * pageIndex + samplePageIndex2;
                        GetField = GetField.Replace(gps[0].Value, "");
                        // Slots past the last data row get the empty form of the bookmark instead.
                        if (allData.Rows.Count >= tableRow+1)
                        {
                            DataRow row = allData.Rows[tableRow];
                            that.SetBookmarkValue(pageIndex, pageCount, row, zrCode, allTableName, UseWhere, sampleId, TagName, TagType, GetField, Prefix, Suffix, defaultValue, FormatDes, fc, 0);
                        }
                        else
                        {
                            that.SetBookmarkNullValue(TagName, FormatDes, 0);
                        }
                    }
                    else
                    if (Regex.IsMatch(GetField, @"(\[Index\](\d*))"))
                    {
                        // [Index]n turns slot n of the page into the running row number, e.g.
                        // [Index]2 on page 1 with 3 per page gives 5.
                        GroupCollection gps = Regex.Match(GetField, @"(\[Index\](\d*))").Groups;
                        int samplePageIndex2 = Convert.ToInt32(gps[2].Value);
                        int tableRow = pageSampleCount * pageIndex + samplePageIndex2;
                        if (Regex.IsMatch(GetField, @"^(\[Index\](\d*))$"))
                        {
                            // A bare [Index]n prints the row number wrapped in Prefix and Suffix,
                            // passed as the default value with no field.
                            that.SetBookmarkValue(pageIndex, pageCount, sampleData, zrCode, allTableName, UseWhere, sampleId, TagName, TagType, "", Prefix, Suffix, Prefix + tableRow.ToString() + Suffix, FormatDes, fc, 0);
                        }
                        else
                        {
                            // Otherwise the marker is replaced by the row number, so Width[Index]2
                            // becomes column Width5 of the first sample row.
                            GetField = GetField.Replace(gps[1].Value, tableRow.ToString());
                            if (sampleData.Table.Columns.Contains(GetField))
                            {
                                that.SetBookmarkValue(pageIndex, pageCount, sampleData, zrCode, allTableName, UseWhere, sampleId, TagName, TagType, GetField, Prefix, Suffix, defaultValue, FormatDes, fc, 0);
                            }
                            else
                            {
                                // When that numbered column does not exist, no field is read and
                                // the tag's default value applies.
                                that.SetBookmarkValue(pageIndex, pageCount, sampleData, zrCode, allTableName, UseWhere, sampleId, TagName, TagType, "", Prefix, Suffix, defaultValue, FormatDes, fc, 0);
                            }
                        }
                    }
                    else
                    {
                        // Plain fields are read from the first sample row.
                        that.SetBookmarkValue(pageIndex,pageCount,sampleData,zrCode,allTableName, UseWhere, sampleId, TagName, TagType, GetField, Prefix, Suffix, defaultValue, FormatDes,fc, 0);
                    }
                }
                //#################开始设置标签数据###################
            }
            //##################开始处理标签######################

            //#############保存文档###########################
            string path = System.IO.Path.GetExtension(modelFile);
            // The working copy and PDF are named from the template path and the page index, so
            // each page writes to its own two files.
            string temp_sample = modelFile.Replace(path, "-ProcessDone" + pageIndex + path);
            // For template D:\m\t.docx and page 2 the working copy is D:\m\t-ProcessDone2.docx and
            // the PDF is D:\m\t-2.pdf.
            string temp_destFile = modelFile.Replace(path, "-" + pageIndex + ".pdf");
            doc.Save(temp_sample);//保存处理过的数据，方便进行的PDF转换
            //#############保存文档###########################


            //#################也可以进行转PDF操作#################
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append(sampleId).AppendFormat("preocessReportFileToPdf:{0}.", temp_sample);
            // Conversion receives the filled document and both paths; the returned text is also
            // logged through strBuilder, and any non-blank result drops this page.
            string msgResult = ZrApplicationMap.ToPdf.Convert(doc, temp_destFile, temp_sample, strBuilder);
            ZrLog4Net.File.WriteReportFile(null, strBuilder.ToString(), true);
            //#################也可以进行转PDF操作#################

            if (Extend.IsBlank(msgResult))
            {
                return temp_destFile;
            }
            else
            {
                return null;
            }
        }

        
    }
}
