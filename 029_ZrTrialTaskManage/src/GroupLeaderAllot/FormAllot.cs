/*
 * Assigns people to one or more sample tasks. Every person list is filled from the same user
 * table, and SetTask decides which roles may be changed. Save writes the chosen people into every
 * ZrTaskInfo and passes the whole list to SaveTaskInfo. People are held as "code:name" strings,
 * and the code before the colon is what matches a stored ZrTaskPerson. Existing choices are shown
 * only for a single task; with several tasks the form starts blank and all of them get the same
 * people.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Model;
using ZrApplicationMap;
using ZrUserFormBase;

namespace ZrTrialTaskManage.GroupLeaderAllot
{
    /// <summary>
    /// 任务指派：为所选样品指定主试、其他试验人员(工作量)、校核、审核、批准人员
    /// </summary>
    public class FormAllot : FormEditBase
    {
        readonly List<ZrTaskInfo> _infos;
        readonly BllTrustCommonInfo _bll = new BllTrustCommonInfo();
        DataTable _users;
        /// <summary>
        /// Role switches set by SetTask. They all start false, so until SetTask is called Save
        /// changes no person, though it still calls SaveTaskInfo.
        /// </summary>
        bool _trial, _trialOthers, _prove, _audit, _aprove, _workload;

        ToolStrip toolStripOperate;
        ToolStripButton btnSave;
        ComboBox cmbTrial, cmbProve, cmbAudit, cmbAprove;
        CheckedListBox clbTrialOthers;
        NumericUpDown nudWorkload;

        public FormAllot(List<ZrTaskInfo> infos)
        {
            _infos = infos;
            InitializeComponent();
            Init();
        }

        private void InitializeComponent()
        {
            Text = "任务指派";
            Font = new System.Drawing.Font("宋体", 10.5F);
            ClientSize = new System.Drawing.Size(420, 400);
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            btnSave = new ToolStripButton { Name = "btnSave", Text = "保存" };
            btnSave.Click += btnSave_Click;
            toolStripOperate = new ToolStrip { Name = "toolStripOperate" };
            toolStripOperate.Items.Add(btnSave);
            cmbTrial = combo("cmbTrial", 40);
            clbTrialOthers = new CheckedListBox { Name = "clbTrialOthers", Location = new System.Drawing.Point(110, 75), Size = new System.Drawing.Size(280, 140), CheckOnClick = true };
            nudWorkload = new NumericUpDown { Name = "nudWorkload", Location = new System.Drawing.Point(110, 225), Size = new System.Drawing.Size(80, 24), Minimum = 0, Maximum = 100, Value = 100 };
            cmbProve = combo("cmbProve", 265);
            cmbAudit = combo("cmbAudit", 300);
            cmbAprove = combo("cmbAprove", 335);
            var labels = new[] { Tuple.Create("主试", 43), Tuple.Create("其他试验员", 78), Tuple.Create("主试工作量%", 228), Tuple.Create("校核", 268), Tuple.Create("审核", 303), Tuple.Create("批准", 338) };
            foreach (var l in labels)
                Controls.Add(new Label { Text = l.Item1, AutoSize = true, Location = new System.Drawing.Point(12, l.Item2) });
            Controls.AddRange(new Control[] { cmbTrial, clbTrialOthers, nudWorkload, cmbProve, cmbAudit, cmbAprove, toolStripOperate });
        }

        static ComboBox combo(string name, int top)
        {
            return new ComboBox { Name = name, DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(110, top), Size = new System.Drawing.Size(180, 24) };
        }

        public override void Init()
        {
            _users = new ZrSystemManage.Helpers.User().GetCodeNameRole(null, null, ApplicationData.FC1);
            // The leading empty entry lets a combo box stay without a person, and Save turns it
            // into null.
            var items = new List<string> { "" };
            if (_users != null) items.AddRange(_users.Rows.Cast<DataRow>().Select(r => $"{r["编号"]}:{r["姓名"]}"));
            foreach (var cmb in new[] { cmbTrial, cmbProve, cmbAudit, cmbAprove }) cmb.Items.AddRange(items.ToArray());
            // The checked list skips that empty entry, so nothing checked means no other testers.
            clbTrialOthers.Items.AddRange(items.Skip(1).ToArray());
            // 只选一个样品时，显示已分配的人员
            if (_infos != null && _infos.Count == 1)
            {
                var info = _infos[0];
                select(cmbTrial, info.TrialPrimary);
                select(cmbProve, info.Prove);
                select(cmbAudit, info.Audit);
                select(cmbAprove, info.Aprove);
                // Only the primary's stored percentage is restored; the others' shares are
                // recomputed on Save.
                if (info.TrialPrimary != null) nudWorkload.Value = info.TrialPrimary.WorkloadPercent;
                if (info.TrialOthers != null)
                    for (int i = 0; i < clbTrialOthers.Items.Count; i++)
                        clbTrialOthers.SetItemChecked(i, info.TrialOthers.Any(p => clbTrialOthers.Items[i].ToString().Split(':')[0] == p.UserCode));
            }
        }

        /// <summary>
        /// Leaves the box unselected when no person is stored or the code is not listed. If several
        /// items share the code, the last one stays selected.
        /// </summary>
        static void select(ComboBox cmb, ZrTaskPerson person)
        {
            if (person == null) return;
            for (int i = 0; i < cmb.Items.Count; i++)
                if (cmb.Items[i].ToString().Split(':')[0] == person.UserCode) cmb.SelectedIndex = i;
        }

        /// <summary>
        /// 设置可指派的阶段：主试、其他试验员、校核、审核、批准、工作量
        /// </summary>
        public void SetTask(bool trial, bool trialOthers, bool prove, bool audit, bool aprove, bool workload)
        {
            // Workload is also enabled whenever other testers are editable, because their shares
            // are derived from the primary percentage.
            _trial = trial; _trialOthers = trialOthers; _prove = prove; _audit = audit; _aprove = aprove; _workload = workload || trialOthers;
            cmbTrial.Enabled = trial;
            clbTrialOthers.Enabled = trialOthers;
            nudWorkload.Enabled = _workload;
            cmbProve.Enabled = prove;
            cmbAudit.Enabled = audit;
            cmbAprove.Enabled = aprove;
        }

        /// <summary>
        /// An empty or null item gives null, and an item without a colon gets an empty name.
        /// </summary>
        static ZrTaskPerson person(object item, decimal percent = 100)
        {
            var text = Convert.ToString(item);
            if (string.IsNullOrEmpty(text)) return null;
            var parts = text.Split(':');
            return new ZrTaskPerson(parts[0], parts.Length > 1 ? parts[1] : "", percent);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (_trial && string.IsNullOrEmpty(Convert.ToString(cmbTrial.SelectedItem)))
            {
                MsgShow.MsgWarm("请选择主试人员。", "系统消息");
                return;
            }
            var others = clbTrialOthers.CheckedItems.Cast<object>().ToList();
            // 主试之外的工作量由其他试验员平分
            decimal primaryPercent = others.Count == 0 ? 100 : nudWorkload.Value;
            // Example: primary 70 with three others leaves 30, so each gets 10. Primary 50 with
            // three others gives 16.67 each after rounding.
            decimal otherPercent = others.Count == 0 ? 0 : Math.Round((100 - primaryPercent) / others.Count, 2);
            foreach (var info in _infos)
            {
                if (_trial) info.TrialPrimary = person(cmbTrial.SelectedItem, primaryPercent);
                else if (_workload && info.TrialPrimary != null) info.TrialPrimary.WorkloadPercent = primaryPercent;
                if (_trialOthers) info.TrialOthers = others.Select(o => person(o, otherPercent)).ToList();
                if (_prove) info.Prove = person(cmbProve.SelectedItem);
                if (_audit) info.Audit = person(cmbAudit.SelectedItem);
                if (_aprove) info.Aprove = person(cmbAprove.SelectedItem);
            }
            // On an error the dialog stays open, with the task objects already changed in memory.
            var error = _bll.SaveTaskInfo(_infos, _trial || _trialOthers, _prove, _audit, _aprove, ApplicationData.FC1);
            if (error != null)
            {
                MsgShow.MsgError(error, "系统消息");
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
