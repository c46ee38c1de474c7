/*
 * Maps the rights catalogue, the tables that grant rights to persons, posts, levels and
 * organizations, and a stored designer layout per form. RightInfo is keyed by its string Code and
 * forms a tree through Parentid, which holds the parent's Code. Each grant table is keyed by the
 * owner's Id together with the right's Code and carries a Flags bit, so an owner has at most one
 * row per right. OrgRight adds a WithChild bit, and RightDesignViewInfo keeps one binary
 * configuration per form Id.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace PELRILOR.SysManager.Model
{
    /// <summary>
    /// 权限项，映射dbo.RightInfo；以Code为键组成权限树，Parentid为上级权限的Code，State为RightState的名称。
    /// </summary>
    [Serializable]
    [Table(Name = "dbo.RightInfo")]
    [DataContract]
    public class RightInfo : DbEntity
    {
        /// <summary>
        /// String primary key used by both Equals and GetHashCode. String equality is ordinal and
        /// case-sensitive, so "A.b" and "a.b" are separate rights.
        /// </summary>
        private string _Code;
        private string _Name;
        /// <summary>
        /// Holds the parent right's Code, which is why its type matches the NVarChar(200) key
        /// rather than a Guid.
        /// </summary>
        private string _Parentid;
        private string _State;
        private EntityRef<UserRight> _UserRights;

        [Column(Storage = "_Code", DbType = "NVarChar(200) NOT NULL", IsPrimaryKey = true, CanBeNull = false)]
        [DataMember(Order = 1)]
        public string Code { get { return this._Code; } set { this.Set(ref this._Code, value, "Code"); } }

        [Column(Storage = "_Name", DbType = "NVarChar(100)")]
        [DataMember(Order = 2)]
        public string Name { get { return this._Name; } set { this.Set(ref this._Name, value, "Name"); } }

        [Column(Storage = "_Parentid", DbType = "NVarChar(200)")]
        [DataMember(Order = 3)]
        public string Parentid { get { return this._Parentid; } set { this.Set(ref this._Parentid, value, "Parentid"); } }

        [Column(Storage = "_State", DbType = "NVarChar(20)")]
        [DataMember(Order = 4)]
        public string State { get { return this._State; } set { this.Set(ref this._State, value, "State"); } }

        /// <summary>
        /// Joins on Code at both ends rather than on a Userid. IsForeignKey false makes RightInfo
        /// the parent side, and IsUnique declares the association one-to-one.
        /// </summary>
        [Association(Name = "RightInfo_UserRight", Storage = "_UserRights", ThisKey = "Code", OtherKey = "Code", IsUnique = true, IsForeignKey = false)]
        public UserRight UserRights
        {
            get { return this._UserRights.Entity; }
            // Sets the reference directly, without the change notifications the other setters
            // raise and without changing the UserRight's Code.
            set { this._UserRights.Entity = value; }
        }

        /// <summary>
        /// 同一RightInfo（Code相同）即相等：树中查找、去重和包含判断按键比较
        /// </summary>
        public override bool Equals(object obj) { RightInfo other = obj as RightInfo; return other != null && Equals(this._Code, other._Code); }
        /// <summary>
        /// A null Code hashes to 0 instead of throwing. Equals treats two rights with a null Code
        /// as equal, so the hash and equality stay consistent.
        /// </summary>
        public override int GetHashCode() { return this._Code == null ? 0 : this._Code.GetHashCode(); }
    }

    /// <summary>
    /// 人员的权限分配，映射dbo.UserRight；Flags为真表示拥有该权限。
    /// </summary>
    [Serializable]
    [Table(Name = "dbo.UserRight")]
    [DataContract]
    public class UserRight : DbEntity
    {
        private Guid _Userid;
        private string _Code;
        private bool _Flags;
        private EntityRef<PersonInfo> _PersonInfo;

        /// <summary>
        /// Userid together with Code is the composite key, so a person has at most one row per
        /// right, and Flags is that row's value.
        /// </summary>
        [Column(Storage = "_Userid", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        [DataMember(Order = 1)]
        public Guid Userid { get { return this._Userid; } set { this.Set(ref this._Userid, value, "Userid"); } }

        [Column(Storage = "_Code", DbType = "NVarChar(200) NOT NULL", IsPrimaryKey = true, CanBeNull = false)]
        [DataMember(Order = 2)]
        public string Code { get { return this._Code; } set { this.Set(ref this._Code, value, "Code"); } }

        [Column(Storage = "_Flags", DbType = "Bit NOT NULL")]
        [DataMember(Order = 3)]
        public bool Flags { get { return this._Flags; } set { this.Set(ref this._Flags, value, "Flags"); } }

        [Association(Name = "PersonInfo_UserRight", Storage = "_PersonInfo", ThisKey = "Userid", IsForeignKey = true)]
        public PersonInfo PersonInfo
        {
            get { return this._PersonInfo.Entity; }
            set
            {
                // Always raises both notifications, even when the same person is assigned again.
                // It copies the Userid into the key only for a non-null person and never touches
                // the person's collections.
                this.SendPropertyChanging();
                this._PersonInfo.Entity = value;
                if (value != null)
                    this._Userid = value.Userid;
                this.SendPropertyChanged("PersonInfo");
            }
        }
    }

    /// <summary>
    /// 岗位的权限分配，映射dbo.PostRight。
    /// </summary>
    [Serializable]
    [Table(Name = "dbo.PostRight")]
    [DataContract]
    public class PostRight : DbEntity
    {
        private Guid _PostId;
        private string _Code;
        private bool _Flags;

        /// <summary>
        /// PostId together with Code forms the key, so each post holds at most one row per right.
        /// </summary>
        [Column(Storage = "_PostId", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        [DataMember(Order = 1)]
        public Guid PostId { get { return this._PostId; } set { this.Set(ref this._PostId, value, "PostId"); } }

        [Column(Storage = "_Code", DbType = "NVarChar(200) NOT NULL", IsPrimaryKey = true, CanBeNull = false)]
        [DataMember(Order = 2)]
        public string Code { get { return this._Code; } set { this.Set(ref this._Code, value, "Code"); } }

        [Column(Storage = "_Flags", DbType = "Bit NOT NULL")]
        [DataMember(Order = 3)]
        public bool Flags { get { return this._Flags; } set { this.Set(ref this._Flags, value, "Flags"); } }
    }

    /// <summary>
    /// 岗位级别的权限分配，映射dbo.LevelRight。
    /// </summary>
    [Serializable]
    [Table(Name = "dbo.LevelRight")]
    [DataContract]
    public class LevelRight : DbEntity
    {
        private Guid _LevelId;
        private string _Code;
        private bool _Flags;

        /// <summary>
        /// LevelId together with Code forms the key, so each level holds at most one row per right.
        /// </summary>
        [Column(Storage = "_LevelId", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        [DataMember(Order = 1)]
        public Guid LevelId { get { return this._LevelId; } set { this.Set(ref this._LevelId, value, "LevelId"); } }

        [Column(Storage = "_Code", DbType = "NVarChar(200) NOT NULL", IsPrimaryKey = true, CanBeNull = false)]
        [DataMember(Order = 2)]
        public string Code { get { return this._Code; } set { this.Set(ref this._Code, value, "Code"); } }

        [Column(Storage = "_Flags", DbType = "Bit NOT NULL")]
        [DataMember(Order = 3)]
        public bool Flags { get { return this._Flags; } set { this.Set(ref this._Flags, value, "Flags"); } }
    }

    /// <summary>
    /// 组织机构的权限分配，映射dbo.OrgRight。
    /// </summary>
    [Serializable]
    [Table(Name = "dbo.OrgRight")]
    [DataContract]
    public class OrgRight : DbEntity
    {
        private Guid _OrgId;
        private string _Code;
        private bool _Flags;
        private bool _WithChild;

        [Column(Storage = "_OrgId", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        [DataMember(Order = 1)]
        public Guid OrgId { get { return this._OrgId; } set { this.Set(ref this._OrgId, value, "OrgId"); } }

        [Column(Storage = "_Code", DbType = "NVarChar(200) NOT NULL", IsPrimaryKey = true, CanBeNull = false)]
        [DataMember(Order = 2)]
        public string Code { get { return this._Code; } set { this.Set(ref this._Code, value, "Code"); } }

        [Column(Storage = "_Flags", DbType = "Bit NOT NULL")]
        [DataMember(Order = 3)]
        public bool Flags { get { return this._Flags; } set { this.Set(ref this._Flags, value, "Flags"); } }

        /// <summary>
        /// Stored with each organization grant but not part of the key, so one organization cannot
        /// hold separate rows for the same Code with and without it.
        /// </summary>
        [Column(Storage = "_WithChild", DbType = "Bit NOT NULL")]
        [DataMember(Order = 4)]
        public bool WithChild { get { return this._WithChild; } set { this.Set(ref this._WithChild, value, "WithChild"); } }
    }

    /// <summary>
    /// 设计器保存的表单权限布局，映射dbo.RightDesignViewInfo。
    /// </summary>
    [Serializable]
    [Table(Name = "dbo.RightDesignViewInfo")]
    [DataContract]
    public class RightDesignViewInfo : DbEntity
    {
        /// <summary>
        /// FormId alone is the key, so each form has exactly one stored layout.
        /// </summary>
        private Guid _FormId;
        private Binary _Config;

        [Column(Storage = "_FormId", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        [DataMember(Order = 1)]
        public Guid FormId { get { return this._FormId; } set { this.Set(ref this._FormId, value, "FormId"); } }

        /// <summary>
        /// UpdateCheck.Never leaves this Image column out of the concurrency check that LINQ to SQL
        /// builds for updates, so edits made elsewhere to Config alone are not detected as
        /// conflicts.
        /// </summary>
        [Column(Storage = "_Config", DbType = "Image", UpdateCheck = UpdateCheck.Never)]
        [DataMember(Order = 2)]
        public Binary Config { get { return this._Config; } set { this.Set(ref this._Config, value, "Config"); } }
    }
}
