/*
 * Defines three enumerations carried over WCF data contracts: binding data kinds, binding types
 * and time units.
 */
using System;
using System.Data.Linq;
using PELRILOR.Common;
using PELRILOR.Common.Exceptions;
using PELRILOR.Workflows.Activities;
using System.Workflow.Activities;
using PELRILOR.Workflows.Activities.Core;
using PELRILOR.Common.DataAccess;
using PELRILOR.Workflows.DataModel;
using System.Workflow.Runtime;
using PELRILOR.ExpressionValidate;
using System.Workflow.ComponentModel;
using PELRILOR.BusinessPackage;
using PELRILOR.Factory;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Security.Policy;
using PELRILOR.Server;
using PELRILOR.Server.DataModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using log4net;

namespace PELRILOR.Workflows
{
    /// <summary>
    /// EnumMember without a Value sends each member by its name, so renaming a member changes what
    /// crosses the wire. The first two enums are also marked Serializable.
    /// </summary>
    [Serializable]
    [DataContract]
    public enum BindingDataType
    {
        [EnumMember]
        Personal,
        [EnumMember]
        Post,
        [EnumMember]
        Department,
        [EnumMember]
        Group,
        [EnumMember]
        Level
    }
    /// <summary>
    /// Reordering members changes their underlying integer values, which matters wherever they are
    /// stored or serialized as numbers.
    /// </summary>
    [Serializable]
    [DataContract]
    public enum BindingType
    {
        [EnumMember]
        Person,
        [EnumMember]
        PersonCode,
        [EnumMember]
        LoginName,
        [EnumMember]
        Orgination,
        [EnumMember]
        Post,
        [EnumMember]
        OrginationPost,
        [EnumMember]
        Level,
        [EnumMember]
        Group,
        [EnumMember]
        GroupPost,
        [EnumMember]
        GroupAndPost

    }

    /// <summary>
    /// 时间单位
    /// </summary>
    [DataContract]
    public enum TimeUnit
    {
        /// <summary>
        /// TimeUnit runs from Month down to Minute, so Month has the underlying value 0 and Minute
        /// has 4.
        /// </summary>
        [EnumMember]
        Month,
        [EnumMember]
        Week,
        [EnumMember]
        Day,
        [EnumMember]
        Hour,
        [EnumMember]
        Minute
    }
}
