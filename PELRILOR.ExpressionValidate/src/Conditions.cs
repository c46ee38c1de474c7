/*
 * A named, identified set of Condition<String> entries that passes only when every entry's
 * operator accepts its data and expected value. Callers add entries with AddCondition, fill values
 * by key with SetValue, then call Validate, which builds one expression per entry through
 * Expression.Create. Two dictionaries are kept: conditions, which Validate checks, and validators,
 * which holds keyed entries that may be the same objects as in conditions, so a value set through
 * one is visible through the other.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PELRILOR.ExpressionValidate
{
    [Serializable]
    public class Conditions : IConditions<String>
    {
        Dictionary<String, Condition<String>> conditions;
        Dictionary<String, Condition<String>> validators;
        String name = "";
        string _commandName = "";
        string _Description;
        Guid _id;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="name"></param>
        public Conditions(string name,string commandName)
        {
            // Each instance gets a new Guid, and ConditionID has no setter, so the ID stays fixed
            // for the object's lifetime.
            _id = Guid.NewGuid();
            this.name = name;
            this._commandName = commandName;
            conditions = new Dictionary<string, Condition<string>>();
            validators = new Dictionary<string, Condition<string>>();
        }


        #region IConditions<String> 成员

        /// <summary>
        /// 条件的ID
        /// </summary>
        public Guid ConditionID
        {
            get { return _id; }
        }

        /// <summary>
        /// 条件对象
        /// </summary>
        public Dictionary<String, Condition<String>> Condition
        {
            get
            {
                return conditions;
            }
            set
            {
                conditions = value;
            }
        }

        /// <summary>
        /// 验证对象
        /// </summary>
        public Dictionary<String, Condition<String>> Validators
        {
            get
            {
                return validators;
            }
            set
            {
                validators = value;
            }
        }

        /// <summary>
        /// 条件的名称
        /// </summary>
        public String Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        /// <summary>
        /// 它关联的命令名称，用来判断是不是需要关联的流向
        /// </summary>
        public string CommandName
        {
            get
            {
                return _commandName;
            }
            set
            {
                _commandName = value;
            }
        }

        /// <summary>
        /// 条件描述，对条件的描述，便于维护
        /// </summary>
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                _Description = value;
            }
        }

        /// <summary>
        /// 返回所有的条件和验证对象
        /// </summary>
        public IList<String> GetConditionXY
        {
            get
            {
                // Builds a new list on each read: condition keys first, then validator keys. A key
                // added through AddCondition with a non-empty Condition.Key appears twice; adding
                // "x" gives ["x", "x"].
                List<string> li = new List<string>();
                foreach (string keys in Condition.Keys)
                {
                    li.Add(keys);
                }
                foreach (string keys in Validators.Keys)
                {
                    li.Add(keys);
                }
                return li;
            }
        }

        /// <summary>
        /// 增加一个条件
        /// </summary>
        public void AddCondition(string key, Condition<String> condition)
        {
            // A duplicate key throws WarningException before anything is added, so validators is
            // left unchanged as well.
            if (!conditions.ContainsKey(key))
            {
                conditions.Add(key, condition);
            }
            else
            {
                throw new PELRILOR.Common.Exceptions.WarningException("以包含该字典信息，不能添加");
            }
            // The same object is stored under the same key in validators, not under condition.Key.
            // An existing validator entry for that key is kept as it is.
            if (!String.IsNullOrEmpty(condition.Key))
            {
                if (!Validators.ContainsKey(key))
                {
                    Validators.Add(key, condition);
                }
            }
        }

        /// <summary>
        /// 给指定的对象赋值
        /// </summary>
        public void SetValue(string key, string data)
        {
            // conditions is checked first, so for keys added through AddCondition only Data is
            // set. Validator is assigned only for keys found in validators alone, and an unknown
            // key is ignored.
            if(conditions.ContainsKey(key))
            {
                conditions[key].Data = data;
                return;
            }
            if(validators.ContainsKey(key))
            {
                validators[key].Validator = data;
                return;
            }
        }

        /// <summary>
        /// 验证数值现有条件
        /// </summary>
        public bool Validate()
        {
            Expression exp = null;
            // Data and Validator are strings, so the string overload of Vailitate runs, which for
            // the ordering operators goes through CompareHelper. Each Express must be an operator
            // string the factory knows. The loop returns false at the first failing entry, and an
            // empty set returns true.
            foreach (Condition<String> item in conditions.Values )
            {
                exp = Expression.Create(item.Express);
                if (!exp.Vailitate(item.Data, item.Validator))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 清空掉条件
        /// </summary>
        public void Clear()
        {
            conditions.Clear();
            GetConditionXY.Clear();
            validators.Clear();
        }
        #endregion

        
    }
}
