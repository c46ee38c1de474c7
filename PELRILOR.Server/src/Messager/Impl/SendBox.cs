/*
 * Stores and queries send-box records for one message type. The editing methods pass straight
 * through to the shared DaoHelper.Context. HasSents and UnSends instead open and dispose their own
 * SysPlatDataContext, and join send-box rows to messages by MessagerId, keeping only messages
 * whose stored type value does not exceed this box's type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELRILOR.SysManager.DataContext;
using PELRILOR.SysManager.Model;

namespace PELRILOR.Server.Messager.Impl
{
    [Serializable]
    class SendBox : ISendBox
    {
        private MessageType _msgtype;
        /// <summary>
        /// Used by GetAll and every Save, Add, Update and Remove overload; the two query methods
        /// declare a local context of the same name that hides it.
        /// </summary>
        SysPlatDataContext dao = DaoHelper.Context;
        public SendBox(MessageType msgtype)
        {
            this._msgtype = msgtype;
        }

        #region ISingleEdit Members

        public IList<SendBoxInfo> GetAll()
        {
            return dao.SendBoxInfo.ToList();
        }

        public void Save(SendBoxInfo item)
        {
            dao.Save(item);
        }

        public void Save(IEnumerable<SendBoxInfo> data)
        {
            dao.Save(data);
        }

        public void Add(SendBoxInfo item)
        {            
            dao.Insert(item);
        }

        public void Add(IEnumerable<SendBoxInfo> data)
        {
            dao.Insert(data);
        }

        public void Update(SendBoxInfo item)
        {
            dao.Update(item);
        }

        public void Update(IEnumerable<SendBoxInfo> data)
        {
            dao.Update(data);
        }

        public void Remove(SendBoxInfo item)
        {
            dao.Delete(item);
        }

        public void Remove(IEnumerable<SendBoxInfo> data)
        {
            dao.Delete(data);
        }

        #endregion

        #region ISendBox Members

        public IList<SendBoxInfo> HasSents(string userId)
        {
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                // The cross join with an equality where clause acts as an inner join, so a row
                // appears once per matching message. A message is kept when its MessageType
                // integer is at most _msgtype's: a box whose type has value 4 returns messages
                // stored with 1, 2 or 4 but not 8.
                var result = from sbox in dao.SendBoxInfo.Where(a => a.MsgFrom == userId && a.hasSent.Value == true)
                             from msg in dao.MessagerInfo.Where(a => (int)_msgtype >= a.MessageType)
                             where sbox.MessagerId == msg.MessagerId
                             select sbox;                                            
                // ToList runs the query while the local context is still open, before the using
                // block disposes it.
                return result.ToList();
            }
        }

        public IList<SendBoxInfo> UnSends(string userId)
        {
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {                               
                // Same join and type filter as HasSents, but keeps rows not marked as sent.
                var result = from sbox in dao.SendBoxInfo.Where(a => a.MsgFrom == userId && a.hasSent.Value != true)
                             from msg in dao.MessagerInfo.Where(a => (int)_msgtype >= a.MessageType)
                             where sbox.MessagerId == msg.MessagerId
                             select sbox;

                return result.ToList();               
            }
        }

        #endregion
    }
}
