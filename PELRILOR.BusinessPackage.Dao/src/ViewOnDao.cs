/*
 * Singleton data access for view join conditions. GetViewOnList loads every condition whose Vjid
 * matches the given id. UpdateChange copies an edited condition's fields onto a loaded one and
 * returns that same loaded object so the caller can persist it.
 */
using System;
using System.Collections.Generic;
using PELRILOR.DataAccess;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage.Dao
{
    /// <summary>
    /// 视图连接条件DAO
    /// </summary>
    public class ViewOnDao : DataAccess<ViewOnInfo>
    {
        public static readonly ViewOnDao Instance = new ViewOnDao();
        private ViewOnDao()
        {
        }

        public IList<ViewOnInfo> GetViewOnList(Guid vjId)
        {
            return GetListByPropertyValue("Vjid", vjId);
        }

        public ViewOnInfo UpdateChange(ViewOnInfo sourceItem, ViewOnInfo changeItem)
        {
            sourceItem.Vjid = changeItem.Vjid;
            sourceItem.FrontField = changeItem.FrontField;
            sourceItem.BackField = changeItem.BackField;
            sourceItem.Operate = changeItem.Operate;
            sourceItem.Relation = changeItem.Relation;
            // Only these five properties are copied; all others on sourceItem keep their loaded
            // values, and no save happens here.
            return sourceItem;
        }
    }
}
