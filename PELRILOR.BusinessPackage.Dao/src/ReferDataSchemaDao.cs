using System;
using PELRILOR.Model;
using PELRILOR.DataAccess;

namespace PELRILOR.BusinessPackage.Dao
{
    public class ReferDataSchemaDao : DataAccess<ReferDataSchemaInfo>
    {
        #region	Static instance
        public static readonly ReferDataSchemaDao Instance = new ReferDataSchemaDao();
        private ReferDataSchemaDao()
        {
        }
        #endregion

        public ReferDataSchemaInfo UpdateChange(ReferDataSchemaInfo sourceItem, ReferDataSchemaInfo changeItem)
        {
            sourceItem.Referid = changeItem.Referid;
            sourceItem.Fieldid = changeItem.Fieldid;
            sourceItem.SignKey = changeItem.SignKey;
            sourceItem.OrderNo = changeItem.OrderNo;
            sourceItem.Rtid = changeItem.Rtid;

            return sourceItem;
        }

        public bool ExistFieldChild(Guid fieldId)
        {
            return GetListByPropertyValue("Fieldid", fieldId).Count > 0;
        }
    }
}
