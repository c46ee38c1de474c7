using System;
using System.Collections.Generic;
using PELRILOR.SysManager.Model;
using PELRILOR.SysManager.DataContext;
using PELRILOR.Common;


namespace PELRILOR.Server.Messager.Impl
{
    /// <summary>
    /// Collects the title, text and HTML bodies, and the receiver ids for a sender.
    /// </summary>
    [Serializable]
    public class EnvelopeBulider : IEnvelopeBulider
    {
        private string _userId;
        /// <summary>
        /// Receivers may repeat. RemoveReceiver removes only the first match, and does nothing if
        /// the id is absent.
        /// </summary>
        private List<string> _receivers;
        private string _titel;
        private string _txtmsg;
        private string _htmlMsg;

        /// <summary>
        /// The receiver list starts empty, so AddReceiver can be called right away.
        /// </summary>
        public EnvelopeBulider(string userId)
        {
            this._userId = userId;
            this._receivers = new List<string>();
        }

        public string Title
        {
            get
            {
                return this._titel;
            }
            set
            {
                this._titel = value;
            }
        }

        public string TextMessage
        {
            get
            {
                return this._txtmsg;
            }
            set
            {
                this._txtmsg = value;
            }
        }

        public string HtmlMessage
        {
            get
            {
                return this._htmlMsg;
            }
            set
            {
                this._htmlMsg = value;
            }
        }

        public void AddReceiver(string userId)
        {
            this._receivers.Add(userId);
        }

        public void RemoveReceiver(string userId)
        {
            this._receivers.Remove(userId);
        }
    }

}
