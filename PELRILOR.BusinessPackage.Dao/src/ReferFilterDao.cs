using System;
using System.Collections.Generic;
using PELRILOR.DataAccess;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage.Dao
{
    public class ReferFilterDao : DataAccess<ReferFilterInfo>
    {
        public static readonly ReferFilterDao Instance = new ReferFilterDao();
        private ReferFilterDao()
        {}
        public IList<ReferFilterInfo> GetListByReferId(Guid referId)
        {
            return GetListByPropertyValue("Referid", referId);
        }
        public ReferFilterInfo UpdateChange(ReferFilterInfo sourceItem, ReferFilterInfo changeItem)
        {
            sourceItem.Referid = changeItem.Referid;
            sourceItem.Fieldid = changeItem.Fieldid;
            sourceItem.Operate = changeItem.Operate;
            sourceItem.Value1 = changeItem.Value1;
            sourceItem.Value2= changeItem.Value2;
            return sourceItem;
        }
        public bool ExistFieldChild(Guid fieldId)
        {
            return GetListByPropertyValue("Fieldid", fieldId).Count > 0;
        }
    }
}
