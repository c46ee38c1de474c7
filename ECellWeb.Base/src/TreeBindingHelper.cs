/*
 * Builds Telerik RadTreeView node hierarchies from IComponent trees by walking each component's
 * Child list recursively and adding one RadTreeNode per component. The organisation overloads use
 * type to pick which children to follow: either those whose DataItem is a GroupInfo or those whose
 * DataItem is not. They hang person or post leaf nodes under each unit, fetched through
 * sys.Factory.CreatOrganization. The generic overloads read node text and value from any data item
 * through EntryHelper and the IdPicker field. The BindingTree methods create the top node and
 * attach it to the tree, while CreatTreeNode and Createchild fill in everything below it.
 */
using System;
using System.Collections.Generic;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using PELRILOR.Common;
public class TreeBindingHelper
{
    /// <summary>
    /// Shared picker built from the pipe-separated names Id, ID, id and Userid; the generic
    /// overloads call its GetValue to fill each node's Value from the data item.
    /// </summary>
    static readonly PELRILOR.Common.EntryHelper IdPicker = new PELRILOR.Common.EntryHelper("Id|ID|id|Userid");
    //type==0是人员，1是岗位
    public static void BindingTree(ISystem sys, Telerik.WebControls.RadTreeView tree, int type)
    {
    }
    //递归生成结点
    public static void Createchild(ISystem sys, IComponent<OrganizationInfo> treedata, Telerik.WebControls.RadTreeView rtv, Telerik.WebControls.RadTreeNode node, int type)
    {
        // This unit's node is filled with its leaves and all descendants before it is attached at
        // the end, so the parent receives a complete subtree.
        Telerik.WebControls.RadTreeNode rootnode = new Telerik.WebControls.RadTreeNode();
        rootnode.Text = treedata.DataItem.Name;
        rootnode.Value = treedata.DataItem.Id.ToString() ;
        // type 0 gives person leaves keyed by Userid, and any other value gives post leaves keyed
        // by post Id; both kinds of leaf are set checkable, while the unit node's Checkable is not
        // touched.
        if (type == 0)
        {
            
            IList<PersonInfo> perinfo =sys.Factory.CreatOrganization(treedata.DataItem).PersonCollection;
            // A null person collection just leaves the unit without person leaves.
            if (perinfo != null)
            {
                foreach (PersonInfo info in perinfo)
                {

                    Telerik.WebControls.RadTreeNode pernode = new Telerik.WebControls.RadTreeNode();
                    pernode.Text = info.RealName;
                    pernode.Value = info.Userid.ToString();
                    pernode.Checkable = true;
                    rootnode.Nodes.Add(pernode);
                }
            }
        }
        else
        {
            IList<PostInfo> posinfo = sys.Factory.CreatOrganization(treedata.DataItem).Posts;
            if (posinfo != null)
            {
                foreach (PostInfo info in posinfo)
                {
                    Telerik.WebControls.RadTreeNode postnode = new Telerik.WebControls.RadTreeNode();
                    postnode.Text = info.Name;
                    postnode.Value = info.Id.ToString();
                    postnode.Checkable = true;
                    rootnode.Nodes.Add(postnode);
                }
            }
        }
        IList<IComponent<OrganizationInfo>> child = treedata.Child;
        // A unit with no child list is treated as having no children, so its node is still
        // attached to the tree or to its parent.
        if (child == null) child = new List<IComponent<OrganizationInfo>>();
        foreach (IComponent<OrganizationInfo> loi in child)
        {
            if (type == 0)
            {//人员

                // Person mode descends only into children whose DataItem is not a GroupInfo; the
                // post branch below does the reverse, so the two modes walk different parts of the
                // same tree.
                if (loi.DataItem as GroupInfo==null)
                {
                    // Every descendant is passed this unit's node, so it nests under this unit.
                    Createchild(sys, loi, rtv, rootnode, type);
                }
            }
            else
            {//岗位
                if (loi.DataItem as GroupInfo!= null)
                {
                    Createchild(sys, loi, rtv, rootnode, type);
                }
            }
        }
        // A null node marks the top call, so the finished node goes into the tree view's root
        // collection; otherwise it goes under the given parent.
        if (node == null)
        {
            rtv.Nodes.Add(rootnode);
        }
        else
        {
            node.Nodes.Add(rootnode);
        }
    }
    /// <summary>
    /// 为组织形态节点 绑定一般IComponent树
    /// </summary>
    public static void BindingTree<T>(IComponent<T> treedata, Telerik.WebControls.RadTreeView tree, bool withCheckstate, bool isWoods)
    {
        // CheckBoxes is set even when treedata is null, in which case the method returns with no
        // nodes added.
        tree.CheckBoxes = withCheckstate;
        Telerik.WebControls.RadTreeNode rootnode = new Telerik.WebControls.RadTreeNode();
        if (treedata == null) return;
        rootnode.Text = EntryHelper.GetObjectName(treedata.DataItem);
        rootnode.Value = Convert.ToString( IdPicker.GetValue(treedata.DataItem));
        CreatTreeNode<T>(treedata, rootnode);
        // isWoods drops the top node itself and adds its direct children as separate roots: a root
        // A with children B and C yields two top-level nodes, B and C, each keeping its own
        // subtree.
        if(isWoods)
        {
            foreach(Telerik.WebControls.RadTreeNode treenode in rootnode.Nodes)
            {
                tree.Nodes.Add(treenode);
            }
        }
        else
        {
            tree.Nodes.Add(rootnode);
        }
    }
    /// <summary>
    /// Unit nodes here cannot be checked. When personpost is 0, person leaves are hung under every
    /// unit. Otherwise post leaves are hung under the units below the top one, and the top unit
    /// itself gets only its name node. type selects which children are followed, as in Createchild.
    /// </summary>
    public static void BindingTree<T>(ISystem sys, Telerik.WebControls.RadTreeView tree, IComponent<OrganizationInfo> treedata, IEntryList<PostInfo> posts, int type, int personpost)
    {
        Telerik.WebControls.RadTreeNode rootnode = new Telerik.WebControls.RadTreeNode();
        rootnode.Text = treedata.DataItem.Name;
        rootnode.Value = treedata.DataItem.Id.ToString();
        rootnode.Checkable = false;
        if (personpost == 0)
        {
            IList<PersonInfo> perinfo = sys.Factory.CreatOrganization(treedata.DataItem).PersonCollection;
            if (perinfo != null)
            {
                foreach (PersonInfo info in perinfo)
                {

                    Telerik.WebControls.RadTreeNode pernode = new Telerik.WebControls.RadTreeNode();
                    pernode.Text = info.RealName;
                    pernode.Value = info.Userid.ToString();
                    pernode.Checkable = false;
                    // Person leaves carry the isperson attribute; unit and post nodes are not
                    // given it.
                    pernode.Attributes["isperson"] = "true";
                    rootnode.Nodes.Add(pernode);
                }
            }
        }
        //创建子节点
        CreatTreeNode<T>(treedata, rootnode, sys, posts, type, personpost);
        // The top node is expanded only when something was added beneath it.
        if (rootnode.Nodes.Count > 0)
        {
            rootnode.Expanded = true;
        }
        tree.Nodes.Add(rootnode);
    }
    /// <summary>
    /// Unlike Createchild, each child node is attached to its parent before its own subtree is
    /// built; the resulting hierarchy has the same shape.
    /// </summary>
    public static void CreatTreeNode<T>(IComponent<OrganizationInfo> treedata, Telerik.WebControls.RadTreeNode node, ISystem sys, IEntryList<PostInfo> posts, int type, int personpost)
    {
        IList<IComponent<OrganizationInfo>> child = treedata.Child;
        // A null Child list ends the recursion at this unit.
        if (child == null) return;
        foreach (IComponent<OrganizationInfo> loi in child)
        {
            if (type == 0)
            {//人员

                // Same filter as Createchild: person mode follows only children whose DataItem is
                // not a GroupInfo.
                if (loi.DataItem as GroupInfo == null)
                {
                    Telerik.WebControls.RadTreeNode rootnode = new Telerik.WebControls.RadTreeNode();
                    rootnode.Text = loi.DataItem.Name;
                    rootnode.Value = loi.DataItem.Id.ToString();
                    rootnode.Checkable = false;
                    if (personpost == 0)
                    {
                        IList<PersonInfo> perinfo = sys.Factory.CreatOrganization(loi.DataItem).PersonCollection;
                        if (perinfo != null)
                        {
                            foreach (PersonInfo info in perinfo)
                            {

                                Telerik.WebControls.RadTreeNode pernode = new Telerik.WebControls.RadTreeNode();
                                pernode.Text = info.RealName;
                                pernode.Value = info.Userid.ToString();
                                pernode.Checkable = false;
                                pernode.Attributes["isperson"] = "true";
                                rootnode.Nodes.Add(pernode);
                            }
                        }
                    }
                    else
                    {
                        IList<PostInfo> posinfo = sys.Factory.CreatOrganization(loi.DataItem).Posts;
                        foreach (PostInfo info in posinfo)
                        {
                            Telerik.WebControls.RadTreeNode postnode = new Telerik.WebControls.RadTreeNode();
                            postnode.Text = info.Name;
                            postnode.Value = info.Id.ToString();
                            // Post leaves are checkable and start checked when posts holds a post
                            // with the same Id. For example, with posts holding Id 5 and this unit
                            // offering posts 3 and 5, only the node for 5 is checked.
                            postnode.Checkable = true;
                            if(posts!=null)
                            {
                                // Linear scan of posts for every leaf; a match sets Checked and
                                // the scan continues, so duplicate entries in posts change
                                // nothing.
                                foreach(PostInfo p in posts)
                                {
                                    if(p.Id == info.Id)
                                    {
                                        postnode.Checked = true;
                                    }
                                }
                            }
                            rootnode.Nodes.Add(postnode);
                        }
                    }
                    node.Nodes.Add(rootnode);
                    // Recursing with the new node as parent nests grandchildren under this unit.
                    CreatTreeNode<T>(loi, rootnode, sys, posts, type, personpost);
                    // Expansion is decided after the recursion, so it reflects both leaves and
                    // child units.
                    if (rootnode.Nodes.Count > 0)
                    {
                        rootnode.Expanded = true;
                    }
                }
            }
            else
            {//岗位
                // Post mode repeats the body above but follows only children whose DataItem is a
                // GroupInfo.
                if (loi.DataItem as GroupInfo != null)
                {
                    Telerik.WebControls.RadTreeNode rootnode = new Telerik.WebControls.RadTreeNode();
                    rootnode.Text = loi.DataItem.Name;
                    rootnode.Value = loi.DataItem.Id.ToString();
                    rootnode.Checkable = false;
                    if (personpost == 0)
                    {
                        IList<PersonInfo> perinfo = sys.Factory.CreatOrganization(loi.DataItem).PersonCollection;
                        if (perinfo != null)
                        {
                            foreach (PersonInfo info in perinfo)
                            {

                                Telerik.WebControls.RadTreeNode pernode = new Telerik.WebControls.RadTreeNode();
                                pernode.Text = info.RealName;
                                pernode.Value = info.Userid.ToString();
                                pernode.Checkable = false;
                                pernode.Attributes["isperson"] = "true";
                                rootnode.Nodes.Add(pernode);
                            }
                        }
                    }
                    else
                    {
                        IList<PostInfo> posinfo = sys.Factory.CreatOrganization(loi.DataItem).Posts;
                        foreach (PostInfo info in posinfo)
                        {
                            Telerik.WebControls.RadTreeNode postnode = new Telerik.WebControls.RadTreeNode();
                            postnode.Text = info.Name;
                            postnode.Value = info.Id.ToString();
                            postnode.Checkable = true;
                            if (posts != null)
                            {
                                foreach (PostInfo p in posts)
                                {
                                    if (p.Id == info.Id)
                                    {
                                        postnode.Checked = true;
                                    }
                                }
                            }
                            rootnode.Nodes.Add(postnode);
                        }
                    }
                    node.Nodes.Add(rootnode);
                    CreatTreeNode<T>(loi, rootnode, sys, posts, type, personpost);
                    if (rootnode.Nodes.Count > 0)
                    {
                        rootnode.Expanded = true;
                    }
                }
            }
        }
    }
    /// <summary>
    /// 一般树加载 生成结点
    /// </summary>
    /// <param name="node">上级结点</param>
    public static void CreatTreeNode<T>(IComponent<T> treedata, Telerik.WebControls.RadTreeNode node)
    {
        //递归创建子节点
         IList<IComponent<T>> child = treedata.Child;
         // A null Child list marks a leaf and ends the recursion.
         if (child == null) return;
         foreach (IComponent<T> loi in child)
         {
             Telerik.WebControls.RadTreeNode rootnode = new Telerik.WebControls.RadTreeNode();
             // GetObjectName supplies the label for any T, so this overload needs no knowledge of
             // the item type.
             rootnode.Text = EntryHelper.GetObjectName(loi.DataItem);
             rootnode.Value = Convert.ToString(IdPicker.GetValue(loi.DataItem));
             node.Nodes.Add(rootnode);
             CreatTreeNode<T>(loi, rootnode);
             // Every node that received children is expanded, so the generic tree renders open
             // down to its leaves.
             if (rootnode.Nodes.Count > 0)
             {
                 rootnode.Expanded = true;
             }
         }
    }
}
