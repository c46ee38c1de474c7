using System;
using System.Collections.Generic;
using PELRILOR.DataAccess;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage.Dao
{
    public class ReferTreeDao : DataAccess<ReferTreeInfo>
    {
        public static readonly ReferTreeDao Instance = new ReferTreeDao();
        private ReferTreeDao()
        {
        }
        public IList<ReferTreeInfo> GetListByReferId(Guid referId)
        {
            return GetListByPropertyValue("Referid", referId);
        }
        public ReferTreeInfo UpdateChange(ReferTreeInfo sourceItem, ReferTreeInfo changeItem)
        {
            sourceItem.Rtid = changeItem.Rtid;
            sourceItem.Referid = changeItem.Referid;
            sourceItem.Number = changeItem.Number;
            sourceItem.ParentNumber = changeItem.ParentNumber;
            sourceItem.TreeName = changeItem.TreeName;
            return sourceItem;
        }
    }
}
