/*
 * A reflection helper with two separate modes. Built from a '|'-separated list of names, it reads
 * or writes the first of those public instance properties present on an object. Built from a type
 * and a method name, it invokes a public or non-public method chosen by the runtime types of the
 * arguments. Component uses the first mode for item IDs and parent IDs, and the static
 * GetObjectName uses it to find a display name.
 */
using System;
using System.Reflection;

namespace PELRILOR.Common
{
    /// <summary>
    /// 实体反射助手：按候选属性名（以|分隔）取/设实体的值，或按方法名调用实体类型上的方法（含私有方法）
    /// </summary>
    [Serializable]
    public class EntryHelper
    {
        /// <summary>
        /// NonPublic is included so that private methods can be invoked; property lookup uses its
        /// own public-only flags.
        /// </summary>
        private const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private static readonly EntryHelper NamePicker = new EntryHelper("Name|name|RealName|Title|Text");

        private readonly string[] _propertyNames;
        private readonly Type _type;

        public EntryHelper(string propertyNames)
        {
            // Names keep their case because GetProperty matching is case-sensitive here. That is
            // why the lists spell out variants such as Id|ID|id.
            _propertyNames = propertyNames.Split('|');
        }
        public EntryHelper(Type type)
        {
            _type = type;
        }
        public EntryHelper(Type type, string methodName)
            : this(type)
        {
            MethodName = methodName;
        }

        /// <summary>
        /// InvokeMothd调用的方法名
        /// </summary>
        public string MethodName { get; set; }

        /// <summary>
        /// 以args调用target上名为MethodName的方法
        /// </summary>
        public object InvokeMothd(object target, params object[] args)
        {
            // The method is matched against each argument's runtime type, and a null argument
            // counts as object. So a null argument only matches a parameter declared as object.
            Type[] types = Array.ConvertAll(args, a => a == null ? typeof(object) : a.GetType());
            // _type, when set, is searched instead of the target's own type. The property-list
            // constructor leaves _type null, so the target's type is used.
            MethodInfo method = (_type ?? target.GetType()).GetMethod(MethodName, Flags, null, types, null);
            if (method == null)
                throw new MissingMethodException((_type ?? target.GetType()).FullName, MethodName);
            return method.Invoke(target, args);
        }

        private PropertyInfo getProperty(object entry)
        {
            // A null entry makes GetValue return null and SetValue do nothing.
            if (entry == null) return null;
            foreach (string name in _propertyNames)
            {
                PropertyInfo p = entry.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public);
                if (p != null) return p;
            }
            return null;
        }

        /// <summary>
        /// 取第一个存在的候选属性的值；都不存在时返回null
        /// </summary>
        public object GetValue(object entry)
        {
            PropertyInfo p = getProperty(entry);
            return p == null ? null : p.GetValue(entry, null);
        }

        /// <summary>
        /// 设第一个存在且可写的候选属性的值
        /// </summary>
        public void SetValue(object entry, object value)
        {
            PropertyInfo p = getProperty(entry);
            // Only the first property found is considered. If that property is read-only, nothing
            // is written, even when a later candidate is writable.
            if (p != null && p.CanWrite)
                p.SetValue(entry, value, null);
        }

        /// <summary>
        /// 实体的显示名称：Name等属性，没有时为ToString()
        /// </summary>
        public static string GetObjectName(object entry)
        {
            if (entry == null) return "";
            // If no name property exists or its value is null, the entry's ToString() is used. For
            // example, an object with Title "A" and no Name gives "A".
            return Convert.ToString(NamePicker.GetValue(entry) ?? entry);
        }
    }
}
