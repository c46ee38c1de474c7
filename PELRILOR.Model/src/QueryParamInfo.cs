/*
 * Describes one query parameter as a name, a value, a FieldDataType and a ParameterDirection. All
 * four are freely settable, with no validation.
 */
using System.Data;

namespace PELRILOR.Model
{
    public class QueryParamInfo
    {
        private ParameterDirection _direct;
        private FieldDataType _fieldType;
        /// <summary>
        /// Held as object, so null and any boxed value are accepted unchecked.
        /// </summary>
        private object _fieldValue;
        private string _paramname;

        public QueryParamInfo(string paramName, object paramValue,FieldDataType fieldType)
        {
            _paramname = paramName;
            _fieldValue = paramValue;
            _fieldType = fieldType;
            // Direction starts as Input; a caller changes Direct afterwards for any other
            // direction.
            _direct = ParameterDirection.Input;
        }

        public string ParamName
        {
            get { return _paramname; }
            set { _paramname = value; }
        }

        public object FieldValue
        {
            get { return _fieldValue; }
            set { _fieldValue = value; }
        }

        /// <summary>
        /// 字段类型
        /// </summary>
        public FieldDataType FieldType
        {
            get { return _fieldType; }
            set { _fieldType = value; }
        }

        public ParameterDirection Direct
        {
            get { return _direct; }
            set { _direct = value; }
        }
    }
}
