using System;
using System.Collections.Generic;

namespace PELRILOR.ExpressionValidate
{
    /// <summary>
    /// 条件的组合
    /// </summary>
    public interface IConditions<T>
        where T : IComparable
    {
        /// <summary>
        /// 条件的ID
        /// </summary>
        Guid ConditionID { get;}


        /// <summary>
        /// 条件的名称
        /// </summary>
        string Name { get;set;}

        /// <summary>
        /// 它关联的命令名称，用来判断是不是需要关联的流向
        /// </summary>
        string CommandName { get;set;}

        /// <summary>
        /// 条件描述，对条件的描述，便于维护
        /// </summary>
        string Description { get; set; }
      

        /// <summary>
        /// 返回所有的条件和验证对象
        /// </summary>
       IList<string> GetConditionXY { get;}

        /// <summary>
        /// 增加一个条件
        /// </summary>
         void AddCondition(string key, Condition<T> condition);

        /// <summary>
        /// 给指定的对象赋值
        /// </summary>
         void SetValue(string key, T data);

        /// <summary>
        /// 验证数值现有条件
        /// </summary>
        bool Validate();
    }
}
