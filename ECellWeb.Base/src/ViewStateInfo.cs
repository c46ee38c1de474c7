/*
 * Serializable container for menu-editing state: a root-exists flag that starts true, a list of
 * MenuInfo items, and a DataTable whose four unnamed columns are addressed only by position.
 */
using System;
using PELRILOR.SysManager.Model;

/// <summary>
/// Summary description for ViewState
/// </summary>
[Serializable]
public class ViewStateInfo
{
    bool _isRootExist = true;
    /// <summary>
    /// 根元素是否已经存在
    /// </summary>
    public bool IsRootExist
    {
        get { return _isRootExist; }
        set { _isRootExist = value; }
    }

    /// <summary>
    /// 菜单list
    /// </summary>
    System.Collections.Generic.List<MenuInfo> _list = new System.Collections.Generic.List<MenuInfo>();
    /// <summary>
    /// 菜单list
    /// </summary>
    public System.Collections.Generic.List<MenuInfo> List
    {
        get { return _list; }
        set { _list = value; }
    }

    System.Data.DataTable _dt = new System.Data.DataTable();
    public System.Data.DataTable DT
    {
        get { return _dt; }
        set { _dt = value; }
    }

    public ViewStateInfo()
    {
        // Adding the four columns here lets callers fill rows by index 0 to 3, as
        // TreeHelper.AddItemToViewSateForBaseData does.
        _dt.Columns.Add(new System.Data.DataColumn());
        _dt.Columns.Add(new System.Data.DataColumn());
        _dt.Columns.Add(new System.Data.DataColumn());
        _dt.Columns.Add(new System.Data.DataColumn());
    }

    //添加一行至dt
    public void AddRow(System.Data.DataRow dr)
    {
        // The row must come from DT.NewRow, because DataTable rejects a row that belongs to
        // another table.
        _dt.Rows.Add(dr);  
    }
}
