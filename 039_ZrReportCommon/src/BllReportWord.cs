/*
 * Reads report templates from T_RP_ReportModel. GetReportTemplateWord lists the active templates
 * for a code, report type and fc in OrderNumber order. A chosen ModelGuid's stored file is then
 * fetched as bytes or written to a new temporary path.
 */
using System;
using System.Data;
using System.Linq;
using ZR.Runtime;
using ZrLog4Net;
namespace ZrReportCommon
{
    public static class BllReportWord
    {
        public static byte[] GetReportTemplateWordBytes(string modelGuid, string fc)
        {
            string sqlGetModelFile = $"select ModelFile from T_RP_ReportModel where ModelGuid='{BllReportDataBase.SqlValue(modelGuid)}' AND FC='{BllReportDataBase.SqlValue(fc)}'";

            File.WriteLine("GetModelFile:" + sqlGetModelFile);

            // A missing row gives null. Any other value is cast to a byte array, so ModelFile must
            // hold binary data.
            object obFile= SQLObbeVik.GetSingleWithArrayByte(sqlGetModelFile);
            if (obFile == null)
            {
                return null;
            }
            else return (byte[])obFile;
        }

        /// <summary>
        /// 获取模板文件，写入临时路径
        /// </summary>
        public static string GetReportTemplateWordFile(string modelGuid, string fc)
        {
            byte[] modelBytes = GetReportTemplateWordBytes(modelGuid, fc);
            // A missing template and a failed write both return an empty string instead of a path,
            // so callers must check for it before opening the file.
            if (modelBytes == null)
            {
                return "";
            }
            else
            {
                try
                {
                    string tempPath = ReportTool.GetNewWordFilePath();
                    File.WriteLine("GetReportFile tempPath:" + tempPath);

                    System.IO.File.WriteAllBytes(tempPath, modelBytes);
                    return tempPath;
                }
                catch (Exception ex)
                {
                    File.WriteException(ex);
                    return "";
                }
            }
        }

        public static DataTable GetReportTemplateWord(string zrCode,string reportType, string fc)
        {
            // Returns the ModelGuid and UseWhere columns that GetNeedTemplates reads, limited to
            // rows with IsDel=0, Status=1 and a stored file name.
            string sqlModelType = $@"select ModelGuid,UseWhere,SampleCount from T_RP_ReportModel where IsDel=0 and Status=1 
                and ModelFileName is not null and ZrCode='{BllReportDataBase.SqlValue(zrCode)}' and ModelType='{BllReportDataBase.SqlValue(reportType)}' AND FC='{BllReportDataBase.SqlValue(fc)}' order by OrderNumber ";
            return SQLObbeVik.QueryTableWithArrayByte(sqlModelType);
        }

    }
}
