/*
 * Base class for the comparison operators, plus the static entry point that turns an operator
 * string into an operator instance. Create delegates to Factory, which defaults lazily to
 * ExpressionFactory.Instance. Assigning Factory replaces it for every caller, and assigning null
 * restores the default on the next read. Both Vailitate overloads return false unless a subclass
 * overrides them.
 */
using System;
using PELRILOR.ExpressionValidate;

namespace PELRILOR.ExpressionValidate
{
    public abstract class Expression
    {
        #region 静态方法

        private static IExpressionFactory factory=null;
        /// <summary>
        /// 当前表达式工厂类
        /// </summary>
        public static IExpressionFactory Factory
        {
            get
            {
                if (factory == null)
                {
                    factory = PELRILOR.ExpressionValidate.Impl.ExpressionFactory.Instance;
                }
                return factory;
            }
            set { factory = value; }
        }

        /// <summary>
        /// Returns whatever the current factory returns; the default factory returns null for an
        /// unknown string.
        /// </summary>
        public static Expression Create(string express)
        {
            return Factory.Create(express);
        }

        #endregion

        public virtual string Name
        {
            get { return ""; }
        }

        /// <summary>
        /// 比较字符串
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public virtual bool Vailitate(string a, string b)
        {
            return false;
        }

        /// <summary>
        /// 比较对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public virtual bool Vailitate<T>(T a, T b)
            where T : IComparable
        {
            return false;
        }

    }
}
