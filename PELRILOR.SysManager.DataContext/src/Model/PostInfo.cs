/*
 * Maps posts, post levels, and the person-to-post and person-to-group link tables onto LINQ to SQL
 * entities. PostInfo and LevelInfo are keyed by Guid and compare by that key alone. UserPost and
 * GrpUser are link rows keyed by the pair of Ids they join. Their PersonInfo setters copy the
 * person's Userid into the link's own key column and keep the person's link collection in step.
 * LevelInfo holds the posts whose Levelid points at it.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace PELRILOR.SysManager.Model
{
    /// <summary>
    /// 岗位，映射dbo.PostInfo；Orgid指向所属组织，OrgType为该组织的OrganizationType名称。
    /// </summary>
    [Serializable]
    [Table(Name = "dbo.PostInfo")]
    [DataContract]
    public class PostInfo : DbEntity, IComparable<PostInfo>
    {
        /// <summary>
        /// Primary key and the only field that Equals and GetHashCode read; the name plays no part
        /// in equality.
        /// </summary>
        private Guid _Id;
        private string _Name;
        private Guid? _Parentid;
        private Guid? _Levelid;
        /// <summary>
        /// Not nullable in either the field or the column, so a post whose owner was never set
        /// stores Guid.Empty rather than NULL.
        /// </summary>
        private Guid _Orgid;
        /// <summary>
        /// Stored beside Orgid as a plain string, and no code here ties it to the organization's
        /// own OrgType, so the writer of a post must keep the two matching.
        /// </summary>
        private string _OrgType;

        [Column(Storage = "_Id", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        [DataMember(Order = 1)]
        public Guid Id { get { return this._Id; } set { this.Set(ref this._Id, value, "Id"); } }

        [Column(Storage = "_Name", DbType = "NVarChar(100)")]
        [DataMember(Order = 2)]
        public string Name { get { return this._Name; } set { this.Set(ref this._Name, value, "Name"); } }

        [Column(Storage = "_Parentid", DbType = "UniqueIdentifier")]
        [DataMember(Order = 3)]
        public Guid? Parentid { get { return this._Parentid; } set { this.Set(ref this._Parentid, value, "Parentid"); } }

        [Column(Storage = "_Levelid", DbType = "UniqueIdentifier")]
        [DataMember(Order = 4)]
        public Guid? Levelid { get { return this._Levelid; } set { this.Set(ref this._Levelid, value, "Levelid"); } }

        [Column(Storage = "_Orgid", DbType = "UniqueIdentifier NOT NULL")]
        [DataMember(Order = 5)]
        public Guid Orgid { get { return this._Orgid; } set { this.Set(ref this._Orgid, value, "Orgid"); } }

        [Column(Storage = "_OrgType", DbType = "NVarChar(20)")]
        [DataMember(Order = 6)]
        public string OrgType { get { return this._OrgType; } set { this.Set(ref this._OrgType, value, "OrgType"); } }

        /// <summary>
        /// 同一PostInfo（Id相同）即相等：树中查找、去重和包含判断按键比较
        /// </summary>
        public override bool Equals(object obj) { PostInfo other = obj as PostInfo; return other != null && Equals(this._Id, other._Id); }
        /// <summary>
        /// Hashes the same Id that Equals compares. The ordering below uses Name instead, so two
        /// posts with different Ids and the same Name compare as 0 while staying unequal.
        /// CompareOrdinal works by UTF-16 code unit and is case-sensitive, so "Z" (0x5A) sorts
        /// before "a" (0x61). A null other counts as smaller than any post.
        /// </summary>
        public override int GetHashCode() { return this._Id.GetHashCode(); }

        /// <summary>
        /// 岗位按名称排序（GetTopLevelPost取同一级别岗位中的最大者）
        /// </summary>
        public int CompareTo(PostInfo other) { return other == null ? 1 : string.CompareOrdinal(this._Name, other._Name); }
    }

    /// <summary>
    /// 岗位级别(职级)，映射dbo.LevelInfo；按OrderNo排序，岗位按PostInfo.Levelid关联。
    /// </summary>
    [Serializable]
    [Table(Name = "dbo.LevelInfo")]
    [DataContract]
    public class LevelInfo : DbEntity
    {
        private Guid _Id;
        private string _Name;
        /// <summary>
        /// Nullable SmallInt, so a level may have no order value, and a set value lies between
        /// -32768 and 32767.
        /// </summary>
        private short? _OrderNo;
        private EntitySet<PostInfo> _PostInfo;

        public LevelInfo()
        {
            // Builds the posts collection at construction so PostInfo is never null on a new
            // instance.
            this.Initialize();
        }

        [Column(Storage = "_Id", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        [DataMember(Order = 1)]
        public Guid Id { get { return this._Id; } set { this.Set(ref this._Id, value, "Id"); } }

        [Column(Storage = "_Name", DbType = "NVarChar(100)")]
        [DataMember(Order = 2)]
        public string Name { get { return this._Name; } set { this.Set(ref this._Name, value, "Name"); } }

        [Column(Storage = "_OrderNo", DbType = "SmallInt")]
        [DataMember(Order = 3)]
        public short? OrderNo { get { return this._OrderNo; } set { this.Set(ref this._OrderNo, value, "OrderNo"); } }

        /// <summary>
        /// Joins this level's Id to PostInfo.Levelid, so posts whose Levelid is null appear under
        /// no level.
        /// </summary>
        [Association(Name = "LevelInfo_PostInfo", Storage = "_PostInfo", OtherKey = "Levelid")]
        public EntitySet<PostInfo> PostInfo
        {
            get { return this._PostInfo; }
            set { this._PostInfo.Assign(value); }
        }

        private void Initialize()
        {
            // Created with no attach or detach callbacks, so adding or removing a post changes
            // only this collection and leaves the post's Levelid as it was.
            this._PostInfo = new EntitySet<PostInfo>();
        }

        [OnDeserializing]
        public void OnDeserializing(StreamingContext context)
        {
            // Deserialization skips the constructor, and without this call the set would be null.
            this.Initialize();
        }

        /// <summary>
        /// 同一LevelInfo（Id相同）即相等：树中查找、去重和包含判断按键比较
        /// </summary>
        public override bool Equals(object obj) { LevelInfo other = obj as LevelInfo; return other != null && Equals(this._Id, other._Id); }
        public override int GetHashCode() { return this._Id.GetHashCode(); }
    }

    /// <summary>
    /// 人员与岗位的对应，映射dbo.UserPost。
    /// </summary>
    [Serializable]
    [Table(Name = "dbo.UserPost")]
    [DataContract]
    public class UserPost : DbEntity
    {
        private Guid _Userid;
        private Guid _Postid;
        private EntityRef<PersonInfo> _PersonInfo;
        private EntityRef<PostInfo> _PostInfo;

        /// <summary>
        /// Userid and Postid together form the composite key, so there is at most one row for each
        /// person-post pair.
        /// </summary>
        [Column(Storage = "_Userid", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        [DataMember(Order = 1)]
        public Guid Userid { get { return this._Userid; } set { this.Set(ref this._Userid, value, "Userid"); } }

        [Column(Storage = "_Postid", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        [DataMember(Order = 2)]
        public Guid Postid { get { return this._Postid; } set { this.Set(ref this._Postid, value, "Postid"); } }

        [Association(Name = "PersonInfo_UserPost", Storage = "_PersonInfo", ThisKey = "Userid", IsForeignKey = true)]
        public PersonInfo PersonInfo
        {
            get { return this._PersonInfo.Entity; }
            set
            {
                PersonInfo previousValue = this._PersonInfo.Entity;
                // Runs when the reference changes or has never been loaded or assigned, so even a
                // first assignment of null goes through the full path.
                if (previousValue != value || !this._PersonInfo.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging();
                    // Cleared before the old person's collection is touched: if that removal
                    // re-enters this setter with null, previousValue and value are both null, so
                    // the call does nothing.
                    this._PersonInfo.Entity = null;
                    if (previousValue != null)
                        previousValue.UserPost.Remove(this);
                    this._PersonInfo.Entity = value;
                    if (value != null)
                    {
                        value.UserPost.Add(this);
                        // The key column follows the person, so assigning a person whose Userid is
                        // G sets this row's Userid to G; assigning null leaves the old Userid in
                        // place.
                        this._Userid = value.Userid;
                    }
                    this.SendPropertyChanged("PersonInfo");
                }
            }
        }

        [Association(Name = "PostInfo_UserPost", Storage = "_PostInfo", ThisKey = "Postid", IsForeignKey = true)]
        public PostInfo PostInfo
        {
            get { return this._PostInfo.Entity; }
            set
            {
                // This setter neither compares against the current value nor touches the post's
                // collections. It always raises both notifications and copies the Id into Postid
                // only for a non-null post.
                this.SendPropertyChanging();
                this._PostInfo.Entity = value;
                if (value != null)
                    this._Postid = value.Id;
                this.SendPropertyChanged("PostInfo");
            }
        }
    }

    /// <summary>
    /// 人员与组的对应，映射dbo.GrpUser。
    /// </summary>
    [Serializable]
    [Table(Name = "dbo.GrpUser")]
    [DataContract]
    public class GrpUser : DbEntity
    {
        private Guid _Userid;
        private Guid _Groupid;
        private EntityRef<PersonInfo> _PersonInfo;

        [Column(Storage = "_Userid", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        [DataMember(Order = 1)]
        public Guid Userid { get { return this._Userid; } set { this.Set(ref this._Userid, value, "Userid"); } }

        /// <summary>
        /// No association backs Groupid; it is a bare key column naming the group.
        /// </summary>
        [Column(Storage = "_Groupid", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        [DataMember(Order = 2)]
        public Guid Groupid { get { return this._Groupid; } set { this.Set(ref this._Groupid, value, "Groupid"); } }

        [Association(Name = "PersonInfo_GrpUser", Storage = "_PersonInfo", ThisKey = "Userid", IsForeignKey = true)]
        public PersonInfo PersonInfo
        {
            get { return this._PersonInfo.Entity; }
            set
            {
                PersonInfo previousValue = this._PersonInfo.Entity;
                // Same order of steps as UserPost.PersonInfo, but it keeps the person's GrpUser
                // collection in step instead.
                if (previousValue != value || !this._PersonInfo.HasLoadedOrAssignedValue)
                {
                    this.SendPropertyChanging();
                    this._PersonInfo.Entity = null;
                    if (previousValue != null)
                        previousValue.GrpUser.Remove(this);
                    this._PersonInfo.Entity = value;
                    if (value != null)
                    {
                        value.GrpUser.Add(this);
                        this._Userid = value.Userid;
                    }
                    this.SendPropertyChanged("PersonInfo");
                }
            }
        }
    }
}
