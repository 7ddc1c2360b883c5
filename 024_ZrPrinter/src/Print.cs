/*
 * Prints lists of PDF report files by expanding each list into an ordered sequence of copies,
 * merging that sequence into one PDF with PdfTool, and sending the merged file to a printer.
 * Before printing, the Windows default printer is switched to the configured printer name, and
 * afterwards it is set back to the one captured at construction. The shell print verb used by
 * printBySystem carries no printer name, so it prints to whatever the default is at that moment.
 * The private print method then picks one of three paths: page-range printing through
 * PDFRender4NET, PdfiumViewer, or a shell print process followed by a WMI queue poll. listAllFile
 * is reset by each StartPrint batch and is read by printBySystem, so a batch must start before
 * print runs.
 */
using ZrApplicationMap;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Management;
using BRARITOR.Base.CommonFunctions;
using O2S.Components.PDFRender4NET;
using O2S.Components.PDFRender4NET.Printing;
using PdfiumViewer;
using System.Runtime.InteropServices;
using ZrSystemSet;
using System.Diagnostics;
using System.Text;
using ZrLog4Net;
using System.Windows.Forms;
using File = ZrLog4Net.File;

namespace ZrPrinter
{
    public class Print
    {
        #region 系统默认打印机设置，调用内部函数
        /// <summary>
        /// 设置系统默认打印机
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        [DllImport("winspool.drv")]
        private static extern bool SetDefaultPrinter(string Name);

        #endregion
        /// <summary>
        /// The dictionary overload replaces this for each key, so after that call it holds the
        /// settings of the last key processed.
        /// </summary>
        public PrinterParams PrinterParams;    //打印机参数
        /// <summary>
        /// StartPrint checks this only while it builds the merge list. Nothing in this class sets
        /// it back to false, so after StopPrint every later StartPrint call stops at its first
        /// queued copy.
        /// </summary>
        private bool _stop = false;    //是否停止打印。暂停时使用
        /// <summary>
        /// Read from the system setting 打印输出方式, which defaults to "默认". Only the value "第三方集成",
        /// together with IsOpenDouble, sends printing through printByRender.
        /// </summary>
        private string printOutType;   //获取打印方式
        /// <summary>
        /// Paths already handed to printBySystem in the current batch. printBySystem copies a
        /// repeated path to a new GUID-named file before printing it.
        /// </summary>
        private List<string> listAllFile;
        /// <summary>
        /// Created on the first merge and reused by later batches on the same instance.
        /// </summary>
        private PdfTool pdfTool;
        /// <summary>
        /// Taken from a fresh PrintDocument, whose settings start on the system default printer. It
        /// decides whether a switch is needed and which printer to restore.
        /// </summary>
        private readonly string _systemDefaultPrinter; //系统原始默认打印机

        // 打印报告方式 0表示用系统自带方式，1表示用pdfiumViewer打印
        private readonly PdfPrintMethod _printMethod = PdfPrintMethod.Process;

        /// <summary>
        /// Loads the printer profile from the Printer.ini section named printSettingFileName, then
        /// reads the output type and snapshots the current default printer.
        /// </summary>
        public Print(string printSettingFileName)
        {
            PrinterParams = new PrinterParams(printSettingFileName);
            this.printOutType = ZrSystemSet.GetValue.Get(ConfigKey.打印输出方式, "默认", null, fc: ApplicationData.FC1);
            _systemDefaultPrinter = new PrintDocument().PrinterSettings.PrinterName;
            _printMethod = PdfPrintMethod.Process;
        }

        public Print(string printSettingFileName, string printMethod) : this(printSettingFileName)
        {
            // The value is matched by enum member name, or by number: "1" gives Pdfium. Any other
            // number also parses, and it then acts like Process, because print only tests for
            // Pdfium.
            if (Enum.TryParse(printMethod, out PdfPrintMethod pm))
            {
                _printMethod = pm;
            }
            else
            {
                _printMethod = PdfPrintMethod.Process;
            }
        }

