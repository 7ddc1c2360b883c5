/*
 * Lists report attachments for one sample, age, zrCode, classify and company in a grid loaded from
 * BllReportExcel. Adding uploads one chosen Office file to FTP and then reloads the grid. Delete
 * removes the selected rows by RowID. Preview and download both go through down(), which fetches
 * the current row's FTP path into the temp folder and caches it in localPath. Repeated use of the
 * same path therefore reuses the earlier temp copy. The grid's formatting turns the upload flag
 * into "上传成功" or "上传失败", and getFtpPath checks that same text to refuse failed rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZrCommon;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Model;
using ZrReportCommon;
using ZrResources.Properties;
using ZrUserFormBase;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using System.ComponentModel;

namespace ZrProcess
{
    /// <summary>
    /// 用于上传报告附件（Office任意文件格式与Pdf）控件
    /// </summary>
    public class UCUploadReportAttachmentOffice : UserControl
    {

        #region 变量声明区

        private readonly bool isPdf;

        private readonly string _classify;
        private readonly string _zrCode;
        private readonly string _sampleID;
        private readonly string _ageDay;
        private readonly int _maxPageCount;

        private readonly BllReportExcel bllReportAttachment;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAttaAdd;
        private System.Windows.Forms.Button btnAttaDelete;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnDown;
        /// <summary>
        /// Maps each FTP path already downloaded to its local temp copy for the life of this
        /// control; entries are added but never removed.
        /// </summary>
        private Dictionary<string, string> localPath = new Dictionary<string, string>();
        /// <summary>
        /// Column widths are set once, on the first load that returns rows; an empty first load
        /// leaves this true so a later reload sets them.
        /// </summary>
        private bool isFirstload = true;
        #endregion

        #region 构造函数区

        public UCUploadReportAttachmentOffice(string classify, string zrCode, string sampleID, string ageDay
            , int maxPageCount)
        {
            InitializeComponent();
            isPdf = classify == ReportAttachment.Classify[2];
            btnAttaAdd.Image = Icon16.Add16;
            btnAttaDelete.Image = Icon16.Delete16;
            btnDown.Image = Icon24.down24;
            btnPreview.Image = Icon16.preview16;

            _classify = classify;
            _zrCode = zrCode;
            _sampleID = sampleID;
            _ageDay = ageDay;
            _maxPageCount = maxPageCount;
            lblTitle.Text = classify;

            bllReportAttachment = new BllReportExcel();
            // The shared date formatting is bound first, then this control's own handler for the
            // upload-state column is added.
            ZrUserFormBase.Helper.DGV_BindingCellFormattingForDate(dataGridView1);
            dataGridView1.CellFormatting += (s1, e1) =>
            {
                // Null or blank values return early, so those cells keep their raw display.
                if (e1.Value == null || e1.Value.ToString().IsBlank())
                    return;
                if (dataGridView1.Columns[e1.ColumnIndex].Name == "上传状态")
                {
                    // Any value ObjectToBool reads as true shows "上传成功"; everything else shows
                    // "上传失败".
                    e1.Value = e1.Value.ObjectToBool() ? "上传成功" : "上传失败";
                }
            };
            dataGridView1.DataBindingComplete += (s, e) =>
            {
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    // This reads FormattedValue, which goes through the CellFormatting handler. A
                    // stored false therefore becomes "上传失败" and the row turns IndianRed, while a
                    // blank state is never coloured.
                    if (dataGridView1.Rows[i].Cells["上传状态"].FormattedValue.ToString() == "上传失败")
                    {
                        dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.IndianRed;
                    }
                }
            };

            // The data is first loaded when the control loads, not in the constructor.
            this.Load += (s, e) =>
            {
                showAtta();
            };

        }

        #endregion

        #region 方法区

        /// <summary>
        /// 显示附件
        /// </summary>
        private void showAtta()
        {
            // The grid is rebound on every call, so it always shows the current stored list.
            var dt = bllReportAttachment.GetAttachments(_sampleID, _ageDay, _zrCode, _classify, ApplicationData.FC1);
            dataGridView1.DataSource = dt;

            if (isFirstload && dataGridView1.Rows.Count > 0)
            {
                dataGridView1.Columns["RowID"].Width = 50;
                dataGridView1.Columns["附件类别"].Width = 100;
                dataGridView1.Columns["上传时间"].Width = 100;
                dataGridView1.Columns["上传状态"].Width = 100;
                isFirstload = false;
            }

        }
        /// <summary>
        /// 保存附件
        /// </summary>
        private void saveAtta(IList<string> files)
        {
            // The grid is reloaded whether or not an error came back, so each row shows the status
            // that was saved.
            BaseResult result = bllReportAttachment.UploadAttachmentsToFtp(_zrCode, _sampleID, _ageDay, files.ToList()
                , _classify, ApplicationData.FC1);

            if (result.Error.IsNotBlank())
            {
                MsgShow.MsgError(result.Error, "系统消息");
            }
            showAtta();
        }
        #endregion
        #region 控件事件
        /// <summary>
        /// 添加附件
        /// </summary>
        private void btnAttaAdd_Click(object sender, EventArgs e)
        {
            List<string> files = null;

            string file = ZrUserFormBase.Helper.SelectOfficeFile();
            // A blank path means no file was chosen, and nothing is uploaded.
            if (file.IsBlank()) return;
            files = new List<string>();
            files.Add(file);

            if (files == null || files.Count == 0) return;
            //上传附件
            saveAtta(files);

        }
        /// <summary>
        /// 删除附件
        /// </summary>
        private void btnAttaDelete_Click(object sender, EventArgs e)
        {
            List<int> ids = ZrUserFormBase.Helper.DGV_GetSelectedRowIDs(dataGridView1, true);//获取需要删除的RowID
            if (ids.NotHasItem())
            {
                MsgShow.MsgWarm("没有可操作的数据。", "系统消息");
                return;
            }
            if (!MsgShow.MsgOK("确定删除所选数据吗?", "系统消息"))
                return;
            // Only a successful delete reloads the grid; on failure it keeps its rows.
            var result = bllReportAttachment.DeleteAttachments(ids);
            if (result)
            {
                showAtta();
            }
            else
            {
                MsgShow.MsgError("操作失败。", "系统消息");
            }
        }

        private string getFtpPath()
        {
            // Three checks run in order, and each returns null after a warning: empty grid, no
            // current row, or a row whose state shows "上传失败". Only the current row is used, not
            // every selected row.
            if (dataGridView1.Rows.Count == 0)
            {
                MsgShow.MsgWarm("没有可操作的数据。", "系统消息");
                return null;
            }
            else if (dataGridView1.CurrentRow == null)
            {
                MsgShow.MsgWarm("请选择操作的数据。", "系统消息");
                return null;
            }
            else if (dataGridView1.CurrentRow.Cells["上传状态"].FormattedValue.ToString() == "上传失败")
            {
                MsgShow.MsgWarm("所选数据没有正确上传到ftp。", "系统消息");
                return null;
            }
            return dataGridView1.CurrentRow.Cells["上传路径"].Value.ToString();
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Preview opens the cached or freshly downloaded temp copy directly.
            string file = down();
            if (file.IsBlank()) return;
            openFile(file);
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            string file = down();
            if (file.IsBlank()) return;
            // The name joins the sample ID, a ToZryyyyMMdd_HHmmssfff timestamp and the file's
            // extension, e.g. sample "S1" and a ".docx" file give "报告附件 S1 <timestamp>.docx".
            string fileName = string.Format("报告附件 {0} {1}{2}", _sampleID, DateTime.Now.ToZryyyyMMdd_HHmmssfff(), Path.GetExtension(file));
            string newFile = ZrUserFormBase.Helper.GetFileNameToExport(fileName);
            // A blank result means the export target was not chosen.
            if (newFile.IsBlank()) return;

            File.Copy(file, newFile, true);
            ZrUserFormBase.Helper.ExportDoneAndOpenFolder(newFile);
        }

        private string down()
        {
            var file = getFtpPath();
            if (file.IsBlank()) return null;

            if (localPath.ContainsKey(file))
            {
                return localPath[file];
            }

            // A GUID name keeps copies apart inside ReportTempFolder, which Program sets to the
            // Temp folder under the program directory.
            string tempfile = Path.Combine(ApplicationData.ReportTempFolder,
                string.Format("{0}{1}", Guid.NewGuid().ToString(), Path.GetExtension(file)));
            string msg = ZrCommon.FtpHelper.Download(file, tempfile);
            // A non-blank message from Download means failure; it is shown and nothing is cached.
            if (msg.IsNotBlank())
            {
                MsgShow.MsgError(msg, "系统消息");
                return null;
            }
            // Only successful downloads are cached, so a failed path is fetched again on the next
            // try.
            localPath.Add(file, tempfile);
            return tempfile;
        }

        private void openFile(string path)
        {
            // Process.Start on a file path opens it with the program associated with its
            // extension.
            System.Diagnostics.Process.Start(path);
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

        private IContainer components = null;

        /// <summary> 
        /// 设计器支持所需的方法 - 不要 
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnAttaAdd = new System.Windows.Forms.Button();
            this.btnAttaDelete = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            this.panel1.Controls.Add(this.btnPreview);
            this.panel1.Controls.Add(this.btnDown);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Controls.Add(this.btnAttaAdd);
            this.panel1.Controls.Add(this.btnAttaDelete);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(871, 54);
            this.panel1.TabIndex = 1;
            this.btnPreview.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btnPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreview.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPreview.Location = new System.Drawing.Point(416, 8);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(65, 38);
            this.btnPreview.TabIndex = 11;
            this.btnPreview.Text = "预览";
            this.btnPreview.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            this.btnDown.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btnDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDown.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDown.Location = new System.Drawing.Point(328, 8);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(65, 38);
            this.btnDown.TabIndex = 10;
            this.btnDown.Text = "下载";
            this.btnDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblTitle.Location = new System.Drawing.Point(683, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(188, 54);
            this.lblTitle.TabIndex = 9;
            this.lblTitle.Text = "试验过程";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnAttaAdd.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btnAttaAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAttaAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAttaAdd.Location = new System.Drawing.Point(152, 7);
            this.btnAttaAdd.Name = "btnAttaAdd";
            this.btnAttaAdd.Size = new System.Drawing.Size(65, 38);
            this.btnAttaAdd.TabIndex = 8;
            this.btnAttaAdd.Text = "上传";
            this.btnAttaAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAttaAdd.UseVisualStyleBackColor = true;
            this.btnAttaAdd.Click += new System.EventHandler(this.btnAttaAdd_Click);
            this.btnAttaDelete.FlatAppearance.BorderColor = System.Drawing.Color.Blue;
            this.btnAttaDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAttaDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAttaDelete.Location = new System.Drawing.Point(240, 7);
            this.btnAttaDelete.Name = "btnAttaDelete";
            this.btnAttaDelete.Size = new System.Drawing.Size(65, 38);
            this.btnAttaDelete.TabIndex = 7;
            this.btnAttaDelete.Text = "删除";
            this.btnAttaDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAttaDelete.UseVisualStyleBackColor = true;
            this.btnAttaDelete.Click += new System.EventHandler(this.btnAttaDelete_Click);
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 54);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(871, 428);
            this.dataGridView1.TabIndex = 2;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel1);
            this.Name = "UCUploadReportAttachmentOffice";
            this.Size = new System.Drawing.Size(871, 482);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
