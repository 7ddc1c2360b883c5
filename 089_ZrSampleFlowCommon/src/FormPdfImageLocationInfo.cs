/*
 * Edits the stamp layout of one sample and age as a grid. load reads the sample's stored JSON, or
 * the report's fixed default when there is none, deserialises it and adds one row per entry. save
 * rebuilds the list from the grid, marks the current active row for the same ZRCode, SampleID, FC
 * and AgeDay as deleted, and inserts the new JSON. The three constructor values together with
 * ApplicationData.FC1 form that key on both load and save.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Model;
using Newtonsoft.Json;
using ZrApplicationMap;
using SampleExtend = BRARITOR.Sample.Extend.Extend;

namespace ZrSampleFlowCommon
{
    /// <summary>
    /// 样品报告 pdf 的签章位置（T_RP_Pdf_ImageLocation.Info，PdfImageLocationList 的 JSON）：
    /// 打开时取样品自己的设置，没有则取报告的默认设置；保存为该样品该龄期的设置（ProcessPdf 按它盖章）。
    /// 位置和大小以毫米计。
    /// </summary>
    public class FormPdfImageLocationInfo : Form
    {
        private readonly string zrCode;
        private readonly string sampleID;
        private readonly string ageDay;
        private readonly CheckBox ckbHorizontal = new CheckBox { Text = "横向", Left = 12, Top = 10, Width = 120 };
        /// <summary>
        /// AllowUserToAddRows keeps a blank new row at the bottom, so save has to skip it with
        /// IsNewRow.
        /// </summary>
        private readonly DataGridView grid = new DataGridView { Left = 12, Top = 38, Width = 660, Height = 300, AllowUserToAddRows = true, RowHeadersWidth = 24 };

        public FormPdfImageLocationInfo(string zrCode, string sampleID, string ageDay)
        {
            this.zrCode = zrCode;
            this.sampleID = sampleID;
            this.ageDay = ageDay;
            Text = "签章位置：" + sampleID;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(684, 384);
            grid.Columns.Add("N", "名称");
            grid.Columns.Add("PN", "页码");
            grid.Columns.Add("CPN", "页码范围");
            grid.Columns.Add("X", "左(mm)");
            grid.Columns.Add("Y", "上(mm)");
            grid.Columns.Add("W", "宽(mm)");
            grid.Columns.Add("H", "高(mm)");
            grid.Columns.Add("V", "值");
            Button btnSave = new Button { Text = "保存", Left = 502, Top = 348, Width = 80, Height = 26 };
            Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Left = 592, Top = 348, Width = 80, Height = 26 };
            btnSave.Click += (s, e) => save();
            Controls.AddRange(new Control[] { ckbHorizontal, grid, btnSave, btnCancel });
            CancelButton = btnCancel;
            // load must run after the eight Columns.Add calls, because Rows.Add fills the cells by
            // column position.
            load();
        }

        private void load()
        {
            string info = SampleExtend.ZRCodeGetSamplePdfImageLocation(zrCode, sampleID, ageDay, ApplicationData.FC1);
            // Fallback order: the sample's own setting first, then the report-level fixed setting.
            // If both are empty, the grid stays empty and the checkbox stays unchecked.
            if (string.IsNullOrEmpty(info)) info = SampleExtend.FixedImageLocationForReport(zrCode, ApplicationData.FC1);
            if (string.IsNullOrEmpty(info)) return;
            var list = JsonConvert.DeserializeObject<PdfImageLocationList>(info);
            if (list == null) return;
            ckbHorizontal.Checked = list.IsHorizontal;
            if (list.ListInfo == null) return;
            foreach (var item in list.ListInfo)
            {
                // Values go in column order N, PN, CPN, X, Y, W, H, V, which matches the
                // Columns.Add calls. L is split into X and Y, and S into Width and Height.
                grid.Rows.Add(item.N, item.PN, item.CPN, item.L.X, item.L.Y, item.S.Width, item.S.Height, item.V);
            }
        }

        private static int toInt(object value)
        {
            int i;
            // Blank, non-numeric or fractional text gives 0 without any message. For example,
            // "12.5" gives 0, "abc" gives 0, and a null cell gives "" and then 0.
            return int.TryParse(Convert.ToString(value), out i) ? i : 0;
        }

        private void save()
        {
            var list = new PdfImageLocationList { IsHorizontal = ckbHorizontal.Checked, ListInfo = new List<BasePdfImageLocationInfo>() };
            foreach (DataGridViewRow row in grid.Rows)
            {
                // A row whose name is blank is dropped without a message. Clearing a row's name
                // therefore removes it from the saved list.
                if (row.IsNewRow || string.IsNullOrWhiteSpace(Convert.ToString(row.Cells["N"].Value))) continue;
                list.ListInfo.Add(new BasePdfImageLocationInfo
                {
                    N = Convert.ToString(row.Cells["N"].Value).Trim(),
                    PN = toInt(row.Cells["PN"].Value),
                    CPN = Convert.ToString(row.Cells["CPN"].Value),
                    L = new Point(toInt(row.Cells["X"].Value), toInt(row.Cells["Y"].Value)),
                    S = new Size(toInt(row.Cells["W"].Value), toInt(row.Cells["H"].Value)),
                    V = Convert.ToString(row.Cells["V"].Value)
                });
            }
            // A null ageDay is stored as an empty string. The UPDATE compares ISNULL(AgeDay,''),
            // so earlier rows saved with NULL or '' both match the same key.
            string age = ageDay ?? "";
            var sqls = new List<string>
            {
                "UPDATE T_RP_Pdf_ImageLocation SET IsDel=1 WHERE IsDel=0 AND ZRCode=@ZRCode AND SampleID=@SampleID AND FC=@FC AND ISNULL(AgeDay,'')=@AgeDay",
                "INSERT INTO T_RP_Pdf_ImageLocation(FC,ZRCode,SampleID,AgeDay,Info) VALUES(@FC,@ZRCode,@SampleID,@AgeDay,@Info)"
            };
            var parameters = new List<List<SqlParameter>>();
            // Each statement needs its own list with separate SqlParameter objects, because one
            // SqlParameter can belong to only one parameter collection at a time. The two lists
            // hold the same values.
            for (int i = 0; i < 2; i++)
            {
                parameters.Add(new List<SqlParameter>
                {
                    new SqlParameter("@ZRCode", zrCode),
                    new SqlParameter("@SampleID", sampleID),
                    new SqlParameter("@FC", ApplicationData.FC1),
                    new SqlParameter("@AgeDay", age),
                    new SqlParameter("@Info", JsonConvert.SerializeObject(list))
                });
            }
            // The statements and their parameter lists are passed together in matching order. The
            // UPDATE comes first, so the earlier active row is soft-deleted before the new row is
            // inserted.
            ZR.Runtime.SQLObbeVik.ExecuteSqlTran(sqls, parameters);
            DialogResult = DialogResult.OK;
        }
    }
}
