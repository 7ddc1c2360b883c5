/*
 * Carries the parameters and results of one sample-file generation run, on top of the sample keys
 * in SampleKeyInfo. These cover the file classification, template and PDF paths, age-day
 * filtering, and collected errors, infos and input log text. The classification exists both as a
 * string and as a lazily parsed enum: setting the enum rewrites the string. TemplateLastFilePath
 * falls back to the source template until a final path is assigned. CopyTo clones the whole object
 * through a JSON round trip so another classification can run on its own copy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using BRARITOR.Model.Enums;

namespace BRARITOR.Model
{
    /// <summary>
    /// 检测信息
    /// </summary>
    [Serializable]
    public class CreateSampleFileParams : SampleKeyInfo
    {
        /// <summary>
        /// CreateSample中初始化
        /// </summary>
        public CreateSampleFileParams()
        {

        }
        /// <summary>
        /// Only the first entry of sampleIDs is kept; a null or empty array leaves SampleID unset.
        /// A null ageDay is stored as an empty string, and a blank classification keeps the default
        /// 报告.
        /// </summary>
        public CreateSampleFileParams(string reportID, string trustID, string[] sampleIDs, string zrCode, string ageDay, string fc, string sc, string sampleFileClassifyString = "报告")
        {
            TrustID = trustID;
            ZRCode = zrCode;
            AgeDay = ageDay == null ? "" : ageDay;
            FC = fc;
            ReportID = reportID;
            if (!string.IsNullOrWhiteSpace(sampleFileClassifyString))
                this.SampleFileClassifyString = sampleFileClassifyString;
            if (sampleIDs != null && sampleIDs.Length > 0) SampleID = sampleIDs[0];
        }

        public string FC { get; set; }

        /// <summary>
        /// Source for SampleFileClassifyEnum whenever the enum has not been set or parsed yet.
        /// </summary>
        public string SampleFileClassifyString { get; set; } = "报告";
        /// <summary>
        /// Cached enum behind SampleFileClassifyEnum; it is not serialized itself, only through the
        /// public property.
        /// </summary>
        BRARITOR.Model.Enums.SampleFileEnum sampleFile;
        /// <summary>
        /// 是否采用双盲
        /// </summary>
        public bool IsBlind { get; set; } = true;

        /// <summary>
        /// 错误信息
        /// </summary>
        public List<string> Errors { get; set; } = new List<string>();

        public List<string> Infos { get; set; } = new List<string>();

        public BRARITOR.Model.Enums.SampleFileEnum SampleFileClassifyEnum
        {
            get
            {
                // Parses the string only while the cache still equals 未定义. On a failed parse
                // TryParse writes the enum's default value into the cache. Once a different value
                // is cached, later writes to SampleFileClassifyString alone no longer change what
                // this getter returns.
                if (sampleFile == SampleFileEnum.未定义)
                {
                    if (Enum.TryParse<BRARITOR.Model.Enums.SampleFileEnum>(this.SampleFileClassifyString, out sampleFile))
                    {

                    }
                }
                return sampleFile;
            }
            set
            {
                // Setting the enum keeps both forms in step by writing its name into the string.
                this.sampleFile = value;
                this.SampleFileClassifyString = value.ToString();
            }
        }
        /// <summary>
        /// 龄期，可以不从表中读取
        /// </summary>
        public string AgeDay { get; set; }
        /// <summary>
        /// 步骤，可以不从表中读取
        /// </summary>
        public string NowStep { get; set; }
        /// <summary>
        /// CreateSample中创建
        /// </summary>
        public System.Text.StringBuilder AppendInputValueLog(string text, params object[] args)
        {
            // Creates the builder on first use, so callers need no set-up, and returns it for
            // chaining. Because AppendFormat is used, literal braces in text must be doubled and
            // placeholders must match args, or a FormatException is thrown.
            if (this.InputValueLog == null)
                this.InputValueLog = new StringBuilder();
            return InputValueLog.AppendFormat(text, args);
        }
        /// <summary>
        /// CreateSample中创建
        /// </summary>
        public System.Text.StringBuilder InputValueLog { get; set; }

        /// <summary>
        /// 是否重新载入模板，用于检测记录重新载入时，同时需要手动删除本地临时PDF
        /// </summary>
        public bool IsReloadTemplate { get; set; }

        /// <summary>
        /// 原始模板文件是否含有图片
        /// 用于决定是否载入图表规则
        /// </summary>
        public bool IsSourceFileHaveChart { get; set; }

        /// <summary>
        /// 原始模板文件路径
        /// </summary>
        public string TemplateSourceFilePath { get; set; }


        /// <summary>
        /// 模板最终版路径， 包含添加的模板数据
        /// </summary>
        public string TemplateLastFilePath
        {
            get
            {
                // A null, empty or whitespace final path means no final template yet, so the
                // source path is returned instead.
                if (string.IsNullOrWhiteSpace(templateLastFilePath))
                    return this.TemplateSourceFilePath;
                else
                    return templateLastFilePath;
            }
            set
            {
                templateLastFilePath = value;
            }
        }
        /// <summary>
        /// 已经生成的最终版PDF文件路劲para.FilePath
        /// </summary>
        public string LocalPdfPath { get; set; }

        /// <summary>
        /// 已经生成的最终版PDF文件路劲para.FilePath中含有的PDF文件页数
        /// </summary>
        public int LocalPdfPageCount { get; set; }

        /// <summary>
        /// 报告数据状态数据
        /// </summary>
        public DataTable ReportDataTable { get; set; }
        /// <summary>
        /// 临时文件划开小组龄期
        /// </summary>
        public bool AgeDaySeparate { get; set; }

        string templateLastFilePath;

        public int TemplateLastFilePageCount;

        /// <summary>
        /// Builds an SQL filter fragment only when AgeDaySeparate is set, with single quotes in
        /// AgeDay doubled. Example: AgeDay 7 gives " AND ISNULL(AgeDay,'')='7'". A null AgeDay
        /// compares against an empty string. The null return appends nothing when concatenated.
        /// columnName is inserted as given.
        /// </summary>
        public string AgeDayWhere(string columnName = "AgeDay")
        {
            if (this.AgeDaySeparate)
                return $" AND ISNULL({columnName},'')='{this.AgeDay?.Replace("'", "''")}'";
            else return null;
        }

        /// <summary>
        /// 生成报告时，复制参数，用于报告类型个原始记录生成同时交叠
        /// </summary>
        /// <param name="sampleFileClassifyString"></param>
        /// <returns></returns>
        public CreateSampleFileParams CopyTo(string sampleFileClassifyString)
        {
            // Copies by serializing public properties and fields. The private templateLastFilePath
            // therefore comes back as whatever TemplateLastFilePath returned, which is the source
            // path if no final path was set.
            var json = Newtonsoft.Json.JsonConvert.SerializeObject(this);
            if (string.IsNullOrWhiteSpace(json)) return null;
            var ret = Newtonsoft.Json.JsonConvert.DeserializeObject<CreateSampleFileParams>(json);
            // The classification string is overwritten after deserialization, which has already
            // run the enum setter.
            ret.SampleFileClassifyString = sampleFileClassifyString;
            return ret;
        }
        public override string ToString()
        {
            // The whole object as JSON, the same text CopyTo round-trips.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        /// <summary>
        /// 生成组件新版 报告，生成时的盖章
        /// 50130 围栏  
        /// 153710 公章
        /// </summary>
        public bool IsToPdf { get; set; } = true;
        /// <summary>
        /// 处理常用书签
        /// </summary>
        public bool IsProcessCommonBookmark { get; set; } = true;
    }
}
