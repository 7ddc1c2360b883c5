/*
 * Lists, uploads, deletes and previews the images of one attachment class for a sample, age and
 * test-type code. The four keys from the constructor are passed to every query and upload, so one
 * control shows only its own set. Each add or delete calls showAtta to reload the grid from
 * storage. The preview downloads every row whose upload succeeded into temp files. The
 * upload-status column is shown as text, and the preview depends on that text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Model;
using ZrReportCommon;
using ZrResources.Properties;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using ZrCHKFormBase;
using Button = System.Windows.Forms.Button;

namespace ZrProcess
{
    /// <summary>
    /// 用于上传报告附件（图片）控件，最多 maxPageCount 张
    /// </summary>
    public class UCUploadReportAttachmentImage : UserControl
    {
        #region 变量声明区

        /// <summary>
        /// Set only in the constructor; together these keys decide which attachments the control
        /// lists and under which ones it uploads.
        /// </summary>
        private readonly string _classify;
        private readonly string _zrCode;
        private readonly string _sampleID;
        private readonly string _ageDay;
        private readonly int _maxPageCount;

        /// <summary>
        /// Handles every list, upload and delete call for this control.
        /// </summary>
        private readonly BllReportExcel bllReportAttachment = new BllReportExcel();

        private readonly Panel panel1 = new Panel { Dock = DockStyle.Top, Height = 54 };
        private readonly Button btnAttaAdd = new Button { Name = "btnAttaAdd", Text = "上传", Left = 152, Top = 7, Width = 65, Height = 38 };
        private readonly Button btnAttaDelete = new Button { Name = "btnAttaDelete", Text = "删除", Left = 240, Top = 7, Width = 65, Height = 38 };
        private readonly Button btnPreview = new Button { Name = "btnPreview", Text = "预览", Left = 328, Top = 7, Width = 65, Height = 38 };
        private readonly Label lblTitle = new Label { Dock = DockStyle.Right, Width = 188, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
        private readonly DataGridView dataGridView1 = new DataGridView
        {
            Name = "dataGridView1",
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect
        };
        #endregion

        #region 构造函数区

        /// <summary>
        /// Builds the panel and the grid in code, sets up the status formatting and event handlers,
        /// and defers loading to Load.
        /// </summary>
        public UCUploadReportAttachmentImage(string classify, string zrCode, string sampleID, string ageDay, int maxPageCount)
        {
            _classify = classify;
            _zrCode = zrCode;
            _sampleID = sampleID;
            _ageDay = ageDay;
            _maxPageCount = maxPageCount;
            lblTitle.Text = classify;
            btnAttaAdd.Image = Icon16.Add16;
            btnAttaDelete.Image = Icon16.Delete16;
            btnPreview.Image = Icon16.preview16;

            panel1.Controls.AddRange(new Control[] { btnAttaAdd, btnAttaDelete, btnPreview, lblTitle });
            Controls.Add(dataGridView1);
            Controls.Add(panel1);
            BackColor = System.Drawing.Color.White;
            // The shared date formatter is attached before the status formatter, so both handlers
            // run on each cell.
            ZrUserFormBase.Helper.DGV_BindingCellFormattingForDate(dataGridView1);
            dataGridView1.CellFormatting += (s1, e1) =>
            {
                // Blank values are left blank instead of being shown as a failure.
                if (e1.Value == null || e1.Value.ToString().IsBlank()) return;
                // A value that ObjectToBool reads as true shows "上传成功"; anything else shows
                // "上传失败". btnPreview_Click compares against this text.
                if (dataGridView1.Columns[e1.ColumnIndex].Name == "上传状态")
                    e1.Value = e1.Value.ObjectToBool() ? "上传成功" : "上传失败";
            };
            btnAttaAdd.Click += btnAttaAdd_Click;
            btnAttaDelete.Click += btnAttaDelete_Click;
            btnPreview.Click += btnPreview_Click;
            // The first load waits until the control is shown; after that, add and delete reload
            // the grid.
            this.Load += (s, e) => showAtta();
        }

        #endregion

        #region 方法区

        /// <summary>
        /// 显示附件
        /// </summary>
        private void showAtta()
        {
            // Replaces the whole data source, so selection and scroll position reset after each
            // reload.
            dataGridView1.DataSource = bllReportAttachment.GetAttachments(_sampleID, _ageDay, _zrCode, _classify, ApplicationData.FC1);
        }

        private void btnAttaAdd_Click(object sender, EventArgs e)
        {
            // Cancelling the picker returns a blank path, and nothing happens.
            string file = ZrUserFormBase.Helper.SelectImage();
            if (file.IsBlank()) return;
            // The page limit counts the images already listed.
            if (dataGridView1.Rows.Count >= _maxPageCount)
            {
                MsgShow.MsgWarm(string.Format("最多只能上传 {0} 张图片。", _maxPageCount), "系统消息");
                return;
            }
            // Uploads one file as a one-item list under the same four keys.
            BaseResult result = bllReportAttachment.UploadAttachmentsToFtp(_zrCode, _sampleID, _ageDay, new List<string> { file }, _classify, ApplicationData.FC1);
            if (result.Error.IsNotBlank())
                MsgShow.MsgError(result.Error, "系统消息");
            // The grid reloads whether or not an error was reported.
            showAtta();
        }

        private void btnAttaDelete_Click(object sender, EventArgs e)
        {
            // An empty result stops here with a warning before the confirmation prompt.
            List<int> ids = ZrUserFormBase.Helper.DGV_GetSelectedRowIDs(dataGridView1, true);
            if (ids.NotHasItem())
            {
                MsgShow.MsgWarm("没有可操作的数据。", "系统消息");
                return;
            }
            // Nothing is deleted unless the user confirms.
            if (!MsgShow.MsgOK("确定删除所选数据吗?", "系统消息")) return;
            // The grid reloads only on success; on failure it stays as it was.
            if (bllReportAttachment.DeleteAttachments(ids))
                showAtta();
            else
                MsgShow.MsgError("操作失败。", "系统消息");
        }

        /// <summary>
        /// 下载全部已上传的图片并在图片窗口中显示
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Rows are handled in grid order, so the viewer gets images in that order.
            var files = new List<string>();
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // Uses the formatted status text, so only rows shown as "上传失败" are skipped.
                if (row.Cells["上传状态"].FormattedValue.ToString() == "上传失败") continue;
                string ftpPath = row.Cells["上传路径"].Value.ToString();
                // Each download gets a new GUID file name in ReportTempFolder with the FTP path's
                // extension, so repeated previews never overwrite each other.
                string tempfile = Path.Combine(ApplicationData.ReportTempFolder, Guid.NewGuid().ToString() + Path.GetExtension(ftpPath));
                // A non-blank return is an error message.
                string msg = ZrCommon.FtpHelper.Download(ftpPath, tempfile);
                if (msg.IsNotBlank())
                {
                    MsgShow.MsgError(msg, "系统消息");
                    // The first failed download ends the preview, and images already downloaded
                    // are not shown.
                    return;
                }
                files.Add(tempfile);
            }
            // Reached when the grid is empty or every row failed to upload.
            if (files.Count == 0)
            {
                MsgShow.MsgWarm("没有可操作的数据。", "系统消息");
                return;
            }
            // Opens a non-modal window, so the control stays usable while the images are shown.
            new FormViewPicture(files).Show();
        }
        #endregion
    }
}
