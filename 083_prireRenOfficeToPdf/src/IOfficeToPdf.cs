namespace prireRen.OfficeToPdf
{
    /// <summary>
    /// An Office-to-PDF converter. The program loads the one named in its settings and reaches it
    /// through ZrApplicationMap.ToPdf.IOfficeToPdfInstance.
    /// </summary>
    public interface IOfficeToPdf
    {
        /// <summary>
        /// 转换组件标识，写入错误日志
        /// </summary>
        string Tag
        { get; }

        /// <summary>
        /// 把Word或Excel文件转换为pdf文件,成功返回null,错误时返回错误描述
        /// </summary>
        /// <param name="officeFileName">Word或Excel文件</param>
        /// <param name="pdfFileName">生成的pdf文件</param>
        string Convert(string officeFileName, string pdfFileName);
    }
}
