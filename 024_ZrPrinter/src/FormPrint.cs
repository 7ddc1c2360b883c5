/*
 * Queues files for printing, turns .doc and .docx files into PDFs with Aspose.Words, and lists
 * every file in a checkable ListView with its copy count, previewing the clicked row in an Acrobat
 * ActiveX control. Callers add files with AddPrintFile and then call GetForm or ShowPrintPreview,
 * which reads the printer and builds the rows. Each row keeps its PDF path in a hidden third
 * subitem, which preview, merging and printing all read. Both print paths switch the Windows
 * default printer to Printer for the duration, because the shell "print" verb gets no printer
 * argument here, and switch it back afterwards. Splitter and column widths are loaded from
 * FormDefault.ini in the startup folder and saved there on close.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using BRARITOR.Base.CommonFunctions;
using ZrLog4Net;
using System.Threading;
using AxAcroPDFLib;
using System.ComponentModel;
using Aspose.Words;
using ZrPrinter.Properties;

namespace ZrPrinter
{
    public partial class FormPrint : Form
    {
        /// <summary>
        /// Preview fallback that listView1_Click uses only while axAcroPDF1 is null.
        /// </summary>
        WebBrowser _webBrowser;
        /// <summary>
        /// Created once by initWebBrowser when the form is first shown, then reused for every
        /// preview.
        /// </summary>
        AxAcroPDF axAcroPDF1;

        /// <summary>
        /// System default printer as read by getPrinter; the print paths compare it with Printer to
        /// decide whether to switch the system default and restore it afterwards.
        /// </summary>
        string _defaultPrinter;
        /// <summary>
        /// Files in the order AddPrintFile received them; GetForm turns each one into one ListView
        /// row.
        /// </summary>
        List<PrintItem> _listPrintItem;

        /// <summary>
        /// 用于合并后的Pdf文件.
        /// </summary>
        private PdfTool pdfTool;
        public FormPrint()
        {
            InitializeComponent();
            this._listPrintItem = new List<PrintItem>();
            initStyle();

            // Saving on close pairs with the load in GetForm, so the splitter and column widths
            // carry over to the next session.
            this.FormClosing += (s, e) => defaultValue(true);
        }

        private void initStyle()
        {
            this.WindowState = FormWindowState.Maximized;
            this.Font = new System.Drawing.Font("宋体", 12);

            this.listView1.View = View.Details;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            ImageList imgList = new ImageList();
            // Images 22 pixels tall make the Details rows at least that high, and a width of 1
            // keeps the image column effectively invisible.
            imgList.ImageSize = new Size(1, 22);//定义ListView大小
            this.listView1.SmallImageList = imgList;

            this.listView1.CheckBoxes = true;
            // The ActiveX control is created on Shown rather than in the constructor, after the
            // form has been displayed.
            this.Shown += (s, e) => initWebBrowser();
        }
        /// <summary>
        /// Printer that printing targets; getPrinter fills it with the system default when it is
        /// still empty.
        /// </summary>
        public string Printer { get; set; }
        /// <summary>
        /// 添加要打印的数据.
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="printTime"></param>
        /// <param name="showName"></param>
        public void AddPrintFile(string fileName, int printTime, string showName)
        {
            // The extension check ignores case, and anything not ending in .pdf goes through
            // createPdf, which converts synchronously inside this call.
            bool isPdf = fileName.ToLower().EndsWith(".pdf");
            // For a file that is neither PDF nor Word, createPdf returns null, so the item has no
            // PDF path to preview, merge or print.
            _listPrintItem.Add(new PrintItem()
            {
                FileName = fileName,
                PrintTime = printTime,
                ShowName = showName,
                IsPdf = isPdf,
                PdfFileName = isPdf ? fileName : createPdf(fileName)
            });
        }

        /// <summary>
        /// 创建Pdf，目前只能处理Word.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        private string createPdf(string filename)
        {
            // The PDF is written beside the source with the same base name, e.g. C:\a\r.docx gives
            // C:\a\r.pdf; Save picks the PDF format from that extension.
            string newfile = null;
            string fileLows = filename.ToLower();
            // A ".docx" name does not end with ".doc", so each Word format reaches exactly one of
            // the two identical branches.
            if (fileLows.EndsWith(".doc"))
            {
                newfile = System.IO.Path.ChangeExtension(filename, ".pdf");
                Document doc = new Document(filename);
                doc.Save(newfile);
            }
            else if (fileLows.EndsWith(".docx"))
            {
                newfile = System.IO.Path.ChangeExtension(filename, ".pdf");
                Document doc = new Document(filename);
                doc.Save(newfile);
            }

            // Stays null for any extension other than .doc or .docx.
            return newfile;
        }
        private void initWebBrowser()
        {
            // The null check stops a second control from being added if Shown fires again.
            if (this.axAcroPDF1 == null)
            {
                this.axAcroPDF1 = new AxAcroPDFLib.AxAcroPDF();

                this.axAcroPDF1.Parent = this.splitContainer1.Panel2;
                this.axAcroPDF1.Dock = DockStyle.Fill;
            }
        }
        public Form GetForm()
        {
            // Must run after every AddPrintFile call: the rows are cleared and rebuilt from
            // _listPrintItem, so calling this again does not duplicate them.
            getPrinter();
            setUsingPrintTips();

            listView1.Items.Clear();
            listView1.Columns.Clear();

            listView1.Columns.Add("文件", 120, HorizontalAlignment.Center);
            listView1.Columns.Add("打印次数", 80, HorizontalAlignment.Center);
            foreach (PrintItem item in _listPrintItem)
            {
                ListViewItem viewItem = new ListViewItem();
                viewItem.Text = item.ShowName;
                viewItem.SubItems.Add(item.PrintTime.ToString());
                // Only two columns exist, so this third subitem is hidden; it holds the PDF path
                // read by print, getMergePdf and listView1_Click.
                viewItem.SubItems.Add(item.PdfFileName);
                viewItem.Checked = true;

                listView1.Items.Add(viewItem);
            }


            // Runs after the columns are added, because loading sets column widths by index 0 and
            // 1.
            defaultValue(false);

            return this;
        }

        /// <summary>
        /// 显示打印预览.
        /// </summary>
        /// <param name="isModal">是否阻止和其他窗口交互.</param>
        public void ShowPrintPreview(bool isModal)
        {
            GetForm();

            if (isModal)
            {
                ShowDialog();
            }
            else
            {
                Show();
            }
        }

        /// <summary>
        /// 获取当前默认打印机.
        /// </summary>
        private void getPrinter()
        {
            // A new PrintDocument starts out with the system default printer, so its name is the
            // current default.
            PrintDocument pd = new PrintDocument();
            _defaultPrinter = pd.PrinterSettings.PrinterName;

            if (string.IsNullOrEmpty(this.Printer))
            {
                this.Printer = _defaultPrinter;
            }
        }

        private void setUsingPrintTips()
        {
            tsbSelectPrinter.ToolTipText = $"当前使用打印机：{this.Printer}";
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Creates one BackgroundWorker per copy of each checked row, then starts them one at a
        /// time and waits for each to finish. For example, rows with counts 2 and 1 give three
        /// workers, and the log reads "第1个…共3个队列" for the first one.
        /// </summary>
        private void print()
        {
            bool isHasChangePrinter = _defaultPrinter != Printer;
            if (isHasChangePrinter) SetDefaultPrinter(Printer);

            Dictionary<BackgroundWorker, string> dictWorker = new Dictionary<BackgroundWorker, string>();

            foreach (ListViewItem viewItem in listView1.Items)
            {
                if (viewItem.Checked)
                {
                    doPrint(viewItem.SubItems[2].Text, viewItem.SubItems[1].Text, dictWorker);
                }
            }

            File.WriteLine("准备打印", this.GetType(), Level.Info);
            Console.WriteLine("准备打印");
            int count = 0;
            int endCount = dictWorker.Count;
            foreach (var item in dictWorker)
            {
                this.next = false;
                count++;

                item.Key.RunWorkerAsync(item.Value); //启动进度

                // RunWorkerCompleted is raised back on this UI thread, so DoEvents must pump
                // messages or next would never become true; each copy waits at least one second.
                do
                {
                    Thread.Sleep(1000);
                    File.WriteLine($"正在处理第{count}个打印，共{endCount}个队列，等待下一个打印。", this.GetType(), Level.Info);
                    Console.WriteLine($"正在处理第{count}个打印，共{endCount}个队列，等待下一个打印。");
                    Application.DoEvents();
                } while (!this.next);
            }

            File.WriteLine("打印完成", this.GetType(), Level.Info);
            Console.WriteLine("打印完成");

            // Restores the system default only after every worker has started its print process.
            if (isHasChangePrinter) SetDefaultPrinter(this._defaultPrinter);
        }
        [DllImport("winspool.drv")]
        static extern bool SetDefaultPrinter(string Name);
        private void tsbSelectPrinter_Click(object sender, EventArgs e)
        {
            // Builds a modal picker. "选定" changes only Printer for this form, while "默认" also
            // makes the choice the system default.
            Form myForm = new Form();
            myForm.Text = string.Format("选择打印机，系统默认打印机为：{0}", _defaultPrinter);
            myForm.Icon = this.Icon;
            myForm.Font = this.Font;
            myForm.BackColor = this.BackColor;
            myForm.MaximizeBox = false;
            myForm.MinimizeBox = false;
            myForm.FormBorderStyle = FormBorderStyle.FixedSingle;
            myForm.StartPosition = FormStartPosition.CenterScreen;

            ListBox lb = new ListBox() { Dock = DockStyle.Top, Parent = myForm };
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                lb.Items.Add(printer);
            }
            // IndexOf gives -1 when Printer is not installed, which leaves nothing selected, and
            // selectPrint then reports an error.
            lb.SelectedIndex = lb.Items.IndexOf(Printer);

            // Each printer gets about 30 pixels of list height, and the form is sized 100 pixels
            // taller to leave room for the buttons placed 10 pixels below the list.
            lb.Height = lb.Items.Count * 30;
            myForm.Size = new Size(500, lb.Height + 100);

            Action<bool> selectPrint = (isSetDefault) =>
            {
                if (lb.SelectedItem == null)
                {
                    MsgShow.MsgError("请选择打印机.");
                }
                else
                {
                    Printer = lb.SelectedItem.ToString();
                    setUsingPrintTips();
                    if (isSetDefault)
                    {
                        // Updating _defaultPrinter as well makes later prints see no difference,
                        // so they skip switching and restoring.
                        _defaultPrinter = Printer;
                        SetDefaultPrinter(Printer);
                    }
                    myForm.Close();
                }
            };

            Func<string, string, Button> createButton = (text, tips) =>
            {
                Button tempb = new Button();
                tempb.FlatStyle = FlatStyle.Flat;
                tempb.FlatAppearance.BorderColor = Color.Black;

                tempb.Text = text;
                tempb.Parent = myForm;
                tempb.ImageAlign = ContentAlignment.MiddleLeft;
                tempb.TextAlign = ContentAlignment.MiddleRight;
                tempb.Size = new Size(110, 50);

                ToolTip tip = new ToolTip();
                tip.SetToolTip(tempb, tips);
                return tempb;
            };

            //选定
            Button btnSelect = createButton("选定", "仅限本次使用");
            btnSelect.Location = new Point(50, lb.Height + 10);
            btnSelect.Image = Resources.Checked48;
            btnSelect.Click += (s, ea) =>
            {
                selectPrint(false);
            };

            //默认
            Button btnDefault = createButton("默认", "将更改系统的默认打印机");
            btnDefault.FlatAppearance.BorderColor = Color.Red;
            btnDefault.Image = Resources.Tools48;
            btnDefault.Location = new Point(340, lb.Height + 10);
            btnDefault.Click += (s, ea) =>
            {
                selectPrint(true);
            };

            myForm.ShowDialog();
        }
        private void doPrint(string filepath, string printTime, Dictionary<BackgroundWorker, string> dict)
        {
            // TryParse writes 0 when parsing fails, overwriting the initial 1, so a non-numeric
            // count queues no copies.
            int time = 1;
            int.TryParse(printTime, out time);
            for (int i = 0; i < time; i++)
            {
                BackgroundWorker worker = new BackgroundWorker();
                worker.DoWork += bw_DoWork;
                worker.RunWorkerCompleted += (s, e) =>
                {
                    // Unblocks the waiting loop in print; it fires once the process has been
                    // launched, not when printing ends.
                    this.next = true;
                };
                dict.Add(worker, filepath);
            }
        }
        /// <summary>
        /// Starts every copy's worker at once without waiting, so copies launch concurrently in no
        /// fixed order.
        /// </summary>
        private void doPrint(string filepath, string printTime)
        {
            int time = 1;
            int.TryParse(printTime, out time);
            for (int i = 0; i < time; i++)
            {
                BackgroundWorker worker = new BackgroundWorker();
                worker.DoWork += bw_DoWork;
                worker.RunWorkerAsync(filepath);
            }
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // The shell "print" verb asks the application registered for the file type to print
            // it; the using disposes only the Process object, not the launched program.
            ProcessStartInfo info = new ProcessStartInfo(e.Argument.ToString());
            info.UseShellExecute = true;
            info.Verb = "print";
            info.WindowStyle = ProcessWindowStyle.Minimized;
            info.RedirectStandardOutput = false;
            info.CreateNoWindow = true;
            using (Process p = new Process() { StartInfo = info })
            {
                p.Start();
            }
        }


        /// <summary>
        /// 默认值：从ini中读取.
        /// </summary>
        private void defaultValue(bool isSave)
        {
            // Loading returns early when the ini file is missing, but saving goes ahead; the
            // section name is the form's full type name.
            string filename = Application.StartupPath + "\\FormDefault.ini";
            if (!System.IO.File.Exists(filename) && !isSave) return;

            InitHelper helper = new InitHelper(filename);
            string sectionName = this.GetType().FullName;
            if (isSave)
            {
                //默认列宽.
                helper.WriteKey(sectionName, "Panel1Width", splitContainer1.Panel1.Width.ToString());
                // Reads columns 0 and 1, which exist only after GetForm has built them.
                helper.WriteKey(sectionName, "Column0Width", listView1.Columns[0].Width.ToString());
                helper.WriteKey(sectionName, "Column1Width", listView1.Columns[1].Width.ToString());
            }
            else
            {
                //默认列宽.
                string temp = helper.ReadKey(sectionName, "Panel1Width");
                if (!string.IsNullOrEmpty(temp))
                {
                    // Panel1 is the fixed panel, so restoring SplitterDistance from its saved
                    // width restores the left pane; Convert.ToInt16 throws on values above 32767.
                    splitContainer1.SplitterDistance = (int)Convert.ToInt16(temp); ;
                }
                temp = helper.ReadKey(sectionName, "Column0Width");
                if (!string.IsNullOrEmpty(temp))
                {
                    listView1.Columns[0].Width = (int)Convert.ToInt16(temp); ;
                }
                temp = helper.ReadKey(sectionName, "Column1Width");
                if (!string.IsNullOrEmpty(temp))
                {
                    listView1.Columns[1].Width = (int)Convert.ToInt16(temp); ;
                }
            }
        }

        /// <summary>
        /// 列表点击，预览文件.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView1_Click(object sender, EventArgs e)
        {
            // FocusedItem is the row just clicked; its hidden third subitem gives the PDF to load.
            ListViewItem viewItem = this.listView1.FocusedItem;
            if (System.IO.File.Exists(viewItem.SubItems[2].Text))
            {
                if (this.axAcroPDF1 != null)
                {
                    this.axAcroPDF1.LoadFile(viewItem.SubItems[2].Text);
                }
                else if (_webBrowser != null)
                {
                    _webBrowser.Navigate("file:///" + viewItem.SubItems[2].Text);
                }
            }
            else
            {
                MsgShow.MsgError("文件不存在.");
            }
        }

        /// <summary>
        /// 合并.
        /// </summary>
        /// <returns></returns>
        private Tuple<bool, string> getMergePdf()
        {
            // Repeats each checked row's PDF once per copy, e.g. A×2 and B×1 give [A, A, B];
            // int.Parse here throws on a non-numeric count, unlike the TryParse in doPrint.
            List<string> listItem = new List<string> { };
            foreach (ListViewItem viewItem in listView1.Items)
            {
                if (viewItem.Checked)
                {
                    int printTime = int.Parse(viewItem.SubItems[1].Text);
                    for (int i = 0; i < printTime; i++)
                    {
                        listItem.Add(viewItem.SubItems[2].Text);
                    }
                }
            }

            if (listItem.Count == 0)
            {
                File.WriteLine("没有选择打印的数据。", this.GetType(), Level.Info);
                return new Tuple<bool, string>(false, "没有选择打印的数据。");
            }
            // The merged file goes into the directory of the first listed PDF and is named by a
            // yyyyMMddHHmmss timestamp.
            string newFile = string.Format("{0}/{1}.pdf", System.IO.Path.GetDirectoryName(listItem[0]), DateTime.Now.ToString("yyyyMMddHHmmss"));
            if (pdfTool == null) pdfTool = new PdfTool();
            string errMsg = pdfTool.MergePdf(listItem, newFile);

            // An empty or null message from MergePdf means success, and the tuple then carries the
            // merged path.
            if (string.IsNullOrEmpty(errMsg)) return new Tuple<bool, string>(true, newFile); else return new Tuple<bool, string>(false, errMsg);
        }

        #region 打印Pdf

        #region 打印工具栏
        private void 逐份打印ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            print();
        }

        /// <summary>
        /// 打印事件.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 合并打印ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Order matters: merge first, switch the default printer only after a successful
            // merge, and restore it in finally so a failed start still puts the old default back.
            showLoading(true);
            File.WriteLine("开始合并文件。", this.GetType(), Level.Info);
            showLog("开始合并文件。");

            var printFile = getMergePdf();
            if (!printFile.Item1)
            {
                MsgShow.MsgWarm(printFile.Item2);
                showLoading(false);
                return;
            }

            File.WriteLine("文件合并成功，开始打印。", this.GetType(), Level.Info);
            showLog("文件合并成功，开始打印。");
            bool isHasChangePrinter = _defaultPrinter != Printer;
            File.WriteLine($"this._defaultPrinter: {_defaultPrinter}, this.Printer : {Printer}");
            if (isHasChangePrinter)
            {
                File.WriteLine($"设置 {Printer} 为默认打印机。");
                SetDefaultPrinter(Printer);
            }
            try
            {
                // Starting the print runs on a pool thread and is waited for, so errors reach the
                // catch below and the default printer stays set until the shell has launched the
                // printing application.
                Task printTask = new Task(new Action(() =>
                {
                    ProcessStartInfo info = new ProcessStartInfo(printFile.Item2);
                    info.UseShellExecute = true;
                    info.Verb = "print";
                    info.WindowStyle = ProcessWindowStyle.Minimized;
                    info.RedirectStandardOutput = false;
                    info.CreateNoWindow = true;
                    using (Process p = new Process() { StartInfo = info })
                    {
                        p.Start();
                    }
                }));
                printTask.Start();
                printTask.Wait();
            }
            catch (Exception ex)
            {
                File.WriteLine(ex.StackTrace, this.GetType(), Level.Info);
                MsgShow.MsgError(ex.ToString());
                showLog("打印出错，请查看日志。");
            }
            finally
            {
                if (isHasChangePrinter) SetDefaultPrinter(this._defaultPrinter);
                showLoading(false);
            }
        }
        private void showLog(string text)
        {
            // Invoke runs the update on the UI thread and needs the form's handle to exist.
            this.Invoke((Action)(() =>
            {
                lblTips.Text = text;
            }));
        }

        private void showLoading(bool show)
        {
            this.Invoke((Action)(() =>
            {
                // Shows the marquee progress bar while merging and printing, and hides it again
                // afterwards.
                toolStripProgressBar1.Visible = show;
            }));
        }
        #endregion
        /// <summary>
        /// Reset before each worker starts in print, and set by that worker's RunWorkerCompleted;
        /// the wait loop spins until it becomes true.
        /// </summary>
        private bool next;
        #endregion

        #region 内部类
        /// <summary>
        /// One queued file: PrintTime is its copy count, ShowName is the row text, and PdfFileName
        /// is null when the file could not be converted.
        /// </summary>
        private class PrintItem
        {
            public string FileName;
            public int PrintTime;
            public string ShowName;

            /// <summary>
            /// 根据文件名称判断.
            /// </summary>
            public bool IsPdf;

            /// <summary>
            /// 用于打印或显示的Pdf文件.
            /// </summary>
            public string PdfFileName;
        }
        #endregion
    }
}
