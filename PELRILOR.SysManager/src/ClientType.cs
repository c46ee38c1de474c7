/*
 * Says whether a login comes from a browser or a WindowForm client.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.SysManager
{
    /// <summary>
    /// 客户端类型
    /// </summary>
    [Serializable, DataContract]
    public enum ClientType
    {
        [EnumMember]
        Browser = 0,
        [EnumMember]
        WindowForm = 1,
    }
}
