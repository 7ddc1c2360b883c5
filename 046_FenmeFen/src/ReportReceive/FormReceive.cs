/*
 * Collects receipt or temporary-storage details for a list of reports and hands them back through
 * SaveDataEvent. The items list is shared by the constructors, addScanned (which appends reports
 * found from scanned text), bindItems (which redraws the grid) and save. save validates the input,
 * copies the same form values onto every item, turns any drawn signature into bytes, raises the
 * event and closes with OK. The mouse handlers share signBitmap, hasSign and lastPoint to draw a
 * freehand signature. The single-item constructor instead reads the latest saved receipt from
 * T_CK_ReportReceived, locks the inputs and hides the OK button.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZR.Runtime;

namespace FenmeFen.ReportReceive
{
    /// <summary>
    /// 报告领取：填写领取（或暂存）信息，确定后由 SaveDataEvent 交给调用方保存（BllReportReceive.SavaInfo）；
    /// 扫码领取时逐个扫入报告二维码或报告编号。只传一条 ItemReportReceive 时只查看已保存的领取信息。
    /// </summary>
    public class FormReceive : Form
    {
        /// <summary>
        /// Handlers receive the form's own items list, which is the caller's list whenever one was
        /// passed, so scanned additions and the values written in save land in the caller's list
        /// too.
        /// </summary>
        public delegate void SaveDataHandle(List<ItemReportReceive> list);
        /// <summary>
        /// 确定保存时引发，参数为填好领取信息的报告
        /// </summary>
        public event SaveDataHandle SaveDataEvent;

        /// <summary>
        /// These strings serve both as the combo items and as the values compared with 报告交接方式, so
        /// they must match the text stored in the data.
        /// </summary>
        private const string 现场领取 = "现场领取";
        private const string 邮寄 = "邮寄";

        /// <summary>
        /// Never null: the constructor substitutes an empty list, and addScanned appends to it.
        /// </summary>
        private readonly List<ItemReportReceive> items;
        private readonly bool isScanned;
        private readonly bool isSaveTemp;
        /// <summary>
        /// Set only by the viewing constructor; it disables scanning, drawing and the mail fields
        /// and hides OK and clear.
        /// </summary>
        private readonly bool isViewOnly;
        private readonly BllQueryReportReceive bllQueryReportReceive = new BllQueryReportReceive();
        private readonly BllReportReceive bllReportReceive = new BllReportReceive();

        private readonly DataGridView dgvItems = new DataGridView { Left = 12, Top = 40, Width = 560, Height = 150, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private readonly TextBox txbScan = new TextBox { Name = "txbScan", Left = 100, Top = 10, Width = 472 };
        private readonly ComboBox cmbMode = new ComboBox { Name = "cmbMode", Left = 100, Top = 200, Width = 180, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox txb领取人 = new TextBox { Name = "txb领取人", Left = 390, Top = 200, Width = 182 };
        private readonly TextBox txb收件单位 = new TextBox { Name = "txb收件单位", Left = 100, Top = 230, Width = 472 };
        private readonly TextBox txb收件人 = new TextBox { Name = "txb收件人", Left = 100, Top = 260, Width = 180 };
        private readonly TextBox txb收件电话 = new TextBox { Name = "txb收件电话", Left = 390, Top = 260, Width = 182 };
        private readonly TextBox txb邮寄地址 = new TextBox { Name = "txb邮寄地址", Left = 100, Top = 290, Width = 300 };
        private readonly TextBox txb邮编 = new TextBox { Name = "txb邮编", Left = 470, Top = 290, Width = 102 };
        private readonly TextBox txb暂存人 = new TextBox { Name = "txb暂存人", Left = 100, Top = 320, Width = 180 };
        private readonly TextBox txb暂存人证件号码 = new TextBox { Name = "txb暂存人证件号码", Left = 390, Top = 320, Width = 182 };
        private readonly TextBox txb备注 = new TextBox { Name = "txb备注", Left = 100, Top = 350, Width = 472 };
        private readonly PictureBox picSign = new PictureBox { Name = "picSign", Left = 100, Top = 380, Width = 472, Height = 110, BorderStyle = BorderStyle.FixedSingle, BackColor = Color.White };
        private readonly Button btnClearSign = new Button { Text = "清除签字", Left = 12, Top = 410, Width = 80, Height = 26 };
        private readonly Button btnOK = new Button { Name = "btnOK", Text = "确定", Left = 402, Top = 500, Width = 80, Height = 28 };
        private readonly Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Left = 492, Top = 500, Width = 80, Height = 28 };

        /// <summary>
        /// signBitmap is the drawing surface shown in picSign. hasSign becomes true only after at
        /// least one segment is drawn, so a click without movement leaves it false and no signature
        /// bytes are saved. lastPoint is non-null only between a left mouse down and mouse up.
        /// </summary>
        private Bitmap signBitmap;
        private bool hasSign;
        private Point? lastPoint;

        /// <summary>
        /// 领取（或暂存）报告
        /// </summary>
        /// <param name="isscanned">扫码领取：报告逐个扫入</param>
        /// <param name="itemReportReceive">要领取的报告</param>
        /// <param name="isSaveTemp">暂存（报告交由暂存人保管，尚未领取）</param>
        public FormReceive(bool isscanned, List<ItemReportReceive> itemReportReceive, bool isSaveTemp)
        {
            // The flags are assigned before initControls because it reads isScanned, isSaveTemp
            // and isViewOnly to enable or hide controls.
            this.isScanned = isscanned;
            this.isSaveTemp = isSaveTemp;
            this.items = itemReportReceive ?? new List<ItemReportReceive>();
            initControls();
            Text = isSaveTemp ? "报告领取暂存" : "报告领取";
            // The mode and 收件单位 are preset only from the first item; the other items do not affect
            // the defaults.
            if (items.Count > 0 && items[0].报告交接方式 == 邮寄) cmbMode.SelectedItem = 邮寄;
            if (items.Count > 0) txb收件单位.Text = items[0].委托单位;
            bindItems();
        }

        /// <summary>
        /// 查看已保存的领取信息
        /// </summary>
        public FormReceive(ItemReportReceive model)
        {
            // isViewOnly must be true before initControls runs so that scanning, OK and signature
            // clearing start out disabled or hidden.
            this.isViewOnly = true;
            this.items = new List<ItemReportReceive>() { model };
            initControls();
            Text = "领取信息";
            // loadReceived runs before bindItems because it fills model.ReportID, which the grid
            // then shows.
            loadReceived(model);
            bindItems();
        }

        private void initControls()
        {
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(584, 540);
            Icon = ZrApplicationMap.ApplicationData.AppIcon;

            cmbMode.Items.AddRange(new object[] { 现场领取, 邮寄 });
            // The initial selection is made before the SelectedIndexChanged handler is attached
            // further down, so setModeEnabled is also called explicitly to apply the starting
            // state.
            cmbMode.SelectedIndex = 0;

            // Labels are placed 3 pixels below the top of their inputs so the text lines up;
            // label() puts them at left 12 unless a column is given.
            Controls.AddRange(new Control[] {
                label("扫码", 10), txbScan, dgvItems,
                label("交接方式", 203), cmbMode, label("领取人", 203, 300), txb领取人,
                label("收件单位", 233), txb收件单位,
                label("收件人", 263), txb收件人, label("收件电话", 263, 300), txb收件电话,
                label("邮寄地址", 293), txb邮寄地址, label("邮编", 293, 410), txb邮编,
                label("暂存人", 323), txb暂存人, label("证件号码", 323, 300), txb暂存人证件号码,
                label("备注", 353), txb备注,
                label("领取人签字", 383), picSign, btnClearSign, btnOK, btnCancel });
            CancelButton = btnCancel;

            // Scanning is possible only in scan mode and never when viewing.
            txbScan.Enabled = isScanned && !isViewOnly;
            // The storage-person fields are usable only for temporary storage; the viewing
            // constructor never sets isSaveTemp, so they stay disabled there.
            txb暂存人.Enabled = txb暂存人证件号码.Enabled = isSaveTemp;
            btnOK.Visible = btnClearSign.Visible = !isViewOnly;

            // The bitmap is sized to picSign when it is created and filled white, so saved
            // signatures have a white rather than transparent background.
            signBitmap = new Bitmap(picSign.Width, picSign.Height);
            using (var g = Graphics.FromImage(signBitmap)) g.Clear(Color.White);
            picSign.Image = signBitmap;
            // In view-only mode lastPoint is never set, so the MouseMove handler draws nothing
            // even though picSign may be enabled.
            picSign.MouseDown += (s, e) => { if (!isViewOnly && e.Button == MouseButtons.Left) lastPoint = e.Location; };
            picSign.MouseMove += (s, e) =>
            {
                // Moves without a pressed left button are ignored.
                if (lastPoint == null) return;
                using (var g = Graphics.FromImage(signBitmap))
                using (var pen = new Pen(Color.Black, 2))
                    g.DrawLine(pen, lastPoint.Value, e.Location);
                // Each move draws a segment from the previous point and then advances that point,
                // so a stroke becomes a polyline of short lines.
                lastPoint = e.Location;
                hasSign = true;
                // The bitmap is changed in place, so the box must be invalidated to repaint.
                picSign.Invalidate();
            };
            picSign.MouseUp += (s, e) => lastPoint = null;
            // Clearing repaints the bitmap white and resets hasSign, so save will pass a null
            // signature until something is drawn again.
            btnClearSign.Click += (s, e) =>
            {
                using (var g = Graphics.FromImage(signBitmap)) g.Clear(Color.White);
                hasSign = false;
                picSign.Invalidate();
            };

            cmbMode.SelectedIndexChanged += (s, e) => setModeEnabled();
            setModeEnabled();

            txbScan.KeyDown += (s, e) =>
            {
                if (e.KeyCode != Keys.Enter) return;
                // Suppressing the key press keeps Enter from being passed on to the text box; each
                // Enter submits the trimmed text and empties the box for the next scan.
                e.SuppressKeyPress = true;
                addScanned(txbScan.Text.Trim());
                txbScan.Clear();
            };
            btnOK.Click += (s, e) => save();
        }

        private static Label label(string text, int top, int left = 12)
        {
            return new Label { Text = text, Left = left, Top = top, Width = 86, Height = 20 };
        }

        private void setModeEnabled()
        {
            // A null selection counts as on-site pickup.
            bool isMail = (cmbMode.SelectedItem as string) == 邮寄;
            txb收件人.Enabled = txb收件电话.Enabled = txb邮寄地址.Enabled = txb邮编.Enabled = isMail && !isViewOnly;
            // The signature box is usable only for on-site pickup; mail fields are usable only for
            // mail and never in view-only mode.
            picSign.Enabled = !isMail;
        }

        private void bindItems()
        {
            // The grid is rebuilt from items on every call as a projection with Chinese column
            // names, so the grid holds copies and editing it would not change items.
            dgvItems.DataSource = items.Select(i => new { 报告编号 = i.ReportID, 委托编号 = i.TrustID, 龄期 = i.AgeDay, 委托单位 = i.委托单位, 工程名称 = i.ProjectName }).ToList();
        }

        /// <summary>
        /// 扫入一份报告：二维码地址或报告编号
        /// </summary>
        private void addScanned(string text)
        {
            // Blank input is ignored without a message.
            if (text.IsBlank()) return;
            // Item1 is the report ID and Item2 the age day; a blank report ID means the text could
            // not be resolved to a report.
            var idAndAge = bllQueryReportReceive.GetReportIDAndAge(text, ZrApplicationMap.ApplicationData.FC1);
            if (idAndAge.Item1.IsBlank())
            {
                MsgShow.MsgWarm("无法识别的二维码：" + text, "系统消息");
                return;
            }
            // A report already in the list, with the same ID and the same age day (null and empty
            // treated as equal), is silently skipped. For example, an item with ReportID R1 and
            // AgeDay null matches a scan that yields R1 and "".
            if (items.Exists(i => i.ReportID == idAndAge.Item1 && (i.AgeDay ?? "") == (idAndAge.Item2 ?? ""))) return;
            // A null result means the report was not found; a non-blank Item1 is a message
            // explaining why it cannot be added, and in both cases nothing is added.
            var result = bllQueryReportReceive.GetItemReportReceive(idAndAge.Item1, idAndAge.Item2, ZrApplicationMap.ApplicationData.FC1);
            if (result == null)
            {
                MsgShow.MsgWarm(string.Format("没有找到报告：{0}", idAndAge.Item1), "系统消息");
                return;
            }
            if (result.Item1.IsNotBlank())
            {
                MsgShow.MsgWarm(result.Item1, "系统消息");
                return;
            }
            items.Add(result.Item2);
            // 收件单位 is filled only while it is still blank, so the first known 委托单位 stays.
            if (txb收件单位.Text.IsBlank()) txb收件单位.Text = result.Item2.委托单位;
            bindItems();
        }

        private void save()
        {
            // The checks run in order: reports present, then a receiver for on-site pickup, then
            // recipient and address for mail, then a storage person for temporary storage. The
            // first failure stops the save.
            if (items.Count == 0)
            {
                MsgShow.MsgWarm("没有要领取的报告。", "系统消息");
                return;
            }
            string mode = cmbMode.SelectedItem as string;
            if (mode == 现场领取 && txb领取人.Text.IsBlank())
            {
                MsgShow.MsgWarm("请输入领取人。", "系统消息");
                return;
            }
            if (mode == 邮寄 && (txb收件人.Text.IsBlank() || txb邮寄地址.Text.IsBlank()))
            {
                MsgShow.MsgWarm("请输入收件人和邮寄地址。", "系统消息");
                return;
            }
            if (isSaveTemp && txb暂存人.Text.IsBlank())
            {
                MsgShow.MsgWarm("请输入暂存人。", "系统消息");
                return;
            }

            // The signature is converted once and the same byte array is assigned to every item;
            // mail mode or no drawn stroke gives null.
            byte[] sign = mode == 现场领取 && hasSign ? bllReportReceive.PhotoImageInsert(signBitmap) : null;
            foreach (var item in items)
            {
                // Every item gets identical values, and the mail fields are copied whatever the
                // mode, including whatever text remains in the disabled boxes.
                item.报告交接方式 = mode;
                item.领取人 = txb领取人.Text.Trim();
                item.经办人 = ZrApplicationMap.ApplicationData.CurrentUserName;
                item.收件单位 = txb收件单位.Text.Trim();
                item.收件人 = txb收件人.Text.Trim();
                item.收件电话 = txb收件电话.Text.Trim();
                item.邮寄地址 = txb邮寄地址.Text.Trim();
                item.邮编 = txb邮编.Text.Trim();
                item.备注 = txb备注.Text.Trim();
                item.领取人签字 = sign;
                // IsReceived and IsTempSave are always set as opposites.
                item.IsReceived = !isSaveTemp;
                item.IsTempSave = isSaveTemp;
                // The storage fields are written only for temporary storage; otherwise each item
                // keeps whatever values it already had.
                if (isSaveTemp)
                {
                    item.TempSavePerson = txb暂存人.Text.Trim();
                    item.TempSavePersonID = txb暂存人证件号码.Text.Trim();
                    item.TempSaveDate = DateTime.Now;
                }
            }
            // Saving itself is up to the handler. With no subscriber nothing is stored, yet the
            // dialog still returns OK.
            SaveDataEvent?.Invoke(items);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 读出已保存的领取信息
        /// </summary>
        private void loadReceived(ItemReportReceive model)
        {
            // The query picks the newest non-deleted receipt matching FC, trust ID, code and age
            // day; ISNULL lets a blank age day match a NULL days column. Every value goes through
            // sqlText.
            string sql = string.Format("SELECT TOP 1 * FROM T_CK_ReportReceived WHERE IsDel=0 AND FC='{0}' AND TrustID='{1}' AND ZrCode='{2}' AND ISNULL(days,'')='{3}' ORDER BY CreateTime DESC",
                sqlText(ZrApplicationMap.ApplicationData.FC1), sqlText(model.TrustID), sqlText(model.ZrCode), sqlText(model.AgeDay));
            DataTable dt = SQLObbeVik.QueryTableWithArrayByte(sql);
            // Text boxes are made read-only before the row check, so the form stays read-only even
            // when no receipt is found; only direct child controls are visited, which is where all
            // the text boxes sit.
            foreach (Control c in Controls) if (c is TextBox) ((TextBox)c).ReadOnly = true;
            cmbMode.Enabled = false;
            if (dt == null || dt.Rows.Count == 0) return;
            DataRow dr = dt.Rows[0];
            model.ReportID = dr["ReportID"].ObjectToString();
            // Selecting 邮寄 fires the handler attached in initControls, but isViewOnly keeps the
            // mail fields disabled.
            if (dr["报告交接方式"].ObjectToString() == 邮寄) cmbMode.SelectedItem = 邮寄;
            txb领取人.Text = dr["领取人"].ObjectToString();
            txb收件单位.Text = dr["收件单位"].ObjectToString();
            txb收件人.Text = dr["收件人"].ObjectToString();
            txb收件电话.Text = dr["收件电话"].ObjectToString();
            txb邮寄地址.Text = dr["邮寄地址"].ObjectToString();
            txb邮编.Text = dr["邮编"].ObjectToString();
            txb备注.Text = dr["备注"].ObjectToString();
            // The storage columns are read only when the result table contains them; otherwise the
            // boxes are left empty.
            txb暂存人.Text = dr.Table.Columns.Contains("TempSavePerson") ? dr["TempSavePerson"].ObjectToString() : "";
            txb暂存人证件号码.Text = dr.Table.Columns.Contains("TempSavePersonID") ? dr["TempSavePersonID"].ObjectToString() : "";
            // A stored signature is shown only when the column holds bytes; DBNull leaves the
            // blank white bitmap in place.
            var image = dr["领取人签字"] is byte[] ? bllReportReceive.byteToImage((byte[])dr["领取人签字"]) : null;
            if (image != null) picSign.Image = image;
        }

        private static string sqlText(string value)
        {
            // Null becomes empty, and each single quote is doubled so the value stays inside a SQL
            // string literal; for example ab'c becomes ab''c.
            return (value ?? string.Empty).Replace("'", "''");
        }
    }
}
