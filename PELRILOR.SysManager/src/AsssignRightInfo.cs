/*
 * Carries one right assignment as plain data: an Id, a DataRestrictType, a RightCode string and
 * two booleans, Flag and WithChild. Each property simply wraps its private backing field with no
 * checks, and the class is marked for both DataContract and binary serialization.
 */
using System;
using System.Runtime.Serialization;

namespace PELRILOR.SysManager
{
    /// <summary>
    /// Every property is a DataMember named after the property, so renaming one changes the
    /// serialized contract.
    /// </summary>
    [DataContract]
    [Serializable]
    public class AsssignRightInfo
    {
        /// <summary>
        /// Sets nothing, so a new instance keeps default values: RightCode stays null and both
        /// flags stay false until assigned.
        /// </summary>
        public AsssignRightInfo()
        { 
            
        }

         private Guid _Id;

         [DataMember]
         public Guid Id
         {
             get { return _Id; }
             set { _Id = value; }
         }

         private DataRestrictType _Type;

         [DataMember]
         public DataRestrictType Type
         {
             get { return _Type; }
             set { _Type = value; }
         }
         private string _RightCode;

         [DataMember]
         public string RightCode
         {
             get { return _RightCode; }
             set { _RightCode = value; }
         }

         private bool _Flag;

         [DataMember]
         public bool Flag
         {
             get { return _Flag; }
             set { _Flag = value; }
         }

         private bool _WithChild;

         [DataMember]
         public bool WithChild
         {
             get { return _WithChild; }
             set { _WithChild = value; }
         }

    }
}
