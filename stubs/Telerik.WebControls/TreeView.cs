// Stand-in for Telerik r.a.d.treeview (Telerik.WebControls.RadTreeView, classic ASP.NET): nodes live in view state and
// render as nested lists; clicks, expand/collapse and edits post back as NodeClick/NodeExpand/NodeCollapse/NodeEdit,
// check boxes post back as Checked.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;
using System.Text;

namespace Telerik.WebControls
{
    public enum ExpandMode { ClientSide, ServerSide, ServerSideCallBack }

    public class RadTreeNodeEventArgs : EventArgs
    {
        public RadTreeNode NodeClicked { get; set; }
        public RadTreeNode NodeEdited { get; set; }
        public string NewText { get; set; }
    }

    public delegate void RadTreeViewEventHandler(object o, RadTreeNodeEventArgs e);

    public class RadTreeNode
    {
        public RadTreeNode()
        {
            Nodes = new RadTreeNodeCollection(this, null);
            Attributes = new AttributeCollection(new StateBag(true));
            Checkable = EditEnabled = Enabled = Visible = true;
        }
        public RadTreeNode(string text, string value) : this() { Text = text; Value = value; }
        public string Text { get; set; }
        public string Value { get; set; }
        public string NavigateUrl { get; set; }
        public string Target { get; set; }
        public string ToolTip { get; set; }
        public string ImageUrl { get; set; }
        public bool Checkable { get; set; }
        public bool Checked { get; set; }
        public bool Selected { get; set; }
        public bool Expanded { get; set; }
        public bool EditEnabled { get; set; }
        public bool Enabled { get; set; }
        public bool Visible { get; set; }
        public ExpandMode ExpandMode { get; set; }
        public AttributeCollection Attributes { get; private set; }
        public RadTreeNodeCollection Nodes { get; private set; }
        public RadTreeNode Parent { get { return Container == null ? null : Container.OwnerNode; } }
        internal RadTreeNodeCollection Container { get; set; }
        public RadTreeView TreeView { get { return Container == null ? null : Container.OwnerTree ?? (Parent == null ? null : Parent.TreeView); } }
        public int Index { get { return Container == null ? -1 : Container.IndexOf(this); } }
        public RadTreeNode Next { get { int i = Index; return i >= 0 && i + 1 < Container.Count ? Container[i + 1] : null; } }
        public RadTreeNode Prev { get { int i = Index; return i > 0 ? Container[i - 1] : null; } }
        internal string Path { get { return (Parent == null ? "" : Parent.Path + "_") + Index; } }

        internal object Save()
        {
            var attrs = new List<string>();
            foreach (string k in Attributes.Keys) { attrs.Add(k); attrs.Add(Attributes[k]); }
            var kids = new object[Nodes.Count];
            for (int i = 0; i < kids.Length; i++) kids[i] = Nodes[i].Save();
            int flags = (Checkable ? 1 : 0) | (Checked ? 2 : 0) | (Selected ? 4 : 0) | (Expanded ? 8 : 0) | (EditEnabled ? 16 : 0) | (Enabled ? 32 : 0) | (Visible ? 64 : 0);
            return new object[] { Text, Value, NavigateUrl, Target, ToolTip, ImageUrl, flags, (int)ExpandMode, attrs.ToArray(), kids };
        }

        internal static RadTreeNode Load(object state)
        {
            var s = (object[])state;
            var n = new RadTreeNode((string)s[0], (string)s[1]) { NavigateUrl = (string)s[2], Target = (string)s[3], ToolTip = (string)s[4], ImageUrl = (string)s[5], ExpandMode = (ExpandMode)(int)s[7] };
            int f = (int)s[6];
            n.Checkable = (f & 1) != 0; n.Checked = (f & 2) != 0; n.Selected = (f & 4) != 0; n.Expanded = (f & 8) != 0;
            n.EditEnabled = (f & 16) != 0; n.Enabled = (f & 32) != 0; n.Visible = (f & 64) != 0;
            var attrs = (string[])s[8];
            for (int i = 0; i + 1 < attrs.Length; i += 2) n.Attributes[attrs[i]] = attrs[i + 1];
            foreach (object k in (object[])s[9]) n.Nodes.Add(Load(k));
            return n;
        }
    }