        /// <summary>
        /// 正式打印。逐份、按顺序都是一次性打印。
        /// </summary>
        public void StartPrint(List<string> listFile)
        {

            // If the default printer cannot be switched, nothing is merged or printed.
            if (!setDefaultPrinterFromUserSettings()) return;

            listAllFile = new List<string>();
            List<string> listForMerge = new List<string>();
            // In per-copy mode each file is repeated ReportCount times in a row. For files A and B
            // with two copies the list is A, A, B, B.
            if (PrinterParams.Mode == PrintMode.逐份打印)
            {
                for (var i = 0; i < listFile.Count; i++)
                {
                    for (var j = 0; j < PrinterParams.ReportCount; j++)
                    {
                        if (_stop)
                            return;
                        new MsgTips2(string.Format("正在合并第{0}份，共{1}份。", i + 1, listFile.Count), 2, ContentAlignment.MiddleCenter, 300);
                        listForMerge.Add(listFile[i]);
                    }
                }
            }
            else if (PrinterParams.Mode == PrintMode.按顺序打印)
            {
                // In sequential mode the whole list is repeated ReportCount times. For A and B
                // with two copies the list is A, B, A, B.
                for (var i = 0; i < PrinterParams.ReportCount; i++)
                {
                    foreach (string path in listFile)
                    {
                        if (_stop)
                            return;
                        new MsgTips2(string.Format("正在合并第{0}份，共{1}份。", i + 1, listFile.Count), 2, ContentAlignment.MiddleCenter, 300);
                        listForMerge.Add(path);
                    }
                }
            }

            // A ReportCount of 0 or an empty input list leaves the list empty, so nothing is
            // merged, but the default printer is still restored below.
            if (listForMerge.Count > 0)
            {
                if (pdfTool == null) pdfTool = new PdfTool();
                // The merged file goes in the folder of the first queued file and is named by the
                // current time to the second, for example 20240101093000.pdf.
                string mergeFilePath = string.Format("{0}/{1}.pdf", Path.GetDirectoryName(listForMerge[0]), DateTime.Now.ToString("yyyyMMddHHmmss"));
                // A null or empty return means the merge succeeded; any other text is the error
                // that is shown to the user.
                string mergeError = pdfTool.MergePdf(listForMerge, mergeFilePath);
                if (string.IsNullOrEmpty(mergeError))
                {
                    print(mergeFilePath, PrinterParams.Name);
                }
                else
                {
                    MsgShow.MsgError("报告文件合并失败，请联系管理员。" + mergeError, "系统消息");
                }
            }

            // Runs whether the merge succeeded or failed, but not after a return caused by _stop.
            bool isrecover = recoverDefaultPrinterFromSystem();
        }

        /// <summary>
        /// 循环调用 pdfTool.MergePdf打印文件。
        /// </summary>
        /// <param name="dicFile">dicFile.Key是打印机名称。dicFile.Value是File列表</param>
        public void StartPrint(Dictionary<string, List<string>> dicFile)
        {
            // The log is collected across all keys and written once in finally. That write also
            // happens after a return triggered by _stop.
            StringBuilder sbLog = new StringBuilder();
            sbLog.Append(this.GetType().FullName + ".StartPrint(Dictionary<string, List<string>> dicFile)");
            try
            {
                // Each key names a Printer.ini section, not a printer. Its settings replace
                // PrinterParams before that key's files are queued.
                foreach (string printerSettingFileName in dicFile.Keys)
                {
                    PrinterParams = new PrinterParams(printerSettingFileName);
                    // A key whose printer cannot be made the default is skipped, and the remaining
                    // keys still run.
                    if (!setDefaultPrinterFromUserSettings()) continue;

                    listAllFile = new List<string>();
                    List<string> listForMerge = new List<string>();
                    if (PrinterParams.Mode == PrintMode.逐份打印)
                    {
                        for (var i = 0; i < dicFile[printerSettingFileName].Count; i++)
                        {
                            for (var j = 0; j < PrinterParams.ReportCount; j++)
                            {
                                if (_stop)
                                    return;
                                sbLog.Append(string.Format("添加合并队列第{0}份，共{1}份。", i + 1, dicFile[printerSettingFileName].Count));
                                MsgTips.Show(string.Format("添加合并队列第{0}份，共{1}份。", i + 1, dicFile[printerSettingFileName].Count), 2, ContentAlignment.MiddleCenter, 300);
                                listForMerge.Add(dicFile[printerSettingFileName][i]);
                            }
                        }
                    }
                    else if (PrinterParams.Mode == PrintMode.按顺序打印)
                    {
                        for (var i = 0; i < PrinterParams.ReportCount; i++)
                        {
                            for (var j = 0; j < dicFile[printerSettingFileName].Count; j++)
                            {
                                if (_stop)
                                    return;
                                sbLog.Append(string.Format("添加合并队列第{0}份，共{1}份。", i + 1, dicFile[printerSettingFileName].Count));
                                MsgTips.Show(string.Format("添加合并队列第{0}份，共{1}份。", i + 1, dicFile[printerSettingFileName].Count), 2, ContentAlignment.MiddleCenter, 300);
                                listForMerge.Add(dicFile[printerSettingFileName][j]);
                            }
                        }
                    }

                    // An empty queue skips both the merge and the restore step for this key.
                    if (listForMerge.Count == 0)
                    {
                        continue;
                    }

                    if (pdfTool == null)
                        pdfTool = new PdfTool();
                    // The GUID keeps merged files for several keys created in the same second from
                    // sharing a name.
                    string mergeFilePath = string.Format("{0}/{1}_{2}.pdf", Path.GetDirectoryName(listForMerge[0]), DateTime.Now.ToString("yyyyMMddHHmmss"), Guid.NewGuid().ToString("N"));
                    string mergeError = pdfTool.MergePdf(listForMerge, mergeFilePath);
                    if (string.IsNullOrEmpty(mergeError))
                    {
                        print(mergeFilePath, PrinterParams.Name);
                    }
                    else
                    {
                        MsgShow.MsgError("文件合并失败，请联系管理员。" + mergeError, "系统消息");
                    }

                    // Restoring after each key means the next key's switch starts again from the
                    // original default.
                    bool isrecover = recoverDefaultPrinterFromSystem();
                }
            }
            catch (Exception ex)
            {
                sbLog.AppendLine("打印发生了异常：").Append(ex.ToString());
                if (ex.InnerException != null) sbLog.AppendLine().Append(ex.InnerException.ToString());
                recoverDefaultPrinterFromSystem();
            }
            finally
            {
                sbLog.Append("打印结束，finally.");
                File.WriteLine(sbLog.ToString());
            }
        }

