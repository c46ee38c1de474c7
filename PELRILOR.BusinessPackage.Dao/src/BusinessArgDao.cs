using System;
using System.Collections.Generic;
using PELRILOR.DataAccess;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage.Dao
{
    /// <summary>
    /// 业务包参数DAO
    /// </summary>
    public class BusinessArgDao : DataAccess<BusinessArgInfo>
    {
        public static readonly BusinessArgDao Instance = new BusinessArgDao();
        private BusinessArgDao()
        {
        }

        public IList<BusinessArgInfo> GetListByBpId(Guid bpId)
        {
            return GetListByPropertyValue("IdComposite_Bpid", bpId);
        }

        public BusinessArgInfo UpdateChange(BusinessArgInfo sourceItem, BusinessArgInfo changeItem)
        {
            sourceItem.ArgValue = changeItem.ArgValue;
            sourceItem.Remark = changeItem.Remark;
            return sourceItem;
        }
    }
}
