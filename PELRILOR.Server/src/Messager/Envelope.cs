/*
 * Carries one message between users: the sender and recipient ids as strings, the MessagerInfo
 * body and an optional sequence of AccessoryInfo attachments. MsgServer.Send and Receive read
 * these properties to store the message and to write send-box or receive-box rows. The properties
 * only get and set their backing fields, with no checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELRILOR.SysManager.Model;

namespace PELRILOR.Server.Messager
{
    [Serializable]
    public class Envelope
    {
        private string from;
        private string to;
        /// <summary>
        /// Must be set before the envelope reaches MsgServer.Send or Receive, which read its
        /// MessagerId and Title.
        /// </summary>
        private MessagerInfo message;
        /// <summary>
        /// May stay null; MsgServer.SaveInfo then stores the message without attachments.
        /// </summary>
        private IEnumerable<AccessoryInfo> accessories;

        public Envelope()
        {

        }

        #region IEnvelope 成员

        public string From
        {
            get
            {
                return this.from;
            }
            set
            {
                this.from = value;
            }
        }

        public string To
        {
            get
            {
                return this.to;
            }
            set
            {
                this.to = value;
            }
        }

        public MessagerInfo Message
        {
            get
            {
                return this.message;
            }
            set
            {
                this.message = value;
            }
        }

        public IEnumerable<AccessoryInfo> Accessories
        {
            get
            {
                return this.accessories;
            }
            set
            {
                this.accessories = value;
            }
        }
        #endregion

        /// <summary>
        /// Describes the sender and recipient, followed by message.Information when a message is
        /// assigned.
        /// </summary>
        public override string ToString()
        {
            return "从 " + this.from + "到 " + this.to + "的信息:" + (this.message == null ? "" : this.message.Information);
        }
    }
}
