/*
 * Exposes create, read, update and delete operations for CodeMaxInfo records by forwarding each
 * call to the shared CodeMaxDao singleton, with no checks of its own. The only instance state is
 * the current record: getInstance loads it by ID and stores it, and CurrentInstanceInfo reads or
 * replaces it. The single-item and collection overloads map one-to-one onto the matching DAO
 * methods.
 */
using Dao = PELRILOR.BusinessPackage.Dao;
using System.Collections.Generic;
using PELRILOR.Model;
using PELRILOR.Common;

namespace PELRILOR.BusinessPackage.Imp
{
    [System.EnterpriseServices.Transaction(System.EnterpriseServices.TransactionOption.Required)]
    public class CodeMax : ICodeMax
    {
        #region ISingleCommand<CodeMaxInfo> 成员
        /// <summary>
        /// Static, so every CodeMax object works through the same DAO instance.
        /// </summary>
        private static Dao.CodeMaxDao Dal = Dao.CodeMaxDao.Instance;
        CodeMaxInfo _CodeMax;

        public CodeMaxInfo CurrentInstanceInfo
        {
            set
            {
                _CodeMax = value;
            }
            get
            {
                return _CodeMax;
            }
        }

        public CodeMaxInfo getInstance(object Id)
        {
            // Overwrites the current record even when nothing is found, so CurrentInstanceInfo
            // then returns whatever Dal.Get returned.
            _CodeMax = Dal.Get(Id);
            return _CodeMax;
        }

        public void Add(CodeMaxInfo item)
        {
            Dal.AddItem(item);
        }

        public void Save(CodeMaxInfo item)
        {
            Dal.Save(item);
        }

        public void Remove(CodeMaxInfo item)
        {
            Dal.Delete(item);
        }
        #endregion

        #region IDoubleCommand<CodeMaxInfo> 成员

        public void Add(IEnumerable<CodeMaxInfo> items)
        {
            Dal.AddItem(items);
        }

        public void Save(IEnumerable<CodeMaxInfo> items)
        {
            Dal.Save(items);
        }

        public void Remove(IEnumerable<CodeMaxInfo> items)
        {
            Dal.Delete(items);
        }

        #endregion

        #region ICommand<CodeMaxInfo> 成员

        public IList<CodeMaxInfo> GetAll()
        {
            return Dal.GetAll();
        }

        #endregion

        #region ISingleEdit<CodeMaxInfo> 成员


        public void Update(CodeMaxInfo item)
        {
            Dal.Update(item);
        }

        public void Update(IEnumerable<CodeMaxInfo> data)
        {
            Dal.Update(data);
        }

        #endregion

        public IList<CodeMaxInfo> GetList(string propertyName, object propertyValue)
        {
            // Filters by a named property and value; GetInfo below returns a single match for the
            // same kind of lookup.
            return Dal.GetListByPropertyValue(propertyName, propertyValue);
        }

        public CodeMaxInfo GetInfo(string propertyName, object propertyValue)
        {
            return Dal.Get(propertyName, propertyValue);
        }
    }
}
