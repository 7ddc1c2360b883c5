/*
 * Builds a tree from the active upload-tree rows. On OK it raises SelectedEvent with the chosen
 * nodes as code-to-name pairs, then closes with OK. OpenParams sets the icon, the font size,
 * whether check boxes show and whether check-item rows are included.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using JalleLor.DataInputService.Common;
using ObbeVik.Infrastructure;

namespace JalleLor.DataInputService.UploadItems
{
    /// <summary>
    /// 福建监管平台的上传项目树（T_IFC_UploadTree），选择后以 项目代码-名称 的字典交给 SelectedEvent
    /// </summary>
    public class FormTree : Form
    {
        private readonly OpenParams openParams;
        private TreeView tvItems;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// 点击确定后触发：Key 为节点代码，Value 为节点名称
        /// </summary>
        public event Action<Dictionary<string, string>> SelectedEvent;

        public FormTree(OpenParams openParams)
        {
            this.openParams = openParams;
            InitializeComponent();
            if (openParams.Icon != null) this.Icon = openParams.Icon;
            if (openParams.FontSize > 0) this.Font = new Font(this.Font.FontFamily, openParams.FontSize);
            tvItems.CheckBoxes = openParams.ShowCheckBoxes;
            loadTree();
        }

        private void loadTree()
        {
            string sql = "SELECT Id,PId,Code,Name FROM T_IFC_UploadTree WHERE Status=1" +
                (openParams.IsShowAll ? "" : " AND IsCheckItem=0") + " ORDER BY SortIndex,Id";
            DataTable dt = Runtime.InitParam.QueryTable(sql);
            // All nodes are created first, keyed by Id, so a child can be attached even when its
            // parent row sorts after it.
            var nodes = new Dictionary<long, TreeNode>();
            if (dt == null) return;
            foreach (DataRow row in dt.Rows)
            {
                var node = new TreeNode(row["Name"].ToString()) { Name = row["Code"].ToString() };
                nodes[Convert.ToInt64(row["Id"])] = node;
            }
            foreach (DataRow row in dt.Rows)
            {
                TreeNode parent;
                var node = nodes[Convert.ToInt64(row["Id"])];
                // A row whose PId is not among the loaded rows, or points at itself, becomes a
                // root node.
                if (nodes.TryGetValue(Convert.ToInt64(row["PId"]), out parent) && parent != node)
                    parent.Nodes.Add(node);
                else
                    tvItems.Nodes.Add(node);
            }
            tvItems.ExpandAll();
        }

        private void collect(TreeNodeCollection nodes, Dictionary<string, string> dict)
        {
            foreach (TreeNode node in nodes)
            {
                // Checked nodes are collected at any depth, even under unchecked parents; if a
                // code repeats, the first name found is kept.
                if (node.Checked && !dict.ContainsKey(node.Name)) dict.Add(node.Name, node.Text);
                collect(node.Nodes, dict);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            var dict = new Dictionary<string, string>();
            // In check-box mode the selected node is ignored. Otherwise only the selected node is
            // sent, and with nothing chosen an empty dictionary is still sent.
            if (tvItems.CheckBoxes)
                collect(tvItems.Nodes, dict);
            else if (tvItems.SelectedNode != null)
                dict.Add(tvItems.SelectedNode.Name, tvItems.SelectedNode.Text);
            SelectedEvent?.Invoke(dict);
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.tvItems = new TreeView();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.tvItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tvItems.Location = new Point(8, 8);
            this.tvItems.Size = new Size(384, 400);
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new Point(212, 416);
            this.btnOK.Size = new Size(86, 30);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(306, 416);
            this.btnCancel.Size = new Size(86, 30);
            this.btnCancel.Text = "取消";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(400, 454);
            this.Controls.Add(this.tvItems);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "选择上传项目";
            this.ResumeLayout(false);
        }
    }
}
