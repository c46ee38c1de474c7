/*
 * Edits the membership of one post fixed at construction. Add and Remove send that post together
 * with a List copy of the persons to the server, and null input is ignored. Save and Update have
 * empty bodies and do nothing, so only adding and removing change membership.
 */
using System.Collections.Generic;
using System.Linq;
using PELRILOR.Common;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;

namespace DrameTix
{
    /// <summary>
    /// 提供对岗位中所有人员操作的类
    /// </summary>
    public class PostUserProxy : IDoubleCommand<PersonInfo>,IDoubleSave<PersonInfo>,IDoubleEdit<PersonInfo>
    {
        SystemPlatReference.IClientProxy _client;
        PostInfo _info;
        /// <summary>
        /// 初始化类PostUserProxy的实例
        /// </summary>
        /// <param name="client">代理管道</param>
        /// <param name="info">岗位</param>
        public PostUserProxy(SystemPlatReference.IClientProxy client, PostInfo info)
        {
            _client = client;
            // Every Add and Remove targets this post, and no member here reassigns it.
            _info = info;
        }
        /// <summary>
        /// 保存岗位人员,不执行任何操作
        /// </summary>
        /// <param name="data">要操作的数据</param>
        public void Save(IEnumerable<PersonInfo> data)
        {
        }
        /// <summary>
        /// 向岗位添加人员
        /// </summary>
        /// <param name="data">要操作的数据</param>
        public void Add(IEnumerable<PersonInfo> data)
        {
            // Null skips the call, while an empty sequence is still sent as an empty list.
            if (data != null)
                _client.SystemServer.AddPostPersons(_info,data.ToList());
        }
        /// <summary>
        /// 修改岗位人员,不执行任何操作
        /// </summary>
        /// <param name="data">要修改的数据</param>
        public void Update(IEnumerable<PersonInfo> data)
        {
           
        }
        /// <summary>
        /// 从岗位删除人员
        /// </summary>
        /// <param name="data">要删除的数据</param>
        public void Remove(IEnumerable<PersonInfo> data)
        {
            if (data != null)
                _client.SystemServer.RemovePostPersons(_info, data.ToList());
        }
    }
}
