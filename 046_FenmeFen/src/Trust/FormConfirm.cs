/*
 * Records a customer's confirmation of one or more trusts, or shows an existing confirmation,
 * depending on whether model is "Confirm" or "View". The work starts when the form is shown:
 * loadInfo either reads the latest confirmation of the first item into the label and picture, or
 * lists the trust numbers waiting for confirmation. In confirm mode, btnSign_Click keeps the drawn
 * signature in signImage. btnSave_Click then stamps the same image bytes onto every item, saves
 * them, and moves each sample past its 收样确认 step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;

namespace FenmeFen.Trust
{
    /// <summary>
    /// 委托书签字确认。"Confirm"：客户在签字板(drawForm)上签字后，为每个选中的委托写入确认记录；
    /// "View"：查看已确认委托的确认人、时间和签字。
    /// </summary>
    public class FormConfirm : ZrUserFormBase.FormEditBase
    {
        /// <summary>
        /// In View mode only the first item is read; in Confirm mode every item is saved.
        /// </summary>
        readonly List<ItemConfirm> listItemConfirm;
        readonly string model;
        readonly BllQueryTrust bllQueryTrust = new BllQueryTrust();

        readonly Label lblInfo = new Label { Left = 12, Top = 12, Width = 560, Height = 40 };
        readonly PictureBox picSign = new PictureBox { Left = 12, Top = 56, Width = 560, Height = 240, BorderStyle = BorderStyle.FixedSingle, SizeMode = PictureBoxSizeMode.Zoom };
        readonly Button btnSign = new Button { Text = "签字", Left = 316, Top = 308, Width = 80, Height = 28 };
        readonly Button btnSave = new Button { Text = "确认", Left = 404, Top = 308, Width = 80, Height = 28 };
        readonly Button btnCancel = new Button { Text = "关闭", Left = 492, Top = 308, Width = 80, Height = 28 };

        /// <summary>
        /// Stays null until a signature is drawn; a null image saves ConfirmType "0", a signed one
        /// saves "1".
        /// </summary>
        Image signImage;

        public FormConfirm(List<ItemConfirm> listItemConfirm, string model)
        {
            this.listItemConfirm = listItemConfirm;
            this.model = model;
            this.Text = model == "View" ? "委托确认信息" : "委托确认";
            this.ClientSize = new Size(584, 348);
            this.Controls.AddRange(new Control[] { lblInfo, picSign, btnSign, btnSave, btnCancel });
            btnSign.Click += btnSign_Click;
            btnSave.Click += btnSave_Click;
            btnCancel.Click += (s, e) => this.Close();
            this.Shown += (s, e) => loadInfo();
        }

        private void loadInfo()
        {
            // With no items the label stays empty; the buttons stay visible in Confirm mode.
            if (listItemConfirm == null || listItemConfirm.Count == 0) return;
            if (model == "View")
            {
                btnSign.Visible = btnSave.Visible = false;
                var item = listItemConfirm[0];
                // TOP 1 with CreateTime DESC picks the newest confirmation when the same trust was
                // confirmed more than once.
                DataTable dt = BRARITOR.Runtime.SQLObbeVik.QueryTableWithArrayByte(string.Format(
                    "SELECT TOP 1 ConfirmPerson,CreateTime,ConfirmImage FROM T_CK_TrustConfirm WHERE ZrCode='{0}' AND SampleID='{1}' AND TrustID='{2}' AND FC='{3}' ORDER BY CreateTime DESC",
                    sql(item.ZrCode), sql(item.SampleID), sql(item.TrustID), sql(ApplicationData.FC1)));
                if (dt.NotHasRows())
                {
                    lblInfo.Text = "委托编号：" + item.TrustID + "  没有确认信息。";
                    return;
                }
                lblInfo.Text = string.Format("委托编号：{0}  样品编号：{1}\r\n确认人：{2}  确认时间：{3}", item.TrustID, item.SampleID,
                    dt.Rows[0]["ConfirmPerson"], dt.Rows[0]["CreateTime"].ObjectToDateString());
                picSign.Image = bllQueryTrust.byteToImage(dt.Rows[0]["ConfirmImage"] as byte[]);
            }
            else
            {
                // Distinct collapses repeats, e.g. items with trust numbers A, A, B show as "A,B".
                lblInfo.Text = "待确认委托：" + string.Join(",", listItemConfirm.Select(i => i.TrustID).Distinct()) + "\r\n请客户签字后点击确认（不签字直接确认亦可）。";
            }
        }

        private void btnSign_Click(object sender, EventArgs e)
        {
            // A fresh temp file name for every signing, so an earlier signature file is never
            // picked up.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".bmp");
            drawForm df = new drawForm(path);
            df.ShowDialog();
            // A cancelled pad or a missing file leaves any earlier signature in place.
            if (!df.flag || !File.Exists(path)) return;
            // Image.FromFile keeps the file locked while the image lives, so the picture is copied
            // into a new Bitmap and the original is disposed before the delete below.
            using (var img = Image.FromFile(path))
                signImage = new Bitmap(img);
            picSign.Image = signImage;
            try { File.Delete(path); } catch { }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // One byte array is converted once and shared by every item.
            byte[] image = signImage == null ? null : bllQueryTrust.PhotoImageInsert(signImage);
            foreach (var item in listItemConfirm)
            {
                item.ConfirmType = image == null ? "0" : "1";
                item.ConfirmImage = image;
            }
            // The step change runs only after the save succeeds, so an unsaved confirmation never
            // advances a sample.
            if (bllQueryTrust.SaveConfirm(listItemConfirm, ApplicationData.FC1))
            {
                // The confirmation is the receipt: a sample waiting at 收样确认 moves on to its next step.
                foreach (var item in listItemConfirm)
                    BRARITOR.Runtime.SQLObbeVik.ExecuteSql(ZrCheckFlow.ZrCheckFlowUpdateFactory.CreateInstace().GetNextStepSql(item.ZrCode, item.SampleID, "收样确认", ApplicationData.FC1) + " AND CurrentStep='收样确认'");
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MsgShow.MsgError("委托确认保存失败。", "系统消息");
            }
        }

        /// <summary>
        /// Doubles single quotes so a value cannot end the SQL literal, e.g. a'b becomes a''b; null
        /// stays null and string.Format writes it as empty.
        /// </summary>
        private static string sql(string s) => s == null ? null : s.Replace("'", "''");
    }
}