        /// <summary>
        /// Switches only when a default was captured and it differs from the configured name. It
        /// returns false only when the Win32 SetDefaultPrinter call fails, after showing an error.
        /// </summary>
        private bool setDefaultPrinterFromUserSettings()
        {
            if (_systemDefaultPrinter != PrinterParams.Name && !string.IsNullOrEmpty(_systemDefaultPrinter))
            {
                File.WriteLine(string.Format("setDefaultPrinterFromUserSettings:{0}", PrinterParams.Name));
                bool result = SetDefaultPrinter(PrinterParams.Name);
                if (!result)
                {
                    File.WriteLine(string.Format("setDefaultPrinterFromUserSettings:false", PrinterParams.Name));
                    MsgShow.MsgError(string.Format("无法将打印机设置为 {0} 默认打印机，请联系管理员。", PrinterParams.Name), "系统消息");
                    return false;
                }
                File.WriteLine(string.Format("setDefaultPrinterFromUserSettings:success", PrinterParams.Name));
            }
            else
            {
                File.WriteLine(string.Format("setDefaultPrinterFromUserSettings No Need"));
            }
            return true;
        }

        /// <summary>
        /// Sets the default back to the captured printer whenever one was captured, even if no
        /// switch took place.
        /// </summary>
        private bool recoverDefaultPrinterFromSystem()
        {
            if (!string.IsNullOrEmpty(_systemDefaultPrinter))
            {
                File.WriteLine(string.Format("recoverDefaultPrinterFromSystem:{0}", _systemDefaultPrinter));
                bool result = SetDefaultPrinter(_systemDefaultPrinter);
                if (!result)
                {
                    File.WriteLine(string.Format("recoverDefaultPrinterFromSystem:false", PrinterParams.Name));
                    MsgShow.MsgError(string.Format("无法将打印机恢复为 {0} 默认打印机，请联系管理员。", _systemDefaultPrinter), "系统消息");
                    return false;
                }
                File.WriteLine(string.Format("setDefaultPrinterFromUserSettings:success", PrinterParams.Name));
            }
            else
            {
                File.WriteLine(string.Format("recoverDefaultPrinterFromSystem No Need"));
            }
            return true;
        }

        /// <summary>
        /// Only raises the flag. Jobs already sent to a printer or process are not cancelled.
        /// </summary>
        public void StopPrint()
        {
            _stop = true;
        }

