/*
 * Email message server that sets the inherited message type to Email.
 */
using System;
using PELRILOR.Common;

namespace PELRILOR.Server.Messager.Impl
{
    [Serializable]
    public class Email:MsgServer
    {
        public Email()
        {
            this.msgtype = MessageType.Email;
        }        
    }
}
