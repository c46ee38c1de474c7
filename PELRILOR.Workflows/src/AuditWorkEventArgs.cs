/*
 * Event arguments for an audit step of a workflow instance, carrying the auditor, the id of the
 * assignment acted on, a signature, optional audit notes and the assigned users. The users arrive
 * as a sequence but are kept as one semicolon-joined string, which Asssigneds exposes as is and
 * AsssignedUsers splits back into an array.
 */
using System;
using System.Collections.Generic;
using System.Workflow.Activities;

namespace PELRILOR.Workflows
{
    [Serializable]
    public class AuditWorkEventArgs : ExternalDataEventArgs
    {
        private string _auditor;
        private Guid _assigneId;
        private string _Signature;
        private string _AsssignedUsers = "";
        public AuditWorkEventArgs(Guid workflowGuid, Guid assigneId, string auditor, string signature,IEnumerable<string> asssignedUsers)
            : base(workflowGuid)
        {
            _auditor = auditor;
            _assigneId = assigneId;
            _Signature = signature;
            // A null sequence leaves the string empty; otherwise each name gets a trailing ';' and
            // the last one is cut off, so ["u1","u2"] becomes "u1;u2".
            if (asssignedUsers != null)
            {
                foreach (string item in asssignedUsers)
                {
                    _AsssignedUsers += item+";";
                }
                if (_AsssignedUsers.Length > 0)
                {
                    _AsssignedUsers = _AsssignedUsers.Remove(_AsssignedUsers.Length - 1);
                }
            }
        }

        public Guid AssigneId
        {
            get { return _assigneId; }
            set { _assigneId = value; }
        }

        public string Auditor
        {
            get { return _auditor; }
            set { _auditor = value; }
        }

        public string Asssigneds
        {
            get { return _AsssignedUsers; }
        }

        /// <summary>
        /// 将分隔符";"字符串转为字符串数组
        /// </summary>
        /// <returns></returns>
        public string[] AsssignedUsers()
        {
            // An empty stored string, which a null or empty input sequence produces, yields null
            // rather than an empty array.
            if (string.IsNullOrEmpty(_AsssignedUsers))
            {
                return null;
            }
            return _AsssignedUsers.Split(new char[] { ';' });
        }

        public string Signature
        {
            get { return _Signature; }
        }

        /// <summary>
        /// 审核意见
        /// </summary>
        public string Notes { get; set; }
    }
 }
