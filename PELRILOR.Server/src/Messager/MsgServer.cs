/*
 * Base class for message servers that record messages in the database. Send and Receive first
 * store the envelope's message and attachments once through a message-data object, then add a
 * send-box or receive-box row stamped with the current time. Subclasses set msgtype, which selects
 * the box type. All components come from a static, lazily filled factory that can be replaced, and
 * configuration is read from and written to an XML file at ConfigPathName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELRILOR.SysManager.Model;
using PELRILOR.Common;
using log4net;
using PELRILOR.SysManager.DataContext;

namespace PELRILOR.Server.Messager
{
    [Serializable]
    public abstract class MsgServer : IMsgServer
    {
        /// <summary>
        /// Null until LoadConfigure has run.
        /// </summary>
        protected ServerConfig config;
        /// <summary>
        /// Left at the enum default unless a subclass constructor sets it, as Email does.
        /// </summary>
        protected MessageType msgtype;

        public virtual string ConfigPathName
        {
            // Empty by default, so LoadConfigure and SaveConfigure need a subclass that returns a
            // real path.
            get { return ""; }
        }

        #region IMsgTransfer Members

        public virtual void Receive(Envelope envelope)
        {
            // SaveInfo runs first so the message is stored before the box row that points to it by
            // MessagerId; envelope.Message must be non-null because SaveInfo reads its MessagerId.
            SaveInfo(envelope);
            IReceiveBox box = Factory.CreateReceiveBox(msgtype);            
            box.Add(new ReceiveBoxInfo()
            {
                Id = Guid.NewGuid(),
                MessagerId = envelope.Message.MessagerId,
                Title = envelope.Message.Title,
                MsgFrom = envelope.From,
                MsgTo = envelope.To,
                ReceiveAt = DateTime.Now,
                hasCheck = false
            });                                            
        }

        public virtual void Send(Envelope envelope)
        {
            SaveInfo(envelope);
            ISendBox box = Factory.CreateSendBox(msgtype);            
            // Marked as sent at once; this base class only records the send.
            box.Add(new SendBoxInfo()
            {
                Id = Guid.NewGuid(),
                MessagerId = envelope.Message.MessagerId,
                Title = envelope.Message.Title,
                MsgFrom = envelope.From,
                MsgTo = envelope.To,
                SendAt = DateTime.Now,
                hasSent = true
            });
        }

        private void SaveInfo(Envelope envelope)
        {
            IMessageData data = Factory.CreateMessagedata();
            MessagerInfo message = envelope.Message;            
            // An already-stored message ends here, so attachments of a repeated envelope are not
            // merged.
            if (data.getInstance(message.MessagerId) != null)//如果数据已存在
            {
                return;         
            }
            data.Add(message);
            data.CurrentInstanceInfo = message;

            if (envelope.Accessories == null)
            {
                return;
            }
            // Contains avoids adding an attachment twice; Update then persists the collection once
            // after the loop.
            foreach (var f in envelope.Accessories)
            {
                if (!data.Accessories.Contains(f))
                {
                    data.Accessories.Add(f);                    
                }                
            }
            data.Accessories.Update();
        }

        #endregion

        #region IMsgServer Members
        public virtual void Star()
        {

        }

        public virtual void ReStar()
        {

        }
        public virtual void Shutdown()
        {

        }

        public virtual void LoadConfigure()
        {
            config = SerializerUtil.XmlFileDeserializer<ServerConfig>(ConfigPathName);
        }

        public virtual void SaveConfigure()
        {
            SerializerUtil.XmlSerializerToFile(config, ConfigPathName);
        }
        #endregion

        #region 消息工厂
        public static MessageFactory factory = null;
        public static MessageFactory Factory
        {
            get
            {
                // Lazily falls back to the singleton; assigning null makes the next read return
                // the singleton again.
                if (factory == null)
                {
                    factory = MessageFactory.Singleton;
                }

                return factory;
            }
            set
            {
                factory = value;
            }
        }

        public static IList<IMsgServer> CreateServer(MessageType type)
        {
            return Factory.CreateMsgServer(type);
        }
        #endregion

        #region IMsgServer 成员
        public virtual void Clear()
        {
            Factory.CreateMessagedata().Clear();
        }

        public virtual void Clear(string title)
        {
            Factory.CreateMessagedata().Clear(title);
        }
        #endregion

        public virtual void Check(string title)
        {
            // Marks received items by title through a receive box created with MessageType.None,
            // not with this server's msgtype.
            Factory.CreateReceiveBox(MessageType.None).CheckAll(title);
        }
    }
}
