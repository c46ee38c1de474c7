/*
 * Wraps the server's level operations behind the shared command, save, edit and query interfaces.
 * Every call goes through the IClientProxy given at construction, reading SystemServer each time
 * it is needed. Reads return the server's results directly, and the four write methods copy their
 * input into a List before sending it. LevelCollection is the only state kept: it is fetched
 * through GetAll on first read and then reused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELRILOR.Common;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;

namespace DrameTix
{
    /// <summary>
    /// 提供对级别资料操作的类
    /// </summary>
    public class LevelProxy : IDoubleCommand<LevelInfo>, IDoubleSave<LevelInfo>, IDoubleEdit<LevelInfo>, IDbQuery<LevelInfo, Guid>
    {
        /// <summary>
        /// Held for the life of the proxy; each server call reads SystemServer from it at call time
        /// rather than keeping its own copy.
        /// </summary>
        SystemPlatReference.IClientProxy _client;
        IEntryList<LevelInfo> _listLevels;
        /// <summary>
        /// 初始化类LevelProxy的实例
        /// </summary>
        /// <param name="client">代理管道</param>
        public LevelProxy(SystemPlatReference.IClientProxy client)
        {
            _client = client;
        }
        /// <summary>
        /// 初始化类LevelProxy的实例
        /// </summary>
        /// <param name="client">代理管道</param>
        /// <param name="id">级别ID</param>
        public LevelProxy(SystemPlatReference.IClientProxy client, Guid id)
            : this(client)
        {
            this.getInstance(id);
        }
        /// <summary>
        /// 获取级别集合
        /// </summary>
        public IEntryList<LevelInfo> LevelCollection
        {
            get
            {
                // Loaded only once: after the first read the same list object is returned, so
                // levels added on the server later do not appear here until a new proxy is made.
                if (_listLevels == null)
                {
                    _listLevels = EntryList<LevelInfo>.Parse(this.GetAll(), this, false);
                }
                return _listLevels;
            }
        }
        /// <summary>
        /// 根据Guid获取级别
        /// </summary>
        /// <param name="Id">Guid类型的Id标识</param>
        /// <returns>返回获取的级别</returns>
        public LevelInfo getInstance(Guid Id)
        {
            var level = _client.SystemServer.getLevelById(Id);
            return level;
        }
        /// <summary>
        /// 获取所有级别
        /// </summary>
        /// <returns>返回获取的所有级别</returns>
        public IList<LevelInfo> GetAll()
        {
            return _client.SystemServer.getAllLevel();
        }
        /// <summary>
        /// 保存级别
        /// </summary>
        /// <param name="data">要保持的级别</param>
        public void Save(IEnumerable<LevelInfo> data)
        {
            // A null sequence is ignored and no server call is made, while an empty one is still
            // sent as an empty list. ToList runs any deferred query here, before the call.
            if (data != null)
                _client.SystemServer.SaveLevels(data.ToList());
        }
        /// <summary>
        /// 添加级别
        /// </summary>
        /// <param name="data">要添加的级别</param>
        public void Add(IEnumerable<LevelInfo> data)
        {
            if (data != null)
                _client.SystemServer.AddLevels(data.ToList());
        }
        /// <summary>
        /// 修改级别
        /// </summary>
        /// <param name="data">要修改的级别</param>
        public void Update(IEnumerable<LevelInfo> data)
        {
            if (data != null)
                _client.SystemServer.UpdateLevels(data.ToList());
        }
        /// <summary>
        /// 删除级别
        /// </summary>
        /// <param name="data">要删除的级别集合</param>
        public void Remove(IEnumerable<LevelInfo> data)
        {
            if (data != null)
                _client.SystemServer.RemoveLevels(data.ToList());
        }
    }
}
