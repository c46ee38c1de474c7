/*
 * Data contract carrying a workflow message's identifiers as strings: workflow instance,
 * assignment, form, data record and applicant. ActivityGuid starts as an empty string. It has no
 * DataMember attribute, so data contract serialization leaves it out.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using PELRILOR.SysManager;

namespace PELRILOR.Workflows
{
    /// <summary>
    /// 工作流消息实体类。用来包含发送和接收过程中的信息简析
    /// </summary>  
    [Serializable]
    [DataContract]
    public class WfMessage
    {
        public WfMessage()
        {
            ActivityGuid = string.Empty;
        }

        string _WorkflowInstanceId;
        [DataMember()]
        public string WorkflowInstanceId
        {
            get { return _WorkflowInstanceId; }
            set { _WorkflowInstanceId = value; }
        }
        string _AssigneId;
        [DataMember()]
        public string AssigneId
        {
            get { return _AssigneId; }
            set { _AssigneId = value; }
        }
        string _FormId;
        [DataMember()]
        public string FormId
        {
            get { return _FormId; }
            set { _FormId = value; }
        }
        string _DataId;
        [DataMember]
        public string DataId
        {
            get { return _DataId; }
            set { _DataId = value; }
        }
        string _Applyer;
        [DataMember]
        public string Applyer
        {
            get { return _Applyer; }
            set { _Applyer = value; }
        }

        public string ActivityGuid { get; set; }
        /// <summary>
        /// Parses Applyer with new Guid, which throws on null or on text that is not a Guid, then
        /// looks up the person name through SystemIdConverts.
        /// </summary>
        public string getApplyerName()
        {
            return SystemIdConverts.ToPersonName(new Guid(_Applyer));
        }
    }
}
