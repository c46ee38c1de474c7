/*
 * Helpers that read and change the organization model through a supplied ISystem. They look up
 * organization units and their people in the OrganizationMap, fill a Telerik RadTreeView from that
 * map, and load, move, delete or reassign posts for persons identified by Guid strings. No state
 * is kept between calls, and every method works only through the ISystem it is given. Ids are
 * parsed with new Guid, which throws FormatException for malformed text.
 */
using System;
using System.Collections.Generic;
using System.Web;

using PELRILOR.SysManager;
using PELRILOR.Common;
using Telerik.WebControls;
using PELRILOR.SysManager.Model;

public class OrganizeHelper
{
	public OrganizeHelper()
	{
	
    }

    /// <summary>
    /// 获取公司名称
    /// </summary>
    /// <param name="system"></param>
    /// <returns></returns>
    public string GetCompanyName(ISystem system)
    {
        // The company name is the name of the organization map's root item.
        return system.OrganizationMap.GetRoot().DataItem.Name;
    }

    /// <summary>
    /// 根据ID获取人员
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public IList<PersonInfo> GetListPersonWithDeptId(ISystem system,string Id,int type,int orgtype)
    {
        IList<PersonInfo> pers = new List<PersonInfo>();
        IComponent<OrganizationInfo> OrgInfo=null;
        if(type ==0)
            OrgInfo = system.OrganizationMap.FindByDataId(new Guid(Id));
        else
        {
            if (orgtype == 0)
                OrgInfo = system.OrganizationMap.FindByDataId(new Guid(Id));
            else
                OrgInfo = system.OrganizationMap.FindByDataId(new Guid(Id));
        }
        // An id not found in the map yields a new empty list rather than null; otherwise the
        // people come from an IOrganization built over the found item.
        if (OrgInfo == null)
            return new List<PersonInfo>();
        IOrganization temp = system.Factory.CreatOrganization(OrgInfo.DataItem);
        pers = temp.BelongPerson;
        return pers;
    }
    /// <summary>
    /// 绑定组织结构到左侧树
    /// </summary>
    /// <param name="pTreeView"></param>
    public void BindOrgToTree(ISystem system, RadTreeView treeView,int type)
    {
        // The map's own item becomes the single top-level node, and __initTree then fills it with
        // the filtered descendants.
        IDbComponent<OrganizationInfo> org = system.OrganizationMap;

        RadTreeNode node = new RadTreeNode();
        node.Text = org.DataItem.Name;
        node.Value = org.DataItem.Id.ToString();
        treeView.Nodes.Add(node);
        // With type 1 the root node has no check box, while the lower nodes keep the default.
        if (type == 1)
            node.Checkable = false;
        __initTree(org, node, type);
        if (node.Nodes.Count > 0)
        {
            node.Expanded = true;
        }
    }

    /// <summary>
    /// 循环构造树
    /// </summary>
    /// <param name="treedata"></param>
    /// <param name="tree"></param>
    /// <param name="type">0:非群组</param>
    private void __initTree(IComponent<OrganizationInfo> treedata, RadTreeNode tree, int type)
    {
        // Children are filtered by kind: type 0 keeps only items that are not GroupInfo, and any
        // other type keeps only GroupInfo items. A filtered-out item is skipped with its whole
        // subtree, so in a type 0 tree a non-group unit placed under a group never appears.
        IList<IComponent<OrganizationInfo>> infos = treedata.Child;
        if (infos == null)
            return;
        foreach (IComponent<OrganizationInfo> info in infos)
        {
            if (type == 0)
            {
                if (!(info.DataItem is GroupInfo))
                {
                    RadTreeNode node = _createNode(info);
                    tree.Nodes.Add(node);
                    __initTree(info, node, type);
                    // A node is expanded only after the recursion, once it is known to have
                    // children.
                    if (node.Nodes.Count > 0)
                    {
                        node.Expanded = true;
                    }
                }
            }
            else
            {
                if ((info.DataItem is GroupInfo))
                {
                    RadTreeNode node = _createNode(info);
                    tree.Nodes.Add(node);
                    __initTree(info, node, type);
                    if (node.Nodes.Count > 0)
                    {
                        node.Expanded = true;
                    }
                }
            }
        }
    }

    private RadTreeNode _createNode(IComponent<OrganizationInfo> infos)
    {
        // Node text is the item name and the node value is the item Id in Guid string form, which
        // GetListPersonWithDeptId can parse back.
        return new RadTreeNode(infos.DataItem.Name, infos.DataItem.Id.ToString());
    }

    private void SaveOrg(ISystem system, RadTreeView rtv)
    {
        return;
    }

    public IList<OrganizationInfo> GetAllDeptList(ISystem system)
    {
        IOrganization dep1 = system.Factory.CreatOrganization(OrganizationType.Departement);
        
        IList<OrganizationInfo> deps = dep1.GetAll();
        return deps;
    }

    public IList<PostInfo> GetAllPost(ISystem system)
    {
        IPost post = system.Factory.CreatPost();
        IList<PostInfo> deps = post.GetAll();
        return deps;
    }

    /// <summary>
    /// 删除人员
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public void DeleteById(string id, ISystem system)
    {
        IPerson temp = system.Factory.CreatPerson(new Guid(id));
        // The person is loaded by Guid, and its own current record is the one passed to Remove.
        temp.Remove(temp.CurrentInstanceInfo);
    }

    public IPerson GetPersonById(string id, ISystem system)
    {
        IPerson temp = system.Factory.CreatPerson(new Guid(id));
        return temp;
    }

    public void UpdatePersonDept(string id, string DeptId, ISystem system)
    {
        IPerson temp = system.Factory.CreatPerson(new Guid(id));
        // Only the department id is changed on the loaded record before Update writes it back.
        temp.CurrentInstanceInfo.Deptid = new Guid(DeptId);
        temp.Update(temp.CurrentInstanceInfo);
    }


    public void UpdatePersonPostCollection(IPerson persons, List<string> listPostId, ISystem system)
    {
        IEntryList<PostInfo> postEntryList = persons.PostCollection;
        List<PostInfo> postEntryLists = new List<PostInfo>();
        IPost posts = system.Factory.CreatPost();

        // Each post id is resolved to its PostInfo in list order. An empty id list passes an empty
        // list to ReplaceWith, and Update is then called on the person's post collection.
        foreach (string postId in listPostId)
        {
            postEntryLists.Add(posts.getInstance(new Guid(postId)));
        }
        postEntryList.ReplaceWith(postEntryLists, false);
        postEntryList.Update();
    }

    /// <summary>
    /// 获取人员所在部门ID
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public string GetDeptId(string id, ISystem system)
    {        
        IPerson temp = system.Factory.CreatPerson(new Guid(id));
        return temp.CurrentInstanceInfo.Deptid.ToString();
    }

    /// <summary>
    /// 获取系统群组
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public IList<OrganizationInfo> GetSysGroup(ISystem system)
    {
        IOrganization temp = system.Factory.CreatOrganization(OrganizationType.Groups);
        return temp.GetAll();
    }
}
