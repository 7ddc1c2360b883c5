namespace BRARITOR.Model.CommonPrint
{
    /// <summary>
    /// PDF 文件的信息：页数与纸张方向（按第一页判断）
    /// </summary>
    public class PdfDocumentInfo
    {
        /// <summary>
        /// 是否竖版（页高大于页宽）
        /// </summary>
        public bool IsVerticalFile { get; set; }

        /// <summary>
        /// 页数
        /// </summary>
        public int PageCount { get; set; }
    }
}
