/*
 * Maps companies, departments and groups onto the single dbo.OrganizationInfo table, and the
 * OrgType discriminator decides which subclass a loaded row becomes. Each constructor writes its
 * own discriminator code. The personnel set is built in Initialize, which both the constructor and
 * the deserialization hook call, so the collection exists on both paths. Every setter routes
 * through the base Set with its column name, and identity comes from Id alone.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace PELRILOR.SysManager.Model
{
    /// <summary>
    /// 组织机构(公司、部门、组)，映射dbo.OrganizationInfo；OrgType列区分公司、部门和组，
    /// 取值为OrganizationType的名称。部门人员按PersonInfo.Deptid关联。
    /// </summary>
    [Serializable]
    [Table(Name = "dbo.OrganizationInfo")]
    [InheritanceMapping(Code = "Organization", Type = typeof(OrganizationInfo), IsDefault = true)]
    [InheritanceMapping(Code = "Company", Type = typeof(CompanyInfo))]
    [InheritanceMapping(Code = "Departement", Type = typeof(DepartementInfo))]
    [InheritanceMapping(Code = "Groups", Type = typeof(GroupInfo))]
    [DataContract]
    [KnownType(typeof(CompanyInfo))]
    [KnownType(typeof(DepartementInfo))]
    [KnownType(typeof(GroupInfo))]
    public class OrganizationInfo : DbEntity
    {
        /// <summary>
        /// Primary key and the only input to Equals and GetHashCode, so two unsaved instances that
        /// both still hold Guid.Empty compare equal.
        /// </summary>
        private Guid _Id;
        private string _Name;
        private Guid? _Parentid;
        /// <summary>
        /// Set by the constructor chain, not by callers, and it must equal one of the
        /// InheritanceMapping codes so that a saved row reloads as the same type.
        /// </summary>
        private string _OrgType;
        private string _Code;
        private string _Address;
        private string _Tel;
        private string _Fax;
        private string _Zip;
        private string _Email;
        private string _Remark;
        /// <summary>
        /// Members of the department, kept in step with each PersonInfo's back-reference by the
        /// callbacks given in Initialize.
        /// </summary>
        private EntitySet<PersonInfo> _PersonInfo;

        /// <summary>
        /// Passes the IsDefault code, so a plain instance saves as "Organization", and a row with
        /// an unrecognised code also loads as this base type.
        /// </summary>
        public OrganizationInfo()
            : this("Organization")
        {
        }

        /// <summary>
        /// Protected so that only subclasses choose a code. For example, new DepartementInfo()
        /// stores "Departement", which maps back to DepartementInfo when the row is read.
        /// </summary>
        protected OrganizationInfo(string orgType)
        {
            this._OrgType = orgType;
            this.Initialize();
        }

        [Column(Storage = "_Id", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        [DataMember(Order = 1)]
        public Guid Id { get { return this._Id; } set { this.Set(ref this._Id, value, "Id"); } }

        [Column(Storage = "_Name", DbType = "NVarChar(100)")]
        [DataMember(Order = 2)]
        public string Name { get { return this._Name; } set { this.Set(ref this._Name, value, "Name"); } }

        [Column(Storage = "_Parentid", DbType = "UniqueIdentifier")]
        [DataMember(Order = 3)]
        public Guid? Parentid { get { return this._Parentid; } set { this.Set(ref this._Parentid, value, "Parentid"); } }

        /// <summary>
        /// Has no DataMember, so the discriminator string is not part of the data contract; the
        /// concrete subclass is carried instead, which the KnownType attributes accept.
        /// </summary>
        [Column(Storage = "_OrgType", DbType = "NVarChar(20) NOT NULL", CanBeNull = false, IsDiscriminator = true)]
        public string OrgType { get { return this._OrgType; } set { this.Set(ref this._OrgType, value, "OrgType"); } }

        [Column(Storage = "_Code", DbType = "NVarChar(50)")]
        [DataMember(Order = 4)]
        public string Code { get { return this._Code; } set { this.Set(ref this._Code, value, "Code"); } }

        [Column(Storage = "_Address", DbType = "NVarChar(200)")]
        [DataMember(Order = 5)]
        public string Address { get { return this._Address; } set { this.Set(ref this._Address, value, "Address"); } }

        [Column(Storage = "_Tel", DbType = "NVarChar(50)")]
        [DataMember(Order = 6)]
        public string Tel { get { return this._Tel; } set { this.Set(ref this._Tel, value, "Tel"); } }

        [Column(Storage = "_Fax", DbType = "NVarChar(50)")]
        [DataMember(Order = 7)]
        public string Fax { get { return this._Fax; } set { this.Set(ref this._Fax, value, "Fax"); } }

        [Column(Storage = "_Zip", DbType = "NVarChar(20)")]
        [DataMember(Order = 8)]
        public string Zip { get { return this._Zip; } set { this.Set(ref this._Zip, value, "Zip"); } }

        [Column(Storage = "_Email", DbType = "NVarChar(100)")]
        [DataMember(Order = 9)]
        public string Email { get { return this._Email; } set { this.Set(ref this._Email, value, "Email"); } }

        [Column(Storage = "_Remark", DbType = "NVarChar(500)")]
        [DataMember(Order = 10)]
        public string Remark { get { return this._Remark; } set { this.Set(ref this._Remark, value, "Remark"); } }

        /// <summary>
        /// ThisKey is omitted, so the join matches this entity's primary key Id against
        /// PersonInfo.Deptid.
        /// </summary>
        [Association(Name = "OrganizationInfo_PersonInfo", Storage = "_PersonInfo", OtherKey = "Deptid")]
        public EntitySet<PersonInfo> PersonInfo
        {
            get { return this._PersonInfo; }
            // Assign replaces the contents of the existing set rather than the reference, so the
            // attach and detach callbacks from Initialize still fire for the new members.
            set { this._PersonInfo.Assign(value); }
        }

        private void Initialize()
        {
            // Adding a person points its OrganizationInfo at this instance and removing one clears
            // it, so both sides of the association agree without the caller touching the person.
            this._PersonInfo = new EntitySet<PersonInfo>(a => a.OrganizationInfo = this, a => a.OrganizationInfo = null);
        }

        [OnDeserializing]
        public void OnDeserializing(StreamingContext context)
        {
            // Deserialization does not run the constructor, so without this call the set would be
            // null after an object arrives through serialization.
            this.Initialize();
        }

        /// <summary>
        /// 同一OrganizationInfo（Id相同）即相等：树中查找、去重和包含判断按键比较
        /// </summary>
        public override bool Equals(object obj) { OrganizationInfo other = obj as OrganizationInfo; return other != null && Equals(this._Id, other._Id); }
        public override int GetHashCode() { return this._Id.GetHashCode(); }
    }

    /// <summary>
    /// 公司(组织机构的根)
    /// </summary>
    [Serializable]
    [DataContract]
    public class CompanyInfo : OrganizationInfo
    {
        /// <summary>
        /// Url and TaxNo are columns of the same dbo.OrganizationInfo table, and rows saved as the
        /// other org types do not set them.
        /// </summary>
        private string _Url;
        private string _TaxNo;

        public CompanyInfo() : base("Company") { }

        /// <summary>
        /// DataMember Order starts again at 1 in a subclass; the data contract still writes the
        /// base members first and these after them.
        /// </summary>
        [Column(Storage = "_Url", DbType = "NVarChar(200)")]
        [DataMember(Order = 1)]
        public string Url { get { return this._Url; } set { this.Set(ref this._Url, value, "Url"); } }

        [Column(Storage = "_TaxNo", DbType = "NVarChar(50)")]
        [DataMember(Order = 2)]
        public string TaxNo { get { return this._TaxNo; } set { this.Set(ref this._TaxNo, value, "TaxNo"); } }
    }

    /// <summary>
    /// 部门
    /// </summary>
    [Serializable]
    [DataContract]
    public class DepartementInfo : OrganizationInfo
    {
        public DepartementInfo() : base("Departement") { }
    }

    /// <summary>
    /// 组
    /// </summary>
    [Serializable]
    [DataContract]
    public class GroupInfo : OrganizationInfo
    {
        /// <summary>
        /// The code is the plural "Groups", and it must stay identical to the InheritanceMapping
        /// entry or saved groups reload as another type.
        /// </summary>
        public GroupInfo() : base("Groups") { }
    }
}
