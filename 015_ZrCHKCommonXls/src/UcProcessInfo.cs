/*
 * Shows a sample's test data in one or two spreadsheet views built from Excel templates: a report,
 * and a record sheet when records are enabled for the code. Initialization reads the record
 * setting, builds the helper and controls, and loads samples, bookmarks and sample count. It then
 * builds files fresh from templates when every sample row is flagged for auto-save, and otherwise
 * reloads the stored files. Each load runs loadFileToSpread (prune and copy sheets), loadSheetUI
 * (lock cells, lists, notes) and loadSampleDataToSpread, in that order. Host value changes flow
 * into the sheets, and SaveSqlAddition builds the save statements for both views.
 */
using Aspose.Cells;
using ZrCHKFormBase;
using BRARITOR.Base;
using BRARITOR.SystemExtendFunction;
using BRARITOR.Model;
using BRARITOR.Model.ReportTemplate;
using BRARITOR.Sample.BLL;
using BRARITOR.Sample.Extend;
using ZrApplicationMap;

using ZrCommon.F11;
using ZrCHKCommonFrom;
using ZrDbHelper;
using ZrLog4Net;
using ZrReport;
using ZrReportCommon;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using ZrXlsControl;
using BRARITOR.Base.CommonFunctions;
using System.Data;
using System.IO;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.Common;

using ZrUserFormBase;
using ZrCHKCommonXls.BLL;

namespace ZrCHKCommonXls
{
	public partial class UcProcessInfo : CHKProessFormBase
	{
        /// <summary>
        /// Used only during initialization, to fetch every sample row for this code and trust into
        /// allSampleData.
        /// </summary>
        private  ZrCHKCommonFrom.BllCheckClassData _bllCheckClassData = new BllCheckClassData();
        /// <summary>
        /// Report spreadsheet; created in init() and present on every path after it.
        /// </summary>
        private  ZrXlsControl.UCExcel ucExcelReport;
        /// <summary>
        /// Record spreadsheet; created only when isOpenRecord is true and otherwise stays null, so
        /// each record-side call is guarded by isOpenRecord.
        /// </summary>
        private ZrXlsControl.UCExcel ucExcelRecord;

        /// <summary>
        /// Row of the current SampleID in allSampleData, or 0 when no row matches; passed to every
        /// data and value push so the sheets show this sample.
        /// </summary>
        private int currentDataIndex = 0;

        readonly BllReportXls BllReportXls = new BllReportXls();
        private CommonBookmark CommonBookmark = new CommonBookmark(ApplicationData.FC1);
        private BookmarkGetValue BookmarkGetValue; 
        /// <summary>
        /// Created in AllDataInitialAddtionAfterOverride; every handler that calls it relies on
        /// initialization having run first.
        /// </summary>
        BllProcessUI bllProcessUI = null; 
        /// <summary>
        /// 所有实验室数据
        /// </summary>
        private DataTable allSampleData;


        /// <summary>
        /// 报告书签
        /// </summary>
        private DataTable reportBookmark;

        /// <summary>
        /// 是否新增报告
        /// </summary>
        private bool isNeedAddReport = false;
        /// <summary>
        /// Record-side counterpart of isNeedAddReport. Both flags go to getSaveSqlAddition and are
        /// set true on an auto-save first load or when no stored file exists for the current age
        /// day.
        /// </summary>
        private bool isNeedAddRecord = false;

        /// <summary>
        /// 样品数量
        /// </summary>
        private int sampleCount;
        /// <summary>
        /// For outer trials the sample count comes from the quantity control or the Qty column
        /// instead of the number of sample rows.
        /// </summary>
        private bool isOuter = false; 
        /// <summary>
        /// Read once during initialization before init() runs, because init() uses it to decide
        /// whether the record tab is built or removed.
        /// </summary>
        private bool isOpenRecord = false;
         
        /// <summary>
        /// F11 dropdown lists cached by field name; filled on first request and replaced when a
        /// reset is asked for.
        /// </summary>
        private Dictionary<string, List<string>> dicF11Value = new Dictionary<string, List<string>>();
        /// <summary>
        /// Every spreadsheet cell bound to a field's dropdown, so an F11 dictionary edit can
        /// rebuild all of them together.
        /// </summary>
        private Dictionary<string, List<FarPoint.Win.Spread.Cell>> dicF11Control = new Dictionary<string, List<FarPoint.Win.Spread.Cell>>();
        /// <summary>
        /// Latest UI values pushed by the host through NoticeValueChange.
        /// </summary>
        private Dictionary<string, string> dicUIValue = new Dictionary<string, string>();
        /// <summary>
        /// Check parameter values, from loadCheckParameter or NoticeParamValueChange.
        /// </summary>
        private Dictionary<string, string> dicParamValue = new Dictionary<string, string>();
        /// <summary>
        /// Merge of the UI and parameter dictionaries, rebuilt whenever either of them changes.
        /// </summary>
        private Dictionary<string, string> dicAllUIValue= new Dictionary<string, string>();
        //自动化设备影响公式
        public string AutoMachineFileModelGuid;
        /// <summary>
        /// Notes captured from the report sheets each time sheet UI is loaded; resetNote writes
        /// them back.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> dicNoteReport = new Dictionary<string, Dictionary<string, string>>();
        /// <summary>
        /// Record-sheet notes captured in the same way, only when records are enabled.
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> dicNoteRecord = new Dictionary<string, Dictionary<string, string>>();
        /// <summary>
        /// Cell format rules loaded once per code and record mode and handed to the helper and to
        /// each data load.
        /// </summary>
        private Dictionary<string, List<CellFormatItem>> dicCellFormat = new Dictionary<string, List<CellFormatItem>>();
        
        /// <summary>
        /// Report file currently shown; null when nothing loaded or after an import, which makes
        /// the max row and column counts fall back to 0 and the saved model guid empty.
        /// </summary>
        private ReportXlsFileInfo currentReportXlsFileInfo;
        private ReportXlsFileInfo currentRecordXlsFileInfo;

        /// <summary>
        /// Set only by setAttachedSheet; while false, every processAttachedSheet overload returns
        /// at once.
        /// </summary>
        private bool isTemplateCHKAttachedProcess = false;
        private AttachedSheet.AttachedSheetBase attachedSheet;

        /// <summary>
        /// Times the two initialization phases for debug output only.
        /// </summary>
        System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();

        public UcProcessInfo()
		{ 
			InitializeComponent();
            // Tab switching is wired here; the designer code does not subscribe this event.
            this.tabControl1.SelectedIndexChanged += new EventHandler(this.TabControl1_SelectedIndexChanged);
		}

