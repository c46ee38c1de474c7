/*
 * Declares three mapped entities whose properties all go through DbEntity.Set, so each real change
 * raises the LINQ to SQL change events and ORs Modify into DataState. Each Column names its
 * backing field as Storage, so rows loaded from the database fill the fields directly without
 * marking them modified. MenuInfo also carries a one-to-one link to the MenuAdapter that names it
 * as its root, and it compares by Id. LogInfo uses a database-generated key, and DictionaryInfo is
 * keyed by the pair of dictionary name and key.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace PELRILOR.SysManager.Model
{
    /// <summary>
    /// 菜单项，映射dbo.MenuInfo；以Parentid组成菜单树，菜单树的根通过MenuAdapter分配给人员、组织、岗位或级别。
    /// </summary>
    [Serializable]
    [Table(Name = "dbo.MenuInfo")]
    [DataContract]
    public class MenuInfo : DbEntity
    {
        private Guid _Id;
        private string _Name;
        private Guid? _Parentid;
        private short? _Type;
        /// <summary>
        /// Serial is NOT NULL and a plain int, so a new menu that never sets it is written with 0.
        /// </summary>
        private int _Serial;
        private string _KeyName;
        private string _Remark;
        /// <summary>
        /// Holds the adapter whose MenuRoot equals this menu's Id. It is loaded on the first read
        /// of MenuAdapters when the context allows deferred loading.
        /// </summary>
        private EntityRef<MenuAdapter> _MenuAdapters;

        [Column(Storage = "_Id", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        [DataMember(Order = 1)]
        public Guid Id { get { return this._Id; } set { this.Set(ref this._Id, value, "Id"); } }

        [Column(Storage = "_Name", DbType = "NVarChar(100)")]
        [DataMember(Order = 2)]
        public string Name { get { return this._Name; } set { this.Set(ref this._Name, value, "Name"); } }

        [Column(Storage = "_Parentid", DbType = "UniqueIdentifier")]
        [DataMember(Order = 3)]
        public Guid? Parentid { get { return this._Parentid; } set { this.Set(ref this._Parentid, value, "Parentid"); } }

        [Column(Storage = "_Type", DbType = "SmallInt")]
        [DataMember(Order = 4)]
        public short? Type { get { return this._Type; } set { this.Set(ref this._Type, value, "Type"); } }

        [Column(Storage = "_Serial", DbType = "Int NOT NULL")]
        [DataMember(Order = 5)]
        public int Serial { get { return this._Serial; } set { this.Set(ref this._Serial, value, "Serial"); } }

        [Column(Storage = "_KeyName", DbType = "NVarChar(200)")]
        [DataMember(Order = 6)]
        public string KeyName { get { return this._KeyName; } set { this.Set(ref this._KeyName, value, "KeyName"); } }

        [Column(Storage = "_Remark", DbType = "NVarChar(500)")]
        [DataMember(Order = 7)]
        public string Remark { get { return this._Remark; } set { this.Set(ref this._Remark, value, "Remark"); } }

        [Association(Name = "MenuInfo_MenuAdapter", Storage = "_MenuAdapters", ThisKey = "Id", OtherKey = "MenuRoot", IsUnique = true, IsForeignKey = false)]
        public MenuAdapter MenuAdapters
        {
            get { return this._MenuAdapters.Entity; }
            set
            {
                MenuAdapter previousValue = this._MenuAdapters.Entity;
                // The assignment is skipped only when the same adapter is assigned again after a
                // value was already loaded or assigned. The first assignment always runs, even
                // with null.
                if (previousValue != value || !this._MenuAdapters.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging();
                    this._MenuAdapters.Entity = value;
                    // Points the adapter back at this menu, so both ends of the link agree.
                    if (value != null)
                        value.MenuInfo = this;
                    this.SendPropertyChanged("MenuAdapters");
                }
            }
        }

        /// <summary>
        /// 同一MenuInfo（Id相同）即相等：树中查找、去重和包含判断按键比较
        /// </summary>
        public override bool Equals(object obj) { MenuInfo other = obj as MenuInfo; return other != null && Equals(this._Id, other._Id); }
        /// <summary>
        /// Hashes the same Id that Equals compares, so equal menus land in the same bucket.
        /// Changing the Id of a menu held in a HashSet or dictionary leaves it under its old hash.
        /// </summary>
        public override int GetHashCode() { return this._Id.GetHashCode(); }
    }

    /// <summary>
    /// 日志，映射dbo.LogInfo(log4net AdoNetAppender的表结构)，也用于记录操作日志。
    /// </summary>
    [Serializable]
    [Table(Name = "dbo.LogInfo")]
    [DataContract]
    public class LogInfo : DbEntity
    {
        private int _Id;
        private DateTime? _Date;
        private string _Thread;
        private string _Level;
        private string _Logger;
        private string _Message;
        private string _Exception;

        /// <summary>
        /// IsDbGenerated keeps Id out of the INSERT and SET statements that SysPlatDataContext
        /// builds, and the database assigns it. Id still forms the WHERE for updates and deletes.
        /// </summary>
        [Column(Storage = "_Id", DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        [DataMember(Order = 1)]
        public int Id { get { return this._Id; } set { this.Set(ref this._Id, value, "Id"); } }

        [Column(Storage = "_Date", DbType = "DateTime")]
        [DataMember(Order = 2)]
        public DateTime? Date { get { return this._Date; } set { this.Set(ref this._Date, value, "Date"); } }

        [Column(Storage = "_Thread", DbType = "VarChar(255)")]
        [DataMember(Order = 3)]
        public string Thread { get { return this._Thread; } set { this.Set(ref this._Thread, value, "Thread"); } }

        [Column(Storage = "_Level", DbType = "VarChar(50)")]
        [DataMember(Order = 4)]
        public string Level { get { return this._Level; } set { this.Set(ref this._Level, value, "Level"); } }

        [Column(Storage = "_Logger", DbType = "VarChar(255)")]
        [DataMember(Order = 5)]
        public string Logger { get { return this._Logger; } set { this.Set(ref this._Logger, value, "Logger"); } }

        /// <summary>
        /// The lengths in DbType describe the table; nothing here trims or checks a string's length
        /// before writing.
        /// </summary>
        [Column(Storage = "_Message", DbType = "VarChar(4000)")]
        [DataMember(Order = 6)]
        public string Message { get { return this._Message; } set { this.Set(ref this._Message, value, "Message"); } }

        [Column(Storage = "_Exception", DbType = "VarChar(2000)")]
        [DataMember(Order = 7)]
        public string Exception { get { return this._Exception; } set { this.Set(ref this._Exception, value, "Exception"); } }
    }

    /// <summary>
    /// 系统字典，映射dbo.DictionaryInfo；按字典名和键保存值。
    /// </summary>
    [Serializable]
    [Table(Name = "dbo.DictionaryInfo")]
    [DataContract]
    public class DictionaryInfo : DbEntity
    {
        private string _DictName;
        private string _DictKey;
        private string _DictValue;

        /// <summary>
        /// Both columns carry IsPrimaryKey, so identity is the pair. The same DictKey may repeat
        /// under different DictName values, and generated statements filter on both.
        /// </summary>
        [Column(Storage = "_DictName", DbType = "NVarChar(100) NOT NULL", IsPrimaryKey = true, CanBeNull = false)]
        [DataMember(Order = 1)]
        public string DictName { get { return this._DictName; } set { this.Set(ref this._DictName, value, "DictName"); } }

        [Column(Storage = "_DictKey", DbType = "NVarChar(100) NOT NULL", IsPrimaryKey = true, CanBeNull = false)]
        [DataMember(Order = 2)]
        public string DictKey { get { return this._DictKey; } set { this.Set(ref this._DictKey, value, "DictKey"); } }

        /// <summary>
        /// This is the only non-key column, so an update writes just this one value.
        /// </summary>
        [Column(Storage = "_DictValue", DbType = "NVarChar(1000)")]
        [DataMember(Order = 3)]
        public string DictValue { get { return this._DictValue; } set { this.Set(ref this._DictValue, value, "DictValue"); } }
    }
}
