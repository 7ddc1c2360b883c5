/*
 * Lists the image attachments stored for one sample and lets the user add more. Initial copies the
 * sample ID, days, ZrCode and file type into fields that both loadFiles and upload use, so it must
 * be called first. Until then sampleID is null, the list stays empty and the upload button
 * refuses. Listing reads the FileName of rows matching those keys plus ApplicationData.FC1 and
 * IsDel=0, in RowID order. Uploading inserts one row per chosen file with its raw bytes and then
 * reloads the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using ZR.Runtime;
using ZrApplicationMap;

namespace ZrCHKFormBase
{
    /// <summary>
    /// 样品的图片附件（记录表、委托书等）：列出并上传到 T_RP_UploadFile（ZrCode、SampleID、Days、FileType）
    /// </summary>
    public class UcUploadPicture : UserControl
    {
        private readonly Label lblTitle = new Label { Left = 0, Top = 6, Width = 300 };
        private readonly ListBox lstFiles = new ListBox { Name = "lstFiles", Left = 0, Top = 30, Width = 300, Height = 140 };
        private readonly Button btnUpload = new Button { Name = "btnUpload", Text = "上传图片", Left = 310, Top = 30, Width = 80 };
        /// <summary>
        /// Set only by Initial. Every row this control lists or inserts matches all four values.
        /// </summary>
        private string sampleID;
        private string days;
        private string zrCode;
        private string fileType;

        public UcUploadPicture()
        {
            Size = new Size(403, 180);
            Controls.Add(lblTitle);
            Controls.Add(lstFiles);
            Controls.Add(btnUpload);
            btnUpload.Click += btnUpload_Click;
        }

        /// <summary>
        /// 按样品、龄期、检测类型和附件类型载入已上传的图片；只读时不能上传
        /// </summary>
        public void Initial(string SampleID, string Days, string ZrCode, string FileType, bool IsReadOnly)
        {
            sampleID = SampleID;
            // A null age becomes an empty string, so the list filter and the inserted row carry
            // the same Days value.
            days = Days ?? "";
            zrCode = ZrCode;
            fileType = FileType;
            lblTitle.Text = FileType + "图片";
            // Read-only only disables the button; the existing files are still listed.
            btnUpload.Enabled = !IsReadOnly;
            loadFiles();
        }

        private void loadFiles()
        {
            // The list is cleared first, so an unsaved sample shows an empty list rather than the
            // previous sample's files.
            lstFiles.Items.Clear();
            if (string.IsNullOrEmpty(sampleID)) return;
            // Every value passes through sqlText, which doubles single quotes: "A'1" is written
            // into the filter as 'A''1'.
            DataTable dt = SQLObbeVik.QueryTable(string.Format(
                "SELECT FileName FROM T_RP_UploadFile WHERE IsDel=0 AND ZrCode='{0}' AND SampleID='{1}' AND FileType='{2}' AND Days='{3}' AND FC='{4}' ORDER BY RowID",
                sqlText(zrCode), sqlText(sampleID), sqlText(fileType), sqlText(days), sqlText(ApplicationData.FC1)));
            // A null result is treated as having no files.
            if (dt == null) return;
            foreach (DataRow row in dt.Rows) lstFiles.Items.Add(row["FileName"].ToString());
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            // An unsaved sample has no ID to attach files to.
            if (string.IsNullOrEmpty(sampleID))
            {
                MsgShow.MsgError("请先保存样品再上传图片", "系统消息");
                return;
            }
            using (var dialog = new OpenFileDialog { Filter = "图片|*.jpg;*.jpeg;*.png;*.bmp", Multiselect = true })
            {
                if (dialog.ShowDialog() != DialogResult.OK) return;
                // Each selected file is inserted on its own, and the list is reloaded once after
                // all of them.
                foreach (var file in dialog.FileNames) upload(file);
            }
            loadFiles();
        }

        private void upload(string file)
        {
            // FileName keeps only the name and FileFormat the extension with its dot: a path
            // ending in "b.jpg" gives "b.jpg" and ".jpg". The whole file is read into memory as
            // the blob.
            var ps = new List<SqlParameter>
            {
                new SqlParameter("@ZrCode", zrCode),
                new SqlParameter("@SampleID", sampleID),
                new SqlParameter("@Days", days),
                new SqlParameter("@FileType", fileType),
                new SqlParameter("@FileName", Path.GetFileName(file)),
                new SqlParameter("@FileFormat", Path.GetExtension(file)),
                new SqlParameter("@FileData", File.ReadAllBytes(file)),
                new SqlParameter("@FC", ApplicationData.FC1),
            };
            // UploadTime comes from the server's getdate(), and IsDel 0 makes the new row show up
            // in loadFiles.
            SQLObbeVik.ExecuteSqlTran("INSERT INTO T_RP_UploadFile(ZrCode,SampleID,Days,FileType,FileName,FileFormat,FileData,UploadTime,IsDel,FC) VALUES(@ZrCode,@SampleID,@Days,@FileType,@FileName,@FileFormat,@FileData,getdate(),0,@FC)", ps);
        }

        /// <summary>
        /// Returns null for null, which string.Format writes as an empty value.
        /// </summary>
        private static string sqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
