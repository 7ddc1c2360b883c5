/*
 * Produces the file paths for one sample attachment, either by copying stored upload blobs to new
 * files or by generating a report from a template. The constructor snapshots the supported report
 * types from the keys of ApplicationData.DictSampleFileConfig and builds a Configs for the
 * sample's FC. GetSampleFile rejects unsupported types, then switches on ReportType to pick the
 * upload or template path. An unsupported type, a type with no case, or any failure gives null
 * instead of an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRARITOR.Model;
using BRARITOR.Model.Enums;
using BRARITOR.Sample;
using BRARITOR.Sample.Extend;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrCache;
using ZrLog4Net;
using ZrNotice;
using ZrReportCommon;
using ObbeVik.Infrastructure.Enums;

namespace BRARITOR.Report.SampleFile
{
    /// <summary>
    /// 取得样品附件
    /// </summary>
    public class Get
    {

        private readonly Configs config;

        private readonly string[] supportReportType;

        public Get(BRARITOR.Model.SampleFile<BRARITOR.Model.Sample> sample, bool isReCreate)
        {
            // ToArray copies the keys, so types added to the dictionary later are not seen by this
            // instance.
            supportReportType = ApplicationData.DictSampleFileConfig.Keys.ToArray();
            Sample = sample;
            IsReCreate = isReCreate;
            config = new Configs(sample.Sample.FC);
        }

        /// <summary>
        /// 样品附件
        /// </summary>
        public BRARITOR.Model.SampleFile<BRARITOR.Model.Sample> Sample { get; set; }

        private bool isAgeDay
        {
            // The indexer throws when ReportType is not a key; it is read only on the upload path,
            // which GetSampleFile reaches after its support check.
            get { return ApplicationData.DictSampleFileConfig[Sample.ReportType].IsAgeDay; }
        }

        private string zrCode
        {
            get { return Sample.Sample.ZRCode; }
        }

        /// <summary>
        /// 重新生成取得文件
        /// </summary>
        public bool IsReCreate { get; set; }

        /// <summary>
        /// 取得样品附件
        /// </summary>
        public List<string> GetSampleFile()
        {
            string desc = Sample.ToString();
            // Exact string match against the snapshot; types outside it are logged and return
            // null.
            if (Array.IndexOf(supportReportType, Sample.ReportType) == -1)
            {
                File.WriteLine(GetType().FullName + ".NonSupport:" + desc);
                return null;
            }

            File.WriteLine(GetType().FullName + ".GetSampleFile:" + desc);

            switch (Sample.ReportType)
            {
                case "委托书附件":
                    return getSampleFileForUpload();
                case "记录表":
                    // Record tables come from an upload when IsUploadRecord says so for this
                    // ZRCode and FC; otherwise they are generated from the template by sample id.
                    if (BRARITOR.Sample.Extend.Extend.IsUploadRecord(Sample.Sample.ZRCode, Sample.Sample.FC)) //取上传记录
                    {
                        return getSampleFileForUpload();
                    }

                    return createSampleFileForTemplateBySampleID(Sample.Sample.FC); //从模板生成记录表
                case "委托书":
                    return createSampleFileForTemplateByTrustID(Sample.Sample.FC);
                case "试验流转单":
                    return createSampleFileForTemplateBySampleID(Sample.Sample.FC);
                case "web送检单": //web送检单
                    return createSampleFileForTemplateByTrustNum(Sample.Sample.FC);
            }

            return null;
        }

        private List<string> createSampleFileForTemplateBySampleID(string fc)
        {
            BaseResult result = Create.BySampleID(zrCode, Sample.Sample.SampleID, Sample.Sample.AgeDay, Sample.Sample.FC,
                Sample.ReportType, createReportFrom: CreateReportFromEnum.Web);
            // Generation and lookup are separate steps: the PDF path is fetched by sample id only
            // after Create reports no error.
            if (BRARITOR.SystemExtendFunction.Extend.IsBlank(result.Error))
            {
                string ret =
                    Report.Get.BySampleIDPdf(zrCode, Sample.Sample.AgeDay, Sample.Sample.SampleID, Sample.ReportType, fc);
                return new List<string> { ret };
            }

            return null;
        }

        private List<string> createSampleFileForTemplateByTrustID(string fc)
        {
            var result = Create.ByTrustID(zrCode, Sample.Sample.AgeDay, Sample.Sample.ReportID, Sample.Sample.SampleID,
                Sample.Sample.FC, Sample.Sample.TrustID, Sample.ReportType);
            if (BRARITOR.SystemExtendFunction.Extend.IsBlank(result.Error))
            {
                // Here the create call's Result is itself the returned path.
                return new List<string> { result.Result };
            }

            return null;
        }

        private List<string> createSampleFileForTemplateByTrustNum(string fc)
        {
            // The factory picks its implementation from the classification under
            // ApplicationData.FC1, while the sample's FC is passed to the build call.
            BaseResult result = ReportFactory.CreataInstance(zrCode).CreateReportByWebTrustSerialID(
                zrCode, "web送检单",
                Sample.Sample.TrustID, this.Sample.Sample.FC);
            if (BRARITOR.SystemExtendFunction.Extend.IsBlank(result.Error))
            {
                return new List<string> { result.Result };
            }

            return null;
        }

        private List<string> getSampleFileForUpload()
        {
            // The Days filter is added only when this report type's config has IsAgeDay; for
            // example, AgeDay 28 appends AND Days='28'.
            string sql = string.Format(
                "SELECT FileData,FileFormat FROM T_RP_UploadFile WHERE IsDel=0 AND ZrCode='{0}' AND SampleID='{1}' AND FileType='{2}' AND FC='{3}'{4}",
                sqlText(Sample.Sample.ZRCode), sqlText(Sample.Sample.SampleID), sqlText(Sample.ReportType), sqlText(Sample.Sample.FC),
                isAgeDay ? string.Format(" AND Days='{0}'", sqlText(Sample.Sample.AgeDay)) : "");
            System.Data.DataTable dt = Runtime.SQLObbeVik.QueryTableWithArrayByte(sql);
            if (dt == null || dt.Rows.Count == 0)
                return null;
            var result = new List<string>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each row becomes its own file, named by a new GUID plus the stored FileFormat,
                // so several uploads for one sample give several paths.
                string fileName = Guid.NewGuid() + dt.Rows[i]["FileFormat"].ToString();
                string filePath = ReportTool.GetNewFilePath(fileName);
                System.IO.File.WriteAllBytes(filePath, (byte[])dt.Rows[i]["FileData"]);
                result.Add(filePath);
            }

            return result;
        }

        private static string sqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
