/*
 * Holds one comparison: the operator string in Express, the actual value in Data, the expected
 * value in Validator, and an optional Key. Conditions stores Condition<String> instances and
 * evaluates Express against Data and Validator; a non-empty Key makes it also register the same
 * instance as a validator.
 */
using System;
using System.Xml.Serialization;

namespace PELRILOR.ExpressionValidate
{
    /// <summary>
    /// 表达式的数值对象
    /// </summary>
    [Serializable]
    public class Condition<T>
    {
        private string _express;
        private string _key;
        private T _data = default(T);
        private T _validator = default(T);

        public Condition()
        { }


        /// <summary>
        /// Leaves Key null, so Conditions.AddCondition will not also put this instance into its
        /// validators dictionary.
        /// </summary>
        public Condition(string express, T vaildator, T data)
        {
            _express = express;
            _validator = vaildator;
            _data = data;
        }

        /// <summary>
        /// 获取数值的key，用于表达式和验证的值
        /// </summary>
        public Condition(string express, string  key)
        {
            // Data and Validator stay at default(T) until set, for example through
            // Conditions.SetValue.
            _express = express;
            _key = key;
        }

        /// <summary>
        /// 提交的表达式，用于条件的比较
        /// </summary>
        public string Express
        {
            get
            {
                return _express;
            }
            set
            {
                _express = value;
            }
        }

        /// <summary>
        /// 条件的数值，用于比较使用
        /// </summary>
        public T Data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }
        }

        /// <summary>
        /// 验证的数值，期望条件满足指定的数值
        /// </summary>
        public T Validator
        {
            get
            {
                return _validator;
            }
            set
            {
                _validator = value;
            }
        }
      
        /// <summary>
        /// 获取数值的关键字
        /// </summary>
        public string Key 
        {
            get { return _key; }
            set { _key = value; }
        }


    }
}
