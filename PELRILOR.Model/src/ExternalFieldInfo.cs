/*
 * Describes one field record with identity Guids, text attributes, several Int16 codes and a
 * remark, and tracks edits through IsChanged and deletion through IsDeleted. Every property setter
 * ORs a "value differs" test into the dirty flag. The string setters first throw on values longer
 * than their limit, which leaves both the field and the flag untouched. ConvertType derives a
 * display label from SysType for serialized output. Equals and GetHashCode use Id only, together
 * with an exact runtime type match.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
    #region ExternalFieldInfo

    /// <summary>
    /// ExternalFieldInfo
    /// </summary>
    [Serializable]
 	[DataContract]
	public class ExternalFieldInfo 
	{
        #region Member Variables
        /// <summary>
        /// Starts false and is raised only by the setters and MarkAsDeleted; nothing in this class
        /// clears it, so it means "changed since construction".
        /// </summary>
        private bool _isChanged;
        private bool _isDeleted;
        private Guid _id;
        private Guid _tableid;
        private string _tid;
        private string _fid;
        private string _fieldname;
        private string _fieldalias;
        private string _fieldtype;
        private Int16 _systype;
        private Int16 _fieldsize;
        private Int16 _ispk;
        private Int16 _isuse;
        private string _remark;
        private Int16 _state;


        #endregion

        #region Constructors
        /// <summary>
        /// Text fields start as string.Empty rather than null, so readers of a default instance see
        /// empty strings.
        /// </summary>
        public ExternalFieldInfo() 
        {
            _id = Guid.Empty;
            _tableid = Guid.Empty;
            _tid = string.Empty;
            _fid = string.Empty;
            _fieldname = string.Empty;
            _fieldalias = string.Empty;
            _fieldtype = string.Empty;
            _systype = 0;
            _fieldsize = 0;
            _ispk = 0;
            _isuse = 0;
            _remark = string.Empty;
            _state = 0;
        }

		/// <summary>
		/// Values go straight to the fields: the 50 and 200 character limits and the dirty flag are
		/// not applied here, so an over-long string passed in is kept as is.
		/// </summary>
		public ExternalFieldInfo( Guid id, Guid tableid, string tid, string fid, string fieldname, string fieldalias, string fieldtype, Int16 systype, Int16 fieldsize, Int16 ispk, Int16 isuse, string remark, Int16 state ) 
		{
            this._id = id;
            this._tableid = tableid;
            this._tid = tid;
            this._fid = fid;
            this._fieldname = fieldname;
            this._fieldalias = fieldalias;
            this._fieldtype = fieldtype;
            this._systype = systype;
            this._fieldsize = fieldsize;
            this._ispk = ispk;
            this._isuse = isuse;
            this._remark = remark;
            this._state = state;
		}

		/// <summary>
		/// Builds a record that has only its identity; every other field gets the same default as
		/// in the parameterless constructor.
		/// </summary>
		public ExternalFieldInfo( Guid id ) 
		{
            this._id = id;
            this._tableid = Guid.Empty;
            this._tid = string.Empty;
            this._fid = string.Empty;
            this._fieldname = string.Empty;
            this._fieldalias = string.Empty;
            this._fieldtype = string.Empty;
            this._systype = 0;
            this._fieldsize = 0;
            this._ispk = 0;
            this._isuse = 0;
            this._remark = string.Empty;
            this._state = 0;
		}
        #endregion

        #region Public Properties

			[DataMember]
            public virtual Guid Id
            {
				get{return _id;}
				set{ _isChanged |= (_id != value); _id = value;}
                }
			[DataMember]
            public virtual Guid Tableid
            {
				get{return _tableid;}
				set{ _isChanged |= (_tableid != value); _tableid = value;}
                }
			[DataMember]
            public virtual string Tid
            {
				get{return _tid;}
				set{ 
					// Null passes this check and is stored; a 51-character string throws
					// ArgumentOutOfRangeException before any assignment, while exactly 50
					// characters are accepted. The message is Chinese for "invalid or incorrect
					// value" followed by the property name.
					if( value != null && value.Length > 50)
						throw new ArgumentOutOfRangeException("无效的值或不正确： Tid", value, value.ToString());
						// String != compares by value, so assigning an equal but separate string
						// instance does not mark the record changed.
						_isChanged |= (_tid != value); _tid = value;}
                }
			[DataMember]
            public virtual string Fid
            {
				get{return _fid;}
				set{ 
					if( value != null && value.Length > 50)
						throw new ArgumentOutOfRangeException("无效的值或不正确： Fid", value, value.ToString());
						_isChanged |= (_fid != value); _fid = value;}
                }
			[DataMember]
            public virtual string FieldName
            {
				get{return _fieldname;}
				set{ 
					if( value != null && value.Length > 50)
						throw new ArgumentOutOfRangeException("无效的值或不正确： FieldName", value, value.ToString());
						_isChanged |= (_fieldname != value); _fieldname = value;}
                }
			[DataMember]
            public virtual string FieldAlias
            {
				get{return _fieldalias;}
				set{ 
					if( value != null && value.Length > 50)
						throw new ArgumentOutOfRangeException("无效的值或不正确： FieldAlias", value, value.ToString());
						_isChanged |= (_fieldalias != value); _fieldalias = value;}
                }
			[DataMember]
            public virtual string FieldType
            {
				get{return _fieldtype;}
				set{ 
					if( value != null && value.Length > 50)
						throw new ArgumentOutOfRangeException("无效的值或不正确： FieldType", value, value.ToString());
						_isChanged |= (_fieldtype != value); _fieldtype = value;}
                }
			[DataMember]
            public virtual Int16 SysType
            {
				get{return _systype;}
				set{ _isChanged |= (_systype != value); _systype = value;}
                }
			[DataMember]
            public virtual Int16 FieldSize
            {
				get{return _fieldsize;}
				set{ _isChanged |= (_fieldsize != value); _fieldsize = value;}
                }
			[DataMember]
            public virtual Int16 IsPk
            {
				get{return _ispk;}
				set{ _isChanged |= (_ispk != value); _ispk = value;}
                }
			[DataMember]
            public virtual Int16 IsUse
            {
				get{return _isuse;}
				set{ _isChanged |= (_isuse != value); _isuse = value;}
                }
			[DataMember]
            public virtual string Remark
            {
				get{return _remark;}
				set{ 
					// Remark allows up to 200 characters, four times the limit of the other text
					// properties.
					if( value != null && value.Length > 200)
						throw new ArgumentOutOfRangeException("无效的值或不正确： Remark", value, value.ToString());
						_isChanged |= (_remark != value); _remark = value;}
                }
			[DataMember]
            public virtual Int16 State
            {
				get{return _state;}
				set{ _isChanged |= (_state != value); _state = value;}
                }

			[DataMember] 
            public virtual string ConvertType 
            { 
                // Casts the stored SysType code to FieldDataType and maps seven members to Chinese
                // labels (date, number, integer, text, GUID, binary, long text). Any code that
                // matches none of them falls through the switch and returns "未知" (unknown). For
                // example, a SysType equal to the Int member's code yields "整数".
                get
                {
                    string ret = "未知";
                    switch ((FieldDataType) _systype)
                    {
                        case FieldDataType.Datetime:
                            ret = "日期";
                            break;
                        case FieldDataType.Decimal:
                            ret = "数字";
                            break;
                        case FieldDataType.Int:
                            ret = "整数";
                            break;
                        case FieldDataType.Nvarchar:
                            ret = "文本";
                            break;
                        case FieldDataType.Uniqueidentifier:
                            ret = "GUID";
                            break;
                        case FieldDataType.Image:
                            ret = "二进制";
                            break;
                        case FieldDataType.Ntext:
                            ret = "长文本";
                            break;
                    }
                    return ret;
                }
                // The empty setter gives the data contract serializer something to call when it
                // reads this member back; the incoming label is discarded, because the getter
                // always recomputes it from SysType.
                set { } 
            }


            public virtual bool IsChanged
            {
                get { return _isChanged; }
            }


            public virtual bool IsDeleted
            {
                get { return _isDeleted; }
            }
        #endregion
        #region Public Methods

        /// <summary>
        /// Sets both flags, so a deleted record also reports IsChanged true even if no property was
        /// edited.
        /// </summary>
        public virtual void MarkAsDeleted()
        {
            _isDeleted = true;
            _isChanged = true;
        }

        #endregion

        #region Equals + GetHashCode

        public override bool Equals(object obj)
        {
            if (this == obj)
            {
                return true;
            }
            // The type must match exactly, so a subclass instance never equals an
            // ExternalFieldInfo with the same Id. Two instances that both still hold Guid.Empty
            // compare equal.
            if (obj == null || obj.GetType() != GetType())
            {
                return false;
            }
            var other = (ExternalFieldInfo) obj;
            return (other != null &&
                    
                    _id.Equals(other.Id)
                );
        }

        public override int GetHashCode()
        {
            // 27 * 57 is 1539, so the hash is 1539 times the Guid hash, wrapping on overflow in an
            // unchecked context; equal Ids therefore give equal hashes, which matches Equals.
            return 27 * 57 * _id.GetHashCode();
        }

        #endregion
	}
	#endregion
}
