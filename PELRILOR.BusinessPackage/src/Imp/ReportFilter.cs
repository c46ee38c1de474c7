/*
 * Gives ReportFilterInfo records the same operations: lookup by one property name and value, fetch
 * by id, fetch all, and single or batch add, save, update and delete, each passed straight to a
 * shared ReportFilterDao. An instance also tracks a current record, loaded by getInstance or set
 * through CurrentInstanceInfo. Because the class derives from MarshalByRefObject, remoting callers
 * in another application domain reach an instance through a proxy, and the current record then
 * stays with the server-side object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using PELRILOR.Common;
using PELRILOR.DataAccess;
using PELRILOR.Model;
using PELRILOR.BusinessPackage.Dao;
using System.EnterpriseServices;

namespace PELRILOR.BusinessPackage.Imp
{
    
	[Transaction(TransactionOption.Required)]
	public class ReportFilter : MarshalByRefObject, IReportFilter
	{        
	
		#region 获取
        /// <summary>
        /// One DAO reference shared by all instances, so calls made on different ReportFilter
        /// objects reach the same data-access object.
        /// </summary>
        private static ReportFilterDao Dal = ReportFilterDao.Instance; 
        public IList<ReportFilterInfo> GetList(string propertyName, Object propertyValue)
        {
            return Dal.GetListByPropertyValue(propertyName, propertyValue);
        }

        public ReportFilterInfo GetInfo(string propertyName, Object propertyValue)
        {
            return Dal.Get(propertyName, propertyValue);
        }
        #endregion

        private ReportFilterInfo _ReportFilter;

        public ReportFilterInfo CurrentInstanceInfo
        {
            get
            {
                return _ReportFilter;
            }
            set { _ReportFilter = value; }
        }

        /// <summary>
        /// Overwrites the current record with the DAO's result for Id and returns that same
        /// reference.
        /// </summary>
        public ReportFilterInfo getInstance(object Id)
        {
            _ReportFilter = Dal.Get(Id);
            return _ReportFilter;
        }

        #region ICommand Members
        public void Add(ReportFilterInfo item)
        {
            Dal.AddItem(item);
        }

        public void Save(ReportFilterInfo item)
        {
            Dal.Save(item);
        }

        public void Remove(ReportFilterInfo item)
        {
            Dal.Delete(item);
        }

        public void Add(IEnumerable<ReportFilterInfo> items)
        {
            Dal.AddItem(items);
        }

        public void Save(IEnumerable<ReportFilterInfo> items)
        {
            Dal.Save(items);
        }

        public void Remove(IEnumerable<ReportFilterInfo> items)
        {
            Dal.Delete(items);
        }

        public IList<ReportFilterInfo> GetAll()
        {
            return Dal.GetAll();
        }
        #endregion

        #region ISingleCommand Members


        public void Update(ReportFilterInfo item)
        {
            Dal.Update(item);
        }

        #endregion

        #region IDoubleCommand Members

        public void Update(IEnumerable<ReportFilterInfo> items)
        {
            Dal.Update(items);
        }

        #endregion
    }
}
