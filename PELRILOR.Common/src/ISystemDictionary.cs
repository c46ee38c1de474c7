/*
 * Named dictionary exposing its contents plus add, update and remove by key.
 */
using System.Collections.Generic;


namespace PELRILOR.Common
{
    public interface ISystemDictionary<TName, TKey, TValue>
    {
        TName Name { get; }
        IDictionary<TKey, TValue> Dictionary { get; }
        void Add(TKey key, TValue value);
        void Update(TKey key, TValue value);
        void Remove(TKey key);
    }
}