        /// <summary>
        /// In third-party mode with double-sided printing on, the first range is FromPage1 to
        /// ToPage1. If the second mode is not 无 and its selection is 剩余页, pages from ToPage1 + 1 up
        /// to 100 follow, so ToPage1 = 2 prints 3 to 100 second.
        /// </summary>
        private void print(string filepath, string printerName = "")
        {
            if (printOutType == "第三方集成" && PrinterParams.DoubleMode.IsOpenDouble)
            {
                //第一种页数打印方式
                printByRender(filepath, PrinterParams.DoubleMode.FromPage1, PrinterParams.DoubleMode.ToPage1, PrinterParams.DoubleMode.PageMode1 == PageMode.双面打印, printerName);
                if (PrinterParams.DoubleMode.PageMode2 != PageMode.无 && PrinterParams.DoubleMode.PageSelect2 == PageSelect.剩余页)
                {
                    printByRender(filepath, PrinterParams.DoubleMode.ToPage1 + 1, 100, PrinterParams.DoubleMode.PageMode2 == PageMode.双面打印, printerName);
                }
            }
            else
            {
                // The Pdfium path takes no printer name and prints with the settings of the
                // document it creates.
                if (_printMethod == PdfPrintMethod.Pdfium)
                {
                    File.WriteLine("printByPdfiumViewer");
                    printByPdfiumViewer(filepath);
                }
                else
                {
                    File.WriteLine("printBySystem");
                    printBySystem(filepath, printerName);
                }
            }
        }

        /// <summary>  
        /// 使用 pdfiumViewer中的PdfDocument 打印pdf
        /// </summary>
        /// <param name="filepath">文件路径</param>
        private void printByPdfiumViewer(string filepath)
        {
            // Load and print errors are written to the log and not passed on.
            try
            {
                // 实例化打印对话框 进行打印
                using (PrintDialog printDialog = new PrintDialog())
                {
                    using (PdfiumViewer.PdfDocument doc = PdfiumViewer.PdfDocument.Load(filepath))
                    {
                        // The dialog is never shown; it only holds the PrintDocument whose page
                        // range is set below.
                        printDialog.AllowSomePages = true;
                        // ShrinkToMargin scales each page to fit inside the printer margins.
                        printDialog.Document = doc.CreatePrintDocument(PdfPrintMode.ShrinkToMargin);

                        printDialog.UseEXDialog = true;
                        printDialog.Document.PrinterSettings.FromPage = 1;
                        printDialog.Document.PrinterSettings.ToPage = doc.PageCount;
                        // A document with zero pages gets ToPage 0, so this test fails and nothing
                        // is printed.
                        if (printDialog.Document.PrinterSettings.FromPage <= doc.PageCount)
                            printDialog.Document.Print();
                    }
                    
                }
            }
            catch (Exception ex)
            {
                File.WriteException(FunctionModule.打印, ex.ToString());
            }
        }

        /// <summary> 
        ///  使用 O2S.Components.PDFRender4NET 中自带的 pdfFile.Print(printSettings); 打印。
        ///  根据log日志 会有无法打印的情况，使用系统自带的打印pdf方法。 
        /// </summary>
        /// <param name="filepath">文件路径</param>
        /// <param name="printerName">打印机名称</param>
        private void printBySystemPDFRender4NET(string filepath, string printerName)
        {
            using (PDFFile pdfFile = PDFFile.Open(filepath))
            {
                PrinterSettings ps = new PrinterSettings()
                {
                    PrinterName = printerName,
                    PrintToFile = false
                };
                PDFPrintSettings printSettings = new PDFPrintSettings(ps);

                printSettings.PageScaling = PageScaling.ActualSize;
                //No copies please!
                printSettings.PrinterSettings.Copies = 1;
                pdfFile.Print(printSettings);
            }
        }

