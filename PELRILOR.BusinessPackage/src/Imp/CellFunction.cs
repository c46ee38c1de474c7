/*
 * Exposes stored cell-function records through a component that can be called across application
 * domains and must run inside a COM+ transaction. Every method forwards to the shared
 * CellFunctionDao instance, adding no logic of its own. The one piece of state is
 * CurrentInstanceInfo: getInstance loads a record by Id and keeps it there, so later reads of the
 * property return the last record loaded through this instance.
 */
using System;
using System.Collections.Generic;
using System.EnterpriseServices;
using PELRILOR.Model;
using PELRILOR.BusinessPackage.Dao;
namespace PELRILOR.BusinessPackage.Imp
{
    /// <summary>
    /// Transaction(Required) makes each call join the caller's COM+ transaction or start a new one,
    /// and MarshalByRefObject lets callers in other application domains hold this object by
    /// reference.
    /// </summary>
    [Transaction(TransactionOption.Required)]
    public class CellFunction:MarshalByRefObject,ICellFunction
    {
        #region 实体度对象
        /// <summary>
        /// Static, so every CellFunction instance shares this single DAO reference.
        /// </summary>
        private static PELRILOR.BusinessPackage.Dao.CellFunctionDao Dal = PELRILOR.BusinessPackage.Dao.CellFunctionDao.Instance;

        public System.Collections.Generic.IList<PELRILOR.Model.CellFunctionInfo> GetList(string propertyName, object propertyValue)
        {
            return Dal.GetListByPropertyValue(propertyName, propertyValue);
        }

        public PELRILOR.Model.CellFunctionInfo GetInfo(string propertyName, object propertyValue)
        {
            return Dal.Get(propertyName, propertyValue);
        }

        public PELRILOR.Model.CellFunctionInfo CurrentInstanceInfo
        {
            get;
            set;
        }
        public PELRILOR.Model.CellFunctionInfo getInstance(object Id)
        {
            // Keeping the loaded record here is the only state this class holds, and each call
            // overwrites it with whatever Get returned.
            CurrentInstanceInfo = Dal.Get(Id);
            return CurrentInstanceInfo;
        }
        #endregion

        #region ICommand<CellFunctionInfo> 成员

        public void Add(PELRILOR.Model.CellFunctionInfo item)
        {
            Dal.AddItem(item);
        }

        public void Save(PELRILOR.Model.CellFunctionInfo item)
        {
            Dal.Save(item);
        }

        public void Remove(PELRILOR.Model.CellFunctionInfo item)
        {
            Dal.Delete(item);
        }

        public void Add(IEnumerable<PELRILOR.Model.CellFunctionInfo> items)
        {
            Dal.AddItem(items);
        }

        public void Save(IEnumerable<PELRILOR.Model.CellFunctionInfo> items)
        {
            Dal.Save(items);
        }

        public void Remove(IEnumerable<PELRILOR.Model.CellFunctionInfo> items)
        {
            Dal.Delete(items);
        }

        public System.Collections.Generic.IList<PELRILOR.Model.CellFunctionInfo> GetAll()
        {
            // Unlike the other members, this reads the DAO's AllFunction property rather than
            // calling a method.
            return Dal.AllFunction;
        }

        public void Update(PELRILOR.Model.CellFunctionInfo item)
        {
            Dal.Update(item);
        }

        public void Update(IEnumerable<PELRILOR.Model.CellFunctionInfo> items)
        {
            Dal.Update(items);
        }

        #endregion
    }
}
