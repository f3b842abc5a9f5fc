// Stand-in for the DotNetMagic library's TreeControl and Node: a WinForms TreeView whose nodes
// are wrapped by Node objects (key lookup, three check states, multi-selection, node drag).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.DotNetMagic.Controls
{
    /// <summary>
    /// Each Node wraps a WinForms TreeNode whose Tag points back to the Node, so NodeCollection and
    /// the TreeControl lookups reach Nodes through the inner TreeNodeCollection of the owning node
    /// or the tree. TreeControl keeps its own selection list beside the TreeView's single
    /// selection, and SelectedNode is the last entry in that list. In MultiSelect mode, SelectNode
    /// or a Ctrl-click adds to the list and marks each entry with highlight colours, while other
    /// selections replace it. A Node's Image is appended to the tree's ImageList when the node, or
    /// an ancestor added through NodeCollection.Add, is attached to a tree. CheckState is mirrored
    /// onto TreeNode.Checked, so Grayed shows as unchecked in the box.
    /// </summary>
    public enum TreeBorderStyle { None, FixedSingle, Fixed3D }
    public enum SelectMode { Single, StandardSelect, MultiSelect }
    public enum CheckStates { Off, Visible, Grayed }
    public enum CheckState { Unchecked, Checked, Grayed }

    public delegate void NodeEventHandler(TreeControl tc, NodeEventArgs e);
    public delegate void StartDragEventHandler(TreeControl tc, StartDragEventArgs e);

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(Node node) { Node = node; }
        public Node Node { get; private set; }
    }

    public class StartDragEventArgs : CancelEventArgs
    {
        public StartDragEventArgs(Node node) { Node = node; }
        public Node Node { get; private set; }
    }

    public class Node
    {
        internal readonly TreeNode tn;
        private readonly NodeCollection nodes;
        private Image image;
        private CheckState checkState = CheckState.Unchecked;

        public Node() : this("") { }
        public Node(string text)
        {
            tn = new TreeNode(text);
            tn.Tag = this;
            nodes = new NodeCollection(this, null);
        }
        public Node(string text, int imageIndex) : this(text) { ImageIndex = imageIndex; }

        public string Text { get { return tn.Text; } set { tn.Text = value; } }
        public object Tag { get; set; }
        public string Key { get; set; }
        public NodeCollection Nodes { get { return nodes; } }
        public Node Parent { get { return tn.Parent == null ? null : (Node)tn.Parent.Tag; } }
        public Rectangle Bounds { get { return tn.Bounds; } }
        public TreeControl TreeControl { get { return tn.TreeView as TreeControl; } }

        public int ImageIndex
        {
            get { return tn.ImageIndex; }
            set { tn.ImageIndex = value; tn.SelectedImageIndex = value; }
        }

        public Image Image
        {
            get { return image; }
            set { image = value; if (TreeControl != null) TreeControl.AttachImage(this); }
        }

        public CheckState CheckState
        {
            get { return checkState; }
            set { checkState = value; tn.Checked = value == CheckState.Checked; }
        }

        public bool Checked
        {
            get { return checkState == CheckState.Checked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        public void Select() { if (TreeControl != null) TreeControl.SelectNode(this, true); }
        public void Deselect() { if (TreeControl != null) TreeControl.DeselectNode(this); }
        public void Expand() { tn.Expand(); }
        public void Collapse() { tn.Collapse(); }
        public override string ToString() { return Text; }
    }

    public class NodeCollection : IEnumerable
    {
        private readonly Node owner;
        private readonly TreeControl tree;

        internal NodeCollection(Node owner, TreeControl tree) { this.owner = owner; this.tree = tree; }

        private TreeNodeCollection Inner { get { return owner != null ? owner.tn.Nodes : tree.BaseNodes; } }

        public int Count { get { return Inner.Count; } }
        public Node this[int index] { get { return (Node)Inner[index].Tag; } }

        public int Add(Node node)
        {
            int i = Inner.Add(node.tn);
            TreeControl tc = node.TreeControl;
            if (tc != null)
                tc.AttachImages(node);
            return i;
        }
        public void AddRange(Node[] nodes) { foreach (Node n in nodes) Add(n); }
        public void Remove(Node node) { node.tn.Remove(); }
        public void Clear() { Inner.Clear(); }
        public bool Contains(Node node) { return Inner.Contains(node.tn); }
        public int IndexOf(Node node) { return Inner.IndexOf(node.tn); }

        public IEnumerator GetEnumerator()
        {
            List<Node> list = new List<Node>();
            foreach (TreeNode n in Inner)
                list.Add((Node)n.Tag);
            return list.GetEnumerator();
        }
    }

    public class SelectedNodeCollection : IEnumerable
    {
        private readonly List<Node> nodes;
        internal SelectedNodeCollection(List<Node> nodes) { this.nodes = new List<Node>(nodes); }
        public int Count { get { return nodes.Count; } }
        public Node this[int index] { get { return nodes[index]; } }
        public bool Contains(Node node) { return nodes.Contains(node); }
        public int IndexOf(Node node) { return nodes.IndexOf(node); }
        public IEnumerator GetEnumerator() { return nodes.GetEnumerator(); }
    }

    public class TreeControl : TreeView
    {
        private readonly NodeCollection nodes;
        private readonly List<Node> selection = new List<Node>();
        private SelectMode selectMode = SelectMode.StandardSelect;
        private CheckStates checkStates = CheckStates.Off;
        private TreeBorderStyle borderStyle = TreeBorderStyle.FixedSingle;
        private bool selecting;

        public TreeControl()
        {
            nodes = new NodeCollection(null, this);
            HideSelection = false;
        }

        public new event NodeEventHandler AfterSelect;
        public new event NodeEventHandler AfterCheck;
        public event EventHandler AfterSelectionChanged;
        public event StartDragEventHandler NodeDrag;

        internal TreeNodeCollection BaseNodes { get { return base.Nodes; } }

        public new NodeCollection Nodes { get { return nodes; } }
        public bool AutoEdit { get; set; }
        public Node FocusNode { get; set; }
        public Color HotBackColor { get; set; }
        public Color HotForeColor { get; set; }
        public Color SelectedNoFocusBackColor { get; set; }

        public new TreeBorderStyle BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == TreeBorderStyle.None ? System.Windows.Forms.BorderStyle.None
                    : value == TreeBorderStyle.Fixed3D ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public SelectMode SelectMode
        {
            get { return selectMode; }
            set { selectMode = value; }
        }

        public CheckStates CheckStates
        {
            get { return checkStates; }
            set { checkStates = value; CheckBoxes = value != CheckStates.Off; }
        }

        public new Node SelectedNode
        {
            get { return selection.Count > 0 ? selection[selection.Count - 1] : null; }
            set
            {
                if (value == null)
                {
                    DeselectAll();
                    return;
                }
                SelectNode(value, false);
            }
        }

        public SelectedNodeCollection SelectedNodes { get { return new SelectedNodeCollection(selection); } }

        public new Node GetNodeAt(Point pt)
        {
            TreeNode tn = base.GetNodeAt(pt);
            return tn == null ? null : tn.Tag as Node;
        }

        public Node GetNodeFromKey(string key)
        {
            return Find(nodes, key);
        }

        private static Node Find(NodeCollection col, string key)
        {
            foreach (Node n in col)
            {
                if (n.Key == key)
                    return n;
                Node f = Find(n.Nodes, key);
                if (f != null)
                    return f;
            }
            return null;
        }

        public void DeselectAll()
        {
            ClearSelection();
            base.SelectedNode = null;
            RaiseSelectionChanged();
        }

        private void ClearSelection()
        {
            foreach (Node n in selection)
                Mark(n, false);
            selection.Clear();
        }

        /// <summary>Adds a node to the selection or makes it the only one.</summary>
        private void Pick(Node node, bool add)
        {
            if (!add)
                ClearSelection();
            if (!selection.Contains(node))
                selection.Add(node);
            Mark(node, true);
        }

        /// <summary>
        /// Adds a node to the selection (multi-select) or makes it the only one. The tree's own
        /// selection follows; OnAfterSelect leaves the selection to this call meanwhile.
        /// </summary>
        internal void SelectNode(Node node, bool add)
        {
            Pick(node, add && selectMode == SelectMode.MultiSelect);
            selecting = true;
            try
            {
                base.SelectedNode = node.tn;
            }
            finally
            {
                selecting = false;
            }
            if (AfterSelect != null)
                AfterSelect(this, new NodeEventArgs(node));
            RaiseSelectionChanged();
        }

        internal void DeselectNode(Node node)
        {
            if (selection.Remove(node))
            {
                Mark(node, false);
                RaiseSelectionChanged();
            }
        }

        private void Mark(Node node, bool on)
        {
            node.tn.BackColor = on && selectMode == SelectMode.MultiSelect ? SystemColors.Highlight : Color.Empty;
            node.tn.ForeColor = on && selectMode == SelectMode.MultiSelect ? SystemColors.HighlightText : Color.Empty;
        }

        private void RaiseSelectionChanged()
        {
            if (AfterSelectionChanged != null)
                AfterSelectionChanged(this, EventArgs.Empty);
        }

        internal void AttachImages(Node node)
        {
            AttachImage(node);
            foreach (Node n in node.Nodes)
                AttachImages(n);
        }

        internal void AttachImage(Node node)
        {
            if (node.Image == null)
                return;
            if (ImageList == null)
                ImageList = new ImageList();
            ImageList.Images.Add(node.Image);
            node.ImageIndex = ImageList.Images.Count - 1;
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            Node node = e.Node == null ? null : e.Node.Tag as Node;
            if (node == null || selecting)
                return;
            Pick(node, selectMode == SelectMode.MultiSelect && (ModifierKeys & Keys.Control) != 0);
            if (AfterSelect != null)
                AfterSelect(this, new NodeEventArgs(node));
            RaiseSelectionChanged();
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            Node node = e.Node.Tag as Node;
            if (node == null || node.Checked == e.Node.Checked)
                return;
            node.Checked = e.Node.Checked;
            if (AfterCheck != null)
                AfterCheck(this, new NodeEventArgs(node));
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            Node node = (e.Item as TreeNode) == null ? null : ((TreeNode)e.Item).Tag as Node;
            if (NodeDrag != null && node != null)
                NodeDrag(this, new StartDragEventArgs(node));
        }
    }
}
