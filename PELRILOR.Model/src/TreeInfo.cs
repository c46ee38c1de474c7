/*
 * Extends MenuInfo with a level and three display codes for a tree node; its constructors fill
 * inherited members through the base properties and then set the node's own fields directly. None
 * of its own setters records changes, and equality and hashing use the inherited Id only, checked
 * against the exact runtime type.
 */
using PELRILOR.SysManager.Model;
using System;
using System.Runtime.Serialization;

namespace PELRILOR.Model
{
    [Serializable]
    [DataContract]
    public class TreeInfo : MenuInfo
    {
        private int _level;
        private int _showtype;
        private int _sourcetype;
        private int _defineType;

        [DataMember]
        virtual public int Level
        {
            // Plain storage with no change tracking or range check; it stays 0 unless a
            // constructor taking Level or this setter assigns it.
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// 表单自定义列表展示方式：1-表格，2-图表，3-图表&表格
        /// </summary>
        [DataMember]
        virtual public int ShowType
        {
            get { return _showtype; }
            set { _showtype = value; }
        }
        /// <summary>
        /// 图表来源：1-自定义，2-系统
        /// </summary>
        [DataMember]
        virtual public int SourceType
        {
            get { return _sourcetype; }
            set { _sourcetype = value; }
        }

        /// <summary>
        /// 节点类型
        /// </summary>
        [DataMember]
        virtual public int DefineType
        {
            get { return _defineType; }
            set { _defineType = value; }
        }

        public TreeInfo()
        {

        }

        public TreeInfo(Guid Id, string key, string Name, Guid ParentId, int Type)
        {
            base.Id = Id;
            KeyName = key;
            base.Name = Name;
            Parentid = ParentId;
            // The int Type is narrowed to short; in an unchecked context values outside
            // -32768..32767 wrap, e.g. 70000 becomes 4464.
            base.Type = (short)Type;
        }
        public TreeInfo(Guid Id, string key, string Name, Guid ParentId, int Type, int Level)
        {
            base.Id = Id;
            KeyName = key;
            base.Name = Name;
            Parentid = ParentId;
            base.Type = (short)Type;
            _level = Level;
        }
        public TreeInfo(Guid Id, string key, string Name, Guid ParentId, int Type, int Level, int showType, int defineType)
        {
            base.Id = Id;
            KeyName = key;
            base.Name = Name;
            Parentid = ParentId;
            base.Type = (short)Type;
            _level = Level;
            // This overload alone sets SourceType to -1, outside the listed 1 and 2; the shorter
            // constructors leave it at 0.
            _sourcetype = -1;
            _showtype = showType;
            _defineType = defineType;
        }
        public TreeInfo(Guid Id, string key, string Name, Guid ParentId, int Type, int Level, int showType, int sourceType, int defineType)
        {
            base.Id = Id;
            KeyName = key;
            base.Name = Name;
            Parentid = ParentId;
            base.Type = (short)Type;
            _level = Level;
            _showtype = showType;
            _sourcetype = sourceType;
            _defineType = defineType;
        }

        /// <summary>
        /// Equals
        /// </summary>
        /// <param name="obj">The object</param>
        /// <returns>Returns <c>true</c> if equal</returns>
        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;
            // Requiring the exact runtime type means a TreeInfo never equals a plain MenuInfo with
            // the same Id.
            if (obj == null || obj.GetType() != GetType())
                return false;
            TreeInfo castObj = (TreeInfo)obj;
            return (castObj != null) &&
                (Id == castObj.Id);
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns>The hash code</returns>
        public override int GetHashCode()
        {
            // Uses the same 1539 multiplier on the inherited Id's hash, which keeps it consistent
            // with Equals comparing Id alone.
            return 27 * 57 * Id.GetHashCode();
        }
    }
}
