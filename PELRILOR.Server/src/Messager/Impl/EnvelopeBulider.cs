/*
 * Turns a title, text and HTML bodies, a receiver list and attachment file names into one Envelope
 * per receiver for a single sender. The values can be set by hand or taken from a stored sent-box
 * entry by Load, which replaces the message id, bodies, receivers and attachments at once.
 * GetEnvelope then builds a single message object and a single attachment list, and every envelope
 * it returns refers to those same instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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

        /// <summary>
        /// A builder that is never loaded still gets its own id, so the message and its attachments
        /// share one MessagerId. Load replaces it with the stored id.
        /// </summary>
        private Guid _messagerId = Guid.NewGuid();
        private List<string> _accessories = new List<string>();

        /// <summary>
        /// 加载发件箱中的一封信：标题、内容、接收者与附件
        /// </summary>
        public void Load(Guid sendboxinfoId)
        {
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                SendBoxInfo sent = dao.SendBoxInfo.Where(a => a.Id == sendboxinfoId).FirstOrDefault();
                // If no entry has this id, Load returns and the builder keeps its earlier values.
                if (sent == null)
                    return;
                MessagerInfo msg = dao.MessagerInfo.Where(a => a.MessagerId == sent.MessagerId).First();
                this._messagerId = msg.MessagerId;
                this._titel = msg.Title;
                this._txtmsg = msg.Information;
                this._htmlMsg = msg.HtmlBody;
                // Reads every sent-box row for the same message, so loading any one entry brings
                // back all of its recipients. For example, a message sent to three users has three
                // rows, and loading one of them yields all three ids. Receivers added before the
                // call are replaced.
                this._receivers = dao.SendBoxInfo.Where(a => a.MessagerId == msg.MessagerId).Select(a => a.MsgTo).ToList();
                this._accessories = dao.AccessoryInfo.Where(a => a.MessagerId == msg.MessagerId).Select(a => a.FileName).ToList();
            }
        }

        public void AddAccessory(string fileName)
        {
            this._accessories.Add(fileName);
        }

        public void RemoveAccessory(string fileName)
        {
            // Removes only the first matching name, and does nothing if the name is absent.
            this._accessories.Remove(fileName);
        }

        /// <summary>
        /// 每个接收者一封信，共用同一信件与附件
        /// </summary>
        public IList<Envelope> GetEnvelope()
        {
            // CreateAt is taken at each call, and MessageType is always Infomation, whichever
            // channel later sends it.
            MessagerInfo msg = new MessagerInfo() { MessagerId = _messagerId, Title = _titel, Information = _txtmsg, HtmlBody = _htmlMsg, CreateAt = DateTime.Now, MessageType = (int)MessageType.Infomation };
            // New attachment ids are made on each call, so calling GetEnvelope twice gives
            // different AccessoryInfo ids for the same file names.
            List<AccessoryInfo> accessories = _accessories.Select(f => new AccessoryInfo() { Id = Guid.NewGuid(), MessagerId = _messagerId, FileName = f }).ToList();
            // Repeated receivers each get an envelope. For example, receivers "a" and "b" give two
            // envelopes that share msg, and an empty list gives no envelopes.
            return _receivers.Select(to => new Envelope() { From = _userId, To = to, Message = msg, Accessories = accessories }).ToList();
        }
    }

}
