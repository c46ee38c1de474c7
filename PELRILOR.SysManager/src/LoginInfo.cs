/*
 * Holds one login's client address, log id, login time, client type, ticket, session and remaining
 * trial count as a serialisable data contract. UseState drives the trial check in IsTryout.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Web.SessionState;


namespace PELRILOR.SysManager
{
    [Serializable, DataContract]
    public class LoginInfo
    {

        private string _IpAddress;
        [DataMember]
        public string IpAddress
        {
            get { return _IpAddress; }
            set { _IpAddress = value; }
        }

        private string _LogId;
        [DataMember]
        public string LogId
        {
            get { return _LogId; }
            set { _LogId = value; }
        }

        private DateTime _logAt;
        [DataMember]
        public DateTime LogAt
        {
            get { return _logAt; }
            set { _logAt = value; }
        }

        private LoginState _UseState;
        /// <summary>
        /// Has no DataMember attribute, so data-contract serialisation leaves it out.
        /// </summary>
        public LoginState UseState
        {
            get { return _UseState; }
            set { _UseState = value; }
        }

        /// <summary>
        /// Measured against the local clock: logging in at 09:00 and reading this at 09:45 gives 45
        /// minutes.
        /// </summary>
        public TimeSpan OnLineTime
        {
            get
            {
                return DateTime.Now - _logAt;
            }
        }

        private ClientType _clientType;
        [DataMember]
        public ClientType ClientType
        {
            get { return _clientType; }
            set { _clientType = value; }
        }

        private string _Ticket;
        [DataMember]
        public string Ticket
        {
            get { return _Ticket; }
            set { _Ticket = value; }
        }

        private HttpSessionState _Session;
        [DataMember]
        public HttpSessionState Session
        {
            get { return _Session; }
            set { _Session = value; }
        }

        /// <summary>
        /// 试用登录追加变量（0为使用次数耗尽）
        /// </summary>
        private int _RemainTimes;
        [DataMember]
        public int RemainTimes
        {
            get { return _RemainTimes; }
            set { _RemainTimes = value; }
        }

        /// <summary>
        /// Reads as (UseState is null || its Message contains "试用") ? true : false; because the
        /// null test comes first, Message is not read when there is no state.
        /// </summary>
        public bool IsTryout()
        {
            return _UseState == null || UseState.Message.Contains("试用") ? true : false;
        }
    }
}
