// Stand-in for Telerik's tree view (Telerik.WinControls.UI: RadTreeView, RadTreeNode, RadTreeNodeCollection)
// on the Windows Forms TreeView, with Telerik's three-state check state and tri-state propagation.
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    public class RadTreeNodeCollection : IEnumerable
    {
        readonly TreeNodeCollection _nodes;
        internal RadTreeNodeCollection(TreeNodeCollection nodes) { _nodes = nodes; }
        public int Count { get { return _nodes.Count; } }
        public RadTreeNode this[int index] { get { return (RadTreeNode)_nodes[index]; } }
        public RadTreeNode Add(RadTreeNode node) { _nodes.Add(node); return node; }
        public RadTreeNode Add(string text) { return Add(new RadTreeNode(text)); }
        public void AddRange(params RadTreeNode[] nodes) { _nodes.AddRange(nodes); }
        public void Insert(int index, RadTreeNode node) { _nodes.Insert(index, node); }
        public void Remove(RadTreeNode node) { _nodes.Remove(node); }
        public void RemoveAt(int index) { _nodes.RemoveAt(index); }
        public void Clear() { _nodes.Clear(); }
        public bool Contains(RadTreeNode node) { return _nodes.Contains(node); }
        public int IndexOf(RadTreeNode node) { return _nodes.IndexOf(node); }
        public IEnumerator GetEnumerator() { return _nodes.GetEnumerator(); }
    }

    public class RadTreeNode : TreeNode
    {
        ToggleState _state;
        public RadTreeNode() { }
        public RadTreeNode(string text) : base(text) { }
        public RadTreeNode(string text, RadTreeNode[] children) : base(text, children) { }
        public event EventHandler CheckedChanged;
        public new RadTreeNodeCollection Nodes { get { return new RadTreeNodeCollection(base.Nodes); } }
        public new RadTreeNode Parent { get { return base.Parent as RadTreeNode; } }
        public new RadTreeView TreeView { get { return base.TreeView as RadTreeView; } }
        public bool ShowCheckBox { get; set; } = true;
        public bool Expanded { get { return IsExpanded; } set { if (value) Expand(); else Collapse(); } }
        public bool Selected { get { return IsSelected; } set { if (value && TreeView != null) TreeView.SelectedNode = this; } }
        public new bool Checked { get { return _state == ToggleState.On; } set { CheckState = value ? ToggleState.On : ToggleState.Off; } }
        public ToggleState CheckState
        {
            get { return _state; }
            set
            {
                if (_state == value) return;
                _state = value;
                if (base.Checked != (value == ToggleState.On) && base.TreeView != null) TreeView.SetNodeChecked(this, value == ToggleState.On);
                else if (base.TreeView == null) base.Checked = value == ToggleState.On;
                if (CheckedChanged != null) CheckedChanged(this, EventArgs.Empty);
                RadTreeView tree = TreeView;
                if (tree != null && tree.TriStateMode && !tree.Propagating) tree.Propagate(this);
            }
        }
    }

    public class RadTreeView : TreeView, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        int _syncing;
        internal bool Propagating;
        readonly VScrollBar _v = new VScrollBar { Visible = false };
        readonly HScrollBar _h = new HScrollBar { Visible = false };
        public RadTreeView() { HideSelection = false; SetStyle(ControlStyles.SupportsTransparentBackColor, true); }   // Telerik's tree takes a transparent background
        public new RadTreeNodeCollection Nodes { get { return new RadTreeNodeCollection(base.Nodes); } }
        public new RadTreeNode SelectedNode { get { return base.SelectedNode as RadTreeNode; } set { base.SelectedNode = value; } }
        public bool TriStateMode { get; set; }
        public VScrollBar VScrollBar { get { return _v; } }
        public HScrollBar HScrollBar { get { return _h; } }
        public event EventHandler Selected;
        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (Selected != null) Selected(this, EventArgs.Empty);
        }
        internal void SetNodeChecked(TreeNode node, bool value) { _syncing++; node.Checked = value; _syncing--; }
        /// <summary>A click on the check box changes the node's CheckState.</summary>
        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            RadTreeNode node = e.Node as RadTreeNode;
            if (_syncing == 0 && node != null) node.CheckState = e.Node.Checked ? ToggleState.On : ToggleState.Off;
        }
        /// <summary>Tri-state mode: children follow the node, and each parent shows On, Off or Indeterminate.</summary>
        internal void Propagate(RadTreeNode node)
        {
            Propagating = true;
            try
            {
                if (node.CheckState != ToggleState.Indeterminate) SetDown(node, node.CheckState);
                for (RadTreeNode p = node.Parent; p != null; p = p.Parent)
                {
                    int on = 0, off = 0;
                    foreach (RadTreeNode c in p.Nodes) { if (c.CheckState == ToggleState.On) on++; else if (c.CheckState == ToggleState.Off) off++; }
                    p.CheckState = on == p.Nodes.Count ? ToggleState.On : off == p.Nodes.Count ? ToggleState.Off : ToggleState.Indeterminate;
                }
            }
            finally { Propagating = false; }
        }
        static void SetDown(RadTreeNode node, ToggleState state)
        {
            foreach (RadTreeNode c in node.Nodes) { c.CheckState = state; SetDown(c, state); }
        }
    }
}
