/*
 * Shows one drop-down per signature tag. Each drop-down lists the current FC1's users who are not
 * deleted and have a NameSign, after a blank first entry. On OK, the caller's SignFiles is cleared
 * and refilled with each chosen user's image path from Sign.GetSignImageFile, keyed by the tag
 * text. Preview uses these same keys as text-box text or bookmark names.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZrApplicationMap;
using ZrReportCommon;

namespace ZrSampleFlowCommon
{
    /// <summary>
    /// 预览报告前选择签名人：每个签名标签选一个有签名图片的人员，确定后把签名图片文件写进 SignFiles；
    /// 未选人员的标签不签。取消则不预览。
    /// </summary>
    public class FormSelectSign : Form
    {
        /// <summary>
        /// This array sets the row order of the label and drop-down pairs, and its length sizes the
        /// window: 60 + 4 × 32 = 188 pixels of client height.
        /// </summary>
        private static readonly string[] signTags = { "检验签名", "校核签名", "审核签名", "批准签名" };
        /// <summary>
        /// The caller owns this object, and ok changes it in place. The caller sees the selections
        /// through its own reference; nothing is returned.
        /// </summary>
        private readonly SignFiles signFiles;
        private readonly Dictionary<string, ComboBox> combos = new Dictionary<string, ComboBox>();

        public FormSelectSign(SignFiles signFiles)
        {
            this.signFiles = signFiles;
            Text = "选择签名";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(320, 60 + signTags.Length * 32);

            DataTable users = ZR.Runtime.SQLObbeVik.QueryTable(string.Format(
                "SELECT UserCode,UserName FROM T_SYS_UserInfo WHERE FC='{0}' AND IsDel=0 AND NameSign IS NOT NULL ORDER BY UserCode",
                (ApplicationData.FC1 ?? "").Replace("'", "''")));
            for (int i = 0; i < signTags.Length; i++)
            {
                ComboBox cmb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Left = 100, Top = 12 + i * 32, Width = 200, Name = "cmb" + signTags[i] };
                // The blank entry is a plain string, not a UserItem. Choosing it makes the as-cast
                // in ok give null, so that tag is skipped.
                cmb.Items.Add("");
                if (users != null)
                {
                    // ToString returns the user name, so the list shows names while the code stays
                    // available for the image lookup.
                    foreach (DataRow row in users.Rows) cmb.Items.Add(new UserItem(row["UserCode"].ToString(), row["UserName"].ToString()));
                }
                cmb.SelectedIndex = 0;
                combos.Add(signTags[i], cmb);
                Controls.Add(new Label { Text = signTags[i], Left = 12, Top = 16 + i * 32, Width = 86 });
                Controls.Add(cmb);
            }
            // The buttons are placed 36 pixels above the bottom edge. This is computed from
            // ClientSize, which is set earlier, so the buttons move with the number of tags.
            Button btnOK = new Button { Text = "确定", Left = 130, Top = ClientSize.Height - 36, Width = 80, Height = 26 };
            Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Left = 220, Top = ClientSize.Height - 36, Width = 80, Height = 26 };
            btnOK.Click += (s, e) => ok();
            Controls.AddRange(new Control[] { btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void ok()
        {
            // Clearing first means that tags chosen in an earlier run but now left blank lose
            // their old files. Cancel never reaches this method, so it leaves signFiles unchanged.
            signFiles.Clear();
            foreach (var one in combos)
            {
                UserItem user = one.Value.SelectedItem as UserItem;
                if (user == null) continue;
                string file = Sign.GetSignImageFile(one.Key, null, user.UserCode, ApplicationData.FC1);
                // If no image file comes back for the chosen user, the tag is left out and not
                // signed, even though a user was picked.
                if (!string.IsNullOrEmpty(file)) signFiles[one.Key] = file;
            }
            DialogResult = DialogResult.OK;
        }

        private class UserItem
        {
            public readonly string UserCode;
            private readonly string userName;

            public UserItem(string userCode, string userName)
            {
                UserCode = userCode;
                this.userName = userName;
            }

            public override string ToString()
            {
                return userName;
            }
        }
    }
}
