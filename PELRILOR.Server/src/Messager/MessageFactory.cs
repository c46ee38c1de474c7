/*
 * Singleton factory that builds the messaging components: message boxes, envelope builders,
 * receive and send boxes, message data and message servers. Every create method is virtual and the
 * constructor is protected, so a subclass can replace products and be installed through
 * MsgServer.Factory.
 */
using System;
using System.Collections.Generic;
using PELRILOR.Server.Messager.Impl;

namespace PELRILOR.Server.Messager
{    
    [Serializable]
    public class MessageFactory
    {
        private static readonly MessageFactory singleton = new MessageFactory();
        protected MessageFactory()
        {

        }

        public static MessageFactory Singleton
        {
            get
            {
                return singleton;
            }
        }

        public virtual MessageBox CreateMessageBox(string userId, MessageType msgtype)
        {
            // The factory itself is handed to MessageBox.Create, so a subclass instance is what
            // the box receives.
            return MessageBox.Create(userId,msgtype,this);
        }

        public virtual IEnvelopeBulider CreateEnvelopeBulider(string userId)
        {
            return new EnvelopeBulider(userId);
        }

        public virtual IReceiveBox CreateReceiveBox(MessageType msgtype)
        {
            return new ReceiveBox(msgtype);
        }

        public virtual ISendBox CreateSendBox(MessageType msgtype)
        {
            return new SendBox(msgtype);
        }

        public virtual IMessageData CreateMessagedata()
        {
            return new MessageData();
        }

        public virtual IList<IMsgServer> CreateMsgServer(MessageType type)
        {
            // Builds one server per flag set in type, tested bitwise; for example Email combined
            // with SMS yields an Email then an SMS server, and no matching flag yields an empty
            // list. With both ReminderBox and WorkBox set, two separate Notify instances are
            // added.
            List<IMsgServer> msgservers = new List<IMsgServer>();
            if ((type & MessageType.ReminderBox) > 0)
            {
                msgservers.Add(new Notify());
            }
            if ((type & MessageType.Email) > 0)
            {
                msgservers.Add(new Email());
            }
            if ((type & MessageType.SMS) > 0)
            {
                msgservers.Add(new SMS());
            }
            // ReminderBox is handled by the first test, so this test covers the WorkBox flag only.
            if ((type & MessageType.WorkBox) > 0)
            {
                msgservers.Add(new Notify());
            }
            return msgservers;
        }
    }
}
