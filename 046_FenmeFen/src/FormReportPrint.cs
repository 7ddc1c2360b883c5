/*
 * Shows a preview-and-print window for a list of report items. A tree on the left lists the items,
 * the toolbar buttons pick which kind of PDF to show (report, sample report, cover, record table
 * or flow card), and a PDF preview plug-in loaded at Shown fills the right pane. Selecting a node
 * or a kind calls getSampleFile, which builds a cache key, fetches or generates the item's PDFs
 * and merges several into one file. Printing runs getSampleFile for every item on a
 * BackgroundWorker, sends the collected files to the configured printer and, for reports, records
 * the print state of the items that produced a file. The checked toolbar button is the shared
 * state that decides both the file kind and the printer settings name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Timers;
using System.Windows.Forms;
using prireRen.PreviewPdf;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.SystemInfo.bratalinEnum;
using BRARITOR.Model;
using BRARITOR.Model.Enums;
using BRARITOR.Report;
using ZrApplicationMap;
using ZrLog4Net;
using ZrPrinter;
using FenmeFen.Report;
using ZrReportCommon;
using ZrResources.Properties;
using ZrSystemSet;
using ZrUserFormBase;
using static BRARITOR.SystemExtendFunction.Extend;

namespace FenmeFen
{
    public partial class FormReportPrint : FormEditBase
    {
        /// <summary>
        /// Takes the items to list, a flag, and a print target whose name is passed on whenever
        /// print state is recorded.
        /// </summary>
        public FormReportPrint(List<ReportItem> listReportItem, bool isPack, PrintTargetEnum printTarget)
		{
			InitializeComponent();

            pdfTool = new PdfTool();
            cacheFilePath = new Dictionary<string, string>();

            // The flow-card caption comes from FC1 configuration and falls back to 流转卡; it is
            // shown on btnFlowCard and also passed to flow-card generation.
            flowCardSynonyms = GetValue.Get(ZrSystemSet.ConfigKey.MFC_FC1SystemName, "流转卡", null, ZrApplicationMap.ApplicationData.FC1);

            _listReportItem = listReportItem;
            _isPack = isPack;

            _printTarget = printTarget;

            // The caption must be set before the dictionary below is built, because
            // dictPrinterName is keyed by button text and getNowSelectedPrinterName looks it up by
            // the current text; a configured caption equal to another button's text makes the
            // initializer throw ArgumentException on the duplicate key.
            this.btnFlowCard.Text = flowCardSynonyms;
            dictPrinterName = new Dictionary<string, string>()
            {
                {this.btnReport.Text, "报告打印"},
                {this.btnCover.Text, "封面打印"},
                {this.btnRecord.Text, "记录表打印"},
                {this.btnFlowCard.Text, "流转卡打印"}
            };

            // Plug-in loading and tree filling wait for Shown, so the window handle already exists
            // when it is captured there.
            this.Shown += FormReportPrint_Shown;
        }

        private static bool _isPack;
        private List<ReportItem> _listReportItem = null;

        private PrintTargetEnum _printTarget;
        private readonly PdfTool pdfTool;
        private Print printer;

        private readonly string flowCardSynonyms;

        /// <summary>
        /// Item whose files are shown in the preview; set by loadTreeNode and tv_AfterSelect.
        /// </summary>
        private ReportItem currentSelect;
        private BllQueryReport bllQueryReport = new BllQueryReport(QueryTypeEnum.MFC_ReportPrintNo.ToString());
        private FormWaiting formWaiting = new FormWaiting();
        private List<string> listReportFile = new List<string>();
        /// <summary>
        /// Filled by bw_DoWork with a single entry, the printer settings name mapped to every file
        /// path that was produced; this is what printer.StartPrint receives.
        /// </summary>
        private Dictionary<string, List<string>> dicReportFile = new Dictionary<string, List<string>>();
        /// <summary>
        /// Items whose file lookup failed, with their error text; they are listed after printing
        /// and left out of the automatic print-state update.
        /// </summary>
        private Dictionary<ReportItem, string> dicErrorItem = new Dictionary<ReportItem, string>();
        private readonly Dictionary<string, string> dictPrinterName;
        /// <summary>
        /// Maps the key built in getSampleFile to the final PDF path for the life of the form, so
        /// reselecting an item, or printing after previewing, reuses files instead of producing
        /// them again.
        /// </summary>
        private Dictionary<string, string> cacheFilePath;

        private IntPtr handle;
        private IPreviewPdf iPreviewPdf;
        /// <summary>
        /// Created on the first print; it writes a log line every 2 seconds until the form closes.
        /// </summary>
        private System.Timers.Timer tLogThread = null;
        /// <summary>
        /// Set only after a successful manual mark; it then disables the mark button and the
        /// automatic state update after a report print.
        /// </summary>
        private bool isSignPrinted = false;
        private BackgroundWorker bw;

        #region 初始化PDF插件

        /// <summary>
        /// 加载预览pdf控件
        /// </summary>
        private void processIPreviewPdf()
        {
            // The plug-in is the configured assembly name resolved against the startup directory.
            var pfn = System.IO.Path.Combine(ApplicationData.StartupPath, UserConfig.PdfPreviewAssembly);
            if (System.IO.File.Exists(pfn))
            {
                Assembly assembly = Assembly.LoadFile(pfn);
                
                // The first type that implements IPreviewPdf and yields an instance is used;
                // Activator needs it to have a public parameterless constructor.
                foreach (Type type in assembly.GetTypes())
                {
                    if (type.GetInterfaces().Contains(typeof(IPreviewPdf)))
                    {
                        iPreviewPdf = Activator.CreateInstance(type) as IPreviewPdf;
                        if (iPreviewPdf != null)
                        {
                            //控件加载至Panel
                            Control control = iPreviewPdf.GetControl();
                            splitContainer1.Panel2.Controls.Add(control);
                            control.Parent = splitContainer1.Panel2;
                            control.Dock = DockStyle.Fill;

                            //隐藏插件工具条
                            if (ApplicationData.IsReportPreviewHideButtonsSP) iPreviewPdf.SetControl(new string[] { "0", "0" });

                            return;
                        }
                    }
                }
            }      
            // Reached when the file is missing or no type produced an instance; the exception
            // leaves the Shown handler before the tree is loaded.
            throw new Exception("pdf预览插件 不存在或者有误。");
        }

        #endregion

        #region 窗体

        private void FormReportPrint_Shown(object sender, EventArgs e)
        {
            // Kept in a field for the Loading indicator and the log lines.
            this.handle = this.Handle;

            btnSignPrinted.Image = Icon16.biaoji;
            btnPrintSet.Image = Icon16.shezhi;

            // Each optional kind button is shown only when its FC1 configuration flag is set;
            // btnReport is always visible.
            this.btnSampleReport.Visible = GetValue.GetBool(ConfigKey.MFC_PrintPreSampleReportShow, null, ApplicationData.FC1);
            this.btnCover.Visible = GetValue.GetBool(ConfigKey.MFC_PrintPreCoverShow, null, ApplicationData.FC1);
            this.btnRecord.Visible = GetValue.GetBool(ConfigKey.MFC_PrintPreRecordShow, null, ApplicationData.FC1);
            this.btnFlowCard.Visible = GetValue.GetBool(ConfigKey.MFC_PrintPreFlowShow, null, ApplicationData.FC1);

            //加载pdf预览插件
            processIPreviewPdf();

            //加载报告节点
            loadTreeNode();
        }

        private void loadTreeNode()
        {
            this.tv.Nodes.Clear();
            this.tv.HideSelection = false;
            // A null list leaves the tree empty.
            if (_listReportItem == null) return;

            foreach (var listReportItem in _listReportItem)
            {
                TreeNode node = new TreeNode();
                node.Tag = listReportItem;

                // Node text is the ReportID, plus a space and the AgeDay when that is not empty,
                // e.g. ReportID "R1" and AgeDay "7" give "R1 7".
                node.Text = listReportItem.ReportID + (!string.IsNullOrEmpty(listReportItem.AgeDay) ? " " + listReportItem.AgeDay : "");

                tv.Nodes.Add(node);
            }

            //默认展开所有节点
            tv.ExpandAll();

            // The first item becomes the current one, but no node is selected and nothing is
            // previewed until a node or a kind button is clicked.
            currentSelect = _listReportItem[0];
        }
        #endregion

        private void tv_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only nodes tagged with a ReportItem change the preview.
            if (tv.SelectedNode == null) return;
            if (tv.SelectedNode.Tag == null) return;
            if (!(tv.SelectedNode.Tag is ReportItem)) return;

            ReportItem item = tv.SelectedNode.Tag as ReportItem;

            currentSelect = item;

            showReport();
        }

        /// <summary>
        /// Also called from btnReport_Click after the kind changes, so the preview follows both the
        /// current item and the checked kind.
        /// </summary>
        private void showReport()
        {
            if (currentSelect == null) return;

            // 显示 window  pdf 预览插件
            var rsRe = getSampleFile(currentSelect, getNowSelected());
            if (rsRe.Error.IsBlank())
            {
                iPreviewPdf.LoadFile(rsRe.Result);
            }

            else MsgShow.MsgError(rsRe.Error, "系统消息");
        }

        #region 文件获取

        /// <summary>
        /// Checked buttons are tested in this order and the first one wins; with none checked the
        /// report kind is used.
        /// </summary>
        private BRARITOR.Model.Enums.SampleFileEnum getNowSelected()
        {
            if (btnReport.Checked)
                return SampleFileEnum.Report;

            else if (btnSampleReport.Checked)
                return SampleFileEnum.SampleReport;

            else if (btnRecord.Checked)
                return SampleFileEnum.Record;

            else if (btnCover.Checked)
                return SampleFileEnum.Cover;

            else if (btnFlowCard.Checked)
                return SampleFileEnum.FlowCard;

            else return SampleFileEnum.Report;
        }

        #endregion

        #region 打印控制

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            if (!MsgShow.ShowComfirm("确定打印文件么？"))
                return;

            string printerParams = getNowSelectedPrinterName();
            if (string.IsNullOrEmpty(printerParams))
            {
                MsgShow.MsgWarm("未知打印类型。", "系统消息");
                return;
            }

            // A new Print is built on every print, so settings saved through btnPrintSet are read
            // again; a copy count of zero stops here before any file work.
            printer = new Print(printerParams, ApplicationData.PdfPrintMethod);
            if (printer.PrinterParams.ReportCount == 0)
            {
                MsgShow.MsgError("打印信息设置了打印份数为0。", "系统消息");
                return;
            }

            // The indicator is hidden as soon as RunWorkerAsync returns, which happens once the
            // worker starts, so it covers only the setup; per-item progress goes to formWaiting.
            Loading l = new Loading(this.handle);

            if (this.tLogThread == null)
            {
                this.tLogThread = new System.Timers.Timer(2000);
                this.tLogThread.Enabled = true;
                this.tLogThread.Elapsed += (s, e1) => File.WriteLine("FenmeFen.FormReportPrint Thread " + this.HandleTag + ":" + DateTime.Now.ToZrDateTimeAndSecond());
            }
            listReportFile = new List<string>();

            // A new worker per print: DoWork runs on a pool thread, while ProgressChanged and
            // RunWorkerCompleted are raised back on the UI thread.
            bw = new BackgroundWorker();
            bw.WorkerReportsProgress = true;
            bw.ProgressChanged += bw_ProgressChanged;
            bw.DoWork += bw_DoWork;
            bw.RunWorkerCompleted += bw_RunWorkerCompleted;
            bw.RunWorkerAsync();

            l.HideLoading();
        }

        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Passes the reported value plus one, with the item count as the total.
            formWaiting.SetProcess(e.ProgressPercentage + 1, _listReportItem.Count);
        }

        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On a worker exception the error and its inner exception are logged and shown, and
            // nothing is printed.
            if (e.Error != null)
            {

                File.WriteLine(e.Error.ToString());
                if (e.Error.InnerException != null)
                    File.WriteLine(e.Error.InnerException.ToString());

                MsgShow.MsgError(e.Error.ToString(), "系统消息");
                return;
            }

            formWaiting.Close();

            if (dicReportFile.NotHasItem())
            {
                MsgShow.MsgWarm("没有报告文件列表。", "系统消息");
                return;
            }

            File.WriteLine("FenmeFen.FormReportPrint " + this.handle.ToString() + ": Print command send start.");

            printer.StartPrint(dicReportFile);

            File.WriteLine("FenmeFen.FormReportPrint " + this.handle.ToString() + ": Print command send complete.");

            // Failed items are listed one per line as "ReportID AgeDay：error".
            if (dicErrorItem.HasItem())
                MsgShow.MsgError(string.Join("\r\n", dicErrorItem.Select(x => x.Key.ReportID + " " + x.Key.AgeDay + "：" + x.Value)), "系统消息");

            // State is recorded only when the report kind was printed and the items were not
            // already marked by hand; items in dicErrorItem are skipped, and the four lists stay
            // parallel, index i in each belonging to the same item.
            if (btnReport.Checked && !isSignPrinted)
            {
                List<string> listReportID = new List<string>();
                List<string> listAgeDay = new List<string>();
                List<string> listZrCode = new List<string>();
                List<string> listTrustID = new List<string>();
                for (int i = 0; i < _listReportItem.Count; i++)
                {
                    if (dicErrorItem.ContainsKey(_listReportItem[i])) continue;
                    listReportID.Add(_listReportItem[i].ReportID);
                    listAgeDay.Add(_listReportItem[i].AgeDay);
                    listZrCode.Add(_listReportItem[i].ZrCode);
                    listTrustID.Add(_listReportItem[i].TrustID);
                }
                bllQueryReport.UpdatePrintReportState(listReportID, listAgeDay, listZrCode, listTrustID, ApplicationData.FC1,
                    ApplicationData.CurrentUserCode, ApplicationData.CurrentUserName, _printTarget.ToString());
            }
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // The kind is read once, so every item in this run uses the same kind.
            BRARITOR.Model.Enums.SampleFileEnum nowSelect = getNowSelected();

            // Both collections are replaced per run, so results of an earlier print do not carry
            // over.
            dicReportFile = new Dictionary<string, List<string>>();
            dicErrorItem = new Dictionary<ReportItem, string>();
            List<string> lsit = new List<string>();
            for (int i = 0; i < _listReportItem.Count; i++)
            {
                var rs = getSampleFile(_listReportItem[i], nowSelect);

                // A non-empty path joins the print list; otherwise the item's error is kept, and a
                // repeated item overwrites its earlier entry.
                if (!string.IsNullOrEmpty(rs.Result))
                    lsit.Add(rs.Result);
                else
                    dicErrorItem[_listReportItem[i]] = rs.Error;
                bw.ReportProgress(i + 1);
            }

            // All files go under one key, the printer settings name for the current kind.
            dicReportFile.Add(getNowSelectedPrinterName(), lsit);
        }


        /// <summary>
        /// Maps the checked kind to a printer settings name through dictPrinterName; the sample
        /// report kind uses the report entry, and with none checked it returns null, which both
        /// callers reject as an unknown print type.
        /// </summary>
        private string getNowSelectedPrinterName()
        {
            if (btnReport.Checked)
            {
                return dictPrinterName[btnReport.Text];
            }
            else if (btnSampleReport.Checked)
            {
                return dictPrinterName[btnReport.Text];
            }
            else if (btnCover.Checked)
            {
                return dictPrinterName[btnCover.Text];
            }
            else if (btnRecord.Checked)
            {
                return dictPrinterName[btnRecord.Text];
            }
            else if (btnFlowCard.Checked)
            {
                return dictPrinterName[btnFlowCard.Text];
            }
            else
            {
                return null;
            }
        }

        private BRARITOR.Model.BaseResult getSampleFile(ReportItem item, BRARITOR.Model.Enums.SampleFileEnum sf)
        {
            string pdfFileName = null;
            if (sf == BRARITOR.Model.Enums.SampleFileEnum.Report)//打印报告
            {
                // Cache key, e.g. ZrCode "Z", ReportID "R1" and AgeDay "7" give "ZR17Report".
                pdfFileName = $"{item.ZrCode}{item.ReportID}{item.AgeDay}Report";

            }
            else if (sf == BRARITOR.Model.Enums.SampleFileEnum.SampleReport)//打印样品报告
            {
                // Sample ids are joined with no separator, e.g. SampleIds "S1","S2" with the
                // values above give "ZS1S27SampleReport".
                pdfFileName = $"{item.ZrCode}{string.Join("", item.SampleIds)}{item.AgeDay}SampleReport";

            }
            else if (sf == BRARITOR.Model.Enums.SampleFileEnum.Record)//打印记录表
            {
                bool isAgeDay = false;
                if (ApplicationData.DictSampleFileConfig.ContainsKey(sf.ToString()))
                {
                    // The age day joins the record key only when the Record entry in the
                    // sample-file config says IsAgeDay; without an entry it is left out.
                    isAgeDay = ApplicationData.DictSampleFileConfig[sf.ToString()].IsAgeDay;
                }

                pdfFileName = $"{item.ZrCode}{string.Join("", item.SampleIds)}{(isAgeDay ? item.AgeDay : null)}Record";
            }
            else if (sf == BRARITOR.Model.Enums.SampleFileEnum.Cover)//生成封面pdf
            {
                // The cover key has no AgeDay, so items differing only by age day share one cover
                // file.
                pdfFileName = $"{item.ZrCode}{item.ReportID}Cover";
            }
            else if (sf == BRARITOR.Model.Enums.SampleFileEnum.FlowCard)//生成流转卡pdf
            {
                // The flow-card key has neither ReportID nor AgeDay, so it is shared by every item
                // with the same code and samples.
                pdfFileName = $"{item.ZrCode}{string.Join("", item.SampleIds)}FlowCard";
            }

            //处理缓存 减少循环 创建
            if (cacheFilePath.ContainsKey(pdfFileName))
                return BaseResultInstance.Ok(cacheFilePath[pdfFileName]);

            // Paths found or generated for this item; zero, one or several.
            List<string> lis = new List<string>();
            if (sf == BRARITOR.Model.Enums.SampleFileEnum.Report)//打印报告
            {
                //查找已生成报告
                Loading l = new Loading(this.handle);

                // Only looks up an already generated report PDF; nothing is created here.
                var rsRe = Get.ByReportIDPdf( item.ZrCode, item.AgeDay, item.ReportID, SampleFileEnum.Report.ToString(), ApplicationData.FC1);
                if (!string.IsNullOrEmpty(rsRe))
                    lis.Add(rsRe);
                l.HideLoading();
            }
            else if (sf == BRARITOR.Model.Enums.SampleFileEnum.SampleReport)//打印样品报告
            {
                foreach (var s in item.SampleIds)
                {
                    // One existing report PDF per sample id, looked up with the Report kind name;
                    // samples without one are skipped.
                    var rsRe = Get.BySampleIDPdf(item.ZrCode, item.AgeDay, s, SampleFileEnum.Report.ToString(), ApplicationData.FC1);
                    if (!string.IsNullOrEmpty(rsRe))
                        lis.Add(rsRe);
                }
            }
            else if (sf == BRARITOR.Model.Enums.SampleFileEnum.Record)//打印记录表
            {
                //循环所有样品 生成记录表
                foreach (var s in item.SampleIds)
                {
                    {
                        // A record table is generated per sample, passing the record button
                        // caption.
                        var t = BRARITOR.Report.Create.BySampleID( item.ZrCode, s, item.AgeDay, ApplicationData.FC1, this.btnRecord.Text);
                        if (!string.IsNullOrEmpty(t.Result))
                            lis.Add(t.Result);
                    }
                }
            }
            else if (sf == BRARITOR.Model.Enums.SampleFileEnum.Cover)//生成封面pdf
            {
                {
                    // One cover is generated per item by trust id, with the enum name as the kind.
                    var t = BRARITOR.Report.Create.ByTrustID( item.ZrCode, item.AgeDay,item.ReportID, item.SampleId, ApplicationData.FC1, item.TrustID, SampleFileEnum.Cover.ToString());
                    if (!string.IsNullOrEmpty(t.Result))
                        lis.Add(t.Result);
                }
            }
            else if (sf == BRARITOR.Model.Enums.SampleFileEnum.FlowCard)//生成流转卡pdf
            {

                {
                    // Same call as the cover, but with the configured flow-card caption as the
                    // kind.
                    var t = BRARITOR.Report.Create.ByTrustID( item.ZrCode, item.AgeDay,item.ReportID, item.SampleId, ApplicationData.FC1, item.TrustID, this.btnFlowCard.Text);
                    if (!string.IsNullOrEmpty(t.Result))
                        lis.Add(t.Result);
                }
            }

            #region 合并打印

            // An item with no files yields an error result. In bw_DoWork that item is skipped, so
            // a print can cover fewer items than the tree lists; the user is told and it is not
            // marked as printed.
            if (lis.Count == 0) 
                return BaseResultInstance.Error("没有" + sf.ToString() + "文件。");

            // With one file its path is used as is and err stays null; with several they are
            // merged into a new path, and MergePdf's return value is taken as error text.
            string infileName = lis[0];//合并后的文件名称
            string err = null;
            if (lis.Count > 1)
            {
                infileName = ReportTool.GetNewPdfFilePath(null);
                err = pdfTool.MergePdf(lis, infileName);
            }
            if (err.IsBlank())
            {
                // Only successful results are cached, so a failed item is looked up again next
                // time.
                cacheFilePath.Add(pdfFileName, infileName);
                return BaseResultInstance.Ok(infileName);
            }
            return BaseResultInstance.Error(err);

            #endregion
        }

        #endregion

        /// <summary>
        /// Shared by all five kind buttons and makes them act as a radio group: every check is
        /// cleared, all fonts go back to regular, the clicked button is checked and bolded, and the
        /// preview is reloaded for the current item.
        /// </summary>
        private void btnReport_Click(object sender, EventArgs e)
        {
            btnReport.Checked = false;
            btnSampleReport.Checked = false;
            btnRecord.Checked = false;
            btnCover.Checked = false;
            btnFlowCard.Checked = false;

            // One regular font, built from btnReport's family and size, is shared by all five
            // buttons.
            btnReport.Font = new Font(btnReport.Font.FontFamily, btnReport.Font.Size);
            btnSampleReport.Font = btnReport.Font;
            btnRecord.Font = btnReport.Font;
            btnCover.Font = btnReport.Font;
            btnFlowCard.Font = btnReport.Font;

            ToolStripButton c = sender as ToolStripButton;
            c.Checked = true;
            c.Font = new Font(c.Font.FontFamily, c.Font.Size, FontStyle.Bold);

            this.showReport();
        }

        private void btnSignPrinted_Click(object sender, EventArgs e)
        {
            if (isSignPrinted) return;

            if (!MsgShow.ShowComfirm("标记为已打印"))
                return;

            List<string> listReportID = new List<string>();
            List<string> listAgeDay = new List<string>();
            List<string> listZrCode = new List<string>();
            List<string> listTrustID = new List<string>();
            // Unlike the update after printing, every item is included, also those whose file
            // failed.
            for (int i = 0; i < _listReportItem.Count; i++)
            {
                listReportID.Add(_listReportItem[i].ReportID);
                listAgeDay.Add(_listReportItem[i].AgeDay);
                listZrCode.Add(_listReportItem[i].ZrCode);
                listTrustID.Add(_listReportItem[i].TrustID);
            }
            if (bllQueryReport.UpdatePrintReportState(listReportID, listAgeDay, listZrCode, listTrustID, ApplicationData.FC1,
                ApplicationData.CurrentUserCode, ApplicationData.CurrentUserName, _printTarget.ToString()))
            {
                isSignPrinted = true;

                MsgTips.Show("操作成功.", 2, ContentAlignment.MiddleCenter, 300);
            }

            else MsgShow.ShowOperationFail();
        }

        private void FormReportPrint_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops and disposes the log timer, the last worker and the plug-in when the window
            // closes.
            File.WriteLine("FenmeFen.FormOtherPrint " + this.handle.ToString() + ": Closed.");

            if (this.tLogThread != null)
            {
                this.tLogThread.Enabled = false;
                this.tLogThread.Dispose();
            }

            if (bw != null)
            {
                bw.Dispose();
            }
            if (!(iPreviewPdf is null))
                iPreviewPdf.Dispose();

            GC.Collect();

        }

        /// <summary>
        /// Opens the printer settings dialog for the current kind's settings name and rebuilds
        /// printer when the dialog is confirmed.
        /// </summary>
        private void btnPrintSet_Click(object sender, EventArgs e)
        {
            string printerParams = getNowSelectedPrinterName();

            if (string.IsNullOrEmpty(printerParams))
            {
                MsgShow.MsgWarm("未知打印类型。", "系统消息");
                return;
            }

            FormSet form = new FormSet(printerParams);

            if (form.MyShowDialog())
            {
                printer = new Print(printerParams, ApplicationData.PdfPrintMethod);
            }
        }
    }
}
