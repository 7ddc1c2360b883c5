/*
 * Converts report workbooks and Word documents to PDF by saving them through Aspose, logs each
 * attempt into the caller's StringBuilder, and turns any exception into a returned message. It
 * also loads an IOfficeToPdf implementation from an assembly in the startup folder the first time
 * one is asked for, then reuses that object.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using prireRen.OfficeToPdf;

namespace ZrApplicationMap
{
    /// <summary>
    /// 报告 Excel / Word 转 pdf：成功返回空，失败返回错误描述，过程写进 sbInfo
    /// </summary>
    public static class ToPdf
    {
        /// <summary>
        /// Filled on first read of IOfficeToPdfInstance; every later read returns the same object.
        /// </summary>
        private static IOfficeToPdf instance;

        /// <summary>
        /// 转换接口：用户配置“office文档转pdf接口文件”指定的程序集（默认 prireRen.dll）里实现 IOfficeToPdf 的类
        /// </summary>
        public static IOfficeToPdf IOfficeToPdfInstance
        {
            get
            {
                if (instance == null)
                {
                    string file = UserConfig.OfficeToPdfAssembly;
                    if (string.IsNullOrWhiteSpace(file)) file = "prireRen.dll";
                    Assembly assembly = Assembly.LoadFrom(Path.Combine(ApplicationData.StartupPath, file));
                    // Takes the first concrete type assignable to IOfficeToPdf; First throws if
                    // the assembly has none, and Activator needs a public parameterless
                    // constructor.
                    Type type = assembly.GetTypes().First(t => typeof(IOfficeToPdf).IsAssignableFrom(t) && !t.IsAbstract);
                    instance = (IOfficeToPdf)Activator.CreateInstance(type);
                }
                return instance;
            }
        }

        public static string Convert(Aspose.Cells.Workbook workbook, string pdfFileName, string officeFileName, StringBuilder sbInfo)
        {
            try
            {
                workbook.Save(pdfFileName, Aspose.Cells.SaveFormat.Pdf);
                sbInfo.AppendFormat("ToPdf:{0}->{1}.", officeFileName, pdfFileName);
                return null;
            }
            catch (Exception ex)
            {
                // The message is both logged and returned, so a non-null result always means
                // failure.
                sbInfo.AppendFormat("ToPdf:{0},Error:{1}.", officeFileName, ex.Message);
                return ex.Message;
            }
        }

        public static string Convert(Aspose.Words.Document doc, string pdfFileName, string officeFileName, StringBuilder sbInfo)
        {
            try
            {
                // Given only a file name, Aspose.Words picks the output format from the extension,
                // so pdfFileName needs to end in .pdf.
                doc.Save(pdfFileName);
                sbInfo.AppendFormat("ToPdf:{0}->{1}.", officeFileName, pdfFileName);
                return null;
            }
            catch (Exception ex)
            {
                sbInfo.AppendFormat("ToPdf:{0},Error:{1}.", officeFileName, ex.Message);
                return ex.Message;
            }
        }
    }
}
