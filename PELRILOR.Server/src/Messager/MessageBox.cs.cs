/*
 * Per-user mailbox for one MessageType that passes envelopes on to a list of message servers and
 * keeps cached inbox and outbox lists. Servers, ReceiveBox and SendBox are built lazily from
 * Factory, which falls back to MessageFactory.Singleton, so whatever factory is in place at first
 * access decides the objects built. Each of the four lists is loaded on first read for the current
 * user and kept until Refresh or Checking sets it back to null. Send and Receive hand the envelope
 * to each server in order and then call Refresh, so the next list read reloads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELRILOR.Common;
using PELRILOR.SysManager.Model;

namespace PELRILOR.Server.Messager
{
    /// <summary>
    /// 负责管理站内信件的收发与有效性检查
    /// </summary>
    [Serializable]
    public class MessageBox :IMessageBox
    {
       

        /// <summary>
        /// The box owner; it is passed to every box query and to both converters.
        /// </summary>
        protected String _userId;

        /// <summary>
        /// 消息服务器可为多个
        /// </summary>
        private IList<IMsgServer> _servers;

        /// <summary>
        /// This stays null until a constructor or the setter supplies a factory, or until the
        /// Factory getter fills it with the singleton.
        /// </summary>
        private MessageFactory _factory;
        /// <summary>
        /// Given to the factory to choose servers and boxes; no member here changes it after
        /// construction.
        /// </summary>
        private MessageType _msgtype;

        #region 信件交换数据

        /// <summary>
        /// Cached lists in which null means not loaded; each getter reloads on its next read after
        /// Refresh clears it.
        /// </summary>
        protected IEntryList<ReceiveBoxInfo>  _unChecks;
        protected IEntryList<ReceiveBoxInfo> _receives;
        protected IEntryList<SendBoxInfo> _sents;
        protected IEntryList<SendBoxInfo> _unSents;

        /// <summary>
        /// 收信箱
        /// </summary>
        private IReceiveBox _recbox;
        /// <summary>
        /// 发信箱
        /// </summary>
        private ISendBox _sendbox;

        #endregion

        #region 类的构造新

        /// <summary>
        /// 构造一个MessageBox实例
        /// </summary>
        /// <param name="userId">接收或发送消息的Id</param>
        /// <param name="msgtype">消息类型</param>
        public MessageBox(String userId,MessageType msgtype)
        {
            _userId = userId;
            _msgtype = msgtype;
            // Starts empty, which the Servers getter treats as unloaded, so the factory is asked
            // on first access.
            _servers = new List<IMsgServer>();
        }


        /// <summary>
        /// 构造一个MessageBox实例
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="msgtype"></param>
        /// <param name="factory">与各类型相对应的工厂</param>
        public MessageBox(String userId, MessageType msgtype, MessageFactory factory)
            : this(userId,msgtype)
        {
            // This runs after the chained constructor; a null factory here just leaves the
            // singleton fallback to the getter.
            _factory = factory;
        }

        #endregion

        /// <summary>
        /// 消息盒子当前的用户
        /// </summary>
        public String CurrentUser
        {
            get { return _userId; }
        }

        /// <summary>
        /// 负责创建各消息实体的工厂
        /// </summary>
        public MessageFactory Factory
        {
            get
            {
                // The fallback is checked on every read, so setting Factory to null later brings
                // the singleton back on the next read.
                if (_factory == null)
                {
                    _factory = MessageFactory.Singleton; //如果有特别的工厂类型那么自由设定
                }
                return _factory;
            }
            set
            {
                _factory = value;
            }
        }

        /// <summary>
        /// 当前消息类型的服务器
        /// </summary>
        public IList<IMsgServer> Servers
        {
            get
            {
                // An empty list also counts as unloaded. If the factory returns no servers it is
                // asked again on each read, and Send and Receive loop over nothing.
                if (_servers == null || _servers.Count<1)
                {
                    _servers = Factory.CreateMsgServer(_msgtype);
                }
                return _servers;
            }
        }
        
        #region 信箱

        /// <summary>
        /// 接收箱
        /// </summary>
        public virtual IReceiveBox ReceiveBox
        {
            get
            {
                // Created once from the factory for this message type; a non-null value passed to
                // the setter is used as it is.
                if (_recbox == null)
                {
                    _recbox = Factory.CreateReceiveBox(_msgtype);
                }
                return _recbox;
            }
            set
            {
                _recbox = value;
            }
        }

        /// <summary>
        /// 发件箱
        /// </summary>
        public virtual ISendBox SendBox
        {
            get
            {
                if (_sendbox == null)
                {
                    _sendbox = Factory.CreateSendBox(_msgtype);
                }
                return _sendbox;
            }
            set
            {
                _sendbox = value;
            }
        }

        #endregion

        #region 信件实体数据

        /// <summary>
        /// 获取未查阅信件列表
        /// </summary>
        public virtual IEntryList<ReceiveBoxInfo> UnCheckings
        {
            get
            {
                if (_unChecks == null)
                {
                    // Wraps this user's unchecked rows together with ReceiveBox and a
                    // ReceConverter that sets MsgTo to the user id.
                    _unChecks = EntryList<ReceiveBoxInfo, ReceiveBoxInfo>.Parse(ReceiveBox.UnCheckings(_userId), ReceiveBox, new ReceConverter(_userId));
                }
                return _unChecks;
            }
        }
        
        /// <summary>
        /// 获取已收信件列表
        /// </summary>
        public virtual IEntryList<ReceiveBoxInfo> Receives
        {
            get
            {
                if (_receives == null)
                {
                    // Uses the same wrapping as UnCheckings, but over the rows HasReceives
                    // returns.
                    _receives = EntryList<ReceiveBoxInfo, ReceiveBoxInfo>.Parse(ReceiveBox.HasReceives(_userId), ReceiveBox, new ReceConverter(_userId));
                }
                return _receives;
            }
        }

        /// <summary>
        /// 获取已发送列表
        /// </summary>
        public virtual IEntryList<SendBoxInfo> Sents
        {
            get
            {
                if (_sents == null)
                {
                    // Wraps this user's sent rows with SendBox and a SendConverter that sets
                    // MsgFrom to the user id.
                    _sents  = EntryList<SendBoxInfo, SendBoxInfo>.Parse(SendBox.HasSents(_userId), SendBox, new SendConverter(_userId));
                }
                return _sents;
            }
        }

        /// <summary>
        /// 获取未曾发送列表
        /// </summary>
        public virtual IEntryList<SendBoxInfo> UnSends
        {
            get
            {
                if (_unSents == null)
                {
                    _unSents = EntryList<SendBoxInfo, SendBoxInfo>.Parse(SendBox.UnSends(_userId), SendBox, new SendConverter(_userId));
                }
                return _unSents;
            }
        }

   
        #endregion

        /// <summary>
        /// 使未查收信件变成已收信件
        /// </summary>
        /// <param name="messageId"></param>
        /// <returns>信件实体</returns>
        public virtual MessagerInfo Checking(Guid messageId)
        {
           // Created before the update but only used at the end, to load the message itself.
           IMessageData msgdata =  Factory.CreateMessagedata();
           IList<ReceiveBoxInfo> rboxs = ReceiveBox.getReceiveByMsgId(messageId);
           // The rows come from the message id alone, with no user filter at this point, so every
           // row getReceiveByMsgId returns gets hasCheck set.
           foreach (var rbox in rboxs)
           {
               rbox.hasCheck = true;
           }
           ReceiveBox.Update(rboxs);
           // Only the unchecked cache is cleared here. Receives keeps its earlier contents until
           // Refresh is called.
           _unChecks =null; //基于序列化管理变大的问题所以用此办法
           return msgdata.getInstance(messageId);
        }

        #region 收发信件

        /// <summary>
        /// 接收信件
        /// </summary>
        /// <param name="envelope"></param>
        public virtual void Receive(Envelope envelope)
        {
            // Each server gets the same envelope in list order. An exception from one server stops
            // the remaining servers and skips the Refresh below.
            foreach (IMsgServer server in Servers)
            {
                server.Receive(envelope);
            }
            //刷新符合列表
            Refresh();
        }

        /// <summary>
        /// 发送信件
        /// </summary>
        /// <param name="envelope"></param>
        public virtual void Send(Envelope envelope)
        {
            // Uses the same ordered fan-out as Receive.
            foreach (IMsgServer server in Servers)
            {
                server.Send(envelope);
            }
            //刷新符合列表
            Refresh(); 
        }

        #endregion

        #region 是否已经发送过信件
        /// <summary>
        /// 判断消息是否已经发送过
        /// </summary>
        /// <returns></returns>
        public bool HasSended(Guid messageId)
        {
            // Reads Sents, loading it if it is not cached, and returns true if any row's
            // MessagerId matches. A list cached before a send from elsewhere keeps its old answer
            // until Refresh.
            return Sents.ToList().Where(sent => sent.MessagerId == messageId).Count() > 0;
        }
        #endregion

        #region 刷新缓存

        /// <summary>
        /// 刷新信件列表，本身执行批量操作的时候需要
        /// </summary>
        public void Refresh()
        {
            // Only the four list caches are cleared. The servers, boxes and factory stay, so the
            // next read queries the same boxes again.
            _unChecks = null;
            _unSents = null;
            _sents = null;
            _receives = null;
        }

        #endregion

        /// <summary>
        /// Same as the two-argument constructor, so Factory stays lazy.
        /// </summary>
        public static MessageBox Create(String userId, MessageType type)
        {
            MessageBox box = new MessageBox(userId,type);
            return box;
        }

        public static MessageBox Create(String userId, MessageType type,MessageFactory factory)
        {
            MessageBox box = new MessageBox(userId, type,factory);
            return box;
        }

        #region 转换器，将对象中的所有ReceiveBoxInfo或SendBoxInfo数据的签发者或接收者赋给实例
        /// <summary>
        /// Used by Sents and UnSends. Both overloads set MsgFrom on the given objects themselves
        /// and return them, so the caller's rows are changed too.
        /// </summary>
        public class SendConverter : IConvertor<SendBoxInfo, SendBoxInfo>
        {
            private String userId;
            public SendConverter(String userId)
            {
                this.userId = userId; 
            }
            public SendBoxInfo Convert(SendBoxInfo data)
            {
                data.MsgFrom = userId;
                return data;
            }

            public IList<SendBoxInfo> Convert(IList<SendBoxInfo> datalist)
            {
                    // A null list throws at this foreach; an empty list comes back unchanged.
                    foreach(var data in datalist)
                    {
                        data.MsgFrom =  userId;
                    }
                    return datalist;
            }
        }

        //不要对同一数据源拥有多个实例，否则会出现内存因循环引用而无法释放的问题
        public class ReceConverter : IConvertor<ReceiveBoxInfo, ReceiveBoxInfo>
        {
            private String userId;
            public ReceConverter(String userId)
            {
                this.userId = userId;
            }
            /// <summary>
            /// Receive-side counterpart of SendConverter: it sets MsgTo instead of MsgFrom, again
            /// on the given objects.
            /// </summary>
            public ReceiveBoxInfo Convert(ReceiveBoxInfo data)
            {
                data.MsgTo = userId;
                return data;
            }

            public IList<ReceiveBoxInfo> Convert(IList<ReceiveBoxInfo> datalist)
            {
                foreach (var data in datalist)
                {
                    data.MsgTo = userId;
                }
                return datalist;
            }
        }

        #endregion
    }
}
