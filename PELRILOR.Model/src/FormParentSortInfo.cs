/*
 * Holds one form sort group's Id, Name and SortType and tracks edits in two flags. Each setter ORs
 * a changed flag whenever the new value differs from the stored one. MarkAsDeleted sets both the
 * deleted and changed flags. Identity is the Id alone, so Equals and GetHashCode agree for any two
 * instances with the same Id.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
    /// <summary>
    /// Record for a form sort group; its properties carry DataMember attributes, like the other
    /// records in this set.
    /// </summary>
    [Serializable]
    [DataContract]
    public class FormParentSortInfo
    {
        #region declare of Values
        /// <summary>
        /// This edit flag is sticky because setters only ever OR into it and nothing in the class
        /// clears it: setting Name from "A" to "B" and back to "A" still leaves IsChanged true.
        /// </summary>
        private bool _isChanged = false;
        private bool _isDeleted = false;
        private Guid _id = new Guid();
        private string _name = string.Empty;
        private short _sorttype = 0;
        #endregion
    
        #region Constructors		
        public FormParentSortInfo()
        {
            _id = new Guid();
            _name = string.Empty;
            _sorttype = 0;
        }

        /// <summary>
        /// Assigns the fields directly, so Name's 30-character check does not run, null is
        /// accepted, and the new object starts with IsChanged false.
        /// </summary>
        public FormParentSortInfo(Guid id,string name,short sorttype)
        {
            this._id = id;
            this._name = name;
            this._sorttype = sorttype;
        }

        #endregion

        [DataMember]
        public virtual Guid Id
        {
            get { return _id; }
            set 
            { 
                _isChanged |= (_id != value);
                _id = value;
            }
        }
        
        [DataMember]
        public virtual string Name
        {
            get { return _name; }
            set 
            { 
                // Runs before the flag update, so a rejected value leaves both Name and IsChanged
                // untouched; null and a string of exactly 30 characters both pass.
                if( value != null && value.Length > 30)
                 throw new ArgumentOutOfRangeException( "无效的值或不正确： Name", value, value.ToString() );

                _isChanged |= (_name != value);
                _name = value;
            }
        }
        
        [DataMember]
        public virtual short SortType
        {
            get { return _sorttype; }
            set 
            { 
                _isChanged |= !(_sorttype == value);
                _sorttype = value;
            }
        }
        
        
        #region Equals and GetHashCode

        #region Base Property
        public virtual bool IsChanged
        {
            get { return _isChanged; } 
        }
        
        public virtual bool IsDeleted
        {
            get { return _isDeleted; }
        }

        public virtual void MarkAsDeleted()
        {
            _isDeleted = true;
            _isChanged = true;
        }

        #endregion

        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;

            if (obj == null || obj.GetType() != this.GetType())
                return false;

            FormParentSortInfo tmp = (FormParentSortInfo) obj;
            return (tmp != null && this._id == tmp.Id);
        }

        public override int GetHashCode()
        {
            return 27 * 57 * _id.GetHashCode();
        }

        #endregion
    }
}