        /// <summary>
        ///  使用 System.Diagnostics.Process 自带的 print(printSettings); 打印。
        ///  根据log日志 会有无法打印的情况，使用系统自带的打印pdf方法。 
        /// </summary>
        /// <param name="filepath">文件路径</param>
        /// <param name="printerName">打印机名称</param>
        private void printBySystem(string filepath, string printerName = "")
        {
            ProcessStartInfo info;
            // The copy gives each repeated path in a batch its own file, so every shell print job
            // opens a distinct file.
            if (listAllFile.Contains(filepath))
            {
                string copypath = Path.Combine(Path.GetDirectoryName(filepath), System.Guid.NewGuid().ToString() + ".pdf");
                System.IO.File.Copy(filepath, copypath);
                filepath = copypath;
                listAllFile.Add(filepath);
            }
            else
            {
                listAllFile.Add(filepath);
            }
            info = new ProcessStartInfo(filepath)
            {
                UseShellExecute = true,
                Verb = "print",
                WindowStyle = ProcessWindowStyle.Minimized,
                RedirectStandardOutput = false,
                CreateNoWindow = true
            };
#pragma warning disable IDE0067 // 丢失范围前释放对象
            // Disposing the Process object only releases its handle; the print handler that was
            // started keeps running.
            using (var p = new Process() { StartInfo = info })
            {
                p.Start();
            }
#pragma warning restore IDE0067 // 丢失范围前释放对象
            // With no name given, the queue check watches the configured printer.
            if (string.IsNullOrEmpty(printerName))
                printerName = PrinterParams.Name;
            // Polls WMI up to 1000 times with no delay, returning once a job for this printer has
            // appeared and the queue is empty again; it then returns anyway.
            bool jobSeen = false;
            for (int i = 0; i < 1000; i++)
            {
                //该方法为返回当前打印任务数，为0  说明以及加入打印队列
                var ss = GetPrintJobsCollection(printerName);
                if (ss == null || ss.Count == 0)
                {
                    if (jobSeen)
                        return;
                }
                else
                {
                    jobSeen = true;
                }
            }
        }

        /// <summary>
        /// Prints pages FromPage to ToPage on the named printer at unscaled size, as a single copy,
        /// using A4 as the paper kind. IsDouble chooses Duplex.Vertical and otherwise Simplex.
        /// Print errors are logged, and the file is disposed in finally.
        /// </summary>
        private void printByRender(string filepath, int FromPage, int ToPage, bool IsDouble, string printerName = "")
        {
            PDFFile pdfFile = PDFFile.Open(filepath);
            PrinterSettings ps = new PrinterSettings();
            PrintDocument pd1 = new PrintDocument();

            ps.PrinterName = printerName;
            ps.PrintToFile = false;
            // Only RawKind is changed afterwards. The name and the 4 by 9 size passed here stay as
            // given.
            PaperSize ps1 = new PaperSize("test", 4, 9);
            ps1.RawKind = (int)System.Drawing.Printing.PaperKind.A4;
            PDFPrintSettings printSettings = new PDFPrintSettings(ps);
            printSettings.PaperSize = ps1;
            printSettings.PageScaling = PageScaling.None;
            //No copies please!
            printSettings.PrinterSettings.Copies = 1;
            printSettings.PrinterSettings.Duplex = (IsDouble ? Duplex.Vertical : Duplex.Simplex);
            //Set the printer settings page numbers.
            printSettings.PrinterSettings.PrintRange = PrintRange.SomePages;
            printSettings.PrinterSettings.FromPage = FromPage;
            printSettings.PrinterSettings.ToPage = ToPage;
            try
            {
                pdfFile.Print(printSettings);
            }
            catch (Exception e)
            {
                File.WriteLine(e.ToString());
            }
            finally
            {
                pdfFile.Dispose();
            }
        }

        /// <summary>
        /// 获取打印机打印任务队列
        /// </summary>
        /// <param name="printerName">打印机名称</param>
        /// <returns></returns>
        private StringCollection GetPrintJobsCollection(string printerName)
        {
            // Queries every Win32_PrintJob. Its Name property has the form "printer, job id", so
            // the text before the first comma is compared case-insensitively with printerName. The
            // method returns the document names of the matching jobs and never returns null.
            StringCollection ss = new StringCollection();
            var querystr = "SELECT * FROM Win32_PrintJob";
            ManagementObjectSearcher objectSearcher = new ManagementObjectSearcher(querystr);
            ManagementObjectCollection ObjectCollection = objectSearcher.Get();
            foreach (ManagementObject o in ObjectCollection)
            {
                string CaseName = o.Properties["Name"].Value.ToString();
                string tempResult = CaseName.Split(Convert.ToChar(","))[0];
                string documentName = o.Properties["Document"].Value.ToString();
                if (string.Compare(tempResult, printerName, true) == 0)
                {
                    ss.Add(documentName);
                }
            }
            return ss;
        }
    }
}
