/*
 * Two serializable EventArgs subclasses each carry a messaging Envelope plus one boolean flag,
 * EndSend on one and HasSended on the other, for a raiser and its handlers to exchange. Both are
 * plain get/set property bags with no validation, and both flags default to false.
 */
using System;
using PELRILOR.Workflows.DataModel;
using PELRILOR.Workflows.Activities.Core.Custom;

namespace PELRILOR.Workflows.Activities.Core
{
    /// <summary>
    /// 自动发送信件事件
    /// </summary>
    [Serializable]
    public class AutoSenderEventArgs : EventArgs
    {
        /// <summary>
        /// Null until assigned; the property does no null check, so consumers must handle a missing
        /// envelope.
        /// </summary>
        private PELRILOR.Server.Messager.Envelope _Envelope;

        public PELRILOR.Server.Messager.Envelope Envelope
        {
            get { return _Envelope; }
            set { _Envelope = value; }
        }
        private bool _EndSend;
        public bool EndSend
        {
            get { return _EndSend; }
            set { _EndSend = value; }
        }
    }
    /// <summary>
    /// 自动发送信件之前事件
    /// </summary>
    [Serializable]
    public class AutoSendingEventArgs:EventArgs
    {
        private PELRILOR.Server.Messager.Envelope _Envelope;

        public PELRILOR.Server.Messager.Envelope Envelope
        {
            get { return _Envelope; }
            set { _Envelope = value; }
        }
        private bool _HasSended;
        public bool HasSended
        {
            get { return _HasSended; }
            set { _HasSended = value; }
        }
    }
}
