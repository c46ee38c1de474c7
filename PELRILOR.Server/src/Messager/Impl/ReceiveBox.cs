using System;
using System.Collections.Generic;
using System.Linq;
using PELRILOR.Common;
using PELRILOR.SysManager.Model;
using PELRILOR.SysManager.DataContext;
using PELRILOR.Server;

namespace PELRILOR.Server.Messager.Impl
{
    [Serializable]
    class ReceiveBox : IReceiveBox
    {
        private MessageType _msgtype; 
        /// <summary>
        /// Shared context used by every write and by CheckAll. The read methods open their own
        /// short-lived context instead, so entities they return are not tracked by this one.
        /// </summary>
        private SysPlatDataContext dao = DaoHelper.Context;
        public ReceiveBox(MessageType msgtype)
        {
            _msgtype = msgtype;
        }

        public IList<ReceiveBoxInfo> GetAll()
        {
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                // ToList runs the query before the using block disposes the context. A deferred
                // query would fail once the context is gone.
                return dao.ReceiveBoxInfo.ToList();
            }
        }
        public void Save(ReceiveBoxInfo item)
        {
            dao.Save(item);
        }

        /// <summary>
        /// 批量保存
        /// </summary>
        /// <param name="data"></param>
        public void Save(IEnumerable<ReceiveBoxInfo> data)
        {
            dao.Save(data);
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="item"></param>
        public void Add(ReceiveBoxInfo item)
        {
            dao.Insert(item);
        }

        /// <summary>
        /// 批量新增
        /// </summary>
        /// <param name="data"></param>
        public void Add(IEnumerable<ReceiveBoxInfo> data)
        {
            dao.Insert(data);
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="item"></param>
        public void Update(ReceiveBoxInfo item)
        {
            dao.Update(item);
        }

        public void Update(IEnumerable<ReceiveBoxInfo> data)
        {
            dao.Update(data);
        }


        public void Remove(ReceiveBoxInfo item)
        {
            dao.Delete(item);
        }
        public void Remove(IEnumerable<ReceiveBoxInfo> data)
        {
            dao.Delete(data);
        }


        /// <summary>
        /// 获取用户最后查看消息记录
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <returns></returns>
        public IList<ReceiveBoxInfo> HasReceives(string userId)
        {
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                // Entries are kept only when their message's MessageType is at most the type given
                // to the constructor. For example, a box built with a type whose value is 2
                // returns entries for message types 0, 1 and 2. The cross join plus the MessagerId
                // test acts as an inner join, so entries with no matching message are dropped.
                // Only entries already marked as checked are kept.
                return (from a in dao.ReceiveBoxInfo
                        where a.MsgTo == userId
                        &&a.hasCheck.Value==true
                         from rbox in
                             (
                                 from msg in dao.MessagerInfo
                                 where (int)_msgtype >= msg.MessageType
                                 select new { rbox = a, msg = msg }
                             )
                             where rbox.rbox.MessagerId == rbox.msg.MessagerId
                             select rbox.rbox).ToList();
            }
        }

        /// <summary>
        /// 获取用户未审核消息记录
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <returns></returns>
        public IList<ReceiveBoxInfo> UnCheckings(string userId)
        {
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                // Same message-type limit as HasReceives, but keeps the entries not yet marked
                // as checked.
                return (from a in dao.ReceiveBoxInfo
                        where a.MsgTo == userId 
                        &&a.hasCheck.Value!=true
                        from rbox in
                            (
                                from msg in dao.MessagerInfo
                                where (int)_msgtype >= msg.MessageType 
                                select new { rbox = a, msg = msg }
                            )
                        where rbox.rbox.MessagerId == rbox.msg.MessagerId
                        select rbox.rbox).ToList();
            }
        }

        /// <summary>
        /// 根据消息ID获取记录
        /// </summary>
        /// <param name="messageId"></param>
        /// <returns></returns>
        public IList<ReceiveBoxInfo> getReceiveByMsgId(Guid messageId)
        {
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                // Entries for one message, still subject to the constructor's message-type limit.
                // The result is empty if that message's type exceeds the limit.
                return (from a in dao.ReceiveBoxInfo.Where(a=>a.MessagerId==messageId)
                        from rbox in
                            (
                                from msg in dao.MessagerInfo
                                where (int)_msgtype >= msg.MessageType
                                select new { rbox = a, msg = msg }
                            )
                        where rbox.rbox.MessagerId == rbox.msg.MessagerId
                        select rbox.rbox).ToList();
            }
        }

        public void CheckAll(string title)
        {
            // Loaded through the shared context so that Update works on entities that context
            // tracks. Unlike the query methods, this applies no message-type limit and matches the
            // title across all users.
            var rboxs = dao.ReceiveBoxInfo.Where(a => a.Title == title).ToList();
            foreach (var rbox in rboxs)
            {
                rbox.hasCheck = true;
            }
            // An empty match still calls Update with an empty list.
            this.Update(rboxs);
        }
    }
}
