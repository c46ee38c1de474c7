/*
 * Names the kind of holder a data restriction applies to: a person, post, organization or level,
 * with fixed numeric values.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.SysManager
{
    /// <summary>
    /// 数据限制的对象类型
    /// </summary>
    [Serializable, DataContract]
    public enum DataRestrictType
    {
        [EnumMember]
        Personal = 0,
        [EnumMember]
        Post = 1,
        [EnumMember]
        Organization = 2,
        [EnumMember]
        Level = 3,
    }
}
