/*
 * Singleton data access for view join rows. GetViewJoinList loads every join whose Viewid matches.
 * UpdateChange copies an edited join's fields onto a loaded one and hands back that same loaded
 * object for the caller to persist.
 */
using System;
using System.Collections.Generic;
using PELRILOR.DataAccess;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage.Dao
{
    /// <summary>
    /// 视图连接DAO
    /// </summary>
    public class ViewJoinDao : DataAccess<ViewJoinInfo>
    {
        public static readonly ViewJoinDao Instance = new ViewJoinDao();
        private ViewJoinDao()
        {
        }

        public IList<ViewJoinInfo> GetViewJoinList(Guid viewId)
        {
            return GetListByPropertyValue("Viewid", viewId);
        }

        public ViewJoinInfo UpdateChange(ViewJoinInfo sourceItem, ViewJoinInfo changeItem)
        {
            sourceItem.Viewid = changeItem.Viewid;
            sourceItem.Tableid1 = changeItem.Tableid1;
            sourceItem.JoinSign = changeItem.JoinSign;
            sourceItem.Tableid2 = changeItem.Tableid2;
            // Only these four properties are copied; every other property of sourceItem stays as
            // loaded, and nothing is written to storage here.
            return sourceItem;
        }
    }
}
