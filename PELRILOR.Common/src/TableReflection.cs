/*
 * Records a column mapping between two tables, each identified by a Guid: the dictionary maps a
 * column id in table A to the matching column id in table B.
 */
using System;
using System.Collections.Generic;


namespace PELRILOR.Common
{
    ///<summary>
    /// 表之间的映射类
    /// 用来描述某两个表之间的映射
    ///</summary>
    [Serializable]
    public class TableReflection
    {
        private Guid tableAId;//表A的ID，即映射原表的ID
        private Guid tableBId;//表B的ID，即映射后的表的ID
        //存储表与表之间的列
        private Dictionary<Guid, Guid> reflection;

        public TableReflection(Guid tableA, Guid tableB)
        {
            this.tableAId = tableA;
            this.tableBId = tableB;
            this.reflection = new Dictionary<Guid, Guid>();
        }
        /// <summary>
        /// 映射前的表的ID
        /// </summary>
        public Guid TableA
        {
            get { return tableAId; }
            set { tableAId = value; }
        }
        /// <summary>
        /// 映射后的Table的ID
        /// </summary>
        public Guid TableB
        {
            get { return tableBId; }
            set { tableBId = value; }
        }
        /// <summary>
        /// 映射，key是表A里列的ID，value是对应映射表里列的ID
        /// </summary>
        public Dictionary<Guid, Guid> Reflections
        {
            get { return reflection; }
            set { reflection = value; }
        }
        /// <summary>
        /// 添加映射关系
        /// </summary>
        public void AddReflection(Guid refa, Guid refb)
        {
            // Dictionary.Add throws ArgumentException when refa is already mapped, so one A column
            // maps to one B column; several A columns may still share the same B column.
            reflection.Add(refa, refb);
        }
        /// <summary>
        /// 移走映射
        /// </summary>
        public void RemoveReflection(Guid refa)
        {
            // Removing a column that has no mapping does nothing; the false result from Remove is
            // dropped.
            reflection.Remove(refa);
        }
    }
}