        /// <summary>
        /// With records enabled, moving to the report tab copies record values into the report for
        /// the current sample, so the report reflects edits made on the record tab. Moving to the
        /// record tab does nothing.
        /// </summary>
        private void TabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.isOpenRecord)
            { 
                if (this.tabControl1.SelectedTab == this.tpReport)
                {
                    bllProcessUI.getDataFromRecord(ucExcelRecord, ucExcelReport, dicUIValue, currentDataIndex);
                }
            }
        }


		/// <summary>
		/// Builds the spreadsheet controls, so it must run after isOpenRecord is set. With records
		/// disabled the record tab is removed and only the report remains.
		/// </summary>
		private void init()
		{
            if (this.isOpenRecord)
            {
                ucExcelRecord = new UCExcel();
                ucExcelRecord.Dock = System.Windows.Forms.DockStyle.Fill;
                panelRecord.Controls.Add(ucExcelRecord);
                //添加F11选中下拉框数据源
                ucExcelRecord.FpSpread1.KeyDown += new KeyEventHandler(FpSpread1_KeyDown);
            }
            else
            {
                tabControl1.TabPages.Remove(tpRecord);
            }

            // The report view is built on every path, records enabled or not.
            ucExcelReport = new UCExcel();
            ucExcelReport.Dock = System.Windows.Forms.DockStyle.Fill;
            panelReport.Controls.Add(ucExcelReport);

            //添加F11选中下拉框数据源
            ucExcelReport.FpSpread1.KeyDown += new KeyEventHandler(FpSpread1_KeyDown);

            // When records are enabled the report's active sheet is protected, since its values
            // are filled from the record sheet.
            if (this.isOpenRecord)
            {
                //保护报告
                ucExcelReport.FpSpread1.ActiveSheet.Protect = true;
            }

		}

        /// <summary>
        /// 初始化各项数据、加载、操作，在BaseCHKForm的AllDataInitial()方法里调用（注意调用顺序）
        /// 
        /// </summary>
        public override void AllDataInitialAddtionAfterOverride()
        {
            // Order matters here: the record flag must be known before the helper and init(),
            // allSampleData and isOuter before getSampleCount, and the sample index before any
            // file load.
            setAttachedSheet();

            this.isOpenRecord = BRARITOR.Sample.Extend.Extend.IsOpenRecord(ZrCode, ApplicationData.FC1);
            dicCellFormat = BllReportXls.GetCellFormat(ZrCode, this.isOpenRecord);
            this.CurrentItem = BRARITOR.Sample.Extend.Extend.CKName(ZrCode, ApplicationData.FC1);

            bllProcessUI = new BllProcessUI(TrustID, ZrCode, SampleCode, NowAgeDay, this.dicCellFormat);
            this.init();

            watch.Restart();

            BookmarkGetValue = new ZrReport.BookmarkGetValue(ZrCode, ApplicationData.FC1);

            allSampleData = _bllCheckClassData.GetSampleData(ZrCode, TrustID, ApplicationData.FC1,  true);

            this.isOuter = BRARITOR.Sample.Extend.Extend.IsOuterTrial(ZrCode, ApplicationData.FC1);

            this.getSampleCount();

            reportBookmark = ZrReportCurrency.BllReportData.GetTagCurrency(ApplicationData.FC1);
            // Without bookmark configuration the loading indicator is closed, an error is shown
            // and no template is loaded, leaving the spreadsheets empty.
            if (reportBookmark.NotHasRows())
            {
                Loading.KillLoading(); 
                MsgShow.MsgError("书签没有配置，请先处理。", "系统消息");
                return;
            }

            // The same column mapping is applied to the full sample table and to the current
            // sample's table.
            BRARITOR.Sample.Extend.Extend.ProcessCommonCKColumnMapper(ZrCode, ApplicationData.FC1, allSampleData, false);
            BRARITOR.Sample.Extend.Extend.ProcessCommonCKColumnMapper(ZrCode, ApplicationData.FC1, CurrentSampleIDData, false);

            // Finds the current sample's row; currentDataIndex stays 0 when none matches.
            for (int i = 0; i < allSampleData.Rows.Count; i++)
            {
                if (SampleID == allSampleData.Rows[i]["SampleID"].ObjectToString())
                {
                    this.currentDataIndex = i;
                    break;
                }
            }

            //是否自动保存 ， 自动保存则每次根据样品重新获取模板
            bool isAutoSave = true;
            // Auto-save holds only when every row's SaveTime is "1"; an empty table leaves it
            // true. Example: rows with "1", "1", "0" set it false, so stored files are reloaded
            // instead.
            for (int i = 0; i < allSampleData.Rows.Count; i++)
            {
                if (allSampleData.Rows[i]["SaveTime"].ToString() != "1")
                {
                    isAutoSave = false;
                }
            }

            this.watch.Stop();
            System.Diagnostics.Debug.WriteLine("耗时UcProcessInfo001:" + this.watch.ElapsedMilliseconds);
            this.watch.Restart();

            // Fresh build: parameters are loaded first so the value push at the end of
            // firstLoadFile sees them, and the record file is built before the report file.
            if (isAutoSave)
            {
                //第一次添加都会保存
                this.isNeedAddReport = true;
                this.isNeedAddRecord = true;

                this.loadCheckParameter();

                if (this.isOpenRecord)
                {
                    this.firstLoadFile(false);
                }
                this.firstLoadFile(true);
            }
            else
            {
                // Reload path: stored files are loaded without calling loadCheckParameter.
                if (this.isOpenRecord)
                {
                    this.reLoadFile(false);
                }
                this.reLoadFile(true);
            }

            this.watch.Stop();
            System.Diagnostics.Debug.WriteLine("耗时UcProcessInfo002:" + this.watch.ElapsedMilliseconds);
        }

        /// <summary>
        /// 保存值的额外写法
        /// 前置SQL先执行，比如更改路径
        /// </summary>
        public override BaseResult SaveSqlAddition(out List<string> SbSqlFront, out List<List<SqlParameter>> ListSqlParam)
        {
            UCExcel ucExcel = this.getUCExcel(true);
            var fileFullPath = ReportTool.GetNewExcelXlsxFilePath(); //得到文件存储全路径
            ucExcel.FpSpread1.SaveExcel(fileFullPath); //保存Excel文件         
            fileFullPath = ReportTool.GetNewExcelXlsxFilePath();
            ucExcel.FpSpread1.SaveExcel(fileFullPath, FarPoint.Excel.ExcelSaveFlags.NoFormulas);

            // Notes are restored before the save statements are built, so the written sheets carry
            // the captured template notes.
            this.resetNote();//写入前恢复批注

            // Record values are copied into the report before building statements, so the saved
            // report matches the record sheet.
            if (isOpenRecord)
            {
                bllProcessUI.getDataFromRecord(ucExcelRecord, ucExcelReport, dicUIValue, currentDataIndex);
            }

            var result = true;
            SbSqlFront = new List<string>();
            ListSqlParam = new List<List<SqlParameter>>(); 
            if (isOpenRecord)
            {
                // The record result is combined with the report call, so both outcomes decide
                // Ok or Error.
                result = bllProcessUI.getSaveSqlAddition(false, this.getUCExcel(false), ref SbSqlFront, ref ListSqlParam, currentRecordXlsFileInfo == null ? "" : currentRecordXlsFileInfo.ModelGuid, isNeedAddRecord);
            }
            // The report builder runs on every save because it is evaluated before result in the
            // && expression; the outcome is Ok only when both it and the record builder succeeded.
            result = bllProcessUI.getSaveSqlAddition(true, this.getUCExcel(true), ref SbSqlFront, ref ListSqlParam, currentReportXlsFileInfo == null ? "" : currentReportXlsFileInfo.ModelGuid, isNeedAddReport) && result;
            return result ? BaseResultInstance.Ok() : BaseResultInstance.Error("操作失败");
        }

        /// <summary>
        /// Stores the host's UI values, rebuilds the merged dictionary and pushes both to the
        /// record sheet, when enabled, then to the report.
        /// </summary>
        public override void NoticeValueChange(Dictionary<string, string> DicValue)
        {
            this.dicUIValue = DicValue;
            this.dicAllUIValue = BllReportXls.MergeDictionary(this.dicUIValue, this.dicParamValue);
            if (isOpenRecord)
            {
                bllProcessUI.ShowValueChange(currentDataIndex, dicUIValue, dicAllUIValue, this.getUCExcel(false));
            }

            bllProcessUI.ShowValueChange(currentDataIndex, dicUIValue, dicAllUIValue, this.getUCExcel(true));
        }
        /// <summary>
        /// Same as NoticeValueChange but for parameters; here the merged dictionary is passed in
        /// both value positions.
        /// </summary>
        public override void NoticeParamValueChange(Dictionary<string, string> DicValue)
        {
            this.dicParamValue = DicValue;
            this.dicAllUIValue = BllReportXls.MergeDictionary(this.dicUIValue, this.dicParamValue);
            if (isOpenRecord)
            {
                bllProcessUI.ShowValueChange(currentDataIndex, dicAllUIValue, dicAllUIValue, this.getUCExcel(false));
            }

            bllProcessUI.ShowValueChange(currentDataIndex, dicAllUIValue, dicAllUIValue, this.getUCExcel(true));
        }


        /// <summary>
        /// 加载报告文件
        /// </summary>
        /// <param name="isReport"></param>
        private void firstLoadFile(bool isReport)
        {
            //第一次，根据样品加载报告
            ReportXlsFileInfo reportXlsFileInfo = this.getNeedLoadFileBySampleData(isReport);
            // A null result means the template is missing or has no sheets; the error is shown and
            // the current file info and spreadsheet are left as they were.
            if (reportXlsFileInfo == null)
            {
                BRARITOR.Base.CommonFunctions.Loading.KillLoading();
                MsgShow.MsgError($"没有可获取的{(isReport ? "报告" : "记录表")}模板，请查看{(isReport ? "报告" : "记录表")}模板配置情况", "系统消息");
                return;
            }

            // The condition reduces to !isOpenRecord || !isReport: the automatic-machine model
            // guid follows the record template when records are enabled, otherwise the report
            // template.
            if (!isOpenRecord || (isOpenRecord && !isReport))
            {
                this.AutoMachineFileModelGuid = reportXlsFileInfo.ModelGuid;
            }

            if (isReport)
            {
                this.currentReportXlsFileInfo = reportXlsFileInfo;
            }
            else
            {
                this.currentRecordXlsFileInfo = reportXlsFileInfo;
            }

            // loadSheetUI reads the sheet Tags set by loadFileToSpread, and the data load and
            // value push need the cells prepared by it, so this order must stay.
            this.loadFileToSpread(isReport, reportXlsFileInfo);
            this.loadSheetUI(isReport);
            this.loadSampleDataToSpread(isReport);
            bllProcessUI.ShowValueChange(currentDataIndex, dicUIValue, dicAllUIValue, this.getUCExcel(isReport));

        }

        /// <summary>
        /// Loads the stored file for NowAgeDay; if none exists it falls back to the file of the age
        /// day just before it in AllAgeDay and sets the matching add flag. Example: ages 3, 7, 28
        /// with no file for 7 load the file for 3; when NowAgeDay is the first age the result stays
        /// null.
        /// </summary>
        private void reLoadFile(bool isReport)
        {
            ReportXlsFileInfo reportXlsFileInfo = BllReportXls.GetSampleReportFile(TrustID, NowAgeDay, ZrCode, isReport);
            if (reportXlsFileInfo == null)
            {
                if (this.AllAgeDay != null
                    && this.AllAgeDay.Count() > 0)
                {
                    var tempList = this.AllAgeDay.ToList();
                    for (int i = 0; i < tempList.Count; i++)
                    {
                        if (NowAgeDay == tempList[i])
                        {
                            if (i > 0)
                            {
                              reportXlsFileInfo = BllReportXls.GetSampleReportFile(TrustID, tempList[i- 1], ZrCode, isReport);

                              //如果点击后的阶段数据 没有所需的文件 需要创建新文件
                              if (isReport)
                              {
                                  isNeedAddReport = true;
                              }
                              else
                              {
                                  isNeedAddRecord = true;
                              }
                            } 
                        }
                    }
                }
            }

            // Same model guid rule as firstLoadFile, applied only when a file was found.
            if (!isOpenRecord || (isOpenRecord && !isReport))
            {
                if (reportXlsFileInfo != null )
                {
                    this.AutoMachineFileModelGuid = reportXlsFileInfo.ModelGuid;
                }
            }

            if (isReport)
            {
                this.currentReportXlsFileInfo = reportXlsFileInfo;
            }
            else
            {
                this.currentRecordXlsFileInfo = reportXlsFileInfo;
            }

            // When no file was found even after the fallback, an error is shown, the add flag is
            // set and the spreadsheet is not touched.
            if (isReport && currentReportXlsFileInfo == null)
            {
                MsgShow.MsgError("找不到相应的报告文件，请重新获取或者导入报告！", "系统消息");
                isNeedAddReport = true;
                return;
            }
            else if (!isReport && currentRecordXlsFileInfo == null)
            {
                MsgShow.MsgError("找不到相应的记录表文件，请重新获取或者导入记录表！", "系统消息");
                isNeedAddRecord = true;

                return;
            }

            // Unlike firstLoadFile, no value push follows the data load here.
            this.loadFileToSpread(isReport, reportXlsFileInfo);
            this.loadSheetUI(isReport);
            this.loadSampleDataToSpread(isReport);

        }


        /// <summary>
        /// Example: an outer trial whose quantity control reads "5" gives 5; without that control
        /// the first row's Qty is used; non-outer trials use the number of sample rows.
        /// </summary>
        private void getSampleCount()
        {
            if (this.isOuter)
            {
                var amountQtyCtrl = this.DictAllCustomCtrlItem.Values.Where(i => i.ControlName == "cmbAmountQty").FirstOrDefault();
                if (amountQtyCtrl != null)
                {
                    this.sampleCount = amountQtyCtrl.Ctrl.Text.ObjectToInt();
                }
                else
                {
                    this.sampleCount = System.Convert.ToInt32(this.CurrentSampleIDData.Rows[0]["Qty"]);
                }
            }
            else
            {
                this.sampleCount = this.allSampleData.Rows.Count;
            }
        }

        /// <summary>
        /// 加载UI（如不可编辑的单元格，下拉框内容等）
        /// </summary>
        /// <param name="isReport"></param>
        private void loadSheetUI(bool isReport)
        {
            // Sheets without a ReportSheetInfo Tag are skipped. A sheet is protected when it lists
            // cell items, so only the items marked editable below are unlocked.
            UCExcel ucExcel = isReport ? this.ucExcelReport : this.ucExcelRecord;
            for (int i = 0; i < ucExcel.FpSpread1.Sheets.Count; i++)
            {
                ReportSheetInfo reportSheetInfo = ucExcel.FpSpread1.Sheets[i].Tag as ReportSheetInfo;

                if (reportSheetInfo == null)
                {
                    continue;
                }

                if (reportSheetInfo.ListCellItem != null && reportSheetInfo.ListCellItem.Count > 0)
                {
                    ucExcel.FpSpread1.Sheets[i].Protect = true;
                }
                else
                {
                    ucExcel.FpSpread1.Sheets[i].Protect = false;
                }

                // If ListCellItem is null the loop runs over an empty list.
                foreach (CellItem cellItem in reportSheetInfo.ListCellItem ?? new List<CellItem>())
                {
                    if (!cellItem.IsReadOnly)
                    {
                        // Editable cells are unlocked and tagged with their CellItem; the F11
                        // handler relies on that Tag to find the field.
                        ucExcel.FpSpread1.Sheets[i].Cells[cellItem.RowIndex, cellItem.ColumnIndex].Locked = false;
                        ucExcel.FpSpread1.Sheets[i].Cells[cellItem.RowIndex, cellItem.ColumnIndex].Tag = cellItem;

                        //添加下列选项 枚举1固定值 2 模糊查询
                        if (cellItem.EnumType == 1 || cellItem.EnumType == 2)
                        {
                            // EnumType 2 asks for the shared list and EnumType 1 for the list
                            // bound to this code.
                            this.setF11DataSource(isReport, i, cellItem.RowIndex, cellItem.ColumnIndex, cellItem.FieldName, cellItem.EnumType == 2, true);
                        }

                        //添加下列正则限定
                       if (!string.IsNullOrEmpty(cellItem.ValidFormat))
                        {
                            RegularExpressionCellType regularExpressionCellType = new RegularExpressionCellType();
                            // "整数" allows digits only, including empty; "小数" needs a dot, so
                            // "12.5" and "12." pass but "12" does not. Any other text is used as
                            // the pattern itself.
                            if (cellItem.ValidFormat == "整数")
                            {
                                regularExpressionCellType.RegularExpression = @"^\d*$";
                            }
                            else if (cellItem.ValidFormat == "小数")
                            {
                                regularExpressionCellType.RegularExpression = @"^\d*\.\d*$";
                            }
                            else
                            {
                                regularExpressionCellType.RegularExpression = cellItem.ValidFormat;
                            }

                            ucExcel.FpSpread1.Sheets[i].Cells[cellItem.RowIndex, cellItem.ColumnIndex].CellType = regularExpressionCellType;
                        }
                    }
                    else
                    {

                        // Read-only cells are locked and shaded gray.
                        ucExcel.FpSpread1.Sheets[i].Cells[cellItem.RowIndex, cellItem.ColumnIndex].Locked = true;
                        ucExcel.FpSpread1.Sheets[i].Cells[cellItem.RowIndex, cellItem.ColumnIndex].BackColor = Color.LightGray;

                    }
                }
            }

            // Notes are captured for both spreadsheets on every call, whichever side was loaded,
            // so one load refreshes both snapshots.
            this.dicNoteReport = bllProcessUI.writeNote(this.getUCExcel(true));
            if (isOpenRecord)
            {
                this.dicNoteRecord = bllProcessUI.writeNote(this.getUCExcel(false));
            }

        }

       
        /// <summary>
        /// 第一次加载，根据样品获取相应报告文件
        /// </summary>
        /// <param name="isReport"></param>
        /// <returns></returns>
        private ReportXlsFileInfo getNeedLoadFileBySampleData(bool isReport)
        {
            // CopyCount is the sample count divided by samples per sheet, rounded up. Example: 7
            // samples at 3 per sheet give 2 + 1 = 3 copies; 6 samples give 2.
            ReportXlsFileInfo reportInfo = this.BllReportXls.GetReportXlsFile(this.SampleID, TrustID, this.NowAgeDay, ZrCode, isReport ? "报告" : "记录表");

            if ((reportInfo == null || reportInfo.ListSheet == null) || reportInfo.ListSheet.Count == 0)
            {
                return null;
            }

            List<ReportXlsFileInfo> listFile = new List<ReportXlsFileInfo>();

            for (int i = reportInfo.ListSheet.Count - 1; i >= 0; i--)
            {
                int copyCount = this.sampleCount / reportInfo.ListSheet[i].SampleCount + (sampleCount % reportInfo.ListSheet[i].SampleCount == 0 ? 0 : 1);
                reportInfo.ListSheet[i].CopyCount = copyCount;
            }

            return reportInfo;
        }

        /// <summary>
        /// 将模版文件载入Spread
        /// </summary>
        /// <param name="isReport"></param>
        /// <param name="reportInfo"></param>
        private void loadFileToSpread(bool isReport, ReportXlsFileInfo reportInfo)
        {
            // Rebuilds the workbook to fit the sample count, saves it to a new xlsx path, opens it
            // in the spreadsheet and tags each sheet with its ReportSheetInfo by position.
            if (reportInfo.FilePath == null)
            {
                MsgShow.MsgWarm("没有模版文件。", "系统消息");
                return;
            }

            List<ReportSheetInfo> listSheetInfo = new List<ReportSheetInfo>();

            try //处理按表格数量增加SheetPage的情况
            {
                Workbook book = new Workbook(reportInfo.FilePath);

                #region 删除Excel多余页

                // Runs backwards so removals do not shift indices still to visit. Hidden sheets
                // and sheets with no ListSheet entry are dropped; two entries with the same name
                // make SingleOrDefault throw, which the catch below reports.
                for (int i = book.Worksheets.Count - 1; i >= 0; i--)
                {
                    if (!book.Worksheets[i].IsVisible)
                    {
                        book.Worksheets.RemoveAt(i);
                        continue;
                    }

                    //找到数据库不存在该页面 进行删除
                    var tempSheetInfo = reportInfo.ListSheet.SingleOrDefault(p => p.SheetName == book.Worksheets[i].Name);
                    if (tempSheetInfo == null)
                    {
                        book.Worksheets.RemoveAt(i);
                    }
                }
                #endregion

                // Runs backwards so clones inserted after index i leave the lower, unvisited
                // entries in place. Example: CopyCount 3 keeps the original at SheetGuidIndex 0
                // and inserts clones 1 and 2 right after it.
                for (int i = reportInfo.ListSheet.Count - 1; i >= 0; i--)
                {
                    if (reportInfo.ListSheet[i].CopyCount > 1)
                    {
                        reportInfo.ListSheet[i].SheetGuidIndex = 0;
                        for (int j = 0; j < reportInfo.ListSheet[i].CopyCount - 1; j++)
                        {
                            ReportSheetInfo reportSheetInfoNew = (ReportSheetInfo)reportInfo.ListSheet[i].Clone();
                            reportSheetInfoNew.SheetGuidIndex = j + 1;
                            reportSheetInfoNew.IsCopy = true;
                            reportInfo.ListSheet.Insert(i + 1 + j, reportSheetInfoNew);
                        }
                    }
                }

                // Assigns final positions in list order; a multi-sample sheet gets its sample
                // indexes, e.g. SampleCount 3 and SheetGuidIndex 1 give 3, 4 and 5.
                int sheetIndex = 0;
                foreach (ReportSheetInfo sheetInfo in reportInfo.ListSheet)
                {
                    sheetInfo.NewSheetIndex = sheetIndex;
                    sheetIndex++;
                    if (sheetInfo.SampleCount > 1)
                    {
                        for (int j = sheetInfo.SheetGuidIndex * sheetInfo.SampleCount; j < (sheetInfo.SheetGuidIndex + 1) * sheetInfo.SampleCount; j++)
                        {
                            sheetInfo.ListSampleIndex.Add(j);
                        }
                    }
                }

                // Counts each name as it appears, so the original counts as 1 and its copies
                // become "Name(2)", "Name(3)", each copied from the original and moved to its
                // NewSheetIndex.
                Dictionary<string, int> dicCount = new Dictionary<string, int>();

                for (int i = 0; i < reportInfo.ListSheet.Count; i++)
                {
                    if (!dicCount.ContainsKey(reportInfo.ListSheet[i].SheetName))
                    {
                        dicCount.Add(reportInfo.ListSheet[i].SheetName, 1);
                    }
                    else
                    {
                        dicCount[reportInfo.ListSheet[i].SheetName]++;
                    }

                    if (reportInfo.ListSheet[i].IsCopy)
                    {
                        int index = book.Worksheets.AddCopy(reportInfo.ListSheet[i].SheetName);
                        book.Worksheets[index].Name = reportInfo.ListSheet[i].SheetName + "(" + dicCount[reportInfo.ListSheet[i].SheetName] + ")";
                        book.Worksheets[index].MoveTo(reportInfo.ListSheet[i].NewSheetIndex);
                    }
                }

                // Attached sheets are added to the report workbook only, before it is saved.
                if (isReport) this.processAttachedSheet(book);

                var fileFullPath = ReportTool.GetNewExcelXlsxFilePath();
                book.Save(fileFullPath);

                UCExcel ucExcel = isReport ? this.ucExcelReport : this.ucExcelRecord;
                ucExcel.FpSpread1.Open(fileFullPath);
                ucExcel.FpSpread1.TabStripInsertTab = false;

                // Tags are matched by position, so the workbook's sheet order must follow
                // ListSheet; extra sheets get no Tag and are skipped by later per-sheet work.
                for (int i = 0; i < reportInfo.ListSheet.Count; i++)
                {
                    if (i >= ucExcel.FpSpread1.Sheets.Count)
                    {
                        break;
                    }
                    ucExcel.FpSpread1.Sheets[i].Tag = reportInfo.ListSheet[i];
                }

                //由于原始点击的页面 Tag丢失了，所以需初始化打开页面
                if (ucExcel.FpSpread1.Sheets.Count > 0)
                {
                    ucExcel.FpSpread1.ActiveSheet = ucExcel.FpSpread1.Sheets[0];
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and shown; the spreadsheet may keep its previous contents
                // and the caller still goes on to the UI and data loads.
                ZrLog4Net.File.WriteException(ex);
                MsgShow.MsgError(ex.Message, "系统消息");
            }


        }


        /// <summary>
        /// 将数据载入Spread
        /// </summary>
        /// <param name="isReport"></param>
        private void loadSampleDataToSpread(bool isReport)
        {
            // Loads sample data sheet by sheet, passing the current file's max row and column
            // counts, or 0 when no file info is set, as after an import.
            UCExcel ucExcel = isReport ? this.ucExcelReport : this.ucExcelRecord;
            for (int i = 0; i < ucExcel.FpSpread1.Sheets.Count; i++)
            {
                bllProcessUI.LoadSpreadData(i, reportBookmark, isReport, ucExcel, sampleCount, allSampleData, currentDataIndex, this.DictAllCustomCtrlItem, dicCellFormat,
                    isReport ? (currentReportXlsFileInfo == null ? 0 : currentReportXlsFileInfo.MaxRowCount) : (currentRecordXlsFileInfo == null ? 0 : currentRecordXlsFileInfo.MaxRowCount),
                    isReport ? (currentReportXlsFileInfo == null ? 0 : currentReportXlsFileInfo.MaxColumnCount) : (currentRecordXlsFileInfo == null ? 0 : currentRecordXlsFileInfo.MaxColumnCount));

            }
        }

        #region 处理扩展Sheet
        /// <summary>
        /// Adds attached sheets straight into the spreadsheet, only for the report and only when
        /// enabled. It does nothing if a sheet name already starts with the attached name or the
        /// split dialog is cancelled; new sheets take the first sheet's print settings.
        /// </summary>
        private void processAttachedSheet(bool isReport)
        {
            if (!this.isTemplateCHKAttachedProcess || !isReport) return;
            UCExcel ucExcel = isReport ? this.ucExcelReport : this.ucExcelRecord;
            var isNew = true;
            for (int i = 0; i < ucExcel.FpSpread1.Sheets.Count; i++)
            {
                if (ucExcel.FpSpread1.Sheets[i].SheetName.StartsWith(this.attachedSheet.SheetName))
                {
                    isNew = false;
                    break;
                }
            }
            if (!isNew) return;

            List<List<string>> sampleList = new List<List<string>>();
            AttachedSheet.FormSplitCheckItems form = new AttachedSheet.FormSplitCheckItems(this.attachedSheet.CheckItems, sampleList);
            if (form.ShowDialog() != DialogResult.OK) return;

            var sheets = this.attachedSheet.GetSheetViews(sampleList);
            if (sheets.NotHasItem()) return;
            foreach (var sheet in sheets)
            {
                ucExcel.FpSpread1.Sheets.Add(sheet);
                sheet.PrintInfo = ucExcel.FpSpread1.Sheets[0].PrintInfo;
            }
        }

        /// <summary>
        /// Rewrites the file in place so the attached sheets are present when the import opens it.
        /// </summary>
        private void processAttachedSheet(string file)
        {
            if (!this.isTemplateCHKAttachedProcess) return;
            Workbook book = new Workbook(file);
            this.processAttachedSheet(book);
            book.Save(file);
        }

        /// <summary>
        /// Same presence check as the spreadsheet version but works on the workbook; the loading
        /// indicator is closed first so the modal split dialog is not hidden behind it.
        /// </summary>
        private void processAttachedSheet(Workbook workbook)
        {
            if (!this.isTemplateCHKAttachedProcess) return;

            var isNew = true;
            for (int i = 0; i < workbook.Worksheets.Count; i++)
            {
                if (workbook.Worksheets[i].Name.StartsWith(this.attachedSheet.SheetName))
                {
                    isNew = false;
                    break;
                }
            }
            if (!isNew) return;

            List<List<string>> sampleList = new List<List<string>>();
            AttachedSheet.FormSplitCheckItems form = new AttachedSheet.FormSplitCheckItems(this.attachedSheet.CheckItems, sampleList);
            Loading.KillLoading();
            if (form.ShowDialog() != DialogResult.OK) return;
            this.attachedSheet.SetWorksheet(sampleList, workbook);
        }
        #endregion

        #region 处理F11统一数据和控制
        /// <summary>
        /// 获取F11源数据
        /// </summary>
        /// <param name="SheetIndex"></param>
        /// <param name="RowIndex"></param>
        /// <param name="ColumnIndex"></param>
        /// <param name="FieldName"></param>
        /// <param name="IsPublic"></param>
        /// <returns></returns>
        private List<string> getF11DataSource(int SheetIndex, int RowIndex, int ColumnIndex, string FieldName, bool IsPublic, bool IsReset)
        {
            // Cached lists are returned unless IsReset is set; the cache key is the field name
            // alone, and the sheet, row and column arguments do not affect the result.
            if (!IsReset && dicF11Value.ContainsKey(FieldName))
            {
                return dicF11Value[FieldName];
            }

            var listItem = new List<string>();
            if (IsPublic)//公用F11列表
            {
                listItem = HelperF11.GetItems("ALL", FieldName, ApplicationData.FC1).ToList();
            }
            else //CheckClass绑定F11列表
            {
                listItem = HelperF11.GetItems(ZrCode, FieldName, ApplicationData.FC1).ToList();
            }

            if (dicF11Value.ContainsKey(FieldName))
            {
                dicF11Value[FieldName] = listItem;
            }
            else
            {
                dicF11Value.Add(FieldName, listItem);
            }

            return listItem;
        }

        /// <summary>
        /// 设置F11选。
        /// </summary>
        /// <param name="SheetIndex"></param>
        /// <param name="RowIndex"></param>
        /// <param name="ColumnIndex"></param>
        /// <param name="FieldName"></param>
        /// <param name="IsPublic"></param>
        /// <param name="IsInitial"></param>
        private void setF11DataSource(bool isReport, int SheetIndex, int RowIndex, int ColumnIndex, string FieldName, bool IsPublic, bool IsInitial)
        {
            // Builds an editable combo with single-character search whose drop height equals the
            // item count, so the whole list shows.
            UCExcel ucExcel = isReport ? this.ucExcelReport : this.ucExcelRecord;
            var listItem = getF11DataSource(SheetIndex, RowIndex, ColumnIndex, FieldName, IsPublic, false);

            ComboBoxCellType publicComboBoxCellType = new ComboBoxCellType();
            publicComboBoxCellType.Items = listItem.ToArray();
            publicComboBoxCellType.AutoSearch = FarPoint.Win.AutoSearch.SingleCharacter;
            publicComboBoxCellType.Editable = true;
            publicComboBoxCellType.MaxDrop = listItem.Count;
            ucExcel.FpSpread1.Sheets[SheetIndex].Cells[RowIndex, ColumnIndex].CellType = publicComboBoxCellType;
            ucExcel.FpSpread1.Sheets[SheetIndex].Cells[RowIndex, ColumnIndex].VerticalAlignment = CellVerticalAlignment.Center;

            // When IsInitial is set the cell is recorded under its field so F11 edits can refresh
            // it; loadSheetUI always passes true, so each reload records the cells again.
            if (IsInitial)
            {
                if (!dicF11Control.ContainsKey(FieldName))
                {
                    dicF11Control.Add(FieldName, new List<FarPoint.Win.Spread.Cell>() { ucExcel.FpSpread1.Sheets[SheetIndex].Cells[RowIndex, ColumnIndex] });
                }
                else
                {
                    dicF11Control[FieldName].Add(ucExcel.FpSpread1.Sheets[SheetIndex].Cells[RowIndex, ColumnIndex]);
                }
            }

        }


        /// <summary>
        /// F11直接编辑字典 重新加载下拉文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FpSpread1_KeyDown(object sender, KeyEventArgs e)
        {
            // Acts only on cells tagged with a CellItem. After the dictionary editor returns, a
            // saved edit re-fetches the list and rebuilds the combo on every recorded cell of that
            // field, and any returned value is written into the active cell.
            if (e.KeyCode == Keys.F11)
            {
                var spreadSelect = sender as FpSpread;
                var curCell = spreadSelect.ActiveSheet.ActiveCell;
                var cellItem = curCell.Tag;
                if (cellItem != null && cellItem.GetType() == typeof(CellItem))
                {
                    var fpInfo = cellItem as CellItem;
                    var dictionaryFactory = ZrCommon.ZrDictionaryFactory.CreateInstace();
                    var result = dictionaryFactory.ShowFormToEidt(ZrCode, fpInfo.FieldName);
                    if (result.Item1)
                    {
                        var listItem = this.getF11DataSource(0, 0, 0, fpInfo.FieldName, false, true);

                        if (this.dicF11Control.ContainsKey(fpInfo.FieldName))
                        {
                            foreach (var cell in this.dicF11Control[fpInfo.FieldName])
                            {
                                ComboBoxCellType publicComboBoxCellType = new ComboBoxCellType();
                                publicComboBoxCellType.Items = listItem.ToArray();
                                publicComboBoxCellType.AutoSearch = FarPoint.Win.AutoSearch.SingleCharacter;
                                publicComboBoxCellType.Editable = true;
                                publicComboBoxCellType.MaxDrop = listItem.Count;
                                cell.CellType = publicComboBoxCellType;
                                cell.VerticalAlignment = CellVerticalAlignment.Center;
                            }
                        }
                    }

                    //显示所修改的项
                    if (!string.IsNullOrEmpty(result.Item2))
                    {
                        spreadSelect.ActiveSheet.ActiveCell.Value = result.Item2;
                    }
                }
            }
        }
        #endregion

        #region 刷新按钮
        /// <summary>
        /// 按当前报告规则和样品数加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReload_Click(object sender, EventArgs e)
        {
            // After confirmation the sample count is recomputed and the report is rebuilt from its
            // template, replacing the current report contents.
            if (MsgShow.ShowComfirm("重新加载报告模板将覆盖现有的报告数据，确定执行该操作吗"))
            {
                this.getSampleCount();

                firstLoadFile(true);
            }
        }

        private void btnSelectSheet_Click(object sender, EventArgs e)
        {
            bllProcessUI.selectSheet(this.getUCExcel(true));
        }   

        private void btnImportReport_Click(object sender, EventArgs e)
        {
            this.importReport(true);
        }


        /// <summary>
        /// Builds sheet settings from the imported file: every cell in the non-empty range becomes
        /// an item named by its note text, e.g. a 10 by 5 range gives 50 items. White or unset
        /// backgrounds are editable and any other color read-only; the list is also stored as JSON
        /// in SheetControlSetting.
        /// </summary>
        private void initialImportReport(bool isReport)
        {
            UCExcel ucExcel = isReport ? this.ucExcelReport : this.ucExcelRecord;
            for (int i = 0; i < ucExcel.FpSpread1.Sheets.Count; i++)
            {
                List<CellItem> listCellItem = new List<CellItem>();

                for (int j = 0; j < ucExcel.FpSpread1.Sheets[i].NonEmptyRowCount; j++)
                {
                    for (int k = 0; k < ucExcel.FpSpread1.Sheets[i].NonEmptyColumnCount; k++)
                    {
                        CellItem cellItem = new CellItem();
                        cellItem.ColumnIndex = k;
                        cellItem.RowIndex = j;
                        cellItem.EnumType = 0;
                        cellItem.FieldName = ucExcel.FpSpread1.Sheets[i].Cells[j, k].NoteText();

                        // For opaque white built from ARGB values, Color.Name yields the hex text
                        // "ffffffff" rather than a known color name.
                        if (ucExcel.FpSpread1.Sheets[i].Cells[j, k].BackColor.IsEmpty || ucExcel.FpSpread1.Sheets[i].Cells[j, k].BackColor.Name == "ffffffff")
                        {
                            cellItem.IsReadOnly = false;
                        }
                        else
                        {
                            cellItem.IsReadOnly = true;
                        }

                        listCellItem.Add(cellItem);
                    }
                }

                ReportSheetInfo reportSheetInfo = new ReportSheetInfo();
                reportSheetInfo.ListCellItem = listCellItem;
                var json = new Newtonsoft.Json.JsonSerializer();
                var stringWriter = new StringWriter();
                json.Serialize(new Newtonsoft.Json.JsonTextWriter(stringWriter), listCellItem);
                reportSheetInfo.SheetControlSetting = stringWriter.GetStringBuilder().ToString();

                ucExcel.FpSpread1.Sheets[i].Tag = reportSheetInfo;
            }
            // Clearing the file info makes later loads use 0 for max counts and the save pass an
            // empty model guid.
            if (isReport)
            {
                this.currentReportXlsFileInfo = null;
            }
            else
            {
                this.currentRecordXlsFileInfo = null;
            }
            this.loadSheetUI(isReport);
            this.loadSampleDataToSpread(isReport);
        }

        /// <summary>
        /// Reloads report data, then re-pushes values; passing the merged dictionary also makes it
        /// the new parameter dictionary.
        /// </summary>
        private void btnReloadSampleinfo_Click(object sender, EventArgs e)
        {
            if (!MsgShow.MsgOK("将重新获取样品信息，确定执行该操作吗？", "系统消息"))
            {
                return;
            }

            this.loadSampleDataToSpread(true);
            this.NoticeParamValueChange(this.dicAllUIValue);
        }

        /// <summary>
        /// Restores notes on both spreadsheets, not only the report.
        /// </summary>
        private void btnResetNoteReport_Click(object sender, EventArgs e)
        {
            this.resetNote();

            BRARITOR.Base.CommonFunctions.MsgTips.Show("模板恢复批注成功", 2, ContentAlignment.MiddleCenter, 300);
        }

        /// <summary>
        /// Restores notes on both spreadsheets, not only the record sheet.
        /// </summary>
        private void btnRestNoteRecord_Click(object sender, EventArgs e)
        {
            this.resetNote();

            BRARITOR.Base.CommonFunctions.MsgTips.Show("模板恢复批注成功", 2, ContentAlignment.MiddleCenter, 300);
        }

        private void resetNote()
        {
            bllProcessUI.readNote(this.getUCExcel(true), dicNoteReport);
            if (this.isOpenRecord)
            {
                bllProcessUI.readNote(this.getUCExcel(false), dicNoteRecord);
            }
        }

        #endregion

        /// <summary>
        /// Called only on the auto-save path, before the first file loads.
        /// </summary>
        private void loadCheckParameter()
        {
            dicParamValue = bllProcessUI.getCheckParameterData();
            dicAllUIValue = BllReportXls.MergeDictionary(this.dicUIValue, this.dicParamValue);
        }

        /// <summary>
        /// 模版中自动机
        /// </summary>
        /// <param name="DicData"></param>
        public override void LoadAutoMachineData(Dictionary<string, List<List<BRARITOR.Base.CommonFunctions.TrialResultCalcFormulaEntity>>> DicData)
        {
            // Writes into the record sheet when enabled, otherwise the report. Sheets match a key
            // by RealSheetName, and a copy reads the result group at its SheetGuidIndex. Example:
            // two groups and copies 0, 1 and 2 leave copy 2 untouched.
            UCExcel ucExcel = this.isOpenRecord ? this.ucExcelRecord : this.ucExcelReport;
            foreach (string spreadName in DicData.Keys)
            {
                for (int i = 0; i < ucExcel.FpSpread1.Sheets.Count; i++)
                {
                    ReportSheetInfo reportSheetInfo = ucExcel.FpSpread1.Sheets[i].Tag as ReportSheetInfo;

                    if (reportSheetInfo == null)
                    {
                        continue;
                    }

                    if (reportSheetInfo.RealSheetName == spreadName)
                    {
                        if (DicData[spreadName].Count - 1 < reportSheetInfo.SheetGuidIndex)
                        {
                            continue;
                        }

                        foreach (var item in DicData[spreadName][reportSheetInfo.SheetGuidIndex])
                        {
                            // Each cell named by the item's key receives its Round1Result value.
                            ucExcel.FpSpread1.Sheets[i].Cells[item.Key].Value = item.Round1Result;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Record counterpart of the report reload: recomputes the count and rebuilds the record
        /// sheet from its template.
        /// </summary>
        private void btnReloadRecord_Click(object sender, EventArgs e)
        {
            if (MsgShow.ShowComfirm("重新加载记录表模板将覆盖现有的记录表数据，确定执行该操作吗"))
            {
                this.getSampleCount();

                firstLoadFile(false);
            }
        }

        private void btnReloadSampleinfoRecord_Click(object sender, EventArgs e)
        {
            if (!MsgShow.MsgOK("将重新获取样品信息，确定执行该操作吗？", "系统消息"))
            {
                return;
            }
            // Reloads record data, then re-pushes values exactly as the report version does.
            this.loadSampleDataToSpread(false);
            this.NoticeParamValueChange(this.dicAllUIValue);
        }

        private void btnSelectSheetRecord_Click(object sender, EventArgs e)
        {
            bllProcessUI.selectSheet(this.getUCExcel(false));
        }

        private void btnImportRecord_Click(object sender, EventArgs e)
        {
            this.importReport(false);
        }

        /// <summary>
        /// 导入报告
        /// </summary>
        /// <param name="isReport"></param>
        private void importReport(bool isReport)
        {
            // After confirmation the user picks a file; an empty name means cancelled and an
            // occupied file is refused. Report imports get attached sheets first, then the file is
            // opened and its sheet settings are built. Failures are logged with the file size in
            // KB, bytes divided by 1000.
            if (!MsgShow.MsgOK($"重新上传{(isReport ? "报告" : "记录表")}文件将覆盖原来报告文件，确定重新上传？", "系统消息"))
            {
                return;
            }
            string fileName;
            fileName = Helper.SelectExcelFileCopy(ApplicationData.ReportTempFolder);
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }

            if (FileHelper.IsFileOccupied(fileName))
            {
                MsgShow.MsgWarm("所选文件被占用，未能读取文件，请先释放后再试。", "系统消息");
                return;
            }

            Loading loading = new Loading(this.Handle);

            try
            {
                if (isReport) this.processAttachedSheet(fileName);
                UCExcel ucExcel = isReport ? this.ucExcelReport : this.ucExcelRecord;
                ucExcel.FpSpread1.Open(fileName);
                ucExcel.FpSpread1.TabStripInsertTab = false;

                this.initialImportReport(isReport);

                loading.HideLoading();
            }
            catch (Exception ex)
            {
                ZrLog4Net.File.WriteLine(ex.ToString());
                MsgShow.MsgWarm("发生异常：" + ex.Message, "系统消息");
                FileInfo fileInfo = new FileInfo(fileName);
                ZrLog4Net.File.WriteLine($"上传文件大小 KB：{fileInfo.Length / 1000}");
            }
            finally
            {
                loading.HideLoading();
            }
        }

        private void btnDownloadReport_Click(object sender, EventArgs e)
        {
            // Download is delegated to the helper with the current item name and report id.
            bllProcessUI.downloadReport(true, this.getUCExcel(true), this.CurrentItem, base.ReportID);
        }

        private void btnDownloadRecord_Click(object sender, EventArgs e)
        {
            bllProcessUI.downloadReport(false, this.getUCExcel(false), this.CurrentItem, base.ReportID);
        }

        /// <summary>
        /// Returns the record spreadsheet for false, which is null when records are disabled.
        /// </summary>
        private UCExcel getUCExcel(bool isReport)
        {
            return isReport ? this.ucExcelReport : this.ucExcelRecord;
        }

        private void setAttachedSheet()
        {
            // The configured class name is compared in lower case, so any casing of it selects the
            // attached-sheet handler and turns attached processing on.
            if (ApplicationData.TemplateCHKAttachedProcessClassName.ToLower() == "attachedsheetypym")
            {
                this.attachedSheet = new AttachedSheet.AttachedSheetSYNETIA(ZrCode, TrustID, ApplicationData.FC1, 2);
                this.isTemplateCHKAttachedProcess = true;
            }
        }
    }

}
