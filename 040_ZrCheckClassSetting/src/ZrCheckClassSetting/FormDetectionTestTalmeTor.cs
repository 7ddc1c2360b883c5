/*
 * Runs a modal picker that shows detection-test items as a tree and returns the chosen
 * detectionTestData. The tree is built from the caller's list when it has items, and otherwise
 * from TalmeTorHelper.get_detectionTest for ApplicationData.FC1. It opens with the caller's
 * current item highlighted and selected, and the user can search by name. The field
 * detectionTestDto holds the current choice: it starts as the caller's item, and tree selection,
 * the toolbar button and double-click each replace it. BindTalmeTorDetectionTest shows the form
 * and returns that field only when the dialog closes with OK. In save mode the button also stores
 * the choice through BllCheckClass before closing, and double-click does nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BRARITOR.Model;
using ZR.Runtime;
using BRARITOR.Base.CommonFunctions;
using System.Windows.Forms;
using ZrControl;
using BRARITOR.SystemExtendFunction;
using System.Drawing;
using ZrApplicationMap;
using BRARITOR.Model.TalmeTor;
using ZrCommon;

namespace ZrCheckClassSetting
{
    public class FormDetectionTestTalmeTor : ZrUserFormBase.FormListBase
    {
        /// <summary>
        /// When true, the toolbar button saves the choice through BllCheckClass, and double-click
        /// no longer closes the dialog.
        /// </summary>
        private bool isSave = false;
        /// <summary>
        /// When this list has items it replaces the remote query as the tree source.
        /// </summary>
        private List<detectionTestData> specificDetectionTestData;
        private BllCheckClass BllCheckClass = new BllCheckClass();
        /// <summary>
        /// This is the value returned on OK. It may be null when the caller passes null and nothing
        /// is selected.
        /// </summary>
        private detectionTestData detectionTestDto = new detectionTestData();
        private string zrCode;

        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStripOperate;
        private ToolStripButton btnAdd;
        private Panel panel检测项目;
        private TextBox txbdetectionTestName;
        private Label label5;
        private Button btnQuery;
        private Panel panel2;
        private TreeView treeView1;
        private TextBox txbdetectionTestDataParentId;
        private TextBox txbdetectionTestDataId;
        private Label label2;
        private Label label1;

        /// <summary>
        /// InitializeComponent must run before InitializeControls, because the latter fills
        /// treeView1 and the text boxes it creates.
        /// </summary>
        public FormDetectionTestTalmeTor(string _zrCode, detectionTestData _detectionTestData, bool _isSave, List<detectionTestData> _specificDetectionTestData)
        {
            InitializeComponent();
            isSave = _isSave;
            zrCode = _zrCode;
            detectionTestDto = _detectionTestData;
            specificDetectionTestData = _specificDetectionTestData;
            InitializeControls();
        }

        /// <summary>
        /// Returns null whenever the dialog closes with anything other than OK, for example when
        /// the window is closed.
        /// </summary>
        public static detectionTestData  BindTalmeTorDetectionTest(string _zrCode, detectionTestData detectionTestData, List<detectionTestData> _specificDetectionTestData, bool _isSave = false)
        {
            FormDetectionTestTalmeTor frm = new FormDetectionTestTalmeTor(_zrCode, detectionTestData, _isSave, _specificDetectionTestData);
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                return frm.detectionTestDto;
            }
            else return null;
        }

        private void InitializeControls()
        {
            // The tree is filled first so that FindSubNodes has nodes to search for the
            // preselected id.
            getDetectionTest();
            if (isSave)
            {
                this.btnAdd.Text = "保存";
            }            
            // Preselection happens only when the caller's item has a non-blank id.
            if (this.detectionTestDto != null && Extend.IsNotBlank(detectionTestDto.id))
            {
                    txbdetectionTestDataId.Text = detectionTestDto.id;
                    txbdetectionTestDataParentId.Text = detectionTestDto.parentId;
                    FindSubNodes(detectionTestDto);
             }
         }          
        private void SearchNodes(string SearchTextByID, TreeNode StartNode)
        {
            while (StartNode != null)
            {
                detectionTestData dto = (detectionTestData)treeView1.SelectedNode.Tag;
                if (dto != null && dto.id.Equals(SearchTextByID))//比较节点的Tag 即id
                {
                    treeView1.SelectedNode = StartNode;
                    treeView1.SelectedNode.Expand();
                    treeView1.Select();
                }
                if (StartNode.Nodes.Count != 0)//递归遍历子节点
                {
                    this.SearchNodes(SearchTextByID, StartNode.Nodes[0]);
                }
                StartNode = StartNode.NextNode;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if(treeView1.SelectedNode == null)
            {
                MsgShow.ShowSelectRow();
                return;
            }
            if (!(treeView1.SelectedNode.Tag is detectionTestData))
                return;
            detectionTestDto = (detectionTestData)treeView1.SelectedNode.Tag;
            // A blank id shows an error and leaves the dialog open.
            if (Extend.IsBlank(detectionTestDto.id))
            {
                MsgShow.MsgError("海迈检测项目id不能为空", "系统消息");
                return;
            }
            if (isSave == true)
            {
                // Declining the prompt skips the save, but the dialog still closes with OK below
                // and returns the selected node.
                if (MsgShow.MsgOK("是否保存？", "系统消息"))
                {
                    BllCheckClass.SaveHaiMaidetectionTestId(this.zrCode, ApplicationData.FC1, detectionTestDto);

                    MsgShow.ShowOperationSuccess();
                }
            }
            // Setting DialogResult on a modal form closes it, and BindTalmeTorDetectionTest then
            // returns detectionTestDto.
            this.DialogResult = DialogResult.OK;
        }

        private void getDetectionTest()
        {
            treeView1.Nodes.Clear();
            // A caller-supplied list expands its root nodes. The remote list is left collapsed.
            if (Extend.HasItem(specificDetectionTestData))
            {
                FillSubNodes(treeView1, specificDetectionTestData);
                foreach (TreeNode node in treeView1.Nodes)
                {
                    node.Expand();
                }
            }
            else
            {
                detectionTestResult detectionTestList = TalmeTorHelper.GetInstance(ApplicationData.FC1).get_detectionTest();//检测项目获取
                if (detectionTestList != null && Extend.HasItem(detectionTestList.data))
                {
                    FillSubNodes(treeView1, detectionTestList.data);
                }
            }
        }

        /// <summary>
        /// 绑定树节点数据
        /// </summary>
        /// <param name="tnParOrTv">TreeView或TreeNode</param>
        /// <param name="list">数据填充的集合</param>
        private void FillSubNodes(object tnParOrTv, List<detectionTestData> list)
        {
            // Works in two modes. For a TreeView it adds one root per list item and then recurses
            // into each root. For a TreeNode it adds children from the node's own
            // Tag.childrenTestList and recurses into them. Past the root level, list is only used
            // for the emptiness check. For example, list [A with children B and C] gives root A,
            // then B and C under A, then each of their children.
            if (Extend.NotHasItem(list))
                return;
            if (tnParOrTv is TreeView)
            {
                foreach (detectionTestData dto in list)
                {
                    TreeNode tnSub = new TreeNode(dto.name);
                    tnSub.Tag = dto;
                    (tnParOrTv as TreeView).Nodes.Add(tnSub);
                }
                foreach (TreeNode tnSub in (tnParOrTv as TreeView).Nodes)
                    FillSubNodes(tnSub, list); //再绑定当前所有节点下的子节点
            }
            else if (tnParOrTv is TreeNode)
            {
                TreeNode tnPar = tnParOrTv as TreeNode;
                // Children come from this node's data, not from list.
                detectionTestData dto = (detectionTestData)tnPar.Tag;                
                if (Extend.HasItem(dto.childrenTestList))
                {
                    foreach (detectionTestData sub in dto.childrenTestList)
                    {
                        TreeNode tnSub = new TreeNode(sub.name);
                        tnSub.Tag = sub;
                        tnPar.Nodes.Add(tnSub);
                    }                   
                    if (tnPar.Nodes.Count > 0)
                    {
                        foreach (TreeNode tnSub in tnPar.Nodes)
                            FillSubNodes(tnSub, list);
                    }
                }
            }
            else
            {
            }
        }

        /// <summary>
        /// 根据已选择的数据查找节点
        /// </summary>
        /// <param name="dto"></param>
        private void FindSubNodes(detectionTestData dto)
        {
            // Starts a depth-first search from each root for the item's id.
            foreach (TreeNode node in treeView1.Nodes)
            {
                FindSubNodes(node, dto.id); //选中表身Id对应的节点
            }
        }

        /// <summary>
        /// On a match the node is coloured blue and selected, its ancestors are expanded, and the
        /// search stops descending below it. Selecting a node raises AfterSelect, which copies its
        /// id and parentId into the text boxes. When several nodes share the id, the last one
        /// visited stays selected.
        /// </summary>
        private void FindSubNodes(TreeNode node, string id)
        {
            detectionTestData dto = (detectionTestData)node.Tag;
            bool bCare = dto.id.Equals(id);
            if (bCare)
            {
                node.ForeColor = Color.Blue;
                treeView1.SelectedNode = node;
                ExpandNodes(node);
            }
            else
            {
                // Each child is compared here and again by the recursive call on it, so a matching
                // child gets the same colour, selection and expansion twice.
                foreach (TreeNode subnode in node.Nodes)
                {
                    detectionTestData dto1 = (detectionTestData)subnode.Tag;
                    bCare = dto1.id.Equals(id);
                    if (bCare)
                    {
                        subnode.ForeColor = Color.Blue;
                        treeView1.SelectedNode = subnode;
                        ExpandNodes(subnode);
                    }
                    FindSubNodes(subnode, id);
                }
            }
            
        }
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Passes like=true, so any node whose text contains the trimmed input is highlighted.
            FindNodes(txbdetectionTestName.Text, true, Color.Blue);
        }


        /// <summary>
        /// 查找有指定内容的节点文本，并用指定颜色显示
        /// </summary>
        /// <param name="text">要查找的指定内容</param>
        /// <param name="like">是否包含查找内容：True - 包含，False - 相等</param>
        /// <param name="color">选中结点的指定颜色</param>
        public void FindNodes(string text, bool like, Color color)
        {
            // Blank input does nothing, leaving earlier highlights in place.
            if (Extend.IsNotBlank(text))
            {
                foreach (TreeNode node in treeView1.Nodes)//遍历树
                {
                    FindNodes(node, text, like, color); //起始节点
                }
            }
        }

        /// <summary>
        /// 遍历子节点
        /// </summary>
        /// <param name="node"></param>
        /// <param name="text"></param>
        /// <param name="like"></param>
        /// <param name="color"></param>
        private void FindNodes(TreeNode node, string text, bool like, Color color)
        {
            // Only descendants of a root are tested, never the root itself. Non-matching nodes are
            // reset to black, so a new search clears earlier highlights below the roots. The match
            // is case-sensitive: "ab" matches "xaby" but not "XAB".
            foreach (TreeNode subnode in node.Nodes)
            {
                bool bCare = like ? subnode.Text.Contains(text.Trim()) : subnode.Text == text.Trim();
                if (bCare)
                {
                    subnode.ForeColor = color;
                    // A match is made visible by expanding it and every ancestor up to the root.
                    ExpandNodes(subnode);
                }
                else
                {
                    subnode.ForeColor = Color.Black;
                }
                FindNodes(subnode, text, like, color);
            }
        }

        /// <summary>
        /// 展开节点的所有父节点
        /// </summary>
        /// <param name="node"></param>
        private void ExpandNodes(TreeNode node)
        {
            // Recursion ends at a root, whose Parent is null.
            if (node != null)
            {
                node.Expand();
                ExpandNodes(node.Parent);
            }
        }

        /// <summary>
        /// Keeps detectionTestDto and the read-only id boxes in step with the selection, which is
        /// what the button and the dialog result rely on.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
           
            if (treeView1.SelectedNode == null)
                return;
            if (!(treeView1.SelectedNode.Tag is detectionTestData))
                return;

            detectionTestDto = (detectionTestData)treeView1.SelectedNode.Tag;
            txbdetectionTestDataId.Text = detectionTestDto.id;
                txbdetectionTestDataParentId.Text = detectionTestDto.parentId;
          
        }

        /// <summary>
        /// Double-click choosing works only in pick mode. In save mode the button is the only way
        /// to confirm.
        /// </summary>
        private void treeView1_DoubleClick(object sender, EventArgs e)
        {
            if (treeView1.SelectedNode == null || isSave == true)
                return;
            if(!(treeView1.SelectedNode.Tag is detectionTestData))
                return;
            detectionTestDto = (detectionTestData)treeView1.SelectedNode.Tag;
            if (Extend.IsBlank(detectionTestDto.id))
            {
                MsgShow.MsgError("海迈检测项目id不能为空", "系统消息");
                return;
            }
            // Closes the modal dialog, so the node just taken from the selection is returned.
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are added with panel2 first and toolStripOperate last. WinForms docks the
        /// last-added control first, so the tool strip and search panel take the top and the tree
        /// fills the rest. The button text "选择" is replaced by "保存" in save mode.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStripOperate = new ToolStrip();
            this.btnAdd = new ToolStripButton();
            this.panel检测项目 = new Panel();
            this.txbdetectionTestName = new TextBox();
            this.label5 = new Label();
            this.btnQuery = new Button();
            this.panel2 = new Panel();
            this.treeView1 = new TreeView();
            this.txbdetectionTestDataId = new TextBox();
            this.txbdetectionTestDataParentId = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.toolStripOperate.SuspendLayout();
            this.panel检测项目.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripOperate
            // 
            this.toolStripOperate.AutoSize = false;
            this.toolStripOperate.Items.AddRange(new ToolStripItem[] {
            this.btnAdd});
            this.toolStripOperate.Location = new Point(0, 0);
            this.toolStripOperate.Name = "toolStripOperate";
            this.toolStripOperate.Size = new Size(661, 35);
            this.toolStripOperate.TabIndex = 60;
            this.toolStripOperate.Text = "toolStrip1";
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new Font("Microsoft YaHei UI", 11F);
            this.btnAdd.ImageTransparentColor = Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(43, 32);
            this.btnAdd.Text = "选择";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // panel检测项目
            // 
            this.panel检测项目.Controls.Add(this.label2);
            this.panel检测项目.Controls.Add(this.label1);
            this.panel检测项目.Controls.Add(this.txbdetectionTestDataParentId);
            this.panel检测项目.Controls.Add(this.txbdetectionTestDataId);
            this.panel检测项目.Controls.Add(this.txbdetectionTestName);
            this.panel检测项目.Controls.Add(this.label5);
            this.panel检测项目.Controls.Add(this.btnQuery);
            this.panel检测项目.Dock = DockStyle.Top;
            this.panel检测项目.Location = new Point(0, 35);
            this.panel检测项目.Name = "panel检测项目";
            this.panel检测项目.Size = new Size(661, 60);
            this.panel检测项目.TabIndex = 61;
            // 
            // txbdetectionTestName
            // 
            this.txbdetectionTestName.Location = new Point(117, 8);
            this.txbdetectionTestName.Name = "txbdetectionTestName";
            this.txbdetectionTestName.Size = new Size(201, 21);
            this.txbdetectionTestName.TabIndex = 54;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("宋体", 11F);
            this.label5.Location = new Point(13, 11);
            this.label5.Name = "label5";
            this.label5.Size = new Size(97, 15);
            this.label5.TabIndex = 55;
            this.label5.Text = "检测项目名称";
            // 
            // btnQuery
            // 
            this.btnQuery.Font = new Font("宋体", 11F);
            this.btnQuery.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnQuery.Location = new Point(339, 6);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new Size(85, 24);
            this.btnQuery.TabIndex = 15;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.treeView1);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 95);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(661, 634);
            this.panel2.TabIndex = 62;
            // 
            // treeView1
            // 
            this.treeView1.Dock = DockStyle.Fill;
            this.treeView1.Location = new Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new Size(661, 634);
            this.treeView1.TabIndex = 1;
            this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.DoubleClick += new EventHandler(this.treeView1_DoubleClick);
            // 
            // txbdetectionTestDataId
            // 
            this.txbdetectionTestDataId.Location = new Point(117, 33);
            this.txbdetectionTestDataId.Name = "txbdetectionTestDataId";
            this.txbdetectionTestDataId.ReadOnly = true;
            this.txbdetectionTestDataId.Size = new Size(201, 21);
            this.txbdetectionTestDataId.TabIndex = 56;
            // 
            // txbdetectionTestDataParentId
            // 
            this.txbdetectionTestDataParentId.Location = new Point(441, 33);
            this.txbdetectionTestDataParentId.Name = "txbdetectionTestDataParentId";
            this.txbdetectionTestDataParentId.ReadOnly = true;
            this.txbdetectionTestDataParentId.Size = new Size(201, 21);
            this.txbdetectionTestDataParentId.TabIndex = 57;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 11F);
            this.label1.Location = new Point(27, 36);
            this.label1.Name = "label1";
            this.label1.Size = new Size(83, 15);
            this.label1.TabIndex = 58;
            this.label1.Text = "检测项目ID";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("宋体", 11F);
            this.label2.Location = new Point(336, 36);
            this.label2.Name = "label2";
            this.label2.Size = new Size(98, 15);
            this.label2.TabIndex = 59;
            this.label2.Text = "检测项目父ID";
            // 
            // FormDetectionTestTalmeTor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(661, 729);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel检测项目);
            this.Controls.Add(this.toolStripOperate);
            this.Location = new Point(0, 0);
            this.Name = "FormDetectionTestTalmeTor";
            this.Text = "海迈平台检测项目绑定";
            this.toolStripOperate.ResumeLayout(false);
            this.toolStripOperate.PerformLayout();
            this.panel检测项目.ResumeLayout(false);
            this.panel检测项目.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
