/*
 * A control that manages one appendix file, identified by sample ID, item type, zrCode and the
 * company FC1, through ZrAppendixDocument.Helper. Each action builds a fresh AppendixDocumentModel
 * from those fields. LableFileName.Text doubles as state: the text "未上传文件" means no file is
 * stored. Download and delete also send that label text as the file name. After each action,
 * AppendixDocumentControlSet enables the buttons from the label. Until the first action, the
 * buttons keep their designer state, which is all enabled.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ZrCommon;
using BRARITOR.Base.CommonFunctions;
using ZrUserFormBase;
using BRARITOR.SystemExtendFunction;
using ZrAppendixDocument.Model;
using ZrResources.Properties;
using ZrApplicationMap;
using System.ComponentModel;

namespace ZrProcess
{
    /// <summary>
    /// 附件上传
    /// </summary>
    public class UCUploadAppendixDocument : UserControl
    {
        #region 变量声明区

        /// <summary>
        /// These three values, together with FC1, are the key each helper call uses to find the
        /// stored appendix.
        /// </summary>
        private readonly string _documentItemType;
        private readonly string _zrCode;
        private readonly string _sampleID;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label LableFileName;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.Button btnDownLoad;
        private System.Windows.Forms.Button btnDelete;
        private ZrAppendixDocument.Helper zrAppendixDocumentHelper = new ZrAppendixDocument.Helper();
        private AppendixDocumentModel appendixDocumentModel = new AppendixDocumentModel();

        #endregion

        #region 构造函数区

        /// <summary>
        /// The images are assigned after InitializeComponent because the buttons only exist from
        /// then on.
        /// </summary>
        public UCUploadAppendixDocument(string documentItemType, string zrCode, string sampleID)
        {
            InitializeComponent();
            btnUpload.Image = ZrResources.Properties.Button.Upload48;
            btnDownLoad.Image = ZrResources.Properties.Button.Download48;
            btnDelete.Image = ZrResources.Properties.Button.Delete48;

            _documentItemType = documentItemType;
            _zrCode = zrCode;
            _sampleID = sampleID;

            // The model carries no file name here, so the lookup goes by the key fields alone.
            string fileName = zrAppendixDocumentHelper.GetDocumentFileName(
                new AppendixDocumentModel
                {
                    CorrelationInfoID = _sampleID,
                    AppendixDocumentItemType = _documentItemType,
                    CorrelationInfoZrCode = _zrCode,
                    FC = ApplicationData.FC1
                });
            // A null or empty name leaves the designer text "未上传文件", which the handlers read as no
            // file.
            if (!string.IsNullOrEmpty(fileName))
                LableFileName.Text = fileName;
        }
        #endregion

        #region 控件事件
        /// <summary>
        /// 上传附件到FTP，同时保存附件信息。
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            // This model first serves ExistData, where an existing record triggers an overwrite
            // confirmation. It is later completed with the chosen file's name for the upload.
            AppendixDocumentModel model = new AppendixDocumentModel
            {
                CorrelationInfoID = _sampleID,
                AppendixDocumentItemType = _documentItemType,
                CorrelationInfoZrCode = _zrCode,
                FC = ApplicationData.FC1
            };

            //检查是否已经上传过附件
            if (zrAppendixDocumentHelper.ExistData(model))
                if (!MsgShow.MsgOK("重新上传文件将覆盖原来文件，确定重新上传？", "系统消息"))
                    return;
            //选择文件
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "请选择文件";
            openFileDialog.Multiselect = false;            //不允许选择多个文件
            openFileDialog.Filter = "所有文件(*.*)|*.*";
            // Cancelling the dialog returns before anything is uploaded or changed.
            if (openFileDialog.ShowDialog() != DialogResult.OK)
                return;
            if (string.IsNullOrEmpty(openFileDialog.FileName))
                return;

            //更新文件
            string sourceFile = Path.GetFullPath(openFileDialog.FileName);
            // An occupied file is refused up front with a warning.
            if (FileHelper.IsFileOccupied(sourceFile))
            {
                MsgShow.MsgWarm("所选文件被占用，未能读取文件，请先释放后再试。", "系统消息");
                return;
            }
            // SafeFileName has no directory, so only the bare name is stored in the model and
            // label, while the full path sourceFile is what gets uploaded.
            string fileName = openFileDialog.SafeFileName;

            model.AppendixDocumentFileName = fileName;
            // The finally block hides the loading indicator even if UploadDocument throws.
            Loading loading = new Loading(Handle);
            try
            {
                string error = zrAppendixDocumentHelper.UploadDocument(sourceFile, model);
                // A null return means success; any non-null string is shown as the error and the
                // label keeps its old text.
                if (error == null)
                {
                    LableFileName.Text = fileName;
                    ZrUserFormBase.Helper.ShowOperateResult(true);
                }
                else
                {
                    MsgShow.MsgError(string.Format("操作错误：{0}", error.ToString()), "系统消息");
                }
            }
            finally
            {
                loading.HideLoading();
            }
            AppendixDocumentControlSet();
        }
        /// <summary>
        /// 从FTP上下载附件
        /// </summary>
        private void btnDownLoad_Click(object sender, EventArgs e)
        {
            // A label showing no file can still be tried after confirmation, in which case "未上传文件"
            // itself is sent as the file name.
            if (LableFileName.Text == "未上传文件")     //无附件，但可能以前保存过附件，也进行下载
                if (!MsgShow.MsgOK("没有获取到文件，请确认已经上传过文件，否则请联系管理员，是否继续尝试获取？", "系统消息"))
                    return;
            string tmp = string.Empty;
            Loading loading = new Loading(Handle);
            try
            {
                // The helper returns a local file path, or null or empty when nothing was
                // obtained.
                tmp = zrAppendixDocumentHelper.DownloadDocument(
                new AppendixDocumentModel
                {
                    CorrelationInfoID = _sampleID,
                    AppendixDocumentFileName = LableFileName.Text,
                    CorrelationInfoZrCode = _zrCode,
                    AppendixDocumentItemType = _documentItemType,
                    FC = ApplicationData.FC1
                });
            }
            finally
            {
                loading.HideLoading();
            }
            if (string.IsNullOrEmpty(tmp))
            {
                MsgShow.MsgWarm("没有获取到文件，请确认已经上传过文件，否则请联系管理员。", "系统消息");
            }
            else
            {
                //选择下载路径
                SaveFileDialog saveFileDiaLog = new SaveFileDialog();
                saveFileDiaLog.RestoreDirectory = true;
                // The suggested name and filter come from the downloaded file, e.g. a tmp ending
                // in ".pdf" gives the filter "所有文件|.pdf".
                saveFileDiaLog.FileName = Path.GetFileName(tmp);
                saveFileDiaLog.Filter = "所有文件|" + Path.GetExtension(tmp);
                if (saveFileDiaLog.ShowDialog() == DialogResult.OK)
                {
                    loading = new Loading(Handle);
                    try
                    {
                        // Overwrite is allowed because the save dialog has already let the user
                        // choose that target.
                        File.Copy(tmp, saveFileDiaLog.FileName, true);
                    }
                    finally
                    {
                        loading.HideLoading();
                    }
                    ZrUserFormBase.Helper.ExportDoneAndOpenFolder(saveFileDiaLog.FileName);
                }
            }
            AppendixDocumentControlSet();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // With no file shown, the warning simply displays the label text.
            if (LableFileName.Text == "未上传文件")
            {
                MsgShow.MsgWarm(LableFileName.Text, "系统消息");
                return;
            }
            if (MsgShow.MsgOK("确定要删除附件？", "系统消息"))
            {
                // Only a true result resets the label to "未上传文件", and that reset is what makes the
                // following call disable download and delete.
                if (zrAppendixDocumentHelper.DelDocument(
                    new AppendixDocumentModel
                    {
                        CorrelationInfoID = _sampleID,
                        AppendixDocumentItemType = _documentItemType,
                        AppendixDocumentFileName = LableFileName.Text,
                        CorrelationInfoZrCode = _zrCode,
                        FC = ApplicationData.FC1
                    }))
                {
                    LableFileName.Text = "未上传文件";
                    MsgShow.ShowOperationSuccess();
                }
                else
                {
                    MsgShow.ShowOperationFail();
                }
                AppendixDocumentControlSet();
            }
        }
        #endregion

        #region 方法区
        /// <summary>
        /// 按文件状态启用按钮
        /// </summary>
        private void AppendixDocumentControlSet()
        {
            // Upload stays enabled in both states; download and delete depend only on whether the
            // label differs from "未上传文件".
            if (LableFileName.Text != "未上传文件")
            {
                btnDelete.Enabled = true;
                btnDownLoad.Enabled = true;
                btnUpload.Enabled = true;
            }
            else
            {
                btnDelete.Enabled = false;
                btnDownLoad.Enabled = false;
                btnUpload.Enabled = true;
            }
        }
        #endregion

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer code creates no components, so this stays null and Dispose skips its
        /// branch.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// 设计器支持所需的方法 - 不要 
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.LableFileName = new System.Windows.Forms.Label();
            this.btnUpload = new System.Windows.Forms.Button();
            this.btnDownLoad = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            this.groupBox1.Controls.Add(this.LableFileName);
            this.groupBox1.Controls.Add(this.btnUpload);
            this.groupBox1.Controls.Add(this.btnDownLoad);
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Location = new System.Drawing.Point(131, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(440, 148);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "附件上传";
            this.LableFileName.AutoSize = true;
            this.LableFileName.Location = new System.Drawing.Point(28, 30);
            this.LableFileName.Name = "LableFileName";
            this.LableFileName.Size = new System.Drawing.Size(65, 12);
            this.LableFileName.TabIndex = 2;
            this.LableFileName.Text = "未上传文件";
            this.btnUpload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUpload.Location = new System.Drawing.Point(86, 79);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(104, 54);
            this.btnUpload.TabIndex = 0;
            this.btnUpload.Text = "上传";
            this.btnUpload.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            this.btnDownLoad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDownLoad.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDownLoad.Location = new System.Drawing.Point(208, 79);
            this.btnDownLoad.Name = "btnDownLoad";
            this.btnDownLoad.Size = new System.Drawing.Size(104, 54);
            this.btnDownLoad.TabIndex = 5;
            this.btnDownLoad.Text = "下载";
            this.btnDownLoad.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDownLoad.UseVisualStyleBackColor = true;
            this.btnDownLoad.Click += new System.EventHandler(this.btnDownLoad_Click);
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(330, 79);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(104, 54);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "删除";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBox1);
            this.Name = "UCUploadAppendixDocument";
            this.Size = new System.Drawing.Size(741, 372);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
