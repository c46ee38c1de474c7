using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using PELRILOR.DataAccess;
using PELRILOR.Model;
using NHibernate;
using NHibernate.Criterion;

namespace PELRILOR.BusinessPackage.Dao
{
    public class BusinessPackageDao : DataAccess<BusinessPackageInfo>
    {
        public static readonly BusinessPackageDao Instance = new BusinessPackageDao();

        private BusinessPackageDao()
        {
        }
        public BusinessPackageInfo UpdateChange(BusinessPackageInfo sourceItem, BusinessPackageInfo changeItem)
        {
            sourceItem.BusinessName = changeItem.BusinessName;
            sourceItem.Creater = changeItem.Creater;
            sourceItem.CreateDate = changeItem.CreateDate;
            sourceItem.Register = changeItem.Register;
            sourceItem.UserNum = changeItem.UserNum;
            sourceItem.RegisterName = changeItem.RegisterName;
            sourceItem.ServerInfo = changeItem.ServerInfo;
            sourceItem.Remark = changeItem.Remark;
            sourceItem.State = changeItem.State;
            return sourceItem;
        }
        /// <summary>
        /// 判读是否存在该业务包名称
        /// </summary>
        /// <param name="bpName">业务包名称</param>
        /// <param name="bpId">业务包Id</param>
        /// <returns></returns>
        public bool ExistBPName(string bpName, Guid bpId)
        {
            IList<ICriterion> list = new List<ICriterion>();
            list.Add(Expression.Sql("Id <>'" + bpId + "'"));
            list.Add(Expression.Eq("BusinessName", bpName));
            return GetListByCustom(list, null).Count != 0;
        }
        /// <summary>
        /// 获取所有的业务列表
        /// </summary>
        /// <returns></returns>
        public override IList<BusinessPackageInfo> GetAll()
        {
            IList<BusinessPackageInfo> item = new List<BusinessPackageInfo>();
            try
            {
                item = base.GetAll();
            }
            catch (Exception e)
            {
                if (e is NHibernate.ADOException)
                {
                    throw new PELRILOR.Common.Exceptions.WarningException(e.GetBaseException().Message);
                }
                else
                {
                    throw new PELRILOR.Common.Exceptions.WarningException(e.Message);
                }
            }
            return item;
        }
    }
}
