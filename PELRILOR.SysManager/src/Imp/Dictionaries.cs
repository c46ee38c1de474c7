/*
 * Presents one named dictionary from the shared SystemDictionary store as an in-memory sorted map,
 * and mirrors every edit back to the store. The map is loaded lazily on first access and then
 * cached. Add, Remove and Update each check the cached map first, write to the store, and only
 * then change the cache. An instance built without a name never loads, and its Dictionary stays
 * null.
 */
using System;
using System.Collections.Generic;
using PELRILOR.SysManager.Model;

namespace PELRILOR.SysManager.Imp
{
    /// <summary>
    /// 系统字典
    /// </summary>
    [Serializable]
    public class Dictionaries : PELRILOR.Common.ISystemDictionary<string, string, string>
    {
        /// <summary>
        /// Null until the first read of Dictionary with a non-empty name.
        /// </summary>
        private IDictionary<string, string> _dictionary;

        private string _name="";

        private SystemDictionary _dic = SystemDictionary.Instance;
        /// <summary>
        /// 构造
        /// </summary>
        public Dictionaries() { }

        public Dictionaries(string name)
        {
            _name = name;           
        }

        /// <summary>
        /// 获取字典名称
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
        }

        /// <summary>
        /// 获得所有的字典项
        /// </summary>
        public IDictionary<string, string> Dictionary
        {
            get
            {
                // Loading happens only once. A store with no entries yields an empty, non-null
                // map, which is not reloaded later.
                if (_dictionary == null && !string.IsNullOrEmpty(_name))
                    _dictionary = GetDictionary(_name);
                return _dictionary;
            }
        }

        private IDictionary<string, string> GetDictionary(string name)
        {
            // Keys are kept ordered by the default string comparer. If the store returns two items
            // with the same DictKey, Add throws ArgumentException and the load fails.
            IDictionary<string, string> list = new SortedDictionary<string, string>();
            IList<DictionaryInfo> dl = _dic.GetDictionary(name);
            foreach (var d in dl)
            {
                list.Add(new KeyValuePair<string, string>(d.DictKey, d.DictValue));
            }
            return list;
        }

        /// <summary>
        /// 添加字典项
        /// </summary>
        /// <param name="key">字典键</param>
        /// <param name="value">字典值</param>
        public void Add(string key, string value)
        {
            // An existing key makes this a no-op. Because the store is written first, a store
            // exception leaves the cache unchanged.
            if (!Dictionary.ContainsKey(key))
            {
                _dic.Add(new DictionaryInfo() { DictName = Name, DictKey = key, DictValue = value });
                Dictionary.Add(new KeyValuePair<string, string>(key, value));
            }
        }

        /// <summary>
        /// 移除对应键字典项
        /// </summary>
        /// <param name="key">字典键</param>
        public void Remove(string key)
        {
            // A missing key is ignored. The store row is deleted by name and key before the cached
            // entry is removed.
            if (Dictionary.ContainsKey(key))
            {
                _dic.Delete(Name, key);
                Dictionary.Remove(key);
            }
        }

        /// <summary>
        /// 更新对于键字典项
        /// </summary>
        /// <param name="key">字典键</param>
        /// <param name="value">字典值</param>
        public void Update(string key, string value)
        {
            // Only existing keys are updated, so Update never adds an entry.
            if (Dictionary.ContainsKey(key))
            {
                _dic.Update(new DictionaryInfo() { DictName = Name, DictKey = key, DictValue = value });
                Dictionary[key] = value;
            }
        }
    }
}
