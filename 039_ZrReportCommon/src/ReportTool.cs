/*
 * Builds unique file paths in the configured report temp folder, creating the folder on demand,
 * and merges several Word or PDF files into one new file. Each path getter joins an optional
 * prefix, a new GUID and a fixed extension. Both merge methods return the input path unchanged
 * when the list holds one file.
 */
using System.Collections.Generic;
using System.IO;
using Aspose.Words;
using iTextSharp.text;
using iTextSharp.text.pdf;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;

namespace ZrReportCommon
{
    public class ReportTool
    {
        /// <summary>
        /// The name is used as given, so repeated calls with the same name give the same path,
        /// unlike the GUID-based getters.
        /// </summary>
        public static string GetNewFilePath(string name)
        {
            createTempFolder();
            string filePath = Path.Combine(ApplicationData.ReportTempFolder, name);
            return filePath;
        }
        public static string GetNewImageFilePath()
        {
            createTempFolder();
            string filePath = Path.Combine(ApplicationData.ReportTempFolder, System.Guid.NewGuid().ToString() + ".png");
            return filePath;
        }
        public static string GetNewWordFilePath()
        {
            createTempFolder();
            string filePath = Path.Combine(ApplicationData.ReportTempFolder, System.Guid.NewGuid().ToString() + ".doc");
            return filePath;
        }
        public static string GetNewExcelFilePath(string prefix = null)
        {
            createTempFolder();
            // A null prefix concatenates as an empty string: prefix "SuperAdmin-" gives
            // "SuperAdmin-<guid>.xls", and no prefix gives "<guid>.xls".
            string filePath = Path.Combine(ApplicationData.ReportTempFolder, prefix + System.Guid.NewGuid().ToString() + ".xls");
            return filePath;
        }
        public static string GetNewExcelXlsxFilePath(string prefix = null)
        {
            createTempFolder();
            string filePath = Path.Combine(ApplicationData.ReportTempFolder, prefix + System.Guid.NewGuid().ToString() + ".xlsx");
            return filePath;
        }
        public static string GetNewPdfFilePath(string prefix = null)
        {
            createTempFolder();
            string filePath = Path.Combine(ApplicationData.ReportTempFolder, prefix + System.Guid.NewGuid().ToString() + ".pdf");
            return filePath;
        }
        public static string MergeWordFiles(List<string> wordInputs)
        {
            // A single input is returned as its own path without being copied into the temp
            // folder.
            if (wordInputs.Count == 1)
            {
                return wordInputs[0];
            }
            else
            {
                string outFile = GetNewWordFilePath();
                Aspose.Words.Document doc = new Aspose.Words.Document();
                // The new blank document is emptied first, so the output starts with the first
                // input's own section.
                doc.RemoveAllChildren();
                for (int j = 1; j <= wordInputs.Count; j++)
                {
                    Aspose.Words.Document srcDoc = new Aspose.Words.Document(wordInputs[j - 1]);
                    // The section count is read before appending, so it is the index of the first
                    // section taken from this input.
                    int firstNewSection = doc.Sections.Count;
                    doc.AppendDocument(srcDoc, ImportFormatMode.UseDestinationStyles);
                    // From the second file on, the new section's headers and footers are unlinked
                    // from the previous section, so each file keeps its own.
                    if (j > 1) doc.Sections[firstNewSection].HeadersFooters.LinkToPrevious(false);
                }
                doc.Save(outFile);
                return outFile;
            }
        }

        public static string MergePdfFiles(List<string> ListFile)
        {
            // Every input is read fully into memory before merging begins.
            if (ListFile.Count == 1) return ListFile[0];
            List<byte[]> Pdfbytes = new List<byte[]>();
            foreach (var file in ListFile)
            {
                FileInfo fileCacha = new FileInfo(file);
                FileStream FRead = fileCacha.OpenRead();
                byte[] PdfByte1 = new byte[FRead.Length];
                FRead.Read(PdfByte1, 0, System.Convert.ToInt32(FRead.Length));
                Pdfbytes.Add(PdfByte1);
                FRead.Close();
            }
            byte[] array = mergePdfFiles(Pdfbytes);
            System.GC.Collect();//释放资源  
            string path = ReportTool.GetNewPdfFilePath();
            System.IO.File.WriteAllBytes(path, array);
            return path;
        }

        private static byte[] mergePdfFiles(List<byte[]> pdfInputs)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                iTextSharp.text.Document document = new iTextSharp.text.Document();
                Rectangle rectangle = null;
                PdfWriter pdfCopy = PdfWriter.GetInstance(document, ms);
                document.Open();
                PdfContentByte cb = pdfCopy.DirectContent;
                foreach (byte[] b in pdfInputs)
                {
                    PdfReader reader = new PdfReader(b);
                    int n = reader.NumberOfPages;
                    for (int j = 1; j <= n; j++)
                    {
                        //因合并时CropBox==null导致页面过大出现一页多页情况，故将CropBox=MediaBox
                        rectangle = PdfReader.GetPageSize(reader.GetPageN(j));
                        // The page size is set before NewPage so each output page takes the size
                        // of the source page it copies, and the template is drawn at the origin.
                        document.SetPageSize(rectangle);
                        document.NewPage();
                        PdfImportedPage page = pdfCopy.GetImportedPage(reader, j);
                        cb.AddTemplate(page, 0, 0);
                    }

                }
                // The document is closed before the stream is read, so the writer has flushed the
                // whole PDF into it.
                document.Close();
                pdfCopy.Close();
                return ms.ToArray();
            }
        }
        /// <summary>
        /// 创建生成的文件存储的文件夹
        /// </summary>
        private static void createTempFolder()
        {
            if (!Directory.Exists(ApplicationData.ReportTempFolder))
            {
                Directory.CreateDirectory(ApplicationData.ReportTempFolder);
            }
        }

    }
}