    public class RadTreeNodeCollection : ICollection
    {
        void ICollection.CopyTo(Array array, int index) { ((ICollection)_list).CopyTo(array, index); }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return _list; } }
        private readonly List<RadTreeNode> _list = new List<RadTreeNode>();
        internal RadTreeNode OwnerNode { get; private set; }
        internal RadTreeView OwnerTree { get; private set; }
        internal RadTreeNodeCollection(RadTreeNode node, RadTreeView tree) { OwnerNode = node; OwnerTree = tree; }
        public int Count { get { return _list.Count; } }
        public RadTreeNode this[int index] { get { return _list[index]; } }
        public void Add(RadTreeNode node)
        {
            if (node.Container != null) node.Container.Remove(node);
            node.Container = this;
            _list.Add(node);
        }
        public void Insert(int index, RadTreeNode node)
        {
            if (node.Container != null) node.Container.Remove(node);
            node.Container = this;
            _list.Insert(index, node);
        }
        public void Remove(RadTreeNode node) { if (_list.Remove(node)) node.Container = null; }
        public void Clear() { foreach (var n in _list) n.Container = null; _list.Clear(); }
        public int IndexOf(RadTreeNode node) { return _list.IndexOf(node); }
        public IEnumerator GetEnumerator() { return _list.ToArray().GetEnumerator(); }
        public RadTreeNode FindNodeByText(string text) { return Find(n => n.Text == text); }
        public RadTreeNode FindNodeByValue(string value) { return Find(n => n.Value == value); }
        internal RadTreeNode Find(Predicate<RadTreeNode> match)
        {
            foreach (var n in _list)
            {
                if (match(n)) return n;
                var f = n.Nodes.Find(match);
                if (f != null) return f;
            }
            return null;
        }
        internal void CollectAll(ArrayList into)
        {
            foreach (var n in _list) { into.Add(n); n.Nodes.CollectAll(into); }
        }
    }

    [ParseChildren(true), PersistChildren(false)]
    public class RadTreeView : RadControl, IPostBackEventHandler, IPostBackDataHandler
    {
        public RadTreeView() { Nodes = new RadTreeNodeCollection(null, this); }
        public RadTreeNodeCollection Nodes { get; private set; }
        public bool CheckBoxes { get { return ViewState["CheckBoxes"] as bool? ?? false; } set { ViewState["CheckBoxes"] = value; } }
        public bool MultipleSelect { get; set; }
        public bool AllowNodeEditing { get; set; }
        /// <summary>
        /// This stub keeps DragAndDrop, ImagesBaseDir and the client handler names below but never
        /// renders them. So it has no drag and drop, no images and no client-side click or check
        /// handlers, unlike RadTreeView, which acts on these settings.
        /// </summary>
        public bool DragAndDrop { get; set; }
        public string ImagesBaseDir { get; set; }
        public string OnNodeClick { get; set; }
        public string BeforeClientClick { get; set; }
        public string AfterClientClick { get; set; }
        public string AfterClientCheck { get; set; }
        public event RadTreeViewEventHandler NodeClick, NodeEdit, NodeExpand, NodeCollapse;

        public ArrayList GetAllNodes() { var all = new ArrayList(); Nodes.CollectAll(all); return all; }
        public RadTreeNode FindNodeByValue(string value) { return Nodes.FindNodeByValue(value); }
        public RadTreeNode FindNodeByText(string text) { return Nodes.FindNodeByText(text); }
        public RadTreeNode SelectedNode { get { return Nodes.Find(n => n.Selected); } }
        public ArrayList SelectedNodes { get { return Pick(n => n.Selected); } }
        public ArrayList CheckedNodes { get { return Pick(n => n.Checked); } }
        public void ClearSelectedNodes() { foreach (RadTreeNode n in GetAllNodes()) n.Selected = false; }
        public void ClearCheckedNodes() { foreach (RadTreeNode n in GetAllNodes()) n.Checked = false; }
        private ArrayList Pick(Predicate<RadTreeNode> match)
        {
            var list = new ArrayList();
            foreach (RadTreeNode n in GetAllNodes()) if (match(n)) list.Add(n);
            return list;
        }
        private RadTreeNode ByPath(string path)
        {
            RadTreeNode n = null;
            foreach (string i in path.Split('_')) n = (n == null ? Nodes : n.Nodes)[int.Parse(i)];
            return n;
        }

        protected override object SaveViewState()
        {
            var nodes = new object[Nodes.Count];
            for (int i = 0; i < nodes.Length; i++) nodes[i] = Nodes[i].Save();
            return new Pair(base.SaveViewState(), nodes);
        }
        protected override void LoadViewState(object savedState)
        {
            var p = (Pair)savedState;
            base.LoadViewState(p.First);
            Nodes.Clear();
            foreach (object n in (object[])p.Second) Nodes.Add(RadTreeNode.Load(n));
        }
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            Page.RegisterRequiresPostBack(this);
        }

        // Posted: "{UniqueID}$c" = paths of the checked boxes (present when the tree rendered check boxes).
        public bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            if (postCollection[UniqueID + "$s"] == null || !CheckBoxes) return false;
            var paths = new List<string>((postCollection[UniqueID + "$c"] ?? "").Split(','));
            foreach (RadTreeNode n in GetAllNodes()) if (n.Checkable) n.Checked = paths.Contains(n.Path);
            return false;
        }
        public void RaisePostDataChangedEvent() { }

        // Event arguments: "c:path" click, "x:path" expand/collapse, "e:path:text" edit.
        public void RaisePostBackEvent(string eventArgument)
        {
            string[] parts = eventArgument.Split(new[] { ':' }, 3);
            RadTreeNode node = ByPath(parts[1]);
            var args = new RadTreeNodeEventArgs { NodeClicked = node, NodeEdited = node };
            switch (parts[0])
            {
                case "c":
                    if (!MultipleSelect) ClearSelectedNodes();
                    node.Selected = true;
                    if (NodeClick != null) NodeClick(this, args);
                    break;
                case "x":
                    node.Expanded = !node.Expanded;
                    var h = node.Expanded ? NodeExpand : NodeCollapse;
                    if (h != null) h(this, args);
                    break;
                case "e":
                    args.NewText = parts.Length > 2 ? parts[2] : "";
                    if (NodeEdit != null) NodeEdit(this, args);
                    break;
            }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            var sb = new StringBuilder();
            sb.Append("<div id=\"").Append(ClientID).Append("\" class=\"RadTreeView RadTreeView_").Append(Esc(Skin)).Append("\"");
            if (!Width.IsEmpty || !Height.IsEmpty) sb.Append(" style=\"overflow:auto;width:").Append(Width).Append(";height:").Append(Height).Append("\"");
            sb.Append("><input type=\"hidden\" name=\"").Append(UniqueID).Append("$s\" value=\"1\" />");
            RenderNodes(sb, Nodes, true);
            sb.Append("</div>");
            writer.Write(sb.ToString());
        }

        private string PostBack(string arg) { return Page.ClientScript.GetPostBackEventReference(this, arg); }

        private void RenderNodes(StringBuilder sb, RadTreeNodeCollection nodes, bool shown)
        {
            sb.Append("<ul").Append(shown ? "" : " style=\"display:none\"").Append(">");
            foreach (RadTreeNode n in nodes)
            {
                if (!n.Visible) continue;
                string path = n.Path;
                sb.Append("<li id=\"").Append(ClientID).Append("_").Append(path).Append("\"");
                foreach (string k in n.Attributes.Keys) sb.Append(" ").Append(Esc(k)).Append("=\"").Append(Esc(n.Attributes[k])).Append("\"");
                sb.Append(">");
                // Only ExpandMode.ServerSide posts back here. ServerSideCallBack is handled like
                // ClientSide, a client-side toggle that raises no NodeExpand. RadTreeView instead
                // loads the children by callback and raises NodeExpand.
                if (n.Nodes.Count > 0)
                    sb.Append("<span class=\"rtPlus\" onclick=\"").Append(n.ExpandMode == ExpandMode.ServerSide ? Esc(PostBack("x:" + path))
                        : "var u=this.parentNode.lastChild;u.style.display=u.style.display=='none'?'':'none';this.innerHTML=u.style.display=='none'?'+':'-';")
                      .Append("\">").Append(n.Expanded ? "-" : "+").Append("</span> ");
                if (CheckBoxes && n.Checkable)
                    sb.Append("<input type=\"checkbox\" name=\"").Append(UniqueID).Append("$c\" value=\"").Append(path).Append("\"")
                      .Append(n.Checked ? " checked=\"checked\"" : "").Append(n.Enabled ? "" : " disabled=\"disabled\"").Append(" /> ");
                sb.Append("<a class=\"rtIn").Append(n.Selected ? " rtSelected" : "").Append(n.Enabled ? "" : " rtDisabled").Append("\" title=\"").Append(Esc(n.ToolTip)).Append("\"");
                if (!n.Enabled) sb.Append(" href=\"#\" onclick=\"return false;\"");
                else if (!string.IsNullOrEmpty(n.NavigateUrl))
                    sb.Append(" href=\"").Append(Esc(ResolveUrl(n.NavigateUrl))).Append("\"").Append(string.IsNullOrEmpty(n.Target) ? "" : " target=\"" + Esc(n.Target) + "\"");
                else sb.Append(" href=\"javascript:").Append(Esc(PostBack("c:" + path))).Append("\"");
                if (n.Enabled && AllowNodeEditing && n.EditEnabled)
                    sb.Append(" ondblclick=\"var t=prompt('',this.innerText);if(t!=null)").Append(Esc(PostBack("e:" + path + ":").TrimEnd(')', '\'') + "'+t)")).Append(";return false;\"");
                sb.Append(">").Append(System.Web.HttpUtility.HtmlEncode(n.Text)).Append("</a>");
                if (n.Nodes.Count > 0) RenderNodes(sb, n.Nodes, n.Expanded);
                sb.Append("</li>");
            }
            sb.Append("</ul>");
        }
    }
}
