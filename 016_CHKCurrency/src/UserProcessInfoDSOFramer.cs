/*
 * Shows a sample's report workbook inside a test-process control, in one of two modes chosen in
 * Shown. In the first, the DSOFramer ActiveX control embeds the document. In the second, an Excel
 * executable named in the ini file opens it as a separate process. The 编辑文档 button and the menu
 * items go through loadReportFile, which picks the stored report or the template and can first
 * write sample data into the workbook's comments with Aspose.Cells. It then calls openOfficeFile.
 * Saving stores the embedded document and uploads reportFile. AllDataInitialAddtionAfterOverride
 * must run before any load, because it is the only place that creates bllReportXls and reads
 * reportBookmark.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Timers;
using Aspose.Cells;
using AxDSOFramer;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.SystemInfo;
using BRARITOR.Model;
using BRARITOR.Sample.Extend;
using BRARITOR.SystemExtendFunction;
using ZrCheckParameterTable;
using ZrCHKCommonFrom;
using ZrCHKFormBase;
using ZrReport;
using ZrReportCommon;
using ZrSystemSet;
using ZrUserFormBase;
using Helper = ZrUserFormBase.Helper;
namespace CHK_Currency
{
    /// <summary>
    /// Office操作插件方式操作的试验过程界面.
    /// </summary>
    public partial class UserProcessInfoDSOFramer : CHKProessFormBase
    {
        #region 全局私有变量.

        /// <summary>
        /// Created only in external-Excel mode, with a 3000 ms interval, and starts disabled.
        /// Released in the Disposed handler.
        /// </summary>
        private System.Timers.Timer timerExcelExe;  //用于检查excel的第3方进程是否退出的计时器对象.
        private bool isSameTrustAndSecond = false;      //当前样品是否同一委托的第二个及以后样品.
        private BllReportXls bllReportXls = null;       //报告相关业务逻辑.
        private BllCheckClassData _bllCheckClassData = new BllCheckClassData(); //检验数据业务逻辑.
        private BllReportExcel bllReportAttachment = new BllReportExcel();  //报告文件业务逻辑.
        private DataTable reportBookmark = null;    //通用配置的项目属性数据.
        private BookmarkGetValue bookmarkGetValue = null;   //批注获取值对象.
        private BookmarkSetValue bookmarkSetValue = null;   //批注设置值对象.
        private string reportFile = "";      //样品的报告文件名称.
        private Dictionary<string, string> dicUIValue = new Dictionary<string, string>();   //检验项目基本数据表的UI值.
        private Dictionary<string, string> dicParamValue = new Dictionary<string, string>();    //检验参数表的值.
        private Dictionary<string, string> dicAllUIValue = new Dictionary<string, string>();    //所有的UI值.
        private bool isNotProcessSecondSameTrust = true;    //是否保持第二个及以后同委托的数据状态.
        /// <summary>
        /// Example: for the first sample of a commission, isSameTrustAndSecond is false, so this is
        /// true. For a second or later sample it is false, which turns the save, upload and load
        /// paths into no-ops.
        /// </summary>
        private bool isProcessReportFile => !isSameTrustAndSecond || (!isNotProcessSecondSameTrust && !isSameTrustAndSecond); //当前样品是否需要处理报告.
        private bool isNeedAddReport = false;       //是否需要新增报告行(报告是一对多模式).
        /// <summary>
        /// Set once in Shown. True when the ini path is blank or the file does not exist. It
        /// decides whether axFramerControl1 or excelProcess is used everywhere else.
        /// </summary>
        private bool isUsingAxFramerControl = false;    //是否使用AxFramerControl控件. 启动时候会自动判断是否使用.

        /// <summary>
        /// Built in Shown only in embedded mode. In external mode it stays null, so every access
        /// first checks isUsingAxFramerControl.
        /// </summary>
        private AxFramerControl axFramerControl1;
        //试验过程UI元素.
        private Label lblTips;
        private Panel panel1;
        private Panel panel3;
        private Label lblTips2;
        private ToolStrip toolStrip1;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem 重新加载报告模板ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem 重新获取样品信息ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem 导入报告ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem 下载报告ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem 加载上一个龄期报告ToolStripMenuItem;
        private ToolStripButton btnSaveDocument;
        private ToolStripButton toolStripButton2;
        private ToolStripButton btnShowToolBar;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem 配置导入的批注ToolStripMenuItem;
        #endregion 全局私有变量.
        #region Office操作插件方式重置.
        private string excelExePath = "";   //本机office程序路径.
        /// <summary>
        /// Replaced with a new Process on each external open. The previous reference is dropped,
        /// not closed.
        /// </summary>
        private Process excelProcess;   //excel第三方启动的实体.
        #endregion Office操作插件方式重置.

        #region 构造.

        public UserProcessInfoDSOFramer()
        {
            InitializeComponent();
            // Hooked here so the timer and the ActiveX control are released when the control
            // itself is disposed.
            Disposed += UserProcessInfoDSOFramer_Disposed;
        }

        private void UserProcessInfoDSOFramer_Disposed(object sender, EventArgs e)
        {
            if (timerExcelExe != null){
                timerExcelExe.Dispose();
                timerExcelExe = null;
            }
            // The ActiveX control is disposed only in embedded mode. It is null otherwise.
            if(isUsingAxFramerControl && axFramerControl1!=null) {
                axFramerControl1.Dispose();
                axFramerControl1 = null;
            }
        }

        #endregion 构造.

        #region 页面基础数据事件处理.

        /// <summary>
        /// 初始化检验过程相关数据完成后，这里的AfterOverride是在基类GetSample/LoadProcessInfo后执行的方法.
        /// </summary>
        public override void AllDataInitialAddtionAfterOverride()
        {
            // Gets the sample IDs grouped with this sample. Example: the list ["A","B"] with
            // SampleID "B" gives index 1, which marks it as a later sample. "A" gives 0, and an ID
            // not in the list gives -1. Both of those count as the first sample.
            var sampleIdArr = BRARITOR.Sample.Extend.Extend.SampleID2SampleIDs(SampleID,ZrCode,ZrApplicationMap.ApplicationData.FC1);
            isSameTrustAndSecond = Array.IndexOf(sampleIdArr, SampleID) > 0;
            if (!isProcessReportFile){
                lblTips.Text = "同委托样品只需要且仅需要处理第一个样品的报告。";
                // Disables the whole control, so a later sample of the same commission cannot open
                // or edit a report.
                Enabled = false;
            }else{
                // These objects exist only for samples that process the report. getReportTemplate,
                // setBookmarkValueExcel and loadCheckParameter all use bllReportXls.
                bllReportXls = new BllReportXls(NowAgeDay,ZrCode);
                bookmarkGetValue = new BookmarkGetValue(ZrCode,ZrApplicationMap.ApplicationData.FC1);
                reportBookmark = ZrReportCurrency.BllReportData.GetTagCurrency(ZrApplicationMap.ApplicationData.FC1);
                CurrentItem = BRARITOR.Sample.Extend.Extend.CKName(ZrCode, ZrApplicationMap.ApplicationData.FC1);
            }
        }
        #endregion 页面基础数据事件处理.

        #region Override及具体事件处理.
        public override void Shown(){
            // A blank or missing ExcelExePath falls back to the embedded ActiveX control. A valid
            // path selects the external Excel process.
            excelExePath = IniSet.ReadKey("个人设置", "ExcelExePath");
            if (excelExePath.IsBlank() || !File.Exists(excelExePath)){
                isUsingAxFramerControl = true;
                try
                {
                    axFramerControl1 = new AxFramerControl();
                    axFramerControl1.Dock = DockStyle.Fill;
                    axFramerControl1.Enabled = true;
                    panel3.Controls.Add(axFramerControl1);
                    // Hides the menu bar, title bar and toolbars each time a document opens. The
                    // toolbar can then be shown again with btnShowToolBar.
                    axFramerControl1.OnDocumentOpened += (s, e) =>{
                        axFramerControl1.Menubar = false;
                        axFramerControl1.Titlebar = false;
                        axFramerControl1.Toolbars = false;
                    };
                }catch (Exception ex){
                    ZrLog4Net.File.WriteException(ex);
                    Loading.KillLoading();
                    MsgShow.MsgError(string.Format("初始化插件AxFramerControl失败：{0}",ex.Message),"系统消息");
                }
            }else{
                isUsingAxFramerControl = false;
                timerExcelExe = new System.Timers.Timer();
                timerExcelExe.Enabled = false;
                timerExcelExe.Interval = 3000;
                timerExcelExe.Elapsed += timerExcelExe_Tick;
            }
            // Embedded mode shows the Office plug-in warning and the toolbar toggle. External mode
            // shows the hint about clicking 编辑文档. The save button is hidden in both modes.
            lblTips.Visible = isUsingAxFramerControl;
            lblTips2.Visible = !isUsingAxFramerControl;
            btnSaveDocument.Visible = false;
            btnShowToolBar.Visible = isUsingAxFramerControl;
        }

        /// <summary>
        /// Adds no SQL: both out lists are null on every path. For samples that process the report,
        /// the embedded document is saved first so the upload sends the current content. The upload
        /// result becomes the save result.
        /// </summary>
        public override BaseResult SaveSqlAddition(out List<string> SbSqlFront, out List<List<SqlParameter>> ListSqlParam)
        {
            //保存时候，如果不是需要处理文件的，什么都不用操作.
            if (!isProcessReportFile){
                SbSqlFront = null;
                ListSqlParam = null;
                return BaseResultInstance.Ok();
            }
            saveOfficeFile();
            SbSqlFront = null;
            ListSqlParam = null;
            return uploadFile();
        }
        #endregion Override及具体事件处理.

        #region 报告文件加载设置相关方法.

        /// <summary>
        /// 设置报告文件.
        /// </summary>
        /// <param name="isReport">是报告吗？否则就是记录表.</param>
        private void setReportFile(bool isReport)
        {
            // May return a blank or nonexistent path. loadReportFile checks for both and falls
            // back to the template.
            reportFile = bllReportAttachment.GetReportTemplateBySampleID(SampleID, ZrCode, NowAgeDay, ZrApplicationMap.ApplicationData.FC1);
        }

        /// <summary>
        /// 获取报告模板绝对路径.
        /// </summary>
        /// <param name="isReport">是报告吗？否则就是记录表.</param>
        /// <returns>返回报告模板绝对路径；否则返回空值.</returns>
        private string getReportTemplate(bool isReport)
        {
            // The last argument selects the template kind by its Chinese label, for a report or
            // for a record sheet.
            return bllReportXls.GetReportXlsFile(SampleID,TrustID,NowAgeDay, ZrCode, isReport?"报告" : "记录表");
        }

        /// <summary>
        /// 加载报告文件.
        /// </summary>
        /// <param name="isReport">是加载报告还是记录表.</param>
        /// <param name="isSetNote">是否要写入当前数据到文件.</param>
        /// <param name="isConstraintFromTemplate">是否强制使用模板数据.</param>
        private void loadReportFile(bool isReport, bool isSetNote, bool isConstraintFromTemplate)
        {
            // Example: (true, true, false) first tries the stored report and falls back to the
            // template if that is blank or missing. (true, true, true) skips the stored report
            // entirely. A blank template path shows an error and returns, and nothing is opened.
            if (!isConstraintFromTemplate){
                setReportFile(isReport);
                if (reportFile.IsBlank() || !File.Exists(reportFile)){
                    isConstraintFromTemplate = true;
                }
            }
            if (isConstraintFromTemplate){
                reportFile = getReportTemplate(isReport);
                if (reportFile.IsBlank()){
                    MsgShow.MsgError(string.Format("没有可获取的{0}模板，请查看{0}模板配置情况",isReport ? "报告":"记录表"), "系统消息");
                    return;
                }
            }
            // Values are written into the file on disk before it is opened, so the opened document
            // already holds them.
            if (isSetNote) loadSampleDataToSpread();
            openOfficeFile(reportFile);
        }

        /// <summary>
        /// 上传报告到服务器，并且更新报告文件为最新.
        /// </summary>
        private BaseResult uploadFile(){
            // A blank reportFile returns success without uploading. The in-use check runs only
            // when the file exists. An empty error string from UploadFile means success.
            if(reportFile.IsBlank()) return BaseResultInstance.Ok();
            if (File.Exists(reportFile)){
                bool isOccupied = FileHelper.IsFileOccupied(reportFile);
                if (isOccupied){
                    return BaseResultInstance.Error("报告文件被占用，请先关闭其程序。");
                }
            }
            string error = bllReportAttachment.UploadFile(reportFile, SampleID, NowAgeDay, ZrCode, ReportID, ZrApplicationMap.ApplicationData.FC1);
            if (error.IsBlank()){
                return BaseResultInstance.Ok();
            }
            return BaseResultInstance.Error(error);
        }

        /// <summary>
        /// 加载样品基础数据到表格中.
        /// </summary>
        private void loadSampleDataToSpread()
        {
            // If the file is held by another program, the fill is skipped with a warning.
            // loadReportFile still opens the file afterwards.
            if (FileHelper.IsFileOccupied(reportFile)){
                MsgShow.MsgWarm("文件被占用，请先关闭文件。", "系统消息");
                return;
            }
            // Loads the workbook, fills its comments and saves it back to the same path. This
            // needs at least one row in CurrentSampleIDData.
            var workbook = new Workbook(reportFile);
            setBookmarkValueExcel(reportBookmark, NowAgeDay, ZrCode ,ZrApplicationMap.ApplicationData.FC1, workbook, SampleID, CurrentSampleIDData.Rows[0]);
            

            workbook.Save(reportFile);
        }

        /// <summary>
        /// 设置Excel的批注内容将【*】替换成相关值.
        /// </summary>
        /// <param name="reportBookmark">宏命令键值.</param>
        /// <param name="myDay">页面的龄期数据.</param>
        /// <param name="zrCode">配置主键.</param>
        /// <param name="fc">检验类型.</param>
        /// <param name="Workbook">excel文档.</param>
        /// <param name="sampleId">样品编号.</param>
        /// <param name="sampleDataRow">当前样品的相关数据.</param>
       private void setBookmarkValueExcel(DataTable reportBookmark, string myDay, string zrCode , string fc, Workbook Workbook, string sampleId, DataRow sampleDataRow)
        {
            // Visits each comment on each worksheet. Import-mapped comments copy the cell's value
            // into a form control. A comment matching func_getMachine is replaced by an equipment
            // value. Otherwise every bracketed label is resolved and substituted.
            bookmarkSetValue = new BookmarkSetValue(myDay, null, zrCode, fc, Workbook);
            Dictionary<string, string> dict = new BllValueFromReportFile().GetConfigs();
            for (var i = 0; i < Workbook.Worksheets.Count; i++){
                for (var j = 0; j < Workbook.Worksheets[i].Comments.Count; j++){
                    var om = Workbook.Worksheets[i].Comments[j];
                    if (om == null) continue;
                    String note = om.Note.Trim();

                    //将输入注释的文字 一些指定批注的内容 导入到相关的批注中去.
                    if (dict != null){
                        // When the trimmed comment text is a key in the configured mapping, the
                        // value of the cell under it goes into the first custom control whose
                        // FieldText equals the mapped value. Blank cells leave the control
                        // unchanged.
                        if (dict.ContainsKey(note)){
                            var valueImport = Workbook.Worksheets[i].Cells[om.Row, om.Column].Value.ObjectToString();
                            if (valueImport.IsNotBlank())
                            {
                                var inputCtrl = DictAllCustomCtrlItem.Values.FirstOrDefault(x => x.FieldText == dict[note]);
                                if (inputCtrl != null){
                                    inputCtrl.Ctrl.Text = valueImport;
                                }
                            }
                            
                        }
                    }
                    // Matches one digit on each side of the comma, for example
                    // func_getMachine(1,2). The equipment column is chosen by age: NowAgeDay "7"
                    // reads EquipmentInfo7. The continue statement skips the bracket substitution
                    // for this comment.
                    if (Regex.IsMatch(note, "func_getMachine\\(\\d,\\d\\)")){
                        string value = bllReportXls.GetMachineValue(CurrentTrustIDData.Rows[0]["EquipmentInfo" + NowAgeDay].ObjectToString(), note);
                        bookmarkSetValue.SetBookmarkValue(om.Note, value, 0);
                        continue;
                    }
                    // The lazy match takes each [..] separately. Example: "[A]-[B]" gives "[A]"
                    // and "[B]". If A resolves to "12", every "[A]" in the note becomes "12".
                    Regex r = new Regex(@"\[[\s\S]+?\]");
                    var ms = r.Matches(note);
                    if (ms.Count > 0){
                       
                        // Every bracketed label in the comment must resolve. The first label that
                        // fails ends the loop, and the comment is then not written.
                        var canSet = true;//必须要所有都能替换，否则就不替换.
                        for (var z = 0; z < ms.Count; z++){
                            var reg = ms[z].Groups[0].Value;
                            var lable = reg.Replace("[", "").Replace("]", "");
                            // Passes the trust row count, the current sheet index and the total
                            // sheet count so the resolver can choose a value for this sheet.
                            var rv = bllReportXls.getSplitCellValue(DictAllCustomCtrlItem, CurrentSampleIDData, reportBookmark, lable, CurrentTrustIDData.Rows.Count, i, Workbook.Worksheets.Count, out canSet);
                            if (rv.Item1)
                            {
                                note = note.Replace(reg, rv.Item2);
                            }
                            canSet = rv.Item1;
                            if (!canSet) break;
                        }
                        if (canSet)
                        {
                            // The untrimmed original comment text, om.Note, is the key passed to
                            // SetBookmarkValue. The fully substituted text is the value.
                            bookmarkSetValue.SetBookmarkValue(om.Note, note, 0);
                        }
                    }
                }
            }
        }
        #endregion 报告文件加载设置相关方法.

        #region Excel/Word UI元素操作相关方法.

        #region 第三方独立进程加载模式下还是用代码设置数据到表，不使用插件的OnDocumentOpened方式.

        /// <summary>
        /// 通知事件变化，不用UI的值改变事件，因为保存和读取时候界面数据未知；现在默认UI第一次读取或者重置数据都是一次性操作.
        /// </summary>
        /// <param name="DicValue"></param>
        public override void NoticeValueChange(Dictionary<string, string> DicValue)
        {
            if (!isProcessReportFile) return;
            
        }
        #endregion 第三方独立进程加载模式下还是用代码设置数据到表，不使用插件的OnDocumentOpened方式.

       /// <summary>
       /// 获取检验参数数据表默认值.
       /// </summary>
       /// <returns>返回检验参数数据表默认值.</returns>
        private Dictionary<string, string> getCheckParameterData()
        {
            // The first value for a duplicate ParameterKey is kept and later ones are ignored. A
            // null or empty list gives an empty dictionary.
            var dic = new Dictionary<string, string>();
            var dataList = ZrCheckParameterTableFactory.CreateInstace().GetCheckParameterValueBySampleCode(ZrCode, SampleCode, ZrApplicationMap.ApplicationData.FC1);
            if (dataList != null && dataList.Count > 0){
                foreach (var item in dataList){
                    if (!dic.ContainsKey(item.ParameterKey)){
                        dic.Add(item.ParameterKey, item.InputValue);
                    }
                }
            }
            return dic;
        }

        /// <summary>
        ///  //获取各种数据方法.
        /// </summary>
        private void loadCheckParameter()
        {
            if (!isProcessReportFile) return;
            // Runs only on the first edit from btnOpen_Click. dicAllUIValue is the merge of the UI
            // values and the parameter values.
            dicParamValue = getCheckParameterData();
            //获取UI、参数和代号的值.
            dicAllUIValue = bllReportXls.MergeDictionary(dicUIValue, dicParamValue);
        }

        /// <summary>
        /// 保存.
        /// </summary>
        private void saveOfficeFile()
        {
            // Saves only in embedded mode, and only once the control's handle exists and a
            // document is open. In external mode nothing is saved here, and the upload sends
            // whatever is on disk.
            if (isUsingAxFramerControl && axFramerControl1.IsHandleCreated && axFramerControl1.DocumentFullName.IsNotBlank()) axFramerControl1.Save();
        }

        /// <summary>
        /// 打开文件.
        /// </summary>
        /// <param name="file"></param>
        private void openOfficeFile(string file)
        {
            // Embedded mode opens the file inside the control. External mode first checks that the
            // file exists, then starts the configured executable with the path as its argument.
            if (isUsingAxFramerControl)
            {
                axFramerControl1.Open(file);
                
            }else{//excel 一个带路径的文件名长度应该不能超过259字节.
                if (!File.Exists(file)){
                    MsgShow.MsgWarm("没有报告文件。", "系统消息");
                    return;
                }
                // Wraps a path that contains spaces in quotes so the executable receives one
                // argument. Example: D:\rep files\r.xlsx becomes "D:\rep files\r.xlsx".
                if (file.Contains(" ")) file = string.Format("\"{0}\"", file);
                excelProcess = new Process();
                excelProcess.StartInfo.FileName = excelExePath;
                excelProcess.StartInfo.Arguments = file;
                // With shell execute off, FileName must be the executable itself (excelExePath),
                // not the document.
                excelProcess.StartInfo.UseShellExecute = false;// 是否使用操作系统shell启动  
                excelProcess.StartInfo.RedirectStandardOutput = false;// 接受来自调用程序的输出信息  
                excelProcess.StartInfo.RedirectStandardInput = true;//是否从调用程序获取输入信息  
                excelProcess.StartInfo.CreateNoWindow = false;//是否在新窗口中启动该进程的值
                excelProcess.EnableRaisingEvents = true;
                excelProcess.Start();
            }
        }
        #endregion Excel/Word UI元素操作相关方法.

        #region 事件处理自定义方法.

        /// <summary>
        /// 定时器事件，检查第三方Excel应用程序是否关闭，才能操作.
        /// </summary>
        private void timerExcelExe_Tick(object sender, EventArgs e)
        {
            // The timer is switched off first so it does not fire again while the handler runs.
            // System.Timers.Timer raises Elapsed on a thread-pool thread.
            timerExcelExe.Enabled = false;
            try{
            }
            catch (Exception){
                //出错当没有启动.
                process_Exited(null,null);
            }
        }

        /// <summary>
        /// 启动方法EXE子进程退出那么就提示可以单击编辑文档.
        /// </summary>
        private void process_Exited(object sender, System.EventArgs e)
        {
            // Clears the process reference, stops the timer and restores the hint. Invoke marshals
            // the label update onto the UI thread, because this is reached from the timer thread.
            excelProcess = null;
            timerExcelExe.Enabled = false;
            lblTips2.Invoke(new Action(() => lblTips2.Text = "如若要编辑文件请单击编辑文档."));
        }

        #endregion 事件处理自定义方法.

        #region 按钮事件.

        #region 菜单操作.

        /// <summary>
        /// 重新加载报告模板.
        /// </summary>
        private void 重新加载报告模板ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After confirmation, forces the template and refills it. This overwrites the report
            // data currently in the working file.
            if (MsgShow.ShowComfirm("重新加载报告模板将覆盖现有的报告数据，确定执行该操作吗")){
                loadReportFile(true, true, true);
            }
        }

        /// <summary>
        /// 重新获取样品信息.
        /// </summary>
        private void 重新获取样品信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Saves the open document first so current edits are on disk. Then the stored report
            // is refilled and reopened, or the template if none exists.
            saveOfficeFile();
            loadReportFile(true, true, false);
        }

        /// <summary>
        /// 上传文件到服务器.
        /// </summary>
        private void 导入报告ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Asks for confirmation only when a report is already loaded. Otherwise the import
            // goes ahead directly.
            if (!string.IsNullOrEmpty(reportFile)){
                if (!MsgShow.MsgOK("重新上传报告文件将覆盖原来报告文件，确定重新上传？","系统消息")) return;
            }
            // The chosen file is copied into ReportTempFolder. An empty result means the user
            // cancelled.
            var file = ZrUserFormBase.Helper.SelectExcelFileCopy(ZrApplicationMap.ApplicationData.ReportTempFolder);
            if (string.IsNullOrEmpty(file)) return;
            if (FileHelper.IsFileOccupied(file)){
                MsgShow.MsgWarm("所选文件被占用，未能读取文件，请先释放后再试。", "系统消息");
                return;
            }
            // The old path is kept so a failed upload, fill or open can restore reportFile. Upload
            // comes before the fill, so the server receives the file exactly as selected.
            var oldFile = reportFile;
            reportFile = file;
            Loading ld = new Loading(Handle);
            try
            {
                var baseResult = uploadFile();
                if (baseResult.Error.IsNotBlank()) throw new Exception(baseResult.Error);
                loadSampleDataToSpread();
                openOfficeFile(reportFile);
            }
            catch (Exception exception)
            {
                reportFile = oldFile;
                ZrLog4Net.File.WriteLine(exception.ToString());
                ld.HideLoading();
                MsgShow.MsgWarm("发生异常：" + exception.Message, "系统消息");
                FileInfo f = new FileInfo(file);
                // Logs the size in units of 1000 bytes with integer division. Example: 2500 bytes
                // logs 2.
                ZrLog4Net.File.WriteLine("上传文件大小 KB：" + f.Length / 1000);
            }
            finally
            {
                ld.HideLoading();
            }
        }

        /// <summary>
        /// 下载文件.
        /// </summary>
        private void 下载报告ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Needs a loaded report path. The suggested name combines the sample ID with the
            // report's extension. Example: S01 and .xlsx give 报告文件S01.xlsx. The filter allows only
            // that extension.
            if (string.IsNullOrEmpty(reportFile)){
                MsgShow.MsgWarm("没有获取到文件，请确认已经上传过文件，否则请联系管理员。", "系统消息");
                return;
            }
            SaveFileDialog sfDialog = new SaveFileDialog();
            sfDialog.RestoreDirectory = true;
            sfDialog.FileName = string.Format("报告文件{0}{1}",SampleID,Path.GetExtension(reportFile));
            sfDialog.Filter = "报告|*" + Path.GetExtension(reportFile);
            if (sfDialog.ShowDialog() == DialogResult.OK)
            {
                // Overwrites any existing file at the chosen location, then opens the folder.
                File.Copy(reportFile, sfDialog.FileName, true);
                Helper.ExportDoneAndOpenFolder(sfDialog.FileName);
            }
        }

        /// <summary>
        /// 保存按钮.
        /// </summary>
        private void btnSaveDocument_Click(object sender, EventArgs e){
            // Shown hides this button, but the handler still skips later samples of a commission.
            // It saves and uploads, then reports success or the upload error.
            if (!isProcessReportFile) return;
            saveOfficeFile();
            var err = uploadFile();
            if (err.Error.IsBlank()) MsgTips.Show("操作成功.", 2, ContentAlignment.MiddleCenter, 300);else MsgShow.MsgError(err.Error,"系统消息");
        }

        /// <summary>
        /// 编辑文档按钮.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            // On the first load, parameters are gathered and the template is forced and filled,
            // through (true, true, true). Later clicks call (true, false, false), which opens the
            // stored report unchanged.
            if (IsFirstLoad){
                isNeedAddReport = true;
                loadCheckParameter();
            }
            loadReportFile(true, IsFirstLoad, IsFirstLoad);
        }

        /// <summary>
        /// 更新工具栏显示状态.
        /// </summary>
        private void btnShowToolBar_Click(object sender, EventArgs e)
        {
            // In external mode there is no embedded toolbar, so the button disables itself.
            // Otherwise it toggles the toolbars, and the label names the next action.
            if(!isUsingAxFramerControl){
                btnShowToolBar.Enabled = false;
                return;
            }
            axFramerControl1.Toolbars = !axFramerControl1.Toolbars;
            btnShowToolBar.Text = string.Format("{0}工具栏",axFramerControl1.Toolbars?"隐藏":"显示");
        }

        /// <summary>
        /// 加载上一个龄期的报告.
        /// </summary>
        private void 加载上一个龄期报告ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each guard disables this menu item and warns the user. This happens when there is no
            // current age, when there is at most one age, or when AllAgeDayPrevious returns the
            // current age.
            if (NowAgeDay.IsBlank()){
                加载上一个龄期报告ToolStripMenuItem.Enabled = false;
                MsgShow.MsgWarm("没有龄期数据.","系统消息");
                return;
            }
            var allAge = BRARITOR.Sample.Extend.Extend.SampleIDGetAllAgeDay(SampleID,ZrCode,ZrApplicationMap.ApplicationData.FC1);
            if (allAge.NotHasItem() || allAge.Length == 1){
                加载上一个龄期报告ToolStripMenuItem.Enabled = false;
                MsgShow.MsgWarm("没有龄期数据或者当前为第一个龄期.", "系统消息");
                return;
            }
            var lastAge = BRARITOR.Sample.Extend.Extend.AllAgeDayPrevious(allAge, NowAgeDay);
            if (lastAge == NowAgeDay){
                加载上一个龄期报告ToolStripMenuItem.Enabled = false;
                MsgShow.MsgWarm("当前龄期为第一个龄期.", "系统消息");
                return;
            }
            if (!MsgShow.MsgOK(string.Format("确定加载上一个龄期：{0} 的报告文件吗？",lastAge),"系统消息")) return;
            // reportFile is replaced only after the existence check. If the previous age's file is
            // missing, the current path is kept.
            var lastReportFile = bllReportAttachment.GetReportTemplateBySampleID(SampleID, ZrCode, lastAge, ZrApplicationMap.ApplicationData.FC1);
            if (!File.Exists(lastReportFile)){
                MsgShow.MsgWarm("未能正确获取文件.", "系统消息");
                return;
            }
            // The previous age's file is only opened, with no fill. A later save uploads it under
            // the current NowAgeDay.
            reportFile = lastReportFile;
            openOfficeFile(reportFile);
        }

        /// <summary>
        /// 配置导入功能.
        /// </summary>
        private void 配置导入的批注ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the settings for the comment-to-field mapping, which setBookmarkValueExcel
            // reads through GetConfigs on the same type.
            new BllValueFromReportFile().Setting();
        }
        #endregion 菜单操作.
        #endregion 按钮事件.

    }
}
