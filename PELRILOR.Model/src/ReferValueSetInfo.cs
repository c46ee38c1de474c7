/*
 * Holds one refer value with its parent value and an order number under a refer Id, tracking edits
 * in a changed flag that setters OR into. Unlike the sibling records it has no deleted flag and
 * does not override Equals or GetHashCode, so instances compare by reference.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
    [Serializable]
    [DataContract]
    public class ReferValueSetInfo
    {
        #region declare of Values
        private bool _isChanged = false;
        private Guid _referid = new Guid();
        /// <summary>
        /// Has no initializer and the default constructor sets nothing, so ReferValue and
        /// ParentReferValue start as null, not empty, unless the four-argument constructor supplies
        /// them.
        /// </summary>
        private string _refervalue;
        private string _parentrefervalue;
        private short _orderno = 0;
        #endregion
    
        #region Constructors		
        public ReferValueSetInfo()
        {
        }

        public ReferValueSetInfo(Guid referid,string refervalue,string parentrefervalue,short orderno)
        {
            this._referid = referid;
            this._refervalue = refervalue;
            this._parentrefervalue = parentrefervalue;
            this._orderno = orderno;
        }

        #endregion

        [DataMemberAttribute()]
        public virtual Guid ReferId
        {
            get { return _referid; }
            set 
            { 
                _isChanged |= !(_referid == value);
                _referid = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual string ReferValue
        {
            get { return _refervalue; }
            set 
            { 
                // The limit is 50 characters with null allowed; the check precedes the flag
                // update, so a rejected value leaves the stored value and IsChanged as they were.
                if( value != null && value.Length > 50)
                 throw new ArgumentOutOfRangeException( "无效的值或不正确： ReferValue", value, value.ToString() );

                _isChanged |= (_refervalue != value);
                _refervalue = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual string ParentReferValue
        {
            get { return _parentrefervalue; }
            set 
            { 
                if( value != null && value.Length > 50)
                 throw new ArgumentOutOfRangeException( "无效的值或不正确： ParentReferValue", value, value.ToString() );

                _isChanged |= (_parentrefervalue != value);
                _parentrefervalue = value;
            }
        }
        
        [DataMemberAttribute()]
        public virtual short OrderNo
        {
            get { return _orderno; }
            set 
            { 
                _isChanged |= !(_orderno == value);
                _orderno = value;
            }
        }
    }
}
