using System.Runtime.Serialization;

namespace PELRILOR.Model
{
    /// <summary>
    /// 枚举DataBaseType
    /// </summary>
    [DataContractAttribute()]
    public enum DataBaseType
    {
        /// <summary>
        /// MSSQLServer数据库
        /// </summary>
        [EnumMember]
        MSSQL = 0,
        /// <summary>
        /// Oracle数据库
        /// </summary>
        [EnumMember]
        Oracle = 1,
        /// <summary>
        /// MySql数据库
        /// </summary>
        [EnumMember]
        MySql = 2,
        /// <summary>
        /// Sybase数据库
        /// </summary>
        [EnumMember]
        Sybase = 3,
        [EnumMember]
        OleDb = 4,
        [EnumMember]
        SQLLite = 5
    }
}
