/*
 * Exposes lookup, add, save, update and delete operations for CodeUnUseInfo records by passing
 * each call unchanged to one DAO that all instances share. Each instance also keeps a current
 * record. getInstance loads that record by id, and CurrentInstanceInfo reads or replaces it, so a
 * caller reads CurrentInstanceInfo after getInstance to get the loaded record.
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
	public class CodeUnUse : ICodeUnUse
	{        
	
		#region 获取
        /// <summary>
        /// This field is static, so it is read from CodeUnUseDao.Instance once for the type and
        /// shared by every CodeUnUse object. The class adds no logic on top of it.
        /// </summary>
        private static CodeUnUseDao Dal = CodeUnUseDao.Instance; 
        public IList<CodeUnUseInfo> GetList(string propertyName, Object propertyValue)
        {
            return Dal.GetListByPropertyValue(propertyName, propertyValue);
        }

        public CodeUnUseInfo GetInfo(string propertyName, Object propertyValue)
        {
            return Dal.Get(propertyName, propertyValue);
        }
        #endregion

        /// <summary>
        /// Per-instance state that stays null until getInstance or the setter assigns it.
        /// </summary>
        private CodeUnUseInfo _CodeUnUse;

        public CodeUnUseInfo CurrentInstanceInfo
        {
            get
            {
                return _CodeUnUse;
            }
            set { _CodeUnUse = value; }
        }

        /// <summary>
        /// Replaces the current record with whatever the DAO returns for Id, so a later
        /// CurrentInstanceInfo read returns that same object.
        /// </summary>
        public CodeUnUseInfo getInstance(object Id)
        {
            _CodeUnUse = Dal.Get(Id);
            return _CodeUnUse;
        }

        #region ICommand Members
        public void Add(CodeUnUseInfo item)
        {
            Dal.AddItem(item);
        }

        public void Save(CodeUnUseInfo item)
        {
            Dal.Save(item);
        }

        public void Remove(CodeUnUseInfo item)
        {
            Dal.Delete(item);
        }

        public void Add(IEnumerable<CodeUnUseInfo> items)
        {
            Dal.AddItem(items);
        }

        public void Save(IEnumerable<CodeUnUseInfo> items)
        {
            Dal.Save(items);
        }

        public void Remove(IEnumerable<CodeUnUseInfo> items)
        {
            Dal.Delete(items);
        }

        public IList<CodeUnUseInfo> GetAll()
        {
            return Dal.GetAll();
        }
        #endregion

        #region ISingleCommand Members


        public void Update(CodeUnUseInfo item)
        {
            Dal.Update(item);
        }

        public void Update(IEnumerable<CodeUnUseInfo> data)
        {
            Dal.Update(data);
        }

        #endregion
    }
}
