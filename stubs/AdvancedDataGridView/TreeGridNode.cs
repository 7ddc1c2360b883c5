// Stand-in for AdvancedDataGridView.TreeGridNode (not served here): a grid row that holds child
// nodes. Its cell values wait until the node is first shown in the grid.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace AdvancedDataGridView
{
    public class TreeGridNode : DataGridViewRow
    {
        private object[] values;
        private int imageIndex = -1;
        private TreeGridView grid;

        public TreeGridNode()
        {
            Nodes = new TreeGridNodeCollection(this);
        }

        internal TreeGridNode(object[] values) : this()
        {
            this.values = values;
        }

        public TreeGridNodeCollection Nodes { get; }

        public TreeGridNode Parent { get; internal set; }

        public bool IsExpanded { get; internal set; }

        /// <summary>
        /// 1 for a top-level node.
        /// </summary>
        public int Level => Parent == null ? 0 : Parent.Level + 1;

        /// <summary>
        /// Index of the node's image in the grid's ImageList; -1 for none.
        /// </summary>
        public int ImageIndex
        {
            get => imageIndex;
            set
            {
                imageIndex = value;
                if (DataGridView != null) DataGridView.InvalidateRow(Index);
            }
        }

        internal TreeGridView Grid
        {
            get => grid ?? Parent?.Grid;
            set => grid = value;
        }

        /// <summary>
        /// The root node stands for the grid itself and is never a row.
        /// </summary>
        internal bool IsShown => Parent == null ? Grid != null : Grid != null && DataGridView == Grid;

        internal object[] TakeValues()
        {
            object[] v = values ?? new object[0];
            values = null;
            return v;
        }

        public void Expand()
        {
            if (IsExpanded) return;
            IsExpanded = true;
            if (Parent == null || !IsShown) return;
            int index = Index + 1;
            foreach (TreeGridNode child in Nodes) index = Grid.Show(child, index);
            Grid.InvalidateRow(Index);
        }

        public void Collapse()
        {
            if (!IsExpanded) return;
            IsExpanded = false;
            if (Parent == null || !IsShown) return;
            Grid.HideChildren(this);
            Grid.InvalidateRow(Index);
        }

        internal void ExpandAll()
        {
            Expand();
            foreach (TreeGridNode child in Nodes) child.ExpandAll();
        }
    }

    public class TreeGridNodeCollection : IEnumerable<TreeGridNode>
    {
        private readonly TreeGridNode owner;
        private readonly List<TreeGridNode> list = new List<TreeGridNode>();

        internal TreeGridNodeCollection(TreeGridNode owner)
        {
            this.owner = owner;
        }

        public int Count => list.Count;

        public TreeGridNode this[int index] => list[index];

        /// <summary>
        /// Adds a node whose cells take the values in column order.
        /// </summary>
        public TreeGridNode Add(params object[] values)
        {
            TreeGridNode node = new TreeGridNode(values);
            TreeGridView grid = owner.Grid;
            bool show = owner.IsShown && owner.IsExpanded;
            int index = show ? grid.IndexAfter(owner) : -1;
            node.Parent = owner;
            list.Add(node);
            if (show) grid.Show(node, index);
            // The parent's row now has children and draws its expand box.
            if (owner.Parent != null && owner.DataGridView != null) owner.DataGridView.InvalidateRow(owner.Index);
            return node;
        }

        /// <summary>
        /// Drops the nodes whose rows were cleared from the grid.
        /// </summary>
        internal void Detach()
        {
            foreach (TreeGridNode node in list) node.Parent = null;
            list.Clear();
        }

        public IEnumerator<TreeGridNode> GetEnumerator() => list.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }
}
