using System;
using System.IO;

namespace prireRen.OfficeToPdf
{
    /// <summary>
    /// The conversion flow shared by the converters: DoWork keeps the two file names and runs the
    /// Word or the spreadsheet step by the source file's extension.
    /// </summary>
    public abstract class BaseOfficeToPdf
    {
        /// <summary>
        /// 待转换的Word或Excel文件
        /// </summary>
        protected string _officeFileName;

        /// <summary>
        /// 生成的pdf文件
        /// </summary>
        protected string _pdfFileName;

        /// <summary>
        /// 转换，成功返回null，错误时返回错误描述；转换步骤抛出的异常也以其描述返回
        /// </summary>
        protected string DoWork(string officeFileName, string pdfFileName)
        {
            _officeFileName = officeFileName;
            _pdfFileName = pdfFileName;
            try
            {
                string extension = (Path.GetExtension(officeFileName) ?? "").ToLowerInvariant();
                switch (extension)
                {
                    case ".doc":
                    case ".docx":
                        return WordToPDF();
                    case ".xls":
                    case ".xlsx":
                        return ExcelToPDF();
                    default:
                        return "不支持转换为pdf的文件类型：" + extension;
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// 把Word文件转换为pdf,成功返回null
        /// </summary>
        protected abstract string WordToPDF();

        /// <summary>
        /// 把Excel文件转换为pdf,成功返回null
        /// </summary>
        protected abstract string ExcelToPDF();
    }
}
