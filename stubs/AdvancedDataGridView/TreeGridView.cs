// Stand-in for AdvancedDataGridView.TreeGridView (not served here): a DataGridView whose rows are
// TreeGridNodes. A node is a row of the grid while every node above it is expanded; expanding
// inserts its children after it, collapsing removes them.
using System.Windows.Forms;

namespace AdvancedDataGridView
{
    public class TreeGridView : DataGridView
    {
        private readonly TreeGridNode root;

        public TreeGridView()
        {
            root = new TreeGridNode();
            root.Grid = this;
            root.IsExpanded = true;
        }

        /// <summary>
        /// Images the nodes show in the tree column, chosen by TreeGridNode.ImageIndex.
        /// </summary>
        public ImageList ImageList { get; set; }

        /// <summary>
        /// Top-level nodes. Top-level nodes are always rows, so rows cleared with Rows.Clear()
        /// take their nodes with them.
        /// </summary>
        public TreeGridNodeCollection Nodes
        {
            get
            {
                if (Rows.Count == 0 && root.Nodes.Count > 0) root.Nodes.Detach();
                return root.Nodes;
            }
        }

        public new TreeGridNode CurrentRow => base.CurrentRow as TreeGridNode;

        /// <summary>
        /// Expands every node, showing the whole tree.
        /// </summary>
        public void ExpandNodeAll()
        {
            foreach (TreeGridNode node in Nodes) node.ExpandAll();
        }

        /// <summary>
        /// Row index after the last shown row of the node's subtree (the node itself included).
        /// </summary>
        internal int IndexAfter(TreeGridNode node)
        {
            if (node == root) return NewRowIndex >= 0 ? NewRowIndex : Rows.Count;
            int index = node.Index + 1;
            if (node.IsExpanded)
            {
                for (int i = node.Nodes.Count - 1; i >= 0; i--)
                {
                    if (node.Nodes[i].DataGridView == this) return IndexAfter(node.Nodes[i]);
                }
            }
            return index;
        }

        /// <summary>
        /// Puts the node in at the given row index, and its children when it is expanded.
        /// Returns the index after the last row put in.
        /// </summary>
        internal int Show(TreeGridNode node, int index)
        {
            if (node.Cells.Count == 0) node.CreateCells(this, node.TakeValues());
            Rows.Insert(index, node);
            index++;
            if (node.IsExpanded)
            {
                foreach (TreeGridNode child in node.Nodes) index = Show(child, index);
            }
            return index;
        }

        /// <summary>
        /// Takes the rows of the node's children (and theirs) out of the grid.
        /// </summary>
        internal void HideChildren(TreeGridNode node)
        {
            foreach (TreeGridNode child in node.Nodes)
            {
                if (child.DataGridView != this) continue;
                HideChildren(child);
                Rows.Remove(child);
            }
        }
    }
}
