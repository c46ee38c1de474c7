/*
 * Singleton data access for ReferSortInfo rows. It lists them by their Referid, copies edited
 * values onto a loaded entity, and reports whether any row points at a given field.
 */
using System;
using System.Collections.Generic;
using PELRILOR.DataAccess;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage.Dao
{
    public class ReferSortDao : DataAccess<ReferSortInfo>
    {
        public static readonly ReferSortDao Instance = new ReferSortDao();

        private ReferSortDao()
        {
        }

        public IList<ReferSortInfo> GetListByReferId(Guid referId)
        {
            return GetListByPropertyValue("Referid", referId);
        }

        /// <summary>
        /// Copies Referid, Field, SortType and OrderNo onto sourceItem in place and returns that
        /// same object; nothing is saved here.
        /// </summary>
        public ReferSortInfo UpdateChange(ReferSortInfo sourceItem, ReferSortInfo changeItem)
        {
            sourceItem.Referid = changeItem.Referid;
            sourceItem.Field = changeItem.Field;
            sourceItem.SortType = changeItem.SortType;
            sourceItem.OrderNo = changeItem.OrderNo;
            return sourceItem;
        }
       
        /// <summary>
        /// 删除字段时，检查是否已存在子集
        /// </summary>
        public bool ExistFieldChild(Guid fieldId)
        {
            return GetListByPropertyValue("Field", fieldId).Count > 0;
        }
    }
}
