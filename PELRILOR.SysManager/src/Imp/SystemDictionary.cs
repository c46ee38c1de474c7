/*
 * Stores dictionary entries through one shared instance. Reads, inserts, updates, saves and
 * deletes of DictionaryInfo rows all go to one SysPlatDataContext, taken from DaoHelper.Context
 * when the instance is built, and the Context property returns that same object. Only
 * GetDictionary opens a fresh context of its own, which it disposes once its query has run.
 */
using System.Collections.Generic;
using System.Linq;
using PELRILOR.SysManager.DataContext;
using PELRILOR.Common;
using model = PELRILOR.SysManager.Model;
using System.Data.Linq;

namespace PELRILOR.SysManager.Imp
{
    class SystemDictionary : ISystemDictionary
    {

        private SystemDictionary() { }

        /// <summary>
        /// This is the only way to get the class, since the private constructor blocks other
        /// instances, so every caller shares the Dao field below.
        /// </summary>
        public readonly static SystemDictionary Instance = new SystemDictionary { };

        SysPlatDataContext Dao = DaoHelper.Context;
        #region ILinqCommand<DictionaryInfo> 成员

        public System.Data.Linq.DataContext Context
        {
            get { return Dao; }
        }

        #endregion

        #region ICommand<DictionaryInfo> 成员

        public IList<model.DictionaryInfo> GetAll()
        {
            return Dao.DictionaryInfos.ToList();
        }

        #endregion

        #region ISingleCommand<DictionaryInfo> 成员

        public void Save(model.DictionaryInfo item)
        {
            Dao.Save(item);
        }

        public void Save(IEnumerable<model.DictionaryInfo> data)
        {
            Dao.Save(data);
        }

        #endregion

        #region ISingleEdit<DictionaryInfo> 成员

        public void Remove(model.DictionaryInfo item)
        {
            Dao.Delete(item);
        }

        public void Remove(IEnumerable<model.DictionaryInfo> data)
        {
            Dao.Delete(data);
        }

        #endregion

        #region ISystemDictionary 成员

        public IList<model.DictionaryInfo> GetDictionary(string name)
        {
            // The local Dao hides the shared field. ToList runs the query before the using block
            // disposes this context, so the returned list is already loaded.
            using (var Dao = new SysPlatDataContext())
                return Dao.DictionaryInfos.Where(a => a.DictName == name).ToList();
        }

        #endregion

        #region ISingleSave<model.DictionaryInfo> 成员

        public void Add(model.DictionaryInfo item)
        {
            Dao.Insert(item);
        }

        public void Add(IEnumerable<model.DictionaryInfo> data)
        {
            Dao.Insert(data);
        }
        #endregion

        #region IDoubleSave<model.DictionaryInfo> 成员


        public void Update(model.DictionaryInfo item)
        {
            Dao.Update(item);
        }

        public void Update(IEnumerable<model.DictionaryInfo> data)
        {
            Dao.Update(data);
        }


        public void Delete(string Name, string key)
        {
            // A row must match both DictName and DictKey. The query is turned into a list first,
            // and if nothing matches, an empty list is passed to Delete.
            Dao.Delete(Dao.DictionaryInfos.Where(a => a.DictName == Name && a.DictKey == key).ToList());
            
        }

        #endregion
    }
}
