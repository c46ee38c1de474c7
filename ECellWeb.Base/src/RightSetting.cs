/*
 * Data-source class for the permission tree. Static methods add, update, remove and fetch
 * RightInfo entries through one shared Right instance, and BuilderTree rebuilds an ASP.NET
 * TreeView from the permission hierarchy. The DataObject attributes let an ObjectDataSource find
 * the insert, update, delete and select methods.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Collections.Generic;

using System.ComponentModel;

using PELRILOR.SysManager;
using PELRILOR.SysManager.Imp;
using PELRILOR.SysManager.Model;
namespace PELRILOR.SysManager // 权限设置页(003 RightSetting.aspx.cs)按此命名空间调用
{
/// <summary>
/// Summary description for RightSetting
/// </summary>
[DataObject(true)]
public class RightSetting
{
    /// <summary>
    /// Static, so every call from every request uses this same Right instance.
    /// </summary>
    static Right _right = new Right();
	public RightSetting()
	{

	}
    #region 权限设置
    [DataObjectMethod(DataObjectMethodType.Insert)]
    public static void Add(RightInfo right)
    {
        _right.Command.Add(right);
    }

    [DataObjectMethod(DataObjectMethodType.Update)]
    public static void Update(RightInfo right)
    {
        _right.Command.Update(right);
    }
    [DataObjectMethod(DataObjectMethodType.Delete)]
    public static void Delete(RightInfo right)
    {
        _right.Command.Remove(right);
    }
    [DataObjectMethod(DataObjectMethodType.Select)]
    public static RightInfo getInstance(string code)
    {
        return _right.getInstance(code);
    }
    
    /// <summary>
    /// 创建权限树结构
    /// </summary>
    /// <param name="tree"></param>
    public static void BuilderTree(TreeView tree)
    {
        #region 群组
        // Clearing first lets the tree be rebuilt on each call without duplicating nodes.
        tree.Nodes.Clear();
        RightInfo ri = _right.CreateRoot();
        TreeNode root = new  TreeNode(ri.Name, ri.Code);
        SetChildnode(root);
        tree.Nodes.Add(root);
        #endregion
        #region 权限类型
        // Each category root is fetched by enum name plus the suffix Temp; for example,
        // Rights.Report gives the code ReportTemp. Together with the CreateRoot node and the
        // organization settings node, the tree gets seven top-level nodes.
        RightInfo riFunction =_right.getInstance(Rights.Function.ToString()+"Temp");
        TreeNode rootFunction = new  TreeNode(riFunction.Name, riFunction.Code);
        SetChildnode(rootFunction);
        tree.Nodes.Add(rootFunction);

        RightInfo riWork =_right.getInstance(Rights.WorkFlow.ToString()+"Temp");
        TreeNode rootWork = new  TreeNode(riWork.Name, riWork.Code);
        SetChildnode(rootWork);
        tree.Nodes.Add(rootWork);

        RightInfo riReport =_right.getInstance(Rights.Report.ToString()+"Temp");
        TreeNode rootReport = new  TreeNode(riReport.Name, riReport.Code);
        SetChildnode(rootReport);
        tree.Nodes.Add(rootReport);

        RightInfo riTree =_right.getInstance(Rights.EditMenu.ToString()+"Temp");
        TreeNode rootTree = new  TreeNode(riTree.Name, riTree.Code);
        SetChildnode(rootTree);
        tree.Nodes.Add(rootTree);

        RightInfo riData =_right.getInstance(Rights.BaseData.ToString()+"Temp");
        TreeNode rootData = new  TreeNode(riData.Name, riData.Code);
        SetChildnode(rootData);
        tree.Nodes.Add(rootData);
        #endregion
        #region 基础数据
        RightInfo org = _right.getInstance("OrganziationSettingTemp");
        TreeNode orgnode = new TreeNode(org.Name, org.Code);
        SetChildnode(orgnode);
        tree.Nodes.Add(orgnode);
        #endregion
    }
    public static void SetChildnode(TreeNode node)
    {
        // Children are requested with a probe RightInfo that carries only the parent code taken
        // from the node value. Each child is filled depth-first before it is attached, so the
        // hierarchy must be acyclic or the recursion never ends.
        IList<RightInfo> li = _right.GetChilds(new RightInfo {Code=node.Value });
        if (li.Count < 1)
            return;
        foreach (RightInfo rii in li)
        {
            TreeNode rootData = new TreeNode(rii.Name, rii.Code);
            // Clicking a child node selects it and raises the tree's SelectedNodeChanged event.
            rootData.SelectAction = TreeNodeSelectAction.Select;
            SetChildnode(rootData);
            node.ChildNodes.Add(rootData);
        }
    }

    #endregion
}
}
