/*
 * Declares the inbox, outbox and attachment entities, each bound to a message through MessagerId.
 * They follow the DbEntity pattern: scalar setters go through Set, so only real changes raise
 * events and add Modify. The MessagerInfo association setters differ: they raise both events on
 * every assignment, even of the same message, and copy the message's MessagerId straight into the
 * key field. Because that copy bypasses Set, MessagerId gets no change event of its own, though
 * the entity is still marked modified.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Runtime.Serialization;

namespace PELRILOR.SysManager.Model
{
    /// <summary>
    /// 收件箱，映射dbo.ReceiveBoxInfo；每个接收者一行，hasCheck表示已阅。
    /// </summary>
    [Serializable]
    [Table(Name = "dbo.ReceiveBoxInfo")]
    [DataContract]
    public class ReceiveBoxInfo : DbEntity
    {
        private Guid _Id;
        private Guid _MessagerId;
        private string _Title;
        private string _MsgFrom;
        private string _MsgTo;
        private DateTime? _ReceiveAt;
        private bool? _hasCheck;
        /// <summary>
        /// Backs the MessagerInfo association. ThisKey MessagerId with no OtherKey pairs this
        /// column with the other entity's primary key.
        /// </summary>
        private EntityRef<MessagerInfo> _MessagerInfo;

        /// <summary>
        /// DataMember orders start at 1 because DbState's DataState takes Order 0.
        /// </summary>
        [Column(Storage = "_Id", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        [DataMember(Order = 1)]
        public Guid Id { get { return this._Id; } set { this.Set(ref this._Id, value, "Id"); } }

        /// <summary>
        /// A Guid is never null, so Execute always writes a value for this column, even when it was
        /// never set.
        /// </summary>
        [Column(Storage = "_MessagerId", DbType = "UniqueIdentifier NOT NULL")]
        [DataMember(Order = 2)]
        public Guid MessagerId { get { return this._MessagerId; } set { this.Set(ref this._MessagerId, value, "MessagerId"); } }

        [Column(Storage = "_Title", DbType = "NVarChar(256)")]
        [DataMember(Order = 3)]
        public string Title { get { return this._Title; } set { this.Set(ref this._Title, value, "Title"); } }

        [Column(Storage = "_MsgFrom", DbType = "NVarChar(100)")]
        [DataMember(Order = 4)]
        public string MsgFrom { get { return this._MsgFrom; } set { this.Set(ref this._MsgFrom, value, "MsgFrom"); } }

        [Column(Storage = "_MsgTo", DbType = "NVarChar(100)")]
        [DataMember(Order = 5)]
        public string MsgTo { get { return this._MsgTo; } set { this.Set(ref this._MsgTo, value, "MsgTo"); } }

        [Column(Storage = "_ReceiveAt", DbType = "DateTime")]
        [DataMember(Order = 6)]
        public DateTime? ReceiveAt { get { return this._ReceiveAt; } set { this.Set(ref this._ReceiveAt, value, "ReceiveAt"); } }

        /// <summary>
        /// This is a nullable Bit, so three states reach the table: true, false, and NULL when the
        /// value was never set.
        /// </summary>
        [Column(Storage = "_hasCheck", DbType = "Bit")]
        [DataMember(Order = 7)]
        public bool? hasCheck { get { return this._hasCheck; } set { this.Set(ref this._hasCheck, value, "hasCheck"); } }

        [Association(Name = "MessagerInfo_ReceiveBoxInfo", Storage = "_MessagerInfo", ThisKey = "MessagerId", IsForeignKey = true)]
        public MessagerInfo MessagerInfo
        {
            get { return this._MessagerInfo.Entity; }
            set
            {
                this.SendPropertyChanging();
                this._MessagerInfo.Entity = value;
                // A null assignment clears the reference but keeps the old MessagerId, so the row
                // stays linked to the previous message in the database.
                if (value != null)
                    this._MessagerId = value.MessagerId;
                this.SendPropertyChanged("MessagerInfo");
            }
        }
    }

    /// <summary>
    /// 发件箱，映射dbo.SendBoxInfo；hasSent表示已发送。
    /// </summary>
    [Serializable]
    [Table(Name = "dbo.SendBoxInfo")]
    [DataContract]
    public class SendBoxInfo : DbEntity
    {
        private Guid _Id;
        private Guid _MessagerId;
        private string _Title;
        private string _MsgFrom;
        private string _MsgTo;
        private DateTime? _SendAt;
        private bool? _hasSent;
        private EntityRef<MessagerInfo> _MessagerInfo;

        /// <summary>
        /// Nothing here generates Id, so Execute writes whatever value it holds.
        /// </summary>
        [Column(Storage = "_Id", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        [DataMember(Order = 1)]
        public Guid Id { get { return this._Id; } set { this.Set(ref this._Id, value, "Id"); } }

        [Column(Storage = "_MessagerId", DbType = "UniqueIdentifier NOT NULL")]
        [DataMember(Order = 2)]
        public Guid MessagerId { get { return this._MessagerId; } set { this.Set(ref this._MessagerId, value, "MessagerId"); } }

        [Column(Storage = "_Title", DbType = "NVarChar(256)")]
        [DataMember(Order = 3)]
        public string Title { get { return this._Title; } set { this.Set(ref this._Title, value, "Title"); } }

        [Column(Storage = "_MsgFrom", DbType = "NVarChar(100)")]
        [DataMember(Order = 4)]
        public string MsgFrom { get { return this._MsgFrom; } set { this.Set(ref this._MsgFrom, value, "MsgFrom"); } }

        [Column(Storage = "_MsgTo", DbType = "NVarChar(100)")]
        [DataMember(Order = 5)]
        public string MsgTo { get { return this._MsgTo; } set { this.Set(ref this._MsgTo, value, "MsgTo"); } }

        [Column(Storage = "_SendAt", DbType = "DateTime")]
        [DataMember(Order = 6)]
        public DateTime? SendAt { get { return this._SendAt; } set { this.Set(ref this._SendAt, value, "SendAt"); } }

        [Column(Storage = "_hasSent", DbType = "Bit")]
        [DataMember(Order = 7)]
        public bool? hasSent { get { return this._hasSent; } set { this.Set(ref this._hasSent, value, "hasSent"); } }

        [Association(Name = "MessagerInfo_SendBoxInfo", Storage = "_MessagerInfo", ThisKey = "MessagerId", IsForeignKey = true)]
        public MessagerInfo MessagerInfo
        {
            get { return this._MessagerInfo.Entity; }
            set
            {
                this.SendPropertyChanging();
                this._MessagerInfo.Entity = value;
                // Assigning a message here before Insert is enough to fill the MessagerId column
                // that Execute writes, because the association itself is never written.
                if (value != null)
                    this._MessagerId = value.MessagerId;
                this.SendPropertyChanged("MessagerInfo");
            }
        }
    }

    /// <summary>
    /// 消息附件，映射dbo.AccessoryInfo。
    /// </summary>
    [Serializable]
    [Table(Name = "dbo.AccessoryInfo")]
    [DataContract]
    public class AccessoryInfo : DbEntity
    {
        private Guid _Id;
        private Guid _MessagerId;
        private EntityRef<MessagerInfo> _MessagerInfo;

        [Column(Storage = "_Id", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        [DataMember(Order = 1)]
        public Guid Id { get { return this._Id; } set { this.Set(ref this._Id, value, "Id"); } }

        [Column(Storage = "_MessagerId", DbType = "UniqueIdentifier NOT NULL")]
        [DataMember(Order = 2)]
        public Guid MessagerId { get { return this._MessagerId; } set { this.Set(ref this._MessagerId, value, "MessagerId"); } }

        /// <summary>
        /// This field sits among the properties but is mapped like the others; DataMember Order 3
        /// places FileName after MessagerId in serialized form.
        /// </summary>
        private string _FileName;
        [Column(Storage = "_FileName", DbType = "NVarChar(256)")]
        [DataMember(Order = 3)]
        public string FileName { get { return this._FileName; } set { this.Set(ref this._FileName, value, "FileName"); } }

        [Association(Name = "MessagerInfo_AccessoryInfo", Storage = "_MessagerInfo", ThisKey = "MessagerId", IsForeignKey = true)]
        public MessagerInfo MessagerInfo
        {
            // Returns the loaded message, which is fetched on first access when deferred loading
            // is on.
            get { return this._MessagerInfo.Entity; }
            set
            {
                // These events are raised unconditionally, so reassigning the same message still
                // marks the attachment modified.
                this.SendPropertyChanging();
                this._MessagerInfo.Entity = value;
                if (value != null)
                    this._MessagerId = value.MessagerId;
                this.SendPropertyChanged("MessagerInfo");
            }
        }
    }
}
