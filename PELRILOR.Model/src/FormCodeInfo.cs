/*
 * Extends CellTypeInfo with a rule id, passing id, formid and the x and y position to the base
 * constructor.
 */
using System;

namespace PELRILOR.Model
{
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute()]
    public class FormCodeInfo : CellTypeInfo
    {
        private Guid _ruleid;
        public FormCodeInfo()
            : base()
        {
            _ruleid = default(System.Guid);
        }

        public FormCodeInfo(System.Guid id, System.Guid formid, System.Guid ruleid, Int32 x, Int32 y)
            : base(id, formid, x, y)
        {
            _ruleid = ruleid;
        }

        ///<summary>
        /// 获取或设置 字段ruleid
        ///</summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public virtual System.Guid Ruleid
        {
            get { return this._ruleid; }
            set
            {
                // Writes the _isChanged field inherited from CellTypeInfo, marking a change only
                // when the rule id differs.
                _isChanged |= _ruleid != value; _ruleid = value;
            }
        }
    }
}
