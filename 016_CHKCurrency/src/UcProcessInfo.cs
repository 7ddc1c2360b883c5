/*
 * Two WinForms user controls. UcProcessInfo handles one report attachment per sample: on load it
 * looks up the stored file name through BllReportExcel, sets the icon and button states from the
 * extension, and may add an upload-picture control under the group box. Uploading checks that the
 * sample is the first of its commission, lets the user pick a file (and a sheet, for Excel), then
 * sends the path to the same BLL. Preview turns Excel or Word into PDF, may reposition images, and
 * shows the result. Handlers share the chosen path through button Tags and branch on
 * OperationType. UcSampleInfo holds one field text box that a setting can dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Aspose.Cells;
using CHK_Currency.Properties;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Base.SystemInfo;
using BRARITOR.Model;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrCHKCommonFrom;
using ZrCHKFormBase;
using ZrControl;
using ZrLog4Net;
using ZrReport;
using ZrReportCommon;
using ZrResources;
using ZrSystemSet;
using ZrUserFormBase;
using BRARITOR.Sample.Extend;
using ZrSampleFlowCommon;
using OfficeClassify = BRARITOR.Base.SystemInfo.bratalinEnum.OfficeClassify;
using Helper = ZrUserFormBase.Helper;

namespace CHK_Currency
{
    public class UcProcessInfo : CHKProessFormBase, ITrialLoadingDone
    {
        /// <summary>
        /// Reached only through the interface; runs ProcessUserControl on this control before the
        /// base LoadingDone.
        /// </summary>
        void ITrialLoadingDone.LoadingDone()
        {
            ProcessUserControl(this);
            LoadingDone();
        }

        /// <summary>
        /// One instance serves the load, upload, download, delete and preview handlers, each keyed
        /// on SampleID, NowAgeDay, ZrCode and ApplicationData.FC1.
        /// </summary>
        ZrReportCommon.BllReportExcel _bllReportAttachment = new ZrReportCommon.BllReportExcel();
        readonly List<string> _listAttachmentType;

        #region

        private Button btnUpload;
        private PictureBox picIcon;
        private Label lblFileName;
        private Button btnDelete;
        private Button btnDownLoad;
        private Button btnPreview;
        private Button button1;
        private GroupBox groupBox1;
        private Button btnSetLocation;

        private IContainer components = null;
        /// <summary>
        /// Y coordinate for the next control added at run time; the load handler sets it below
        /// groupBox1 and raises it after each addition so added controls stack.
        /// </summary>
        private int topLocation = 0;

        public UcProcessInfo()
        {
            InitializeComponent();
            // Subscribed after InitializeComponent, so groupBox1 and the other fields exist when
            // the handler runs.
            Load += UcProcessInfo_Load;
        }

        private void UcProcessInfo_Load(object sender, EventArgs e)
        {
            // With the designer values Top 23 and Height 140, this gives 23 + 140 + 10 = 173.
            topLocation = groupBox1.Top + groupBox1.Height + 10;
            var FileName = _bllReportAttachment.GetFileName(SampleID, NowAgeDay, ZrCode, ApplicationData.FC1);

            if (!string.IsNullOrEmpty(FileName))
            {
                lblFileName.Text = FileName;
                // GetExtension keeps the dot, for example ".xlsx", which is the form refreshIcon's
                // cases match; the match is case-sensitive, so ".XLSX" falls to its default case.
                var sign = Path.GetExtension(FileName);

                refreshIcon(sign);
            }
            else
            {
                // No stored file: the default case shows the generic icon and calls
                // setbuttonEnable(false).
                refreshIcon("");
            }

            // The added UcUploadPicture is read-only only in preview mode; its height is added to
            // topLocation so any later control goes beneath it.
            if (BRARITOR.Sample.Extend.Extend.IsUploadRecord(ZrCode, ApplicationData.FC1))
            {
                var uus = new UcUploadPicture();
                uus.Initial(SampleID, NowAgeDay, ZrCode, "记录表", OperationType == OperationTypeEnum.预览);
                uus.Top = topLocation;
                uus.Left = 10;
                Controls.Add(uus);
                topLocation += uus.Height;
            }
        }

        /// <summary>
        /// 选择要上传的检测报告文档
        /// </summary>
        /// <returns></returns>
        private string selectFile()
        {
            // Returns the full path of the one chosen file, or null when the dialog is not
            // confirmed.
            var fileDialog = new OpenFileDialog();
            fileDialog.Title = "请选择报告文件";
            fileDialog.Multiselect = false;
            fileDialog.Filter = "报告文件|*.xls;*.xlsx;*.doc;*.docx;*.pdf|Excel 报告|*.xls;*.xlsx|Word 报告|*.doc;*.docx|Pdf 报告|*.pdf";


            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                return fileDialog.FileName;
            }
            else
            {
                return null;
            }
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            // Only the first sample ID of the returned list may take a report; any other sample
            // gets a warning naming that first ID and stops here.
            var samIDs = BRARITOR.Sample.Extend.Extend.SampleID2SampleIDs(SampleID, ZrCode, ApplicationData.FC1);

            if (SampleID != samIDs[0])
            {
                MsgShow.MsgWarm($"当前样品无需上传报告，请处理该委托下的第一个样品，编号：{samIDs[0]}");
                return;
            }

            // "未上传文件" is the placeholder set by the designer and by a successful delete; any other
            // label text means a report exists, so overwriting needs confirmation.
            if (lblFileName.Text != "未上传文件")
            {
                if (!MsgShow.MsgOK("重新上传报告文件将覆盖原来报告文件，确定重新上传？"))
                    return;
            }
            var fileName = selectFile();

            if (string.IsNullOrEmpty(fileName))
                return;

            // An occupied file is refused before any reading or upload starts.
            if (FileHelper.IsFileOccupied(fileName))
            {
                MsgShow.MsgWarm("所选文件被占用，未能读取文件，请先释放后再试。");
                return;
            }

            //将要上传的文件名临时存储到button1中，
            button1.Tag = fileName;

            // Label and icon change before the upload; refreshIcon also returns the classification
            // that decides whether a sheet choice is offered.
            lblFileName.Text = Path.GetFileName(fileName);
            OfficeClassify classify = refreshIcon(Path.GetExtension(fileName));

            // The finally block hides this indicator on every path, including the early returns
            // inside the try.
            Loading load = new Loading(this.Handle);
            try
            {
                string path = fileName;
                if (classify == OfficeClassify.Excel)
                {
                    // When this setting is on, the indicator is hidden first so the modal sheet
                    // dialog is usable; the dialog hands back the path to upload through its Tag,
                    // and Cancel or a null Tag ends without uploading.
                    bool b = GetValue.GetBool(ConfigKey.试验上传附件为Excel时允许用户选择Sheet页);
                    if (b)//当启用自动处理多个工作表的文件的时候
                    {
                        load.HideLoading();
                        FormSelectExcelSheet selectFrm = new FormSelectExcelSheet(fileName);
                        if (selectFrm.ShowDialog() == DialogResult.Cancel) return;
                        if (selectFrm.Tag == null) return;
                        path = selectFrm.Tag.ToString();
                    }
                }

                // Preview reads this Tag first, so it then uses the local (possibly sheet-derived)
                // file instead of fetching the stored one.
                btnPreview.Tag = path;
                uploadFile(path);
            }
            catch (Exception exception)
            {
                load.HideLoading();
                ZrLog4Net.File.WriteLine(exception.ToString());
                MsgShow.MsgWarm($"发生异常：{exception.Message}");
                FileInfo fi = new FileInfo(fileName);
                // Size is logged in units of 1000 bytes, so 2,500,000 bytes prints as 2500.
                ZrLog4Net.File.WriteLine($"上传文件大小 KB：{fi.Length / 1000}");
            }
            finally
            {
                load.HideLoading();
            }
        }

        private void uploadFile(string file)
        {
            // The returned string is an error message; blank means success.
            string result = _bllReportAttachment.UploadFile(file, SampleID, NowAgeDay, ZrCode, ReportID,ApplicationData.FC1);

            if (result.IsBlank())
            {
                // The location-setting button is shown only after a successful upload whose path
                // ends in ".pdf" in any letter case, and is hidden after any other.
                btnSetLocation.Visible = file.ToLower().EndsWith(".pdf");
                Helper.ShowOperateResult(true);
            }
            else
            {
                MsgShow.MsgError(result);
            }
        }

        private void btnDownLoad_Click(object sender, EventArgs e)
        {
            // The result is used as a local source path for File.Copy; empty means no stored file.
            var fileName = _bllReportAttachment.GetReportTemplateBySampleID(SampleID, ZrCode, NowAgeDay, ApplicationData.FC1);

            if (string.IsNullOrEmpty(fileName))
            {
                MsgShow.MsgWarm("没有获取到文件，请确认已经上传过文件，否则请联系管理员。");
                return;
            }

            // The suggested name is the stored file's name and the filter is built from its
            // extension.
            SaveFileDialog sDialog = new SaveFileDialog()
            {
                RestoreDirectory = true,
                FileName = Path.GetFileName(fileName),
                Filter = "报告附件|" + Path.GetExtension(fileName)
            };

            if (sDialog.ShowDialog() == DialogResult.OK)
            {
                //导出下载
                System.IO.File.Copy(fileName, sDialog.FileName, true);
                Helper.ExportDoneAndOpenFolder(sDialog.FileName);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (MsgShow.MsgOK("确定要删除附件报告？"))
            {
                // On success the label goes back to the placeholder that btnUpload_Click and
                // btnPreview_Click treat as "no file".
                if (_bllReportAttachment.DeleteFile(SampleID, ZrCode, NowAgeDay, ApplicationData.FC1))
                {
                    lblFileName.Text = "未上传文件";
                    MsgShow.ShowOperationSuccess();
                }
                else
                {
                    MsgShow.ShowOperationFail();
                }
            }
        }

        /// <summary>
        /// Maps an extension, dot included, to an icon and an OfficeClassify and sets the buttons
        /// through setbuttonEnable; empty or unrecognised input gives the generic icon, UnKnow and
        /// enable false.
        /// </summary>
        private OfficeClassify refreshIcon(string fileType)
        {
            switch (fileType)
            {
                case ".xls":
                case ".xlsx":
                    picIcon.BackgroundImage = Resources.Excel;
                    setbuttonEnable(true);
                    return OfficeClassify.Excel;
                case ".doc":
                case ".docx":
                    picIcon.BackgroundImage = Resources.Word;
                    setbuttonEnable(true);
                    return OfficeClassify.Word;
                case ".pdf":
                    picIcon.BackgroundImage = Resources.Pdf;
                    setbuttonEnable(true);
                    return OfficeClassify.Pdf;
                default:
                    picIcon.BackgroundImage = Resources.file;
                    setbuttonEnable(false);
                    return OfficeClassify.UnKnow;
            }
        }

        /// <summary>
        /// In read-only mode, download follows whether a known file exists, and upload and delete
        /// are off. In entry mode, delete is always off. Any other mode (review, preview) allows
        /// only download and preview. Upload is on in entry mode only; preview is never disabled.
        /// </summary>
        private void setbuttonEnable(bool enable)
        {
            if (OperationType == OperationTypeEnum.只读)
            {
                btnDelete.Enabled = false;
                btnDownLoad.Enabled = enable;
                btnUpload.Enabled = false;
                btnPreview.Enabled = true;
                return;
            }

            if(OperationType == OperationTypeEnum.录入)
            {
                btnDelete.Enabled = false;
                btnDownLoad.Enabled = enable;
                btnUpload.Enabled = true;
                btnPreview.Enabled = true;
                return;
            }

            //审核与预览
            btnDelete.Enabled = false;
            btnDownLoad.Enabled = true;
            btnUpload.Enabled = false;
            btnPreview.Enabled = true;
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Preview needs either a stored file (label not the placeholder) or a path left in the
            // Tag by an upload.
            if (lblFileName.Text == "未上传文件" && btnPreview.Tag == null)
            {
                MsgShow.MsgWarm("请选选择文件。");
                return;
            }

            // The sign list stays empty unless the setting requires FormSelectSign, which fills
            // it; anything but OK from that dialog ends the preview.
            SignFiles signList = new SignFiles();
            if (ApplicationData.CKCurrencyTrialPreviewReportNeedSelectedAssign)
            {
                FormSelectSign formSelect = new FormSelectSign(signList);
                if (formSelect.ShowDialog() != DialogResult.OK) return;
            }

            // A path from this session's upload wins; with none, the stored file is fetched below.
            string fileName = btnPreview.Tag == null ? "" : btnPreview.Tag.ToString();


            Loading load = new Loading(this.Handle);
            if (string.IsNullOrEmpty(fileName))
            {
                // The button is disabled and DoEvents lets the UI repaint while the fetch runs.
                btnPreview.Enabled = false;
                Application.DoEvents();
                fileName = _bllReportAttachment.GetReportTemplateBySampleID(SampleID, ZrCode, NowAgeDay, ApplicationData.FC1);

                btnPreview.Enabled = true;
                if (string.IsNullOrEmpty(fileName))
                {
                    load.HideLoading();
                    MsgShow.MsgWarm("未能下载到文件，请稍后重试或者联系管理员。");
                    return;
                }
            }

            load.HideLoading();

            string desPdf = null;
            // Suffix tests are case-sensitive and have no dot. Each converter returns a pair: an
            // error text first, and when that is empty, the PDF path second.
            if (fileName.EndsWith("xlsx") || fileName.EndsWith("xls"))
            {
                var v = new Preview().ExcelToPdf(fileName, signList);

                if (string.IsNullOrEmpty(v.Item1))
                {
                    desPdf = v.Item2;
                }
                else
                {
                    ZrLog4Net.File.WriteLine($"ExcelToPdf 异常：{v.Item1}");
                    MsgShow.MsgError(v.Item1);
                    return;
                }
            }
            else if (fileName.EndsWith("docx") || fileName.EndsWith("doc"))
            {
                var v = new Preview().WordToPdf(fileName, signList);
                if (string.IsNullOrEmpty(v.Item1))
                {
                    desPdf = v.Item2;
                }
                else
                {
                    ZrLog4Net.File.WriteLine($"WordToPdf 异常：{v.Item1}");
                    MsgShow.MsgError(v.Item1);
                    return;
                }
            }
            else if (fileName.EndsWith("pdf"))
            {
                desPdf = fileName;
            }
            else
            {
                MsgShow.MsgError("未能正确识别文件格式。");
                return;
            }

            //在这里处理固定PDF图片的位置
            if (BRARITOR.Sample.Extend.Extend.IsFixedImageLocationForReport(ZrCode, ApplicationData.FC1))
            {
                //将处理过的PDF文件刷入预览列表中
                desPdf = new ProcessPdf().Get(desPdf, ZrCode, SampleID, NowAgeDay, ApplicationData.FC1);
            }

            //预览PDF文件
            new PdfPreview(desPdf, ApplicationData.AppIcon, null);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // button1.Tag is set only by btnUpload_Click, so before an upload this ToString on
            // null throws; the button is hidden in the designer.
            var fileName = button1.Tag.ToString();

            Workbook bok = new Aspose.Cells.Workbook(fileName);
            var sheet = bok.Worksheets[0];
            var ts = sheet.TextBoxes.Count;
            for (int i = 0; i < ts; i++)
            {
                var txt = sheet.TextBoxes[i];
                if (txt.Text == "批准签名")
                {
                    MessageBox.Show("找到文本框：批准签名");

                    break;
                }
            }

            bok.Save(@"C:\\123.pdf");
            MessageBox.Show("ok");
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Wired to btnSetLocation's Click and opens the image-location form for this sample
            // and age day.
            FormPdfImageLocationInfo form = new FormPdfImageLocationInfo(ZrCode, SampleID, NowAgeDay);
            form.ShowDialog();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent in this class never assigns components, so it stays null and
            // only base.Dispose runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnUpload = new System.Windows.Forms.Button();
            this.lblFileName = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnDownLoad = new System.Windows.Forms.Button();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.btnPreview = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSetLocation = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnUpload
            // 
            this.btnUpload.Location = new System.Drawing.Point(126, 54);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(73, 23);
            this.btnUpload.TabIndex = 0;
            this.btnUpload.Text = "上传";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(124, 28);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(65, 12);
            this.lblFileName.TabIndex = 2;
            this.lblFileName.Text = "未上传文件";
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(213, 89);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(73, 23);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnDownLoad
            // 
            this.btnDownLoad.Location = new System.Drawing.Point(126, 89);
            this.btnDownLoad.Name = "btnDownLoad";
            this.btnDownLoad.Size = new System.Drawing.Size(73, 23);
            this.btnDownLoad.TabIndex = 5;
            this.btnDownLoad.Text = "下载";
            this.btnDownLoad.UseVisualStyleBackColor = true;
            this.btnDownLoad.Click += new System.EventHandler(this.btnDownLoad_Click);
            // 
            // picIcon
            // 
            this.picIcon.BackgroundImage = global::CHK_Currency.Properties.Resources.file;
            this.picIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picIcon.Location = new System.Drawing.Point(28, 28);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(81, 94);
            this.picIcon.TabIndex = 1;
            this.picIcon.TabStop = false;
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(213, 54);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(73, 23);
            this.btnPreview.TabIndex = 6;
            this.btnPreview.Text = "原文件预览";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(298, 37);
            this.button1.Margin = new System.Windows.Forms.Padding(2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(56, 20);
            this.button1.TabIndex = 7;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSetLocation);
            this.groupBox1.Controls.Add(this.picIcon);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.lblFileName);
            this.groupBox1.Controls.Add(this.btnPreview);
            this.groupBox1.Controls.Add(this.btnUpload);
            this.groupBox1.Controls.Add(this.btnDownLoad);
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Location = new System.Drawing.Point(35, 23);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(376, 140);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "报告文件上传";
            // 
            // btnSetLocation
            // 
            this.btnSetLocation.Location = new System.Drawing.Point(298, 89);
            this.btnSetLocation.Margin = new System.Windows.Forms.Padding(2);
            this.btnSetLocation.Name = "btnSetLocation";
            this.btnSetLocation.Size = new System.Drawing.Size(56, 20);
            this.btnSetLocation.TabIndex = 8;
            this.btnSetLocation.Text = "设置";
            this.btnSetLocation.UseVisualStyleBackColor = true;
            this.btnSetLocation.Click += new System.EventHandler(this.button2_Click);
            // 
            // UcProcessInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.groupBox1);
            this.Name = "UcProcessInfo";
            this.Size = new System.Drawing.Size(686, 455);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }

    /// <summary>
    /// Form holding one multiline text box bound to field 结构部位 of table
    /// T_CK_CheckCurrencyCommonInfo, with a 500-character length limit.
    /// </summary>
    public class UcSampleInfo : CHKFormBase, ITrustLoadingDone,ITrustBeforeSave
    {
        void ITrustLoadingDone.LoadingDone()
        {
            ProcessUserControl(this);
            LoadingDone();
        }

        string ITrustBeforeSave.IsCanSave()
        {
            // The save check is left wholly to the base class; its string result is returned
            // unchanged.
            return ITrustBeforeSaveIsCanSave();
        }

        #region
        private Label lbl结构部位;
        private ZrDynamicTextBox txb结构部位;

        private System.ComponentModel.IContainer components = null;

        public UcSampleInfo()
        {
            InitializeComponent();

            // When this setting is on, the label and text box are disposed and their fields set to
            // null, so any later use of them must check for null first.
            if (ApplicationData.IsDeletePositionControlAtCurrency)
            {
                this.txb结构部位.Dispose();
                this.lbl结构部位.Dispose();
                this.txb结构部位 = null;
                this.lbl结构部位 = null;
            }
        }



        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbl结构部位 = new System.Windows.Forms.Label();
            this.txb结构部位 = new ZrControl.ZrDynamicTextBox(this.components);
            this.SuspendLayout();
            // 
            // lbl结构部位
            // 
            this.lbl结构部位.AutoSize = true;
            this.lbl结构部位.Location = new System.Drawing.Point(28, 31);
            this.lbl结构部位.Name = "lbl结构部位";
            this.lbl结构部位.Size = new System.Drawing.Size(53, 12);
            this.lbl结构部位.TabIndex = 27;
            this.lbl结构部位.Text = "结构部位";
            this.lbl结构部位.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txb结构部位
            // 
            this.txb结构部位.BorderColor = System.Drawing.Color.Red;
            this.txb结构部位.Location = new System.Drawing.Point(87, 22);
            this.txb结构部位.Multiline = true;
            this.txb结构部位.Name = "txb结构部位";
            this.txb结构部位.Size = new System.Drawing.Size(285, 30);
            this.txb结构部位.TabIndex = 874;
            this.txb结构部位.ZrDescription = "结构部位";
            this.txb结构部位.ZrEnumType = ZrControl.ZrDynamicTextBoxEnumType.无;
            this.txb结构部位.ZrExplain = null;
            this.txb结构部位.ZrField = "结构部位";
            this.txb结构部位.ZrFieldLength = 500;
            this.txb结构部位.ZrFormat = null;
            this.txb结构部位.ZrIsNotNull = false;
            this.txb结构部位.ZrIsReadOnly = false;
            this.txb结构部位.ZrShowLabelName = null;
            this.txb结构部位.ZrShowMode = ZrControl.ZrDynamicTextBoxShowMode.默认;
            this.txb结构部位.ZrTable = "T_CK_CheckCurrencyCommonInfo";
            this.txb结构部位.ZrVerify = null;
            // 
            // UcSampleInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.txb结构部位);
            this.Controls.Add(this.lbl结构部位);
            this.Name = "UcSampleInfo";
            this.Size = new System.Drawing.Size(650, 152);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #endregion
    }

    
}
