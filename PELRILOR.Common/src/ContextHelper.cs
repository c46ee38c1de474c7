/*
 * Routes inserts, updates, deletes and existence checks to methods on an arbitrary target object,
 * found by reflection. The method is chosen by an operation prefix plus the short name of the
 * record's runtime type. Each public method builds an EntryHelper for the target's type, sets
 * MethodName through getMethodName, and calls InvokeMothd with the record. Collection overloads
 * reuse one helper and reset the name for every item, so a mixed collection sends each item to the
 * method for its own type. Save first calls the IsExists method and then picks Update or Insert
 * from its answer.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace PELRILOR.Common
{
    public sealed class ContextHelper
    {
        /// <summary>
        /// Each name serves as the method-name prefix, so the target needs methods such as InsertX,
        /// UpdateX, DeleteX and IsExistsX for a record type X.
        /// </summary>
        public enum Opter
        {
            Insert,
            Update,
            Delete,
            IsExists
        }

        private static bool CheckExists(object OpterEntry,Type entrytype, object data)
        {
            // A null record counts as not existing, and the target is not called.
            if (data == null)
                return false;
            EntryHelper helper = new EntryHelper(OpterEntry.GetType());
            helper.MethodName = getMethodName(entrytype, Opter.IsExists);
            object isexist = helper.InvokeMothd(OpterEntry, data);
            // The target's IsExists method must return bool. The unboxing cast throws
            // InvalidCastException for any other type and NullReferenceException for null.
            return (bool)isexist;
        }

        /// <summary>
        /// Example: for type PELRILOR.Model.Order and Opter.Update this returns "UpdateOrder". Only
        /// the text after the last dot is kept, so two record types with the same short name in
        /// different namespaces resolve to the same method.
        /// </summary>
        private static string getMethodName(Type entrytype, Opter optert)
        {
            string type = entrytype.ToString();
            // LastIndexOf returns -1 when there is no dot, so adding 1 keeps the whole name. Only
            // dots are cut, so a nested type keeps its Outer+Inner form.
            type = type.Substring(type.LastIndexOf(".") + 1);
            return optert.ToString() + type;
        }

        /// <summary>
        /// The helper is built without a method name; callers set MethodName before each invoke.
        /// </summary>
        private static EntryHelper getHelper(object OpterEntry)
        {
            EntryHelper helper=new EntryHelper (OpterEntry.GetType());
            return helper;
        }
        private static EntryHelper getHelper(object OpterEntry,Type entrytype,Opter optert)
        {
            EntryHelper helper = new EntryHelper(
                OpterEntry.GetType(),
                getMethodName(entrytype, optert));
            return helper;
        }
        public static void Delete<T>(object OpterEntry, IEnumerable<T> data)
        {
            EntryHelper helper = getHelper(OpterEntry);
            foreach (T item in data)
            {
                // The name comes from item.GetType(), the runtime type, not from T, so a derived
                // record goes to the method named after the derived type.
                helper.MethodName = getMethodName(item.GetType(), Opter.Delete);
                helper.InvokeMothd(OpterEntry, item);
            }
        }

        public static void Delete(object OpterEntry, IEnumerable data)
        {
            EntryHelper helper = getHelper(OpterEntry);
            foreach (object item in data)
            {
                helper.MethodName = getMethodName(item.GetType(), Opter.Delete);
                helper.InvokeMothd(OpterEntry, item);
            }
        }

        /// <summary>
        /// item must be non-null, since GetType is called on it before any reflective call.
        /// </summary>
        public static void Delete<T>(object OpterEntry, T item)
        {
            EntryHelper helper = getHelper(OpterEntry, item.GetType(), Opter.Delete);
            helper.InvokeMothd(OpterEntry, item);
        }

        public static void Delete(object OpterEntry, object item)
        {
            EntryHelper helper = getHelper(OpterEntry, item.GetType(), Opter.Delete);
            helper.InvokeMothd(OpterEntry, item);
        }

        public static void Insert<T>(object OpterEntry, IEnumerable<T> data)
        {
            EntryHelper helper = new EntryHelper(OpterEntry.GetType());
            foreach (T item in data)
            {
                helper.MethodName = getMethodName(item.GetType(), Opter.Insert);
                helper.InvokeMothd(OpterEntry, item);
            }
        }

        public static void Insert(object OpterEntry, IEnumerable data)
        {
            EntryHelper helper = new EntryHelper(OpterEntry.GetType());
            foreach (object item in data)
            {
                helper.MethodName = getMethodName(item.GetType(), Opter.Insert);
                helper.InvokeMothd(OpterEntry, item);
            }
        }

        public static void Insert<T>(object OpterEntry, T item)
        {
            EntryHelper helper = getHelper(OpterEntry,item.GetType(),Opter.Insert);
            helper.InvokeMothd(OpterEntry, item);
        }

        public static void Insert(object OpterEntry, object item)
        {
            EntryHelper helper = getHelper(OpterEntry, item.GetType(), Opter.Insert);
            helper.InvokeMothd(OpterEntry, item);
        }

        /// <summary>
        /// Uses the item's runtime type, as Save does, so the same IsExists method answers both.
        /// </summary>
        public static bool IsExits<T>(object OpterEntry, T item)
        {
            return CheckExists(OpterEntry, item.GetType(), item);
        }
        public static bool IsExits(object OpterEntry, object item)
        {
            return CheckExists(OpterEntry,item.GetType(), item);
        }

        public static void Save<T>(object OpterEntry, IEnumerable<T> data)
        {
            EntryHelper helper = new EntryHelper(OpterEntry.GetType());
            foreach (T item in data)
            {
                // Each item gets two separate reflective calls: IsExists first, then Update if it
                // returned true or Insert otherwise. Example: a Customer that IsExistsCustomer
                // reports as present goes to UpdateCustomer, and an absent one goes to
                // InsertCustomer.
                if (CheckExists(OpterEntry, item.GetType(), item))
                    helper.MethodName = getMethodName(item.GetType(), Opter.Update);
                else
                    helper.MethodName = getMethodName(item.GetType(), Opter.Insert);
                helper.InvokeMothd(OpterEntry, item);
            }
        }
        public static void Save(object OpterEntry, IEnumerable data)
        {
            EntryHelper helper = new EntryHelper(OpterEntry.GetType());
            Type _type;
            foreach (object item in data)
            {
                _type = item.GetType();
                if (CheckExists(OpterEntry, _type, item))
                    helper.MethodName = getMethodName(_type, Opter.Update);
                else
                    helper.MethodName = getMethodName(_type, Opter.Insert);
                helper.InvokeMothd(OpterEntry, item);
            }
        }

        public static void Save<T>(object OpterEntry, T item)
        {
            EntryHelper helper = new EntryHelper(OpterEntry.GetType());
            if (CheckExists(OpterEntry, item.GetType(), item))
                helper.MethodName = getMethodName(item.GetType(), Opter.Update);
            else
                helper.MethodName = getMethodName(item.GetType(), Opter.Insert);
            helper.InvokeMothd(OpterEntry, item);
        }

        public static void Save(object OpterEntry, object item)
        {
            EntryHelper helper = new EntryHelper(OpterEntry.GetType());
            Type type = item.GetType();
            if (CheckExists(OpterEntry, type, item))
                helper.MethodName = getMethodName(type, Opter.Update);
            else
                helper.MethodName = getMethodName(type, Opter.Insert);
            helper.InvokeMothd(OpterEntry, item);
        }

        public static void Update<T>(object OpterEntry, T item)
        {
            EntryHelper helper = getHelper(OpterEntry, item.GetType(), Opter.Update);
            helper.InvokeMothd(OpterEntry, item);
        }

        public static void Update(object OpterEntry, object item)
        {
            EntryHelper helper = getHelper(OpterEntry, item.GetType(), Opter.Update);
            helper.InvokeMothd(OpterEntry, item);            
        }

        /// <summary>
        /// Items are handled one at a time. An exception from one call stops the loop, and the
        /// items before it have already been sent to the target.
        /// </summary>
        public static void Update<T>(object OpterEntry, IEnumerable<T> data)
        {
            EntryHelper helper = new EntryHelper(OpterEntry.GetType());
            foreach (T item in data)
            {
                helper.MethodName = getMethodName(item.GetType(), Opter.Update);
                helper.InvokeMothd(OpterEntry, item);
            }
        }

        public static void Update(object OpterEntry, IEnumerable data)
        {
            EntryHelper helper = new EntryHelper(OpterEntry.GetType());
            foreach (object item in data)
            {
                helper.MethodName = getMethodName(item.GetType(), Opter.Update);
                helper.InvokeMothd(OpterEntry, item);
            }
        }
    }
}
