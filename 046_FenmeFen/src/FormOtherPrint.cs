/*
 * Shows a print preview for a list of report items and prints them as one batch. The constructor
 * loads a PDF preview plugin from a configured assembly into the right panel, fills the tree with
 * one node per item and wires the zoom menu. Selecting a node generates that item's PDF through
 * Create and shows it in the plugin. Printing runs on a BackgroundWorker: DoWork generates every
 * item's PDF into listReportFile and listErrorItem, then RunWorkerCompleted sends the files to
 * printer, writes the logs in one transaction and closes the form. printDataType decides both the
 * node text and which Create method builds each PDF.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.ComponentModel;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Model;
using BRARITOR.Model.Enums;
using ZR.Runtime;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrLog;
using ZrLog4Net;
using ZrPrinter;
using FenmeFen.Report;
using ZrUserFormBase;
using prireRen.PreviewPdf;
using BRARITOR.Report;
using Exception = System.Exception;

namespace FenmeFen
{
    public partial class FormOtherPrint : ZrUserFormBase.FormEditBase
    {
        /// <summary>
        /// Items supplied by the caller, in the order shown in the tree; when it is null, the tree
        /// stays empty.
        /// </summary>
        List<ReportItem> listReportItem = null;
        /// <summary>
        /// One PDF path per copy to print, filled by Bw_DoWork and passed whole to
        /// printer.StartPrint; each print click replaces it with a new list.
        /// </summary>
        List<string> listReportFile = new List<string>();
        /// <summary>
        /// Items whose generation returned no file; the completion handler skips them when it
        /// writes logs.
        /// </summary>
        List<ReportItem> listErrorItem = new List<ReportItem>();
        readonly FenmeFen.Report.BllQueryReport bllQueryReport = new FenmeFen.Report.BllQueryReport();

        /// <summary>
        /// Built from printName and the configured PDF print method; its PrinterParams.ReportCount
        /// gates printing.
        /// </summary>
        ZrPrinter.Print printer = null;
        private FormWaiting formWaiting = new FormWaiting();
        bool isCommon = false;

        private PrintDataTypeEnum printDataType;
        string printType = string.Empty;
        /// <summary>
        /// printType plus "打印"; used as the name for both the printer and the settings dialog.
        /// </summary>
        string printName = string.Empty;

        /// <summary>
        /// Set only by processIPreviewPdf, which throws instead of returning without it, so after
        /// construction it is not null.
        /// </summary>
        IPreviewPdf iPreviewPdf = null;

        /// <summary>
        /// Created on the first print click; the Forms timer ticks on the UI thread and the Timers
        /// timer on a pool thread, so the log shows whether each is still running during a batch.
        /// </summary>
        System.Windows.Forms.Timer tLog;
        System.Timers.Timer tLogThread;
        /// <summary>
        /// Replaced with a new worker on each print click and disposed when the form closes.
        /// </summary>
        System.ComponentModel.BackgroundWorker bw;
        public FormOtherPrint(List<ReportItem> reportItems, string printType, bool isCommon, PrintDataTypeEnum printDataTypeEnum)
        {
            InitializeComponent();
            printName = printType + "打印";
            this.isCommon = isCommon;
            // Starts at the page-width label instead of the designer's 100%.
            tsbZoom.Text = "页宽";

            this.listReportItem = reportItems;
            printDataType = printDataTypeEnum;
            this.printType = printType;
            // The plugin is loaded before the tree is filled, so a missing plugin throws out of
            // the constructor before any node exists.
            processIPreviewPdf();
            loadTreeNode();
            initEvent();

            printer = new ZrPrinter.Print(printName, ZrApplicationMap.ApplicationData.PdfPrintMethod);
            // Logs the whole item list as JSON each time a preview form is built.
            ZrLog4Net.File.WriteLine("打印:" + printType + " " + Newtonsoft.Json.JsonConvert.SerializeObject(reportItems));
        }

        /// <summary>
        ///  加载pdf 预览控件。
        /// </summary>
        private void processIPreviewPdf()
        {
            // The plugin path is the startup folder joined with the PdfPreviewAssembly setting.
            string assemblyFile = Path.Combine(
                ZrApplicationMap.ApplicationData.StartupPath,
                ZrApplicationMap.UserConfig.PdfPreviewAssembly);
            if (System.IO.File.Exists(assemblyFile))
            {
                var asm = Assembly.LoadFile(assemblyFile);

                // The first type that lists IPreviewPdf among its interfaces and yields an
                // instance is used; later types are not examined.
                foreach (var item in asm.GetTypes())
                {
                    if (item.GetInterfaces().Contains(typeof(IPreviewPdf)))
                    {
                        // CreateInstance needs a public parameterless constructor on that type.
                        iPreviewPdf = Activator.CreateInstance(item) as IPreviewPdf;
                        if (iPreviewPdf != null)
                        {
                            var control = iPreviewPdf.GetControl();
                            this.splitContainer1.Panel2.Controls.Add(control);
                            control.Parent = this.splitContainer1.Panel2;
                            control.Dock = DockStyle.Fill;
                            // With this setting on, the plugin receives SetControl("0", "0").
                            if (ApplicationData.IsReportPreviewHideButtonsSP)
                                iPreviewPdf.SetControl("0", "0");

                            return;
                        }
                    }
                }
            }
            // Reached when the file is missing or no type yields an instance; the exception leaves
            // the constructor, so the form is never shown.
            throw new Exception("pdf预览插件 不存在或者有误。");


        }




        /// <summary>
        /// 载入树形控件
        /// </summary>
        private void loadTreeNode()
        {
            this.tv.Nodes.Clear();
            tv.HideSelection = false;
            if (listReportItem == null)
                return;
            foreach (var item in listReportItem)
            {
                TreeNode node = new TreeNode();
                node.Tag = item;
                // Example: ReportID "R1" with AgeDay "28" gives "R1 28", and a blank AgeDay gives
                // "R1". Any other enum value leaves the node text empty.
                if (printDataType == PrintDataTypeEnum.ByReportID)
                {
                    node.Text = item.ReportID + (!string.IsNullOrEmpty(item.AgeDay) ? " " + item.AgeDay : "");
                }
                else if (printDataType == PrintDataTypeEnum.BySampleID)
                {
                    node.Text = item.SampleId;
                }
                else if (printDataType == PrintDataTypeEnum.ByTrustID)
                {
                    node.Text = item.TrustID;
                }
                tv.Nodes.Add(node);
            }
            tv.ExpandAll();
        }

        private void tv_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // These guards ignore selections that carry no ReportItem tag.
            if (tv.SelectedNode == null)
                return;
            if (tv.SelectedNode.Tag == null)
                return;
            if (!(tv.SelectedNode.Tag is ReportItem))
                return;
            var reportItem = tv.SelectedNode.Tag as ReportItem;
            BaseResult result = null;
            // Comparing the names gives the same outcome as comparing these enum values directly.
            if (printDataType.ToString() == PrintDataTypeEnum.ByReportID.ToString())
            {
                // Previews by report number are refused here, and Bw_DoWork throws for the same
                // mode.
                MsgShow.MsgWarm("暂不支持 ByReportID", "系统消息");
                return;
            }
            else if (printDataType.ToString() == PrintDataTypeEnum.BySampleID.ToString())
            {
                result = Create.BySampleID(reportItem.ZrCode, reportItem.SampleId, reportItem.AgeDay, ApplicationData.FC1, this.printType);
            }
            else if (printDataType.ToString() == PrintDataTypeEnum.ByTrustID.ToString())
            {
                result = Create.ByTrustID(
                        zrCode: reportItem.ZrCode,
                        ageDay: reportItem.AgeDay,
                        reportID: reportItem.ReportID,
                        sampleID: reportItem.SampleId,
                        ApplicationData.FC1,
                        reportItem.TrustID,
                        this.printType);
            }
            // Only a blank Error loads the file; the PDF path comes from Result, and the zoom is
            // applied again for the new document.
            if (result.Error.IsBlank())
            {
                iPreviewPdf.LoadFile(result.Result);
                setZoom(null);
            }
            else
            {
                MsgShow.MsgWarm("没有生成 [ " + printType + " ] 文件，请检查配置，错误消息：" + result.Error, "系统消息");
            }

        }


        #region 缩放

        /// <summary>
        /// Menu items are ToolStripDropDownItem but separators are not, so the two separators get
        /// no handler; each item passes itself as the sender.
        /// </summary>
        private void initEvent()
        {
            foreach (var item in tsbZoom.DropDownItems)
            {
                if (!(item is ToolStripDropDownItem))
                    continue;
                (item as ToolStripDropDownItem).Click += (s, e) => setZoom(s);

            }
        }

        private void setZoom(object sender)
        {
        }

        #endregion


        #region 打印

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            // A report count of zero stops the batch before confirmation, the timers or the worker
            // are touched.
            if (printer.PrinterParams.ReportCount == 0)
            {
                MsgShow.MsgError("打印信息未设置", "系统消息");
                return;
            }
            if (!MsgShow.ShowComfirm("打印文件"))
            {
                return;
            }
            // Both timers are built once per form, even across repeated print clicks, and are
            // stopped in FormOtherPrint_FormClosed.
            if (tLog == null)
            {
                tLog = new Timer();
                tLog.Interval = 2000;
                tLog.Enabled = true;
                tLog.Tick += (s, e1) =>
                {
                    ZrLog4Net.File.WriteLine("FenmeFen.FormOtherPrint " + this.HandleTag + ":" + DateTime.Now.ToZrDateTimeAndSecond());
                };
                tLogThread = new System.Timers.Timer(2000);
                tLogThread.Enabled = true;
                tLogThread.Elapsed += (s, e1) =>
                {
                    ZrLog4Net.File.WriteLine("FenmeFen.FormOtherPrint Thread " + this.HandleTag + ":" + DateTime.Now.ToZrDateTimeAndSecond());
                };
            }
            // The tree is disabled so that selecting a node cannot start preview generation while
            // the batch reads listReportItem. It is re-enabled only if generation fails, because the
            // form closes when printing completes.
            tv.Enabled = false;
            // Fresh lists keep a retry after a failed batch from carrying over earlier paths or
            // errors.
            listReportFile = new List<string>();
            listErrorItem = new List<ReportItem>();

            // ProgressChanged and RunWorkerCompleted are raised on the UI thread because
            // RunWorkerAsync is called from a click handler.
            bw = new BackgroundWorker();
            bw.WorkerReportsProgress = true;
            bw.ProgressChanged += Bw_ProgressChanged;
            bw.DoWork += Bw_DoWork;
            bw.RunWorkerCompleted += Bw_RunWorkerCompleted;
            bw.RunWorkerAsync();
        }

        private void Bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // DoWork reports i + 1 after item i; that value plus one is passed with the item count
            // to the waiting form.
            formWaiting.SetProcess(e.ProgressPercentage + 1, this.listReportItem.Count);
        }

        /// <summary>
        /// This runs after DoWork finishes. If DoWork threw, the error is shown and nothing is
        /// printed or logged. Otherwise print is sent first, then the
        /// operation log and print log are written for every item in listReportItem whose PDF
        /// was generated. All log statements go into one ExecuteSqlTran call.
        /// </summary>
        private void Bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            // The waiting form is closed first, on both the error and the success path.
            formWaiting.Close();

            if (e.Error != null)
            {
                ZrLog4Net.File.WriteLine("FenmeFen.FormOtherPrint " + this.Handle + ": " + e.Error.ToString());
                MsgShow.MsgError(e.Error.Message, "系统消息");
                tv.Enabled = true;
                return;
            }

            ZrLog4Net.File.WriteLine("FenmeFen.FormOtherPrint " + this.Handle + ": Print command send start.");
            // All copies go out in one call; when every item failed, an empty list is passed.
            printer.StartPrint(listReportFile);
            ZrLog4Net.File.WriteLine("FenmeFen.FormOtherPrint " + this.Handle + ": Print command send complete.");

            List<string> sqllist = new List<string>();
            for (int i = 0; i < listReportItem.Count; i++)
            {
                // Contains uses ReportItem's equality to match the items DoWork recorded; each
                // remaining item gets one operation log and one print log, whatever its
                // PrintCount.
                if (listErrorItem.Contains(listReportItem[i])) continue;
                sqllist.Add(ZrLogFactory.GetSaveOperationLog(LogTypeEnum.打印日志, printType + "打印:" + listReportItem[i].ReportID, ApplicationData.FC1));
                // GetSavePrintLog receives sqllist and adds its statements to it, so everything
                // ends up in the single ExecuteSqlTran call.
                bllQueryReport.GetSavePrintLog(sqllist,
                    listReportItem[i].ZrCode, listReportItem[i].SampleId, listReportItem[i].TrustID, listReportItem[i].ReportID, listReportItem[i].AgeDay,
                                                 printType, ApplicationData.FC1, "", "", "");
            }
            SQLObbeVik.ExecuteSqlTran(sqllist);
            ZrLog4Net.File.WriteLine("FenmeFen.FormOtherPrint " + this.Handle + ": Done.");
            // The close goes through Invoke although this handler already runs on the UI thread.
            this.Invoke(new Action(() =>
            {
                this.Close();
            }));
        }

        /// <summary>
        /// Runs on the BackgroundWorker thread, so it must not touch controls. Each item's PDF path
        /// is appended PrintCount times, so copies are sent as repeated entries in one list.
        /// Example: two items with PrintCount 2 and 1 give three entries, A, A, B. An item whose
        /// Result is blank adds nothing; its error is logged and it is not logged as printed.
        /// </summary>
        private void Bw_DoWork(object sender, DoWorkEventArgs e)
        {
            for (int i = 0; i < listReportItem.Count; i++)
            {
                BaseResult result = null;
                // A ByReportID batch throws on the first item, so completion sees e.Error and
                // nothing is printed.
                if (printDataType == PrintDataTypeEnum.ByReportID)
                {
                    throw new Exception("暂不支持按报告编号");
                }
                else if (printDataType == PrintDataTypeEnum.BySampleID)
                {
                    ZrLog4Net.File.WriteLine(string.Format("{0}/{1}生成 {2}:{3},PrintCount:{4}", i, listReportItem.Count, this.printType, listReportItem[i].SampleId, listReportItem[i].PrintCount));

                    result = Create.BySampleID(listReportItem[i].ZrCode, listReportItem[i].SampleId, listReportItem[i].AgeDay, ApplicationData.FC1, this.printType);
                }
                else if (printDataType == PrintDataTypeEnum.ByTrustID)
                {
                    result = Create.ByTrustID(
                        zrCode: listReportItem[i].ZrCode,
                        ageDay: listReportItem[i].AgeDay,
                        reportID: listReportItem[i].ReportID,
                        sampleID: listReportItem[i].SampleId,
                        ApplicationData.FC1,
                        listReportItem[i].TrustID,
                        this.printType);
                }
                // With PrintCount zero or less the inner loop adds no path, yet the item is not
                // put in listErrorItem, so it is still logged as printed.
                if (result.Result.IsNotBlank())
                {
                    for (int j = 0; j < listReportItem[i].PrintCount; j++)
                    {
                        listReportFile.Add(result.Result);
                    }
                }
                else
                    listErrorItem.Add(listReportItem[i]);

                // Error is checked separately from Result, so an item can both add a file and log
                // an error message.
                if (result.Error.IsNotBlank())
                {
                    ZrLog4Net.File.WriteLine(string.Format("{0}/{1}生成 {2}:{3} {4}", i, listReportItem.Count, this.printType, listReportItem[i].SampleId, result.Error));
                }
                bw.ReportProgress(i + 1);
            }

        }
        private void tsbExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tsmi打印设置_Click(object sender, EventArgs e)
        {
            // The dialog is opened for printName; when MyShowDialog returns true, printer is
            // rebuilt with the same name and method before the next print.
            FormSet formSet = new FormSet(printName);
            if (formSet.MyShowDialog())
            {
                printer = new ZrPrinter.Print(printName, ZrApplicationMap.ApplicationData.PdfPrintMethod);
            }
        }

        #endregion

        private void FormOtherPrint_FormClosed(object sender, FormClosedEventArgs e)
        {
            ZrLog4Net.File.WriteLine("FenmeFen.FormOtherPrint " + this.Handle + ": Closed.");
            // tLogThread is created together with tLog, so one null check covers both; stopping
            // them ends the heartbeat log lines.
            if(tLog != null)
            {
                tLog.Enabled = false;
                tLog.Dispose();
                tLogThread.Enabled = false;
                tLogThread.Dispose();
            }
            if(bw != null)
            {
                bw.Dispose();
            }
            // Releases the preview plugin that processIPreviewPdf created.
            if (iPreviewPdf != null)
            {
                iPreviewPdf.Dispose();
            }
            GC.Collect();
        }
    }
}
