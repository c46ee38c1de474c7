/*
 * Creates objects through their parameterless constructors by loading an assembly named after the
 * type's namespace and asking it for the type's full name; for MyName.MySpace.MyClass the assembly
 * loaded is MyName.MySpace. Any failure, including a missing assembly, is swallowed and becomes
 * null or default(T).
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace PELRILOR.Common
{
    public class FactoryHelper
    {
        /// <summary>
        /// 创建一个指定类型的非带参对象
        /// </summary>
        /// <param name="type">包含有它自己的命名空间，如：MyName.MySpace.MyClass</param>
        public static object CreatNonParameterInstance(Type type)
        {
            try
            {
                //获得命名空间和类名
                string name = type.ToString();//MyName.MySpace.MyClass
                // A type without a namespace has no dot, so LastIndexOf returns -1 and Remove
                // throws, which the catch turns into null.
                string space = name.Remove(name.LastIndexOf("."));//MyName.MySpace    
                //获得dll，并创建实例
                return Assembly.Load(space).CreateInstance(name);
            }
            catch (Exception)
            {
                // CreateInstance also returns null when the assembly holds no type of that name,
                // so null covers both cases.
                return null;
            }
        }
       
    }
    /// <summary>
    /// 工厂类，通过泛型提供具体的创建方式
    /// </summary>
    /// <typeparam name="T">包含有它自己的命名空间，如：MyName.MySpace.MyClass</typeparam>
    public class FactoryHelper<T> 
    {
        /// <summary>
        /// 创建一个T类型的非带参对象CreatNonParameterInstance()
        /// </summary>
        public static T CreatNonParameterInstance()
        {
            try
            {
                //获得命名空间和类名
              
                string name = typeof(T).ToString();//MyName.MySpace.MyClass
                string space = name.Remove(name.LastIndexOf("."));//MyName.MySpace             
                //获得dll，并创建实例
                return (T)Assembly.Load(space).CreateInstance(name);
            }
            catch (Exception)
            {
                // default(T) is null for reference types and zero-filled for value types; an
                // InvalidCastException from the cast also lands here.
                return default(T);
            }
        }
        /// <summary>
        /// 创建一个T类型的非带参对象CreatNonParameterInstance()
        /// </summary>
        /// <param name="type">类对应的Type,定义时包含命名空间,如：MyName.MySpace.MyClass</param>
        /// <returns>创建好的类型</returns>
        public static T CreatNonParameterInstance(Type type)
        {           
            // The type argument picks the class and T is only the cast target, so a derived class
            // can be created and returned as its base type T.
            try
            {
                //获得命名空间和类名
                string name = type.ToString();
                string space = name.Remove(name.LastIndexOf("."));
                //获得dll，并创建实例
                return (T)Assembly.Load(space).CreateInstance(name);
            }
            catch (Exception)
            {
                return default(T);
            }
        }
    }
}
