/*
 * EntryState lists entry permissions as distinct values; DataState is a Flags set of power-of-two
 * states that may combine, e.g. New | Modify gives 6.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.Common
{
    [Serializable]
    [DataContract]
    public enum EntryState : short
    {
        [EnumMember]
        Allow=3,//允许输入
        [EnumMember]
        Forbid=2,//屏蔽，但可编辑
        [EnumMember]
        Delete=0//库删除,标记删除
    }

    [Serializable]
    [DataContract]
    [Flags]
    public enum DataState : short
    {
        [EnumMember]
        Normal = 1,//不需要更新
        [EnumMember]
        New = 2,//新的
        [EnumMember]
        Modify = 4,//修改了名称
        [EnumMember]
        Delete = 8//删除
    }

}
