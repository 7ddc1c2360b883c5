/*
 * Takes typed sample IDs, one per line, and writes them with their trailing-number serials into
 * two lists owned by the caller. The dialog closes with DialogResult.OK only when the input is
 * valid.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;

namespace ZrTrust
{
    /// <summary>
    /// 手工输入样品编号：每行一个编号，流水号取编号末尾的数字
    /// </summary>
    public class FormInputSampleID : Form
    {
        private readonly List<string> sampleIDs;
        private readonly List<int> serialNums;
        private readonly TextBox txbSampleIDs = new TextBox { Name = "txbSampleIDs", Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical };

        /// <summary>
        /// Both lists are filled in place, so the caller reads results from the same instances it
        /// passed in.
        /// </summary>
        public FormInputSampleID(List<string> sampleIDs, List<int> serialNums)
        {
            this.sampleIDs = sampleIDs;
            this.serialNums = serialNums;
            Text = "输入样品编号（每行一个）";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(320, 240);
            var btnOK = new Button { Name = "btnOK", Text = "确定", Dock = DockStyle.Bottom };
            btnOK.Click += (s, e) => ok();
            Controls.Add(txbSampleIDs);
            Controls.Add(btnOK);
            AcceptButton = null;
        }

        private void ok()
        {
            var ids = txbSampleIDs.Lines.Select(x => x.Trim()).Where(x => x.Length > 0).ToList();
            if (ids.Count == 0)
            {
                MsgShow.MsgWarm("请输入样品编号", "系统消息");
                return;
            }
            // Lines are trimmed and blanks dropped first, so ' A1' and 'A1' count as duplicates;
            // the comparison is case-sensitive.
            if (ids.Distinct().Count() != ids.Count)
            {
                MsgShow.MsgWarm("样品编号重复", "系统消息");
                return;
            }
            sampleIDs.Clear();
            serialNums.Clear();
            foreach (var id in ids)
            {
                var m = Regex.Match(id, @"(\d+)$");
                sampleIDs.Add(id);
                // ABC0012 yields 12 and ABC yields 0; a run of 10 or more digits is also stored as
                // 0, which keeps int.Parse within int range.
                serialNums.Add(m.Success && m.Value.Length < 10 ? int.Parse(m.Value) : 0);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
