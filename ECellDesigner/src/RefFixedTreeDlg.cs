/*
 * Lets the user build a tree of values under a fixed placeholder root node and hands it back
 * either as an XML string (CellTree) or as a flat list of ReferValueSetInfo rows that link each
 * value to its parent's text (ReferValues). Both setters add under the placeholder, which exists
 * once the constructor has run InitializeComponent, so callers can fill the tree right after
 * construction. Nodes are added, renamed and deleted through buttons that reuse the shared
 * Input1Dlg, and the placeholder itself is never renamed or removed. In reference mode a name box
 * is shown, and OK checks the name against the server before closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DrameTix;
using DrameTix.SystemPlatReference;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using Telerik.WinControls.UI;

namespace ECellDesigner
{
    public partial class RefFixedTreeDlg : Form
    {
        /// <summary>
        /// Stamped on every row built by ReferValues and passed with the name to the server name
        /// check.
        /// </summary>
        private Guid _refId = Guid.Empty;
        private bool _bRefMode = false;
        private IRestrictInput _RestrictInput = DBRestrictInput.Singleton;
        /// <summary>
        /// With bref false the name label and box are hidden, and OK skips both name checks.
        /// </summary>
        public RefFixedTreeDlg(bool bref)
        {
            _bRefMode = bref;
            InitializeComponent();
            if (!bref)
            {
                this.radLabel1.Visible = false;
                this.radTextBox2.Visible = false;
            }
        }

        private void RefFixedTreeDlg_Load(object sender, EventArgs e)
        {
            // Selecting the placeholder at load gives the add button a target, since it does
            // nothing without a selection.
            this.radTreeView1.Nodes[0].Selected = true;
        }

        private void radButton1_Click(object sender, EventArgs e)
        {
            // A failed check sets an error on the name box and returns, so the dialog stays open
            // with no DialogResult set.
            if (_bRefMode)
            {
                if (string.IsNullOrEmpty(this.RefName))
                {
                    this.errorProvider1.SetError(radTextBox2, "名字不能为空！");
                    return;
                }
                if (ServerHelper.Instance.BillServer.ExistReferName(this.RefName, _refId))
                {
                    this.errorProvider1.SetError(radTextBox2, "名字已经被使用，不能重名！");
                    return;
                }
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void radButton2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void radButton3_Click(object sender, EventArgs e)
        {
            if(this.radTreeView1.SelectedNode == null )
                return;
            // The shared input dialog is reset each pass; confirming an empty name shows it again,
            // and Cancel leaves through the break without changing the tree.
            while (true)
            {
                var a = Input1Dlg.Singleton;
                a.Title = "输入名称";
                a.Input = "新建节点";
                if (a.ShowDialog(this) == DialogResult.OK)
                {
                    if (string.IsNullOrEmpty(a.Input))
                    {
                        continue;
                    }
                    var n = new RadTreeNode();
                    n.Text = a.Input;
                    this.radTreeView1.SelectedNode.Nodes.Add(n);
                    this.radTreeView1.SelectedNode.Expanded = true;
                }
                break;
            }
            
        }

        private void radButton6_Click(object sender, EventArgs e)
        {
            // The placeholder root is excluded because both exports read only its children.
            if (this.radTreeView1.SelectedNode == null || this.radTreeView1.SelectedNode == this.radTreeView1.Nodes[0])
                return;
            RadTreeNode node = this.radTreeView1.SelectedNode;
            while (true)
            {
                var a = Input1Dlg.Singleton;
                a.Title = "输入名称";
                a.Input = node.Text;
                if (a.ShowDialog(this) == DialogResult.OK)
                {
                    if (string.IsNullOrEmpty(a.Input))
                    {
                        continue;
                    }
                    node.Text = a.Input;
                }
                break;
            }
        }

        private void radButton4_Click(object sender, EventArgs e)
        {
            if (this.radTreeView1.SelectedNode == null || this.radTreeView1.SelectedNode == this.radTreeView1.Nodes[0])
                return;
            this.radTreeView1.SelectedNode.Remove();
        }

        private void radTreeView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.radTreeView1.SelectedNode == null)
                return;

            if (e.Button == MouseButtons.Left)
            {
                // In-place editing bypasses the empty-name loop used by the add and rename
                // buttons.
                this.radTreeView1.SelectedNode.BeginEdit();
            }
        }

        /// <summary>
        /// A node added here sits beside the placeholder, so neither CellTree nor ReferValues,
        /// which walk only Nodes[0]'s children, would include it.
        /// </summary>
        private void radButton5_Click(object sender, EventArgs e)
        {
            var n = new RadTreeNode();
            n.Text = "新建根节点";
            this.radTreeView1.Nodes.Add(n);
            n.Expanded = true;
            n.Selected = true;
        }

        /// <summary>
        /// The fixed CONFIG header maps CHANGE, DISPLAY and RETURN to the attribute names chg, dsp
        /// and rtn, and each node writes the same escaped text into all three. For example, child A
        /// holding B gives &lt;tree dsp="A" …&gt; &lt;tree dsp="B" …&gt; &lt;/tree&gt;
        /// &lt;/tree&gt;.
        /// </summary>
        public string CellTree
        {
            get
            {
                var sb = new StringBuilder();
                sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n");
                sb.Append("<XML>  <CONFIG><name name=\"CHANGE\" value=\"chg\"/> \r\n");
                sb.Append("<name name =\"DISPLAY\" value=\"dsp\"/>    <name name=\"RETURN\" value=\"rtn\"/>  \r\n");
                sb.Append("<name name=\"DEFAULTHEIGHT\" value=\"0\"/>   \r\n");
                sb.Append("<name name=\"DEFAULTWIDHT\" value=\"0\"/> </CONFIG> \r\n");
                sb.Append("<VALUE>\r\n");
                foreach (RadTreeNode node in this.radTreeView1.Nodes[0].Nodes)
                {
                    sb.Append("<tree ");
                    sb.Append("dsp=\"");
                    sb.Append(System.Security.SecurityElement.Escape(node.Text));
                    sb.Append("\" ");
                    sb.Append("rtn=\"");
                    sb.Append(System.Security.SecurityElement.Escape(node.Text));
                    sb.Append("\" ");
                    sb.Append("chg=\"");
                    sb.Append(System.Security.SecurityElement.Escape(node.Text));
                    sb.Append("\" ");
                    sb.Append("> \r\n");

                    gettreenode(node, sb);
                    sb.Append("</tree> \r\n");
                }
                sb.Append("</VALUE></XML>\r\n");
                return sb.ToString();
            }
            set
            {
                // Null or empty input leaves the tree as it is; otherwise nodes are appended
                // without clearing, and malformed XML makes LoadXml throw.
                if(string.IsNullOrEmpty(value))
                    return;
                var xml = new System.Xml.XmlDocument();
                // With no resolver, external resources referenced by the XML are not fetched.
                xml.XmlResolver = null;
                xml.LoadXml(value);
                var root = xml.SelectSingleNode("/XML/VALUE");
                // XML without an /XML/VALUE element loads nothing.
                if (root != null)
                    settreenode(this.radTreeView1.Nodes[0].Nodes, root);
                
            }
        }

        /// <summary>
        /// Each child of the XML node becomes a tree node from its dsp attribute, with rtn and chg
        /// ignored; a child without dsp throws here.
        /// </summary>
        private void settreenode(RadTreeNodeCollection rnc, System.Xml.XmlNode root)
        {
            foreach (System.Xml.XmlNode node in root.ChildNodes)
            {
                var rtn = new RadTreeNode();
                rtn.Text= node.Attributes["dsp"].Value;
                rnc.Add(rtn);
                settreenode(rtn.Nodes, node);
            }
        }
        private void gettreenode(RadTreeNode parentnode, StringBuilder sb)
        {
            foreach (RadTreeNode node in parentnode.Nodes)
            {
                sb.Append("<tree ");
                sb.Append("dsp=\"");
                sb.Append(System.Security.SecurityElement.Escape(node.Text));
                sb.Append("\" ");
                sb.Append("rtn=\"");
                sb.Append(System.Security.SecurityElement.Escape(node.Text));
                sb.Append("\" ");
                sb.Append("chg=\"");
                sb.Append(System.Security.SecurityElement.Escape(node.Text));
                sb.Append("\" ");
                sb.Append("> \r\n");
                gettreenode(node, sb);
                sb.Append("</tree> \r\n");
            }
        }
        public Guid RefId
        {
            get { return _refId; }
            set { _refId = value; }
        }
        public string RefName
        {
            get { return this.radTextBox2.Text; }
            set { this.radTextBox2.Text = value; }
        }
        /// <summary>
        /// The getter lists nodes depth-first, parents before their children; top-level rows leave
        /// ParentReferValue unassigned, while deeper rows carry their parent's text.
        /// </summary>
        public IList<PELRILOR.Model.ReferValueSetInfo> ReferValues
        {
            get
            {
                var list = new List<ReferValueSetInfo>();
                ReferValueSetInfo rvs;
                foreach (RadTreeNode node in this.radTreeView1.Nodes[0].Nodes)
                {
                    rvs = new ReferValueSetInfo();
                    rvs.ReferId = _refId;
                    rvs.ReferValue = node.Text;
                    list.Add(rvs);
                    gettreenode(node, list);
                }
                return list;
            }
            set
            {
                // The rows are copied because the recursive settreenode removes the rows it uses,
                // which leaves the caller's collection untouched; a null value throws here.
                var ps = value.ToList();
                // Only rows whose parent is exactly the empty string become top-level nodes.
                var ps1 = ps.Where(p => p.ParentReferValue == "").ToList();
                RadTreeNode rtn;
                foreach (ReferValueSetInfo rvs in ps1)
                {
                    rtn = new RadTreeNode();
                    rtn.Text = rvs.ReferValue;
                    this.radTreeView1.Nodes[0].Nodes.Add(rtn);
                    settreenode(rtn, ps);
                }
            }
        }
        /// <summary>
        /// Children are found by matching the parent's text, so names act as keys. If two nodes are
        /// both named "X", the first one built claims every row whose parent is "X", and removing
        /// those rows leaves none for the second.
        /// </summary>
        private void settreenode(RadTreeNode parentnode, IList<ReferValueSetInfo> list)
        {
            var ps1 = list.Where(p => p.ParentReferValue == parentnode.Text).ToList();
            RadTreeNode rtn;
               foreach (ReferValueSetInfo rvs in ps1)
                {
                    // Removing the row from the shared list is safe, because the loop runs over
                    // the separate ps1 copy.
                    list.Remove(rvs);
                    rtn = new RadTreeNode();
                    rtn.Text = rvs.ReferValue;
                    parentnode.Nodes.Add(rtn);
                    settreenode(rtn, list);
                }
        }

        /// <summary>
        /// Writes each descendant with its parent's text as ParentReferValue, recursing depth-first
        /// in the same order as the XML export.
        /// </summary>
        private void gettreenode(RadTreeNode parentnode, IList<ReferValueSetInfo> list)
        {
            ReferValueSetInfo rvs;
            foreach (RadTreeNode node in parentnode.Nodes)
            {
                rvs = new ReferValueSetInfo();
                rvs.ReferId = _refId;
                rvs.ParentReferValue = parentnode.Text;
                rvs.ReferValue = node.Text;
                list.Add(rvs);
                gettreenode(node, list);
            }
        }

        /// <summary>
        /// Matches the guards in the rename and delete handlers, keeping those buttons disabled for
        /// the placeholder or when nothing is selected.
        /// </summary>
        private void radTreeView1_Selected(object sender, EventArgs e)
        {
            bool bselect = true;
            if (this.radTreeView1.SelectedNode == null || this.radTreeView1.SelectedNode == this.radTreeView1.Nodes[0])
                bselect = false;
            this.radButton4.Enabled = bselect;
            this.radButton6.Enabled = bselect;
        }

        private void radTextBox2_TextChanging(object sender, Telerik.WinControls.TextChangingEventArgs e)
        {
            // Cancelling keeps the rejected text out of the box and shows the restriction's
            // message; any legal change clears every error, including one set by OK.
            if (_RestrictInput.Illegal(e.NewValue))
            {
                errorProvider1.SetError(radTextBox2, _RestrictInput.InfoMessage);
                e.Cancel = true;
            }
            else
            {
                errorProvider1.Clear();
            }
        }

        private void RefFixedTreeDlg_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Opens the help page for this dialog and passes the event args along with it.
            ECellHelper.SetHelp(this.Handle, "层次型预置数据规范.html", e);
        }
    }
}
