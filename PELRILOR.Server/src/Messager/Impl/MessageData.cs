/*
 * Gives data access to message records and their attachment records. A message is loaded by id
 * into a held instance, either by the constructor or by getInstance. Setting CurrentInstanceInfo
 * replaces that instance and drops the cached attachment list, which Accessories then reloads
 * lazily from a fresh context, stamping each attachment with the held message id through
 * AccessoryConver. Save, Add, Update and Remove hand items straight to the shared dao context,
 * while the Clear overloads delete attachment and box rows before the messages themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELRILOR.Common;
using PELRILOR.SysManager.DataContext;
using PELRILOR.SysManager.Model;
namespace PELRILOR.Server.Messager.Impl
{
    [Serializable]
    class MessageData : IMessageData
    { 
        /// <summary>
        /// Converter that sets MessagerId on each attachment to the id given at construction, so
        /// items handled through the entry list stay tied to this message; both overloads change
        /// the passed objects in place and return them.
        /// </summary>
        public class AccessoryConver : IConvertor<AccessoryInfo, AccessoryInfo>
        {
            Guid msgId;
            public AccessoryConver(Guid msgId)
            {
                this.msgId = msgId;
            }
            public AccessoryInfo Convert(AccessoryInfo data)
            {
                data.MessagerId = msgId;
                return data;
            }


            public IList<AccessoryInfo> Convert(IList<AccessoryInfo> datalist)
            {
                foreach (var d in datalist)
                    d.MessagerId = msgId;
                return datalist;
            }
        }
        /// <summary>
        /// Shared context used by the CRUD and Clear methods, unlike getInstance, Accessories and
        /// GetMessageByTitle, which each open and dispose their own context.
        /// </summary>
        private SysPlatDataContext dao = DaoHelper.Context;
        public MessageData()
        { }

        /// <summary>
        /// Loads the message with this id at construction; if no message matches, the held instance
        /// stays null.
        /// </summary>
        public MessageData(Guid msgId)
        {
            getInstance(msgId);
        }

        /// <summary>
        /// Clearing _accessories forces the next Accessories read to query attachments for the new
        /// message instead of returning the previous message's cached list.
        /// </summary>
        private void Initialization(MessagerInfo info)
        {
            this._info = info;
            this._accessories = null;
        }

        MessagerInfo _info;
        public MessagerInfo CurrentInstanceInfo
        {
            get
            {
                return _info;
            }
            set
            {
                Initialization(value);
            }
        }
        IEntryList<AccessoryInfo> _accessories;
        public IEntryList<AccessoryInfo> Accessories
        {
            get
            {
                // The list is cached after the first load, so later reads do not query the
                // database until the held message changes.
                if (_accessories == null)
                {
                    // With no message held there is nothing to load, so null is returned and
                    // nothing is cached.
                    if (_info == null)
                        return _accessories;
                    //如果还没有加载过附件列表，则从数据库读取
                    using (var context = new SysPlatDataContext())
                    {
                        var accessors = context.AccessoryInfo.Where(a => a.MessagerId == _info.MessagerId).ToList();
                        _accessories = EntryList<AccessoryInfo, AccessoryInfo>.Parse(accessors, CommandHelper<AccessoryInfo>.Instance,
                            new AccessoryConver(_info.MessagerId), false);
                    }
                }
                return _accessories;
            }
        }
        public MessagerInfo getInstance(Guid Id)
        {
            using (var context = new SysPlatDataContext())
            {
                MessagerInfo info = null;
                try
                {
                    // Single throws InvalidOperationException when zero or several rows match;
                    // that case is swallowed, so info stays null and the held instance is cleared.
                    info = context.MessagerInfo.Single(a => a.MessagerId == Id);
                }
                catch (InvalidOperationException) { }
                catch (Exception e)
                {
                    throw e;
                }
                Initialization(info);
                return _info;
            }
        }


        public IList<MessagerInfo> GetAll()
        {
            return dao.MessagerInfo.ToList();
        }

        public void Save(MessagerInfo item)
        {
            dao.Save(item);
        }

        public void Save(IEnumerable<MessagerInfo> data)
        {
            dao.Save(data);
        }

        public void Add(MessagerInfo item)
        {
            dao.Insert(item);
        }

        public void Add(IEnumerable<MessagerInfo> data)
        {
            dao.Insert(data);
        }

        public void Update(MessagerInfo item)
        {
            dao.Update(item);
        }

        public void Update(IEnumerable<MessagerInfo> data)
        {
            dao.Update(data);
        }

        public void Remove(MessagerInfo item)
        {
            dao.Delete(item);
        }

        public void Remove(IEnumerable<MessagerInfo> data)
        {
            dao.Delete(data);
        }

        /// <summary>
        /// 依据标题查找信件，类型不高于msgtype（与收发箱的筛选相同）
        /// </summary>
        public IList<MessagerInfo> GetMessageByTitle(string title, MessageType msgtype)
        {
            using (var context = new SysPlatDataContext())
            {
                // Example: a msgtype whose int value is 3 matches messages of type 0 through 3
                // whose title equals title exactly.
                return context.MessagerInfo.Where(a => a.Title == title && (int)msgtype >= a.MessageType).ToList();
            }
        }

        /// <summary>
        /// Attachment, receive-box and send-box rows are all deleted first, and the messages last,
        /// so dependent rows go before the messages they belong to.
        /// </summary>
        public void Clear()
        {
            dao.Delete(dao.AccessoryInfo.ToList());
            dao.Delete(dao.ReceiveBoxInfo.ToList());
            dao.Delete(dao.SendBoxInfo.ToList());
            dao.Delete(dao.MessagerInfo.ToList());
        }

        /// <summary>
        /// Attachments are matched through each message's id, but receive- and send-box rows are
        /// matched by title alone, so box rows with this title are deleted even when no message
        /// carries it.
        /// </summary>
        public void Clear(string title)
        {
            var datas = dao.MessagerInfo.Where(a => a.Title == title).ToList();
            foreach (var info in datas)
            {
                dao.Delete(dao.AccessoryInfo.Where(a => a.MessagerId == info.MessagerId).ToList());
            }
            dao.Delete(dao.ReceiveBoxInfo.Where(a => a.Title == title).ToList());
            dao.Delete(dao.SendBoxInfo.Where(a => a.Title == title).ToList());
            dao.Delete(datas);
            
        }
    }
}
